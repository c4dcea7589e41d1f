using Microsoft.AspNetCore.Builder;
using ServerStub;
using System;
using System.Net;
using System.Net.Sockets;

namespace tests
{
    /// <summary>
    /// Starts the server stand-in on a free loopback port and stops it.
    /// </summary>
    public class StubFixture : IDisposable
    {
        public string Url { get; }
        public PrintPlatform Platform;
        private readonly WebApplication app;

        public StubFixture()
        {
            // Port 0 makes the OS pick a free port; the listener only reads it and releases it for
            // the server.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Url = $"http://127.0.0.1:{((IPEndPoint)listener.LocalEndpoint).Port}";
            listener.Stop();
            // Platform is handed out so tests can mark payments paid.
            app = Program.Create(Url, out Platform);
            app.StartAsync().GetAwaiter().GetResult();
        }

        public void Dispose()
        {
            app.StopAsync().GetAwaiter().GetResult();
        }
    }
}
