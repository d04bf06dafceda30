/*
 * Decodes a received byte array field by field with one cursor, m_Pos, that every read moves
 * forward. Fields must be read in the order and widths they were written; reading past the end
 * throws EndOfStreamException.
 */
using System.Text;

namespace VirtualWorld
{
    /// <summary>
    /// Reads message fields written by InStream, in the same format.
    /// </summary>
    public class OutStream
    {
        private byte[] m_Data;
        private int m_Pos;

        public OutStream(byte[] data)
        {
            m_Data = data;
        }

        public byte ReadByte()
        {
            if (m_Pos >= m_Data.Length)
                throw new System.IO.EndOfStreamException();
            return m_Data[m_Pos++];
        }

        public char ReadChar()
        {
            return (char)ReadShort();
        }

        public short ReadShort()
        {
            return (short)((ReadByte() << 8) | ReadByte());
        }

        public int ReadInt()
        {
            // The low half is cast to ushort so that a negative short does not sign-extend over
            // the high half: shorts 1 and -1 give 0x0001FFFF, which is 131071.
            return (ReadShort() << 16) | (ushort)ReadShort();
        }

        public long ReadLong()
        {
            return ((long)ReadInt() << 32) | (uint)ReadInt();
        }

        public string ReadString()
        {
            int len = (ushort)ReadShort();
            if (m_Pos + len > m_Data.Length)
                throw new System.IO.EndOfStreamException();
            string v = Encoding.UTF8.GetString(m_Data, m_Pos, len);
            m_Pos += len;
            return v;
        }
    }
}
