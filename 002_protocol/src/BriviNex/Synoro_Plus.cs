/*
 * Defines the contract between a network layer and its listener: IBriviNexComm starts connections,
 * sends data, closes links and polls for updates, while IBriviNexEvent receives connect,
 * connect-failure, receive and close events. Connect and the two connect events carry an object
 * refId; the other calls and events use an int session ID.
 */
namespace BriviNex
{
    public interface IBriviNexComm
    {
        bool Running { get; }
        int Port { get; }

        void Destroy();

        void Update(ref System.Collections.ArrayList updateStatList);

        int SendMsg(int sessionID, byte[] data);

        void CloseLink(int sessionID);

        void Connect(string host, int port, object refId);
    }

    #region 公共定义
    public interface IBriviNexEvent
    {
        void OnClose(int sessionID, string reason);
        void OnReceive(int sessionID, byte[] data);
        void OnConnect(int sessionID, object refId);
        void OnConnectFail(object refId, string reason);
    }

    #endregion
}
