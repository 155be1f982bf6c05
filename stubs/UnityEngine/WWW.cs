// Stand-in for the Unity engine: WWW, the old web transfer that a coroutine yields until done.
using System;
using System.Collections.Generic;
using System.Text;

namespace UnityEngine
{
    public class WWW : CustomYieldInstruction, IDisposable
    {
        private readonly string m_Url;
        private readonly WebFetch m_Fetch;

        public WWW(string url) : this(url, null, null)
        {
        }

        /// <summary>A POST of postData.</summary>
        public WWW(string url, byte[] postData) : this(url, postData, null)
        {
        }

        /// <summary>A POST of the form's fields, url-encoded.</summary>
        public WWW(string url, WWWForm form) : this(url, form.data, null)
        {
        }

        /// <summary>A POST of postData when it is given (else a GET), with these request headers.</summary>
        public WWW(string url, byte[] postData, Dictionary<string, string> headers)
        {
            m_Url = url;
            m_Fetch = new WebFetch(postData == null ? "GET" : "POST", url, postData, headers);
        }

        public string url
        {
            get { return m_Url; }
        }

        public bool isDone
        {
            get { return m_Fetch.Done; }
        }

        public override bool keepWaiting
        {
            get { return !m_Fetch.Done; }
        }

        public float progress
        {
            get { return m_Fetch.Done ? 1f : 0f; }
        }

        /// <summary>Null on success; otherwise the failure, or the status ("404 Not Found") of an HTTP error.</summary>
        public string error
        {
            get
            {
                if (!m_Fetch.Done)
                {
                    return null;
                }
                if (m_Fetch.NetworkError != null)
                {
                    return m_Fetch.NetworkError;
                }
                if (m_Fetch.StatusCode >= 400)
                {
                    string line = m_Fetch.StatusLine;
                    int space = line.IndexOf(' ');
                    return space < 0 ? m_Fetch.StatusCode.ToString() : line.Substring(space + 1);
                }
                return null;
            }
        }

        public byte[] bytes
        {
            get { return m_Fetch.Done ? m_Fetch.Body : new byte[0]; }
        }

        public string text
        {
            get { return Encoding.UTF8.GetString(bytes); }
        }

        /// <summary>The response headers; on http, "STATUS" holds the status line.</summary>
        public Dictionary<string, string> responseHeaders
        {
            get { return m_Fetch.Done ? m_Fetch.Headers : new Dictionary<string, string>(); }
        }

        public void Dispose()
        {
            m_Fetch.Cancel();
        }
    }
}
