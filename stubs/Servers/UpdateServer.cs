// Stand-in for the game's update server: serves the files of a folder over HTTP on 127.0.0.1.
using System;
using System.IO;
using System.Net;

namespace Servers
{
    public sealed class UpdateServer : LoopbackHttpServer
    {
        private readonly string root_;

        public UpdateServer(string root)
        {
            root_ = root;
        }

        protected override void Answer(HttpListenerRequest request, HttpListenerResponse response)
        {
            string path = Path.Combine(root_, Uri.UnescapeDataString(request.Url.AbsolutePath).TrimStart('/'));
            if (!File.Exists(path))
            {
                response.StatusCode = 404;
                return;
            }
            byte[] bytes = File.ReadAllBytes(path);
            response.ContentLength64 = bytes.Length;
            response.OutputStream.Write(bytes, 0, bytes.Length);
        }
    }
}
