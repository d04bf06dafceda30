using System.IO;
using System.Text;

namespace VirtualWorld
{
    /// <summary>
    /// Writes message fields. Wire format shared with OutStream: numbers big-endian (char as a
    /// 16-bit code unit), a string is a short byte count followed by its UTF-8 bytes.
    /// </summary>
    public class InStream
    {
        private MemoryStream m_Stream = new MemoryStream();

        public void WriteByte(byte v)
        {
            m_Stream.WriteByte(v);
        }

        public void WriteChar(char v)
        {
            WriteShort((short)v);
        }

        public void WriteShort(short v)
        {
            m_Stream.WriteByte((byte)(v >> 8));
            m_Stream.WriteByte((byte)v);
        }

        public void WriteInt(int v)
        {
            WriteShort((short)(v >> 16));
            WriteShort((short)v);
        }

        public void WriteLong(long v)
        {
            WriteInt((int)(v >> 32));
            WriteInt((int)v);
        }

        public void WriteString(string v)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(v ?? "");
            WriteShort((short)bytes.Length);
            m_Stream.Write(bytes, 0, bytes.Length);
        }

        public byte[] GetByteStream()
        {
            return m_Stream.ToArray();
        }
    }
}
