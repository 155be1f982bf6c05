// Stand-in for the game's update server: serves the files of a folder over HTTP on 127.0.0.1.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace Servers
{
    public sealed class UpdateServer : IDisposable
    {
        private readonly HttpListener listener_ = new HttpListener();
        private readonly string root_;

        public UpdateServer(string root)
        {
            root_ = root;
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Prefix = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
            probe.Stop();
            listener_.Prefixes.Add(Prefix);
            listener_.Start();
            Task.Run(Serve);
        }

        /// <summary>The URI that the folder is served under, ending with '/'.</summary>
        public string Prefix { get; }

        private async Task Serve()
        {
            while (listener_.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = await listener_.GetContextAsync();
                }
                catch (Exception e) when (e is HttpListenerException || e is ObjectDisposedException)
                {
                    return;
                }

                string path = Path.Combine(root_, Uri.UnescapeDataString(context.Request.Url.AbsolutePath).TrimStart('/'));
                if (File.Exists(path))
                {
                    byte[] bytes = File.ReadAllBytes(path);
                    context.Response.ContentLength64 = bytes.Length;
                    context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                }
                else
                {
                    context.Response.StatusCode = 404;
                }
                context.Response.Close();
            }
        }

        public void Dispose()
        {
            listener_.Close();
        }
    }
}
