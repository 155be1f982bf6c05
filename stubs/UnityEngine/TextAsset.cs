// Stand-in for the Unity engine: a text or binary asset.
using System.Text;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        private byte[] m_Bytes;

        public TextAsset() : this("")
        {
        }

        public TextAsset(string text)
        {
            m_Bytes = Encoding.UTF8.GetBytes(text ?? "");
        }

        internal static TextAsset FromBytes(string name, byte[] bytes)
        {
            TextAsset asset = new TextAsset();
            asset.m_Bytes = bytes;
            asset.name = name;
            return asset;
        }

        /// <summary>The bytes read as UTF-8, without a byte order mark.</summary>
        public string text
        {
            get
            {
                int skip = m_Bytes.Length >= 3 && m_Bytes[0] == 0xEF && m_Bytes[1] == 0xBB && m_Bytes[2] == 0xBF ? 3 : 0;
                return Encoding.UTF8.GetString(m_Bytes, skip, m_Bytes.Length - skip);
            }
        }

        public byte[] bytes
        {
            get { return m_Bytes; }
        }

        public override string ToString()
        {
            return text;
        }

        internal override Object CloneObject()
        {
            return FromBytes(name + "(Clone)", (byte[])m_Bytes.Clone());
        }
    }
}
