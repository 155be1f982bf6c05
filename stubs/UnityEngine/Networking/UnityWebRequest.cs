// Stand-in for the Unity engine: UnityWebRequest in its Unity 2017 shape (Send, isNetworkError).
using System;
using System.Collections.Generic;

namespace UnityEngine.Networking
{
    public class UnityWebRequest : IDisposable
    {
        private readonly Dictionary<string, string> m_Headers = new Dictionary<string, string>();
        private WebFetch m_Fetch;

        public UnityWebRequest() : this(null, "GET")
        {
        }

        public UnityWebRequest(string url) : this(url, "GET")
        {
        }

        public UnityWebRequest(string url, string method)
        {
            this.url = url;
            this.method = method;
        }

        public string url { get; set; }

        public string method { get; set; }

        private DownloadHandler m_DownloadHandler;

        public DownloadHandler downloadHandler
        {
            get { return m_DownloadHandler; }
            set
            {
                m_DownloadHandler = value;
                if (value != null)
                {
                    value.request = this;
                }
            }
        }

        public static UnityWebRequest Get(string uri)
        {
            UnityWebRequest request = new UnityWebRequest(uri, "GET");
            request.downloadHandler = new DownloadHandlerBuffer();
            return request;
        }

        /// <summary>A DELETE; like Unity's, it has no download handler.</summary>
        public static UnityWebRequest Delete(string uri)
        {
            return new UnityWebRequest(uri, "DELETE");
        }

        public void SetRequestHeader(string name, string value)
        {
            m_Headers[name] = value;
        }

        [Obsolete("Use SendWebRequest.")]
        public AsyncOperation Send()
        {
            return SendWebRequest();
        }

        /// <summary>Starts the request; the operation is done when the response (or failure) is in.</summary>
        public AsyncOperation SendWebRequest()
        {
            if (m_Fetch == null)
            {
                m_Fetch = new WebFetch(method, url, null, m_Headers);
            }
            WebFetch fetch = m_Fetch;
            return new AsyncOperation(() => fetch.Done, null);
        }

        public bool isDone
        {
            get { return m_Fetch != null && m_Fetch.Done; }
        }

        /// <summary>True when no response came (a failed connection, a missing file).</summary>
        public bool isNetworkError
        {
            get { return isDone && m_Fetch.NetworkError != null; }
        }

        public bool isHttpError
        {
            get { return isDone && m_Fetch.NetworkError == null && m_Fetch.StatusCode >= 400; }
        }

        /// <summary>The failure when no response came, else null (an HTTP status shows in responseCode).</summary>
        public string error
        {
            get { return isDone ? m_Fetch.NetworkError : null; }
        }

        /// <summary>The HTTP status; 0 until a response is in, 200 for a file that was read.</summary>
        public long responseCode
        {
            get { return isDone ? m_Fetch.StatusCode : 0; }
        }

        public ulong downloadedBytes
        {
            get { return isDone ? (ulong)m_Fetch.Body.Length : 0UL; }
        }

        internal byte[] ReceivedData
        {
            get { return isDone ? m_Fetch.Body : null; }
        }

        public void Dispose()
        {
            if (m_Fetch != null)
            {
                m_Fetch.Cancel();
            }
        }
    }
}
