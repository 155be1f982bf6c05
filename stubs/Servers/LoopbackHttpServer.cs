// Stand-in servers' common part: an HTTP server on 127.0.0.1 at a free port, answering each
// request on a background task.
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace Servers
{
    public abstract class LoopbackHttpServer : IDisposable
    {
        private readonly HttpListener listener_ = new HttpListener();

        protected LoopbackHttpServer()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Prefix = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
            probe.Stop();
            listener_.Prefixes.Add(Prefix);
            listener_.Start();
            Task.Run(Serve);
        }

        /// <summary>The URI that the server answers under, ending with '/'.</summary>
        public string Prefix { get; }

        protected abstract void Answer(HttpListenerRequest request, HttpListenerResponse response);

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
                Answer(context.Request, context.Response);
                context.Response.Close();
            }
        }

        public void Dispose()
        {
            listener_.Close();
        }
    }
}
