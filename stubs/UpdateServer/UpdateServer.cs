// Stand-in for the update server files.example and any feed host: not the real servers.
// An HTTP proxy for this machine that answers each proxied GET with the file
// <folder>/<host>/<path>, so that http_proxy=http://127.0.0.1:<port> points the program at it.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Stubs
{
    public class UpdateServer
    {
        private TcpListener listener;

        private string folder;

        public UpdateServer(string folder, int port)
        {
            this.folder = folder;
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public int Port
        {
            get { return ((IPEndPoint)listener.LocalEndpoint).Port; }
        }

        private void Serve()
        {
            while (true)
            {
                using (TcpClient client = listener.AcceptTcpClient())
                {
                    try
                    {
                        Answer(client.GetStream());
                    }
                    catch (Exception e)
                    {
                        Console.Error.WriteLine(e.Message);
                    }
                }
            }
        }

        private void Answer(NetworkStream stream)
        {
            StreamReader reader = new StreamReader(stream);
            string[] request = reader.ReadLine().Split(' ');
            while (reader.ReadLine() != "") { }

            Uri uri = new Uri(request[1]);
            string file = Path.Combine(folder, uri.Host + Uri.UnescapeDataString(uri.AbsolutePath));
            bool found = request[0] == "GET" && File.Exists(file);
            byte[] body = found ? File.ReadAllBytes(file) : Encoding.ASCII.GetBytes("Not Found");
            byte[] head = Encoding.ASCII.GetBytes((found ? "HTTP/1.0 200 OK" : "HTTP/1.0 404 Not Found")
                + "\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n");

            Console.WriteLine(request[0] + " " + uri + (found ? " 200" : " 404"));
            stream.Write(head, 0, head.Length);
            stream.Write(body, 0, body.Length);
        }

        static void Main(string[] args)
        {
            UpdateServer server = new UpdateServer(args[0], int.Parse(args[1]));
            Console.WriteLine("serving " + args[0] + " on 127.0.0.1:" + server.Port);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
