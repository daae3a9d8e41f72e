// Stand-in for the extended-ephemeris (SGEE) server (an HTTP server that can't be had here), as
// Utilities/SGEEDownload.cs and the ephemeris downloader fetch from it: a GET of
// http://<server>:<port>/<path> returns the file at <root>/<path>. Files a folder doesn't hold
// (the program asks for paths named after today's GPS week and day, e.g.
// /gps/2318/6/packedDifference23186.f2p7enc.ee) are answered with the --file given, if any;
// otherwise 404. The credentials the program sends are not checked.
//
//   mono EEServer.exe [--port 8080] [--root <folder>] [--file <ee file>]
// --port 0 takes a free port. The port is printed: "EE server stand-in listening on 127.0.0.1:<port>".
using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;

namespace Stubs.EEServer
{
    class Program
    {
        static int Main(string[] args)
        {
            int port = 8080;
            string root = Directory.GetCurrentDirectory();
            string file = null;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--port": port = int.Parse(args[i + 1], CultureInfo.InvariantCulture); break;
                    case "--root": root = Path.GetFullPath(args[i + 1]); break;
                    case "--file": file = Path.GetFullPath(args[i + 1]); break;
                    default:
                        Console.Error.WriteLine("usage: EEServer.exe [--port 8080] [--root <folder>] [--file <ee file>]");
                        return 2;
                }
            }
            if (port == 0)
            {
                TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }

            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(string.Format(CultureInfo.InvariantCulture, "http://127.0.0.1:{0}/", port));
            listener.Start();
            Console.WriteLine("EE server stand-in listening on 127.0.0.1:{0}", port);
            Console.WriteLine("root {0}{1}", root, file == null ? "" : ", other paths: " + file);
            Console.Out.Flush();
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                Serve(context, root, file);
            }
        }

        static void Serve(HttpListenerContext context, string root, string file)
        {
            HttpListenerResponse response = context.Response;
            string path = Uri.UnescapeDataString(context.Request.Url.AbsolutePath).TrimStart('/');
            string local = Path.GetFullPath(Path.Combine(root, path.Replace('/', Path.DirectorySeparatorChar)));
            if (!local.StartsWith(root, StringComparison.Ordinal) || !File.Exists(local))
                local = file;

            if (context.Request.HttpMethod != "GET")
                response.StatusCode = 405;
            else if (local == null || !File.Exists(local))
                response.StatusCode = 404;
            else
            {
                byte[] content = File.ReadAllBytes(local);
                response.ContentType = "application/octet-stream";
                response.ContentLength64 = content.Length;
                response.OutputStream.Write(content, 0, content.Length);
            }
            Console.WriteLine("{0} /{1} -> {2}{3}", context.Request.HttpMethod, path, response.StatusCode,
                response.StatusCode == 200 ? " (" + local + ")" : "");
            response.Close();
        }
    }
}
