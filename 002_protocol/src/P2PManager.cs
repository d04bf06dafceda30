/*
 * Owns the single UDP socket. Init binds it, probing upward from the configured port, and starts
 * an asynchronous receive loop whose callback hands each datagram to P2PMessageManager's queue.
 * Update must be called each frame to drain that queue. StopListen closes the socket and resets
 * state so Init can run again.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;

public class P2PManager : Singleton<P2PManager>
{
    public static int DefaultPort = 7410;
    UdpClient mUdp;
    bool isInited = false;

    int mPort = DefaultPort;
    public int Port {
        get { return mPort; }
        set { mPort = value; }
    }

    public void Init() {
        if (isInited) {
            return;
        }
        isInited = true;
        if (mUdp != null) {
            mUdp.Close();
        }
        // A taken port moves on to the next, for example 7410 then 7411. mPort keeps the bound
        // port, which PlayerManager advertises and which SendMessageToAllDevice reaches only up to
        // DefaultPort + 2.
        for (var i = 0; i < 1000; ++i) {
            try {
                mUdp = new UdpClient(mPort);
                break;
            } catch (Exception) {
                ++mPort;
            }
        }
        if (mUdp == null) {
            Debuger.LogError("找不到可用端口");
        }

        StartListen();

        Singleton<P2PMessageManager>.Instance.Init();
    }
    public void Update() {
        Singleton<P2PMessageManager>.Instance.Update();
    }

    public void StartListen()
    {
        Debuger.Log("StartListen...");
        mUdp.BeginReceive(OnRecv, null);
    }
    public void StopListen()
    {
        if (mUdp == null) return;

        Debuger.Log("StopListen...");
        Singleton<P2PMessageManager>.Instance.Clear();
        mUdp.Close();
        mUdp = null;
        isInited = false;
    }

    void OnRecv(IAsyncResult ar) {
        IPEndPoint ip = new IPEndPoint(IPAddress.Any, 0);
        // A local copy keeps this callback on one socket even if StopListen nulls the field from
        // another thread; a socket error is logged and the receive is re-armed.
        UdpClient udp = mUdp;
        if (udp != null) {
            try {
                try {
                    byte[] data = udp.EndReceive(ar, ref ip);
                    Singleton<P2PMessageManager>.Instance.RecieveMessage(data, ip);
                } catch (SocketException ex) {
                    Debuger.Log(ex.Message);
                }
                udp.BeginReceive(OnRecv, null);
            } catch (ObjectDisposedException) {
                // StopListen closed the socket on the main thread, also after a receive error.
            }
        }
    }

    public void Send(byte[] buffer, IPEndPoint ep) {
        try {
            mUdp.Send(buffer, buffer.Length, ep);
        } catch (Exception ex) {
            Debuger.Log(ex.Message);
        }
    }

    void OnSend(IAsyncResult ar) {
        mUdp.EndSend(ar);
    }
}
