/*
 * Provides loopback servers for tests: a free-port helper, an HTTP server that echoes each request
 * back, and an SMTP receiver that records one message. EchoHttpServer takes its port from FreePort
 * and serves requests on a background thread until Dispose closes the listener. SmtpReceiver binds
 * its own port and answers a single client on a background thread. Its Recipients and Data are
 * filled by that thread, so they should be read after Wait returns.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Components.Tests
{
    static class LocalServers
    {
        /// <summary>
        /// Binding to port 0 lets the OS pick an unused loopback port; the probe is stopped at once
        /// so the caller can bind that number itself.
        /// </summary>
        public static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }
    }

    /// <summary>An HTTP server on 127.0.0.1 that answers each request with what it received;
    /// a path ending in /missing answers 404.</summary>
    sealed class EchoHttpServer : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        public readonly string Url;

        public EchoHttpServer()
        {
            // HttpListener prefixes must end with a slash, hence the trailing one.
            Url = "http://127.0.0.1:" + LocalServers.FreePort() + "/";
            listener.Prefixes.Add(Url);
            listener.Start();
            // A background thread does not keep the test process alive after the tests finish.
            new Thread(Serve) { IsBackground = true }.Start();
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                // GetContext throws once Dispose closes the listener, which ends both the loop and
                // the thread.
                try { context = listener.GetContext(); } catch (Exception) { return; }
                string body = new StreamReader(context.Request.InputStream).ReadToEnd();
                // A missing X-Key header is null and concatenates as empty, so a POST to
                // /a/missing with body hi answers "POST /a/missing key= body=hi".
                string answer = context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath
                    + " key=" + context.Request.Headers["X-Key"] + " body=" + body;
                byte[] bytes = Encoding.UTF8.GetBytes(answer);
                // The status is set before the body is written because the headers go out with the
                // first write.
                context.Response.StatusCode = context.Request.Url.AbsolutePath.EndsWith("/missing") ? 404 : 200;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        public void Dispose() { listener.Close(); }
    }

    /// <summary>An SMTP receiver on 127.0.0.1 that takes one message and keeps its envelope and data.</summary>
    sealed class SmtpReceiver
    {
        /// <summary>
        /// Port 0 lets the OS choose; the Port property reads the bound number after Start.
        /// </summary>
        private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        private readonly Thread thread;
        public readonly List<string> Recipients = new List<string>();
        public string Data = "";

        public SmtpReceiver()
        {
            listener.Start();
            thread = new Thread(Serve) { IsBackground = true };
            thread.Start();
        }

        public int Port => ((IPEndPoint)listener.LocalEndpoint).Port;

        /// <summary>
        /// Waits up to ten seconds for the session to end, then stops listening.
        /// </summary>
        public void Wait() { thread.Join(10000); listener.Stop(); }

        private void Serve()
        {
            // Only one client is accepted; once it leaves, the thread ends.
            using (var client = listener.AcceptTcpClient())
            using (var stream = client.GetStream())
            {
                var reader = new StreamReader(stream, Encoding.ASCII);
                var writer = new StreamWriter(stream, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true };
                writer.WriteLine("220 localhost ready");
                string line;
                // A null read means the client closed the connection, which ends the session just
                // as QUIT does.
                while ((line = reader.ReadLine()) != null)
                {
                    // Matching uses the upper-cased copy, while the original line keeps the case
                    // of the address.
                    string command = line.ToUpperInvariant();
                    if (command.StartsWith("EHLO")) { writer.WriteLine("250-localhost"); writer.WriteLine("250 AUTH LOGIN PLAIN"); }
                    else if (command == "AUTH LOGIN") { writer.WriteLine("334 VXNlcm5hbWU6"); reader.ReadLine(); writer.WriteLine("334 UGFzc3dvcmQ6"); reader.ReadLine(); writer.WriteLine("235 ok"); }
                    else if (command == "AUTH PLAIN") { writer.WriteLine("334"); reader.ReadLine(); writer.WriteLine("235 ok"); }
                    else if (command.StartsWith("AUTH")) writer.WriteLine("235 ok");
                    else if (command.StartsWith("RCPT TO:")) { Recipients.Add(line.Substring(8).Trim(' ', '<', '>')); writer.WriteLine("250 ok"); }
                    else if (command == "DATA")
                    {
                        // Lines are collected until a lone dot and are stored with AppendLine's
                        // newline.
                        writer.WriteLine("354 go on");
                        var data = new StringBuilder();
                        while ((line = reader.ReadLine()) != null && line != ".") data.AppendLine(line);
                        // If several DATA blocks are sent, only the last one is kept.
                        Data = data.ToString();
                        writer.WriteLine("250 queued");
                    }
                    else if (command == "QUIT") { writer.WriteLine("221 bye"); return; }
                    else writer.WriteLine("250 ok");
                }
            }
        }
    }
}
