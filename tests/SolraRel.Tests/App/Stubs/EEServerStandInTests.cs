using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using SolraRel.General;
using SolraRel.Utilities;
using Xunit;
using static SolraRel.Tests.App.Stubs.StandIns;

namespace SolraRel.Tests.App.Stubs
{
    public class EEServerStandInTests
    {
        public EEServerStandInTests()
        {
            // Any IOException from Initialize is swallowed, while any other exception fails
            // construction and so fails every test in the class.
            try
            {
                clsGlobal.Initialize();
            }
            catch (IOException)
            {
            }
        }

        [Fact]
        public void DownloadSGEE_FetchesTheDaysPackFromTheServerAsNVM4()
        {
            // A fresh GUID-named folder keeps parallel or repeated runs from sharing served files.
            string root = Path.Combine(Path.GetTempPath(), "ee_" + Guid.NewGuid().ToString("N"));
            byte[] pack = new byte[300];
            // The fixed seed gives the same 300 pack bytes on every run, so a failure can be
            // reproduced.
            new Random(7).NextBytes(pack);
            // The pack of two days ago sits at /gps/<GPS week>/<day, Sunday = 0>/packedDifference<week><day>.f2p7enc.ee.
            foreach (DateTime day in new[] { DateTime.UtcNow.AddDays(-2), DateTime.UtcNow.AddDays(-2).AddMinutes(1) })
            {
                // The second time in the loop lands on the next day only when the first is within
                // a minute of midnight; otherwise both passes write the same file.
                int week = new GPSDateTime(day, 15).GetGPSWeek();
                string folder = Path.Combine(root, "gps", week.ToString(), ((int)day.DayOfWeek).ToString());
                Directory.CreateDirectory(folder);
                File.WriteAllBytes(Path.Combine(folder, "packedDifference" + week + (int)day.DayOfWeek + ".f2p7enc.ee"), pack);
            }
            int port;
            Process server = Start(Program("EEServer", "EEServer.exe"), "--port 0 --root \"" + root + "\"", out port);
            try
            {
                SGEEDownload.initSGEEErrorFile();
                string target = Path.Combine(root, "rx");
                // The path passed here names no week or day, so the server-side file is found only
                // through the folders written above.
                SGEEDownload.downloadSGEE(target, 2, "127.0.0.1", "/gps/packedDifference.f2p7enc.ee", port.ToString());
                SGEEDownload.closeSGEEErrorFile();
                // The downloaded bytes must match the served pack exactly once they are saved as
                // NVM4 in the target folder.
                Assert.Equal(pack, File.ReadAllBytes(Path.Combine(target, "NVM4")));
            }
            finally
            {
                server.Kill();
                server.Dispose();
                // The recursive delete also removes the rx folder the download created.
                Directory.Delete(root, true);
            }
        }

        [Fact]
        public void DownloadSGEE_ASecondFailedDownloadIsLoggedWithoutThrowing()
        {
            string root = Path.Combine(Path.GetTempPath(), "ee_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(root);
            int port;
            Process server = Start(Program("EEServer", "EEServer.exe"), "--port 0 --root \"" + root + "\"", out port);
            try
            {
                // The server holds no pack, so each download fails and is logged.
                SGEEDownload.initSGEEErrorFile();
                string target = Path.Combine(root, "rx");
                // The first call is not wrapped, so a throw from it also fails the test; only the
                // second call is recorded.
                SGEEDownload.downloadSGEE(target, 2, "127.0.0.1", "/gps/packedDifference.f2p7enc.ee", port.ToString());
                Exception second = Record.Exception(() => SGEEDownload.downloadSGEE(target, 2, "127.0.0.1", "/gps/packedDifference.f2p7enc.ee", port.ToString()));
                SGEEDownload.closeSGEEErrorFile();
                Assert.Null(second);
            }
            finally
            {
                server.Kill();
                server.Dispose();
                Directory.Delete(root, true);
            }
        }

        [Fact]
        public void GSD4eWebDownload_ADownloaderThatFallsSilentTimesOut()
        {
            string host = Path.Combine(Path.GetTempPath(), "ee_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(host);
            // The downloader is copied into the temporary folder so that the NVM12 file written
            // beside it sits in the same folder.
            File.Copy(SupportApp("mivomex_ee_downldr_app.exe"), Path.Combine(host, "mivomex_ee_downldr_app.exe"));
            // The downloader fetches from a server that takes the connection and never answers, so
            // it prints no more; the program's own fetch before it finds no server.
            TcpListener server = new TcpListener(IPAddress.Loopback, 0);
            // The listener is started but never accepts, so connections are queued by the
            // operating system and no bytes are ever sent back.
            server.Start();
            // The listener's own port goes into this configuration line, so the downloader
            // connects to the silent listener.
            File.WriteAllText(Path.Combine(host, "NVM12"), "UART COM1 COM2 115200 SSB 400 127.0.0.1 " + ((IPEndPoint)server.LocalEndpoint).Port + " /gps/ee.ee SGEE_AUTH_TOKEN 0");
            SGEEDownload download = new SGEEDownload();
            download.PortName = "EE_SILENT";
            download.SGEEInfoData.HostFilePath = Path.Combine(host, "mivomex_ee_downldr_app.exe");
            download.SGEEInfoData.EEServerURL = "127.0.0.1";
            // Port 1 is used so that the program's own fetch finds no server, as the comment above
            // says.
            download.SGEEInfoData.EEServerPort = 1;
            download.SGEEInfoData.Timeout = 2;
            try
            {
                SGEEDownload.initSGEEErrorFile();
                download.GSD4e_SGEEWebDownload();

                // The download thread must end within 15 seconds, well above the 2-second Timeout,
                // and the status must stay 0.
                Assert.True(download.SGEEDownloadThread.Join(15000));
                Assert.Equal(0, download.SGEEInfoData.DownloadStatus);
            }
            finally
            {
                SGEEDownload.closeSGEEErrorFile();
                // The downloader may still be running after a failed assertion, so it is killed
                // and awaited before its folder is deleted.
                if (download.DownloadProc != null && !download.DownloadProc.HasExited)
                {
                    download.DownloadProc.Kill();
                    download.DownloadProc.WaitForExit();
                }
                // The entry keyed by this port name is removed from the global CommWinRef, so it
                // does not carry over to other tests.
                clsGlobal.CommWinRef.Remove(download.PortName);
                server.Stop();
                Directory.Delete(host, true);
            }
        }
    }
}
