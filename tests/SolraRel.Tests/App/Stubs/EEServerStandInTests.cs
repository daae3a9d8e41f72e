using System;
using System.Diagnostics;
using System.IO;
using SolraRel.General;
using SolraRel.Utilities;
using Xunit;
using static SolraRel.Tests.App.Stubs.StandIns;

namespace SolraRel.Tests.App.Stubs
{
    public class EEServerStandInTests
    {
        [Fact]
        public void DownloadSGEE_FetchesTheDaysPackFromTheServerAsNVM4()
        {
            try
            {
                clsGlobal.Initialize();
            }
            catch (IOException)
            {
            }
            // A fresh folder per run keeps parallel or leftover runs from sharing files; the
            // finally block removes it again.
            string root = Path.Combine(Path.GetTempPath(), "ee_" + Guid.NewGuid().ToString("N"));
            byte[] pack = new byte[300];
            // Seed 7 gives the same pack bytes on every run.
            new Random(7).NextBytes(pack);
            // The pack of two days ago sits at /gps/<GPS week>/<day, Sunday = 0>/packedDifference<week><day>.f2p7enc.ee.
            foreach (DateTime day in new[] { DateTime.UtcNow.AddDays(-2), DateTime.UtcNow.AddDays(-2).AddMinutes(1) })
            {
                // The pack is written for two instants a minute apart, so a run that straddles
                // midnight still has a file for whichever day the download works out.
                int week = new GPSDateTime(day, 15).GetGPSWeek();
                string folder = Path.Combine(root, "gps", week.ToString(), ((int)day.DayOfWeek).ToString());
                Directory.CreateDirectory(folder);
                File.WriteAllBytes(Path.Combine(folder, "packedDifference" + week + (int)day.DayOfWeek + ".f2p7enc.ee"), pack);
            }
            int port;
            // Port 0 lets the server take any free port; Start reads the one it chose from its
            // first output line.
            Process server = Start(Program("EEServer", "EEServer.exe"), "--port 0 --root \"" + root + "\"", out port);
            try
            {
                SGEEDownload.initSGEEErrorFile();
                string target = Path.Combine(root, "rx");
                // Only the undated path is passed, while the files above are named by week and
                // day, so the download itself must supply those parts for the pack to be found.
                SGEEDownload.downloadSGEE(target, 2, "127.0.0.1", "/gps/packedDifference.f2p7enc.ee", port.ToString());
                SGEEDownload.closeSGEEErrorFile();
                // The received pack must land in the target folder as NVM4, byte for byte.
                Assert.Equal(pack, File.ReadAllBytes(Path.Combine(target, "NVM4")));
            }
            finally
            {
                // Runs even when an assertion fails, so no server outlives the test and the
                // folder, rx included, is removed.
                server.Kill();
                server.Dispose();
                Directory.Delete(root, true);
            }
        }

        [Fact]
        public void DownloadSGEE_ASecondFailedDownloadIsLoggedWithoutThrowing()
        {
            try
            {
                clsGlobal.Initialize();
            }
            catch (IOException)
            {
            }
            string root = Path.Combine(Path.GetTempPath(), "ee_" + Guid.NewGuid().ToString("N"));
            // The root exists but stays empty, so every request finds no pack.
            Directory.CreateDirectory(root);
            int port;
            Process server = Start(Program("EEServer", "EEServer.exe"), "--port 0 --root \"" + root + "\"", out port);
            try
            {
                // The server holds no pack, so each download fails and is logged.
                SGEEDownload.initSGEEErrorFile();
                string target = Path.Combine(root, "rx");
                SGEEDownload.downloadSGEE(target, 2, "127.0.0.1", "/gps/packedDifference.f2p7enc.ee", port.ToString());
                // Record.Exception captures anything the second call throws so the assertion
                // reports it; the error file is still open from the first call.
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
    }
}
