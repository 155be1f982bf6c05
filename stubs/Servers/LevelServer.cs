// Stand-in for the level-sharing server, over HTTP on 127.0.0.1: a POST with the token in its
// Authorization header stores the body under the URL it was posted to, a GET serves it back (or
// the notice, under "notice"), and a DELETE with the token removes it.
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Text;

namespace Servers
{
    public sealed class LevelServer : LoopbackHttpServer
    {
        private readonly ConcurrentDictionary<string, byte[]> files_ = new ConcurrentDictionary<string, byte[]>();
        private readonly string token_;
        private readonly byte[] notice_;

        public LevelServer(string token, string notice)
        {
            token_ = token;
            notice_ = Encoding.UTF8.GetBytes(notice);
        }

        protected override void Answer(HttpListenerRequest request, HttpListenerResponse response)
        {
            string path = request.Url.AbsolutePath;
            byte[] body = null;
            if (request.HttpMethod == "GET")
            {
                if (!files_.TryGetValue(path, out body))
                {
                    body = path == "/notice" ? notice_ : null;
                }
            }
            else if (request.Headers["Authorization"] != token_)
            {
                response.StatusCode = 401;
                return;
            }
            else if (request.HttpMethod == "POST")
            {
                MemoryStream upload = new MemoryStream();
                request.InputStream.CopyTo(upload);
                files_[path] = upload.ToArray();
                body = Encoding.UTF8.GetBytes(path);
            }
            else if (request.HttpMethod == "DELETE")
            {
                body = files_.TryRemove(path, out byte[] removed) ? new byte[0] : null;
            }
            if (body == null)
            {
                response.StatusCode = 404;
                return;
            }
            response.ContentLength64 = body.Length;
            response.OutputStream.Write(body, 0, body.Length);
        }
    }
}
