/*
 * Builds one outgoing datagram in a MemoryStream. WriteProtocal must be called first and only
 * once, because the reader takes the first int as the protocol. For an important protocol it also
 * takes a fresh id from P2PMessageManager and writes it next; SendMessage reads that id back
 * through GetImportantMessageId. GetBytes returns a copy of everything written.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine;

public class P2PWriteStream
{
    public static readonly int NOT_IMPORTANT = 0;

    int mProtocal;
    MemoryStream mStream = new MemoryStream();
    int mImportantMessageId = NOT_IMPORTANT;

    public P2PWriteStream()
    {

    }
    public void WriteProtocal(int x)
    {
        // Zero doubles as "not yet written", so Null (0) cannot serve as a real protocol here.
        if (mProtocal != 0)
        {
            Debuger.LogError("重复写入协议号");
        }
        mProtocal = x;
        WriteInt(x);
        if (P2PProtocal.IsImportant(mProtocal))
        {
            mImportantMessageId = Singleton<P2PMessageManager>.Instance.GetImportantMessageId();
            WriteInt(mImportantMessageId);
        }
    }
    public int GetProtocal()
    {
        if (mProtocal == 0)
        {
            Debuger.LogError("没有写入协议号");
        }
        return mProtocal;
    }
    public int GetImportantMessageId()
    {
        return mImportantMessageId;
    }
    public void WriteInt(int x)
    {
        byte[] buffer = BitConverter.GetBytes(x);
        mStream.Write(buffer, 0, buffer.Length);
    }
    public void WriteBool(bool b)
    {
        byte[] buffer = BitConverter.GetBytes(b);
        mStream.Write(buffer, 0, buffer.Length);
    }
    public void WriteFloat(float x)
    {
        byte[] buffer = BitConverter.GetBytes(x);
        mStream.Write(buffer, 0, buffer.Length);
    }
    public void WriteString(string x)
    {
        // Example: a 3-byte UTF-8 string becomes the length 3 as four bytes, then the 3 bytes, 7
        // bytes in all.
        byte[] buffer = Encoding.UTF8.GetBytes(x);
        WriteInt(buffer.Length);
        mStream.Write(buffer, 0, buffer.Length);
    }
    public void WriteIntList(List<int> list)
    {
        WriteInt(list.Count);
        foreach (int i in list)
        {
            WriteInt(i);
        }
    }
    public void WriteData(P2PStreamData data)
    {
        data.Write(this);
    }
    public void WriteDataList<T>(List<T> list) where T : P2PStreamData
    {
        // The count goes first so the reader knows how many records follow.
        WriteInt(list.Count);
        foreach (var d in list)
        {
            WriteData(d);
        }
    }
    public void WriteVector3(Vector3 v)
    {
        WriteFloat(v.x);
        WriteFloat(v.y);
        WriteFloat(v.z);
    }
    public byte[] GetBytes()
    {
        if (mProtocal == 0)
        {
            Debuger.LogError("没有写入协议号");
        }
        return mStream.ToArray();
    }
}
