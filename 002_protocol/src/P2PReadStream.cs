/*
 * Reads a received datagram field by field through a forward-only offset, mirroring
 * P2PWriteStream's layout. Ints and floats take 4 bytes and bools 1 byte; strings and lists are
 * prefixed by a 4-byte count. A read past the end throws, and P2PMessageManager.Update catches
 * that per message.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public class P2PReadStream
{
    byte[] mBuffer;
    int mOffset = 0;

    public P2PReadStream(byte[] buffer)
    {
        mBuffer = buffer;
    }

    public int ReadProtocal()
    {
        return ReadInt();
    }
    public int ReadInt()
    {
        int value = BitConverter.ToInt32(mBuffer, mOffset);
        mOffset += 4;
        return value;
    }
    public bool ReadBool()
    {
        bool value = BitConverter.ToBoolean(mBuffer, mOffset);
        mOffset += 1;
        return value;
    }
    public float ReadFloat()
    {
        float value = BitConverter.ToSingle(mBuffer, mOffset);
        mOffset += 4;
        return value;
    }
    private int ReadLength()
    {
        int length = ReadInt();
        // The count is checked against the bytes left. For example, in a 10-byte buffer with the
        // offset at 8 after the prefix, 2 bytes remain, so a count of 5 throws instead of
        // over-reading or allocating a huge list.
        if (length < 0 || length > mBuffer.Length - mOffset)
        {
            throw new ArgumentOutOfRangeException("length");
        }
        return length;
    }
    public string ReadString()
    {
        int length = ReadLength();
        string ret = Encoding.UTF8.GetString(mBuffer, mOffset, length);
        mOffset += length;
        return ret;
    }
    public List<int> ReadIntList()
    {
        int length = ReadLength();
        List<int> ret = new List<int>(length);
        for (int i = 0; i < length; ++i)
        {
            ret.Add(ReadInt());
        }
        return ret;
    }
    /// <summary>
    /// T's Read decides how many bytes are consumed; no per-record length is stored.
    /// </summary>
    public T ReadData<T>() where T : P2PStreamData, new()
    {
        var data = new T();
        data.Read(this);
        return data;
    }
    public List<T> ReadDataList<T>() where T : P2PStreamData, new()
    {
        int len = ReadLength();
        List<T> ret = new List<T>(len);
        for(int i = 0; i < len; ++i)
        {
            ret.Add(ReadData<T>());
        }
        return ret;
    }
    public Vector3 ReadVector3()
    {
        Vector3 pos = new Vector3();
        pos.x = ReadFloat();
        pos.y = ReadFloat();
        pos.z = ReadFloat();
        return pos;
    }
}
