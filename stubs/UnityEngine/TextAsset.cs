// Stand-in for the Unity engine: TextAsset, the contents of a text or binary resource file.
using System.Text;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        readonly byte[] m_Bytes;

        internal TextAsset(string name, byte[] bytes)
        {
            this.name = name;
            m_Bytes = bytes;
        }

        public byte[] bytes { get { return (byte[])m_Bytes.Clone(); } }

        // UTF-8 text without a byte order mark.
        public string text
        {
            get
            {
                string s = Encoding.UTF8.GetString(m_Bytes);
                return s.Length > 0 && s[0] == '\uFEFF' ? s.Substring(1) : s;
            }
        }
    }
}
