// Stand-in for the Unity engine: what a UnityWebRequest keeps of the response body.
using System.Text;

namespace UnityEngine.Networking
{
    public abstract class DownloadHandler
    {
        internal UnityWebRequest request;

        public byte[] data
        {
            get { return GetData(); }
        }

        public string text
        {
            get
            {
                byte[] bytes = GetData();
                return bytes == null ? "" : Encoding.UTF8.GetString(bytes);
            }
        }

        protected virtual byte[] GetData()
        {
            return null;
        }
    }

    public class DownloadHandlerBuffer : DownloadHandler
    {
        protected override byte[] GetData()
        {
            return request == null ? null : request.ReceivedData;
        }
    }
}
