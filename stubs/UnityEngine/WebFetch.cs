// Stand-in for the Unity engine: the transfer under WWW and UnityWebRequest. file:// URLs read the
// file; http and https make real requests with System.Net.Http.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine
{
    internal sealed class WebFetch
    {
        private static readonly System.Net.Http.HttpClient s_Client = new System.Net.Http.HttpClient(new SocketsHttpHandler { AutomaticDecompression = DecompressionMethods.All });

        private readonly CancellationTokenSource m_Cancel = new CancellationTokenSource();
        private volatile bool m_Done;

        /// <summary>Set when no response came: a missing file, a failed connection, a bad URL.</summary>
        public string NetworkError;
        public long StatusCode;
        public string StatusLine;
        public byte[] Body = new byte[0];
        public readonly Dictionary<string, string> Headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public bool Done
        {
            get { return m_Done; }
        }

        /// <summary>Starts a transfer: a file is read at once, a request runs on a background task.</summary>
        public WebFetch(string method, string url, byte[] body, IEnumerable<KeyValuePair<string, string>> headers)
        {
            Uri uri;
            if (!Uri.TryCreate(url, UriKind.Absolute, out uri))
            {
                Finish("Invalid URL: " + url);
            }
            else if (uri.IsFile)
            {
                ReadFile(uri.LocalPath);
            }
            else if (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps)
            {
                HttpRequestMessage request = new HttpRequestMessage(new HttpMethod(method), uri);
                if (body != null)
                {
                    request.Content = new ByteArrayContent(body);
                }
                bool contentType = false;
                foreach (KeyValuePair<string, string> header in headers ?? new Dictionary<string, string>())
                {
                    if (!request.Headers.TryAddWithoutValidation(header.Key, header.Value) && request.Content != null)
                    {
                        request.Content.Headers.Remove(header.Key);
                        request.Content.Headers.TryAddWithoutValidation(header.Key, header.Value);
                        contentType |= string.Equals(header.Key, "Content-Type", StringComparison.OrdinalIgnoreCase);
                    }
                }
                if (request.Content != null && !contentType)
                {
                    request.Content.Headers.TryAddWithoutValidation("Content-Type", "application/x-www-form-urlencoded");
                }
                Task.Run(() => SendAsync(request));
            }
            else
            {
                Finish("Unsupported URL: " + url);
            }
        }

        private void ReadFile(string path)
        {
            try
            {
                Body = File.ReadAllBytes(path);
                StatusCode = 200;
                Finish(null);
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
            {
                Finish("Couldn't open file " + path);
            }
        }

        private async Task SendAsync(HttpRequestMessage request)
        {
            try
            {
                using (HttpResponseMessage response = await s_Client.SendAsync(request, m_Cancel.Token))
                {
                    Body = await response.Content.ReadAsByteArrayAsync(m_Cancel.Token);
                    StatusCode = (long)response.StatusCode;
                    StatusLine = "HTTP/" + response.Version.ToString(2) + " " + StatusCode + " " + response.ReasonPhrase;
                    foreach (KeyValuePair<string, IEnumerable<string>> header in response.Headers)
                    {
                        Headers[header.Key] = string.Join(", ", header.Value);
                    }
                    foreach (KeyValuePair<string, IEnumerable<string>> header in response.Content.Headers)
                    {
                        Headers[header.Key] = string.Join(", ", header.Value);
                    }
                    Headers["STATUS"] = StatusLine;
                }
                Finish(null);
            }
            catch (Exception e)
            {
                Finish(e is OperationCanceledException ? "Request aborted" : e.GetBaseException().Message);
            }
            finally
            {
                request.Dispose();
            }
        }

        private void Finish(string networkError)
        {
            NetworkError = networkError;
            m_Done = true;
        }

        public void Cancel()
        {
            m_Cancel.Cancel();
        }
    }
}
