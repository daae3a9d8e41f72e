// Stand-in for the extended-ephemeris downloader mivomex_ee_downldr_app.exe (a host program that
// can't be had here), as Utilities/SGEEDownload.cs starts it in the downloader's folder and reads its
// output until a line says "next download scheduled ... hours". Where it fetches from:
//   -y<config file>   lines "sif_gps_server_add1 <server>", "sif_gps_server_port <port>",
//                     "sif_gps_server_file <path>" and the same with sif_glonass_ (GSD5t_SGEEDownload)
//   -s"<server>" -k<port> -d"<path>"   the GPS file, over what -y gave (DownLoadEEtoReceiver_4T)
//   none of these     the NVM12 file in the folder ("UART COM<a> COM<b> <baud> SSB <rate> <server>
//                     <port> <file> <auth> <flags>", CreateNVM12File), else NVM9 (CreateNVM9File)
// A file the folder already holds under the path's name (NVM4, which GSD4e_SGEEWebDownload fetched
// before) is used as it is; others are fetched over HTTP and kept as NVM4 (GPS) and NVM5 (GLONASS).
// The files are then handed to the receiver on the port (-n<port>, or NVM12's/NVM9's first port),
// which takes the time the bytes need at the baud rate (at most 5 s). -i and -j are taken and
// change nothing. A failure prints "SGEE download failed: ..." and ends the output.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Threading;

namespace Stubs.HostTools
{
    static class EEDownloader
    {
        class Download
        {
            public string Name, Server, Port, Path, Target;
        }

        public static int Run(string[] args)
        {
            Dictionary<char, string> options = new Dictionary<char, string>();
            foreach (string arg in args)
            {
                if (arg.Length >= 2 && arg[0] == '-')
                    options[arg[1]] = arg.Substring(2).Trim('"');
            }

            try
            {
                string port = options.ContainsKey('n') ? options['n'] : null;
                int baud = 115200;
                List<Download> downloads = new List<Download>();
                if (options.ContainsKey('y'))
                {
                    Dictionary<string, string> config = ReadConfig(options['y']);
                    AddFromConfig(downloads, config, "GPS", "sif_gps_server_", "NVM4");
                    AddFromConfig(downloads, config, "GLONASS", "sif_glonass_server_", "NVM5");
                }
                if (options.ContainsKey('s') || options.ContainsKey('d') || options.ContainsKey('k'))
                {
                    Download gps = downloads.Find(d => d.Name == "GPS");
                    if (gps == null)
                        downloads.Insert(0, gps = new Download { Name = "GPS", Target = "NVM4" });
                    if (options.ContainsKey('s')) gps.Server = options['s'];
                    if (options.ContainsKey('k')) gps.Port = options['k'];
                    if (options.ContainsKey('d')) gps.Path = options['d'];
                }
                if (downloads.Count == 0 && File.Exists("NVM12"))
                {
                    // UART COM<main> COM<ee> <baud> SSB <rate> <server> <port> <file> <auth> <flags>
                    string[] f = Fields("NVM12", 9);
                    port = port ?? f[1].Replace("COM", "");
                    baud = int.Parse(f[3], CultureInfo.InvariantCulture);
                    downloads.Add(new Download { Name = "GPS", Server = f[6], Port = f[7], Path = f[8], Target = "NVM4" });
                }
                else if (downloads.Count == 0 && File.Exists("NVM9"))
                {
                    // UART COM<main> COM<ee> <baud> SSB 400 0 3 <server> <port> <gps file> <auth>
                    //   <server> <port> <glonass file> <auth>
                    string[] f = Fields("NVM9", 15);
                    port = port ?? f[1].Replace("COM", "");
                    baud = int.Parse(f[3], CultureInfo.InvariantCulture);
                    downloads.Add(new Download { Name = "GPS", Server = f[8], Port = f[9], Path = f[10], Target = "NVM4" });
                    downloads.Add(new Download { Name = "GLONASS", Server = f[12], Port = f[13], Path = f[14], Target = "NVM5" });
                }
                if (downloads.Count == 0)
                    throw new InvalidDataException("no server given (-y config file, -s/-k/-d, NVM12 or NVM9)");

                Program.Say("EE downloader stand-in: receiver on port {0}", port ?? "(none given)");
                long total = 0;
                foreach (Download d in downloads)
                    total += Fetch(d);

                double seconds = Math.Min(5.0, total * 10.0 / Math.Max(baud, 1));
                for (int percent = 0; percent <= 100; percent += 10)
                {
                    Program.Say("Sending extended ephemeris to the receiver: {0} %", percent);
                    if (percent < 100)
                        Thread.Sleep((int)(seconds * 100));
                }
                Program.Say("SGEE download complete, {0} bytes; next download scheduled in 24 hours", total);
                return 0;
            }
            catch (Exception e)
            {
                Program.Say("SGEE download failed: {0}", e.Message);
                return 1;
            }
        }

        static long Fetch(Download d)
        {
            if (string.IsNullOrEmpty(d.Path))
                throw new InvalidDataException("no " + d.Name + " file name given");
            // The program fetched NVM4 itself before the GSD4e download and names it as the file.
            if (d.Path.IndexOf('/') < 0 && File.Exists(d.Path))
            {
                long length = new FileInfo(d.Path).Length;
                Program.Say("{0}: using {1} ({2} bytes)", d.Name, d.Path, length);
                return length;
            }
            if (string.IsNullOrEmpty(d.Server))
                throw new InvalidDataException("no " + d.Name + " server given");
            string url = "http://" + d.Server + (string.IsNullOrEmpty(d.Port) ? "" : ":" + d.Port) + (d.Path.StartsWith("/") ? "" : "/") + d.Path;
            Program.Say("{0}: downloading {1}", d.Name, url);
            using (WebClient client = new WebClient())
                client.DownloadFile(url, d.Target);
            long size = new FileInfo(d.Target).Length;
            Program.Say("{0}: {1} bytes saved as {2}", d.Name, size, d.Target);
            return size;
        }

        static Dictionary<string, string> ReadConfig(string file)
        {
            Dictionary<string, string> config = new Dictionary<string, string>();
            foreach (string line in File.ReadAllLines(file))
            {
                string[] parts = line.Trim().Split(new char[] { ' ', '\t' }, 2, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length == 2)
                    config[parts[0]] = parts[1].Trim();
            }
            return config;
        }

        static void AddFromConfig(List<Download> downloads, Dictionary<string, string> config, string name, string prefix, string target)
        {
            string file;
            if (!config.TryGetValue(prefix + "file", out file))
                return;
            string server, port;
            config.TryGetValue(prefix + "add1", out server);
            config.TryGetValue(prefix + "port", out port);
            downloads.Add(new Download { Name = name, Server = server, Port = port, Path = file, Target = target });
        }

        static string[] Fields(string file, int count)
        {
            string[] fields = File.ReadAllText(file).Split(new char[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            if (fields.Length < count)
                throw new InvalidDataException(file + " has " + fields.Length + " fields, " + count + " needed");
            return fields;
        }
    }
}
