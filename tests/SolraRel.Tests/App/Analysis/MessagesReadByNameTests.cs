using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SolraRel.Communication;
using SolraRel.Tests.App.Communication;
using Xunit;

namespace SolraRel.Tests.App.Analysis
{
    /// <summary>
    /// Messages CommunicationManager reads field by field through the names Protocols.xml gives
    /// them, played back from a recorded log into the views' data.
    /// </summary>
    public class MessagesReadByNameTests
    {
        private static string RecordedLog(params byte[][] payloads)
        {
            string path = CommTestData.TempFile(".gp2");
            File.WriteAllLines(path, payloads.Select((p, i) => string.Format("12/15/2021 10:00:3{0}.250\t(0)\t{1}", i,
                CommTestData.Hex(CommTestData.Frame(p), 0, CommTestData.Frame(p).Length))));
            return path;
        }

        [Fact]
        public void WiFiLocationViewGetsTheSolutionTheObservedAndTheScannedAccessPoints()
        {
            // 69,132: timestamp, lat, lon, alt, confidence, valid.
            byte[] solution = { 69, 132, 0, 0, 0x10, 0, 0x16, 0x4E, 0x3F, 0x18, 0xB7, 0x3B, 0x6B, 0xD8, 0x00, 0x0F, 0, 20, 1 };
            // 78,134: timestamp, ref lat/lon/alt, 5 reserved bytes, 2 APs of 15 bytes: technology,
            // BSSID (6), delta lat, delta lon, delta alt, RSSI, uncertainty.
            byte[] observed = { 78, 134, 0, 0, 0x10, 0, 0x16, 0x4E, 0x3F, 0x18, 0xB7, 0x3B, 0x6B, 0xD8, 0x00, 0x0F, 0, 0, 0, 0, 0, 2,
                0, 0x00, 0x11, 0x22, 0x33, 0x44, 0x55, 0x00, 0x0A, 0xFF, 0xF6, 0xFE, 0xC4, 0x00, 0x32,
                0, 0x66, 0x77, 0x88, 0x99, 0xAA, 0xBB, 0x00, 0x14, 0x00, 0x1E, 0x03, 0xB0, 0x00, 0x64 };
            // 78,129: 1 AP: BSSID (6), serving AP, TX power, RSSI, 802.11v location format.
            byte[] scanned = { 78, 129, 1, 0x66, 0x77, 0x88, 0x99, 0xAA, 0xBB, 1, 0xEC, 0xB5, 0 };

            using (CommunicationManager comm = CommTestData.PlaybackPort())
            using (DataGridView solutionView = new DataGridView())
            using (DataGridView scanView = new DataGridView())
            {
                comm.DisplayWiFiSolutionData = solutionView;
                comm.DisplayWiFiScanData = scanView;

                comm.PlayBackFile(RecordedLog(solution, observed, scanned));

                Assert.Equal(374226712, comm.WiFiSolutionData.Lat);
                Assert.Equal(-1220842536, comm.WiFiSolutionData.Lon);
                Assert.Equal(15, comm.WiFiSolutionData.Alt);
                Assert.Equal(1, comm.WiFiSolutionData.Valid);
                Assert.Equal(2, comm.WiFiSolutionData.APData.Count);
                Assert.Equal(0x55u, comm.WiFiSolutionData.APData[0].BSSID6);
                Assert.Equal(-10, comm.WiFiSolutionData.APData[0].RelLon);
                Assert.Equal(-2, comm.WiFiSolutionData.APData[0].RelAlt);
                Assert.Equal(-60, comm.WiFiSolutionData.APData[0].RelPower);
                Assert.Equal(0x66u, comm.WiFiSolutionData.APData[1].BSSID1);
                Assert.Equal(100, comm.WiFiSolutionData.APData[1].Uncertainty);
                WiFiScanResults ap = Assert.Single(comm.APScanList);
                Assert.Equal(0xBBu, ap.BSSID6);
                Assert.Equal(-20, ap.TxPwr);
                Assert.Equal(-75, ap.RSSI);
            }
        }

        [Fact]
        public void NavigationParametersGiveTheTrackSmoothingMode()
        {
            // 19: sub ID 0, reserved, position calc mode, altitude hold mode/source/input, degraded
            // mode/timeout, DR timeout, track smooth mode.
            byte[] parameters = { 19, 0, 0, 0, 0x25, 0, 0, 0, 0, 0, 30, 15, 1 };

            using (CommunicationManager comm = CommTestData.PlaybackPort())
            {
                comm.PlayBackFile(RecordedLog(parameters));

                Assert.Equal(1, comm.NavigationParamrters.TrackSmoothMode);
                Assert.Equal(0x25, comm.NavigationParamrters.PositionCalcMode);
                Assert.Equal(1, comm.NavigationParamrters.TenHzNavMode);
            }
        }
    }
}
