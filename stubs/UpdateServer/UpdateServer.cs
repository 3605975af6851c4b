// Stand-in for the vendor's update server: an HTTP server on a loopback port that serves one folder.
// The toolbox reaches it as its proxy (http_proxy=http://127.0.0.1:PORT), so requests name absolute URIs
// and are answered by the file name at the end of their path: "list.php" answers the names of the
// folder's files in ordinal order, one per line separated by '\n'; the name of a file answers its bytes;
// anything else 404. Answers give their length, unless the server is made without it (as a script's output
// may be sent), when the closed connection ends them.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace VendorServer
{
    public sealed class UpdateServer : IDisposable
    {
        private readonly string folder;
        private readonly TcpListener listener;
        private readonly bool sendLength;

        public UpdateServer(string folder, int port, bool sendLength = true)
        {
            this.folder = folder;
            this.sendLength = sendLength;
            this.listener = new TcpListener(IPAddress.Loopback, port);
            this.listener.Start();
            new Thread(this.Serve) { IsBackground = true }.Start();
        }

        public int Port => ((IPEndPoint)this.listener.LocalEndpoint).Port;

        public static void Main(string[] args)
        {
            using (var server = new UpdateServer(args[0], int.Parse(args[1])))
            {
                Console.WriteLine("Serving " + args[0] + " on 127.0.0.1:" + server.Port);
                Thread.Sleep(Timeout.Infinite);
            }
        }

        public void Dispose()
        {
            this.listener.Stop();
        }

        private void Serve()
        {
            try
            {
                while (true)
                {
                    var client = this.listener.AcceptTcpClient();
                    new Thread(() => this.Answer(client)) { IsBackground = true }.Start();
                }
            }
            catch (SocketException)
            {
                // Stopped
            }
            catch (ObjectDisposedException)
            {
                // Stopped
            }
        }

        private void Answer(TcpClient client)
        {
            using (client)
            using (var stream = client.GetStream())
            {
                var reader = new StreamReader(stream, Encoding.ASCII);
                var request = (reader.ReadLine() ?? "").Split(' ');
                while (!string.IsNullOrEmpty(reader.ReadLine()))
                {
                }

                var status = "404 Not Found";
                var body = new byte[0];
                if (request.Length == 3)
                {
                    var target = Uri.UnescapeDataString(request[1].Split('?')[0]);
                    var name = target.Substring(target.LastIndexOf('/') + 1);
                    var path = Path.Combine(this.folder, name);
                    if (name == "list.php")
                    {
                        status = "200 OK";
                        body = Encoding.UTF8.GetBytes(string.Join("\n", Directory.GetFiles(this.folder).Select(Path.GetFileName).OrderBy(file => file, StringComparer.Ordinal)));
                    }
                    else if (name.Length > 0 && File.Exists(path))
                    {
                        status = "200 OK";
                        body = File.ReadAllBytes(path);
                    }
                }

                var head = Encoding.ASCII.GetBytes("HTTP/1.1 " + status + (this.sendLength ? "\r\nContent-Length: " + body.Length : "") + "\r\nConnection: close\r\n\r\n");
                stream.Write(head, 0, head.Length);
                stream.Write(body, 0, body.Length);
            }
        }
    }
}
