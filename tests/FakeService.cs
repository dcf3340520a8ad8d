using System.Collections.Specialized;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace Quarebex.APIs.Common.Tests
{
    /// <summary>
    /// A sibling service on 127.0.0.1 that records each request and answers with the status and body the
    /// test sets.
    /// </summary>
    public sealed class FakeService : IDisposable
    {
        public record Received(string Method, string PathAndQuery, NameValueCollection Headers, string Body);

        private readonly HttpListener _listener = new();
        private readonly List<Received> _requests = new();

        public string Url { get; }
        public int Status { get; set; } = 200;
        public string Answer { get; set; } = "ok";

        public FakeService()
        {
            // Binding port 0 makes the system choose a free loopback port; the probe is then
            // stopped so HttpListener can take that port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            Url = $"http://127.0.0.1:{port}";
            _listener.Prefixes.Add(Url + "/");
            _listener.Start();
            // The serving loop runs in the background and is never awaited; it stops when the
            // listener closes.
            _ = Task.Run(Serve);
        }

        public List<Received> Requests
        {
            // Returns a copy taken under the lock, so a test can enumerate it while Serve keeps
            // adding.
            get { lock (_requests) return _requests.ToList(); }
        }

        private async Task Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                // GetContextAsync throws once Dispose has closed the listener; returning here ends
                // the loop.
                try { context = await _listener.GetContextAsync(); }
                catch (Exception) { return; }

                // Reading the whole body before the reply lets tests compare exact bodies.
                using var reader = new StreamReader(context.Request.InputStream);
                var body = await reader.ReadToEndAsync();
                lock (_requests)
                    _requests.Add(new Received(context.Request.HttpMethod, context.Request.Url!.PathAndQuery, context.Request.Headers, body));

                // Status and Answer are read for each request, so changing them mid-test affects
                // only later replies.
                context.Response.StatusCode = Status;
                await context.Response.OutputStream.WriteAsync(Encoding.UTF8.GetBytes(Answer));
                context.Response.Close();
            }
        }

        public void Dispose() => _listener.Close();
    }
}
