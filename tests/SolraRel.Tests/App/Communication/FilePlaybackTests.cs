/*
 * Writes recorded hex logs to temp .gp2 files and plays them back through a CommunicationManager
 * in file-playback mode. Each test checks what decoding produced: lines in the port's own log,
 * text in a debug view, the access-point tile list, or the message 67,1 position list. A recorded
 * log is a version header followed by one timestamped line per hex chunk.
 */
using System;
using System.IO;
using System.Linq;
using CommonClassLibrary;
using SolraRel.Communication;
using Xunit;

namespace SolraRel.Tests.App.Communication
{
    public class FilePlaybackTests
    {
        private static string RecordedLog(params string[] hexLines)
        {
            string path = CommTestData.TempFile(".gp2");
            // The header comes first, then each hex chunk with the timestamp's seconds taken from
            // its index (30, 31, …), a tab, "(0)" and a tab.
            File.WriteAllLines(path, new[] { "SW Version: GSD4e_4.1.2" }
                .Concat(hexLines.Select((h, i) => string.Format("12/15/2021 10:00:3{0}.250\t(0)\t{1}", i, h))));
            return path;
        }

        [Fact]
        public void RecordedFramesArePlayedBackIntoDecodedMessages()
        {
            byte[] frame = CommTestData.Frame(CommTestData.Payload41());
            // The frame is split over two recorded lines, as a read can split it.
            string log = RecordedLog(CommTestData.Hex(frame, 0, 20), CommTestData.Hex(frame, 20, frame.Length - 20));

            using (CommunicationManager comm = CommTestData.PlaybackPort())
            {
                // 3 matches the lines of the file: the header and two hex lines.
                Assert.Equal(3, comm.PlayBackFile(log));

                string[] lines = CommTestData.LogLines(comm);
                // Exactly one decoded line shows the two halves became one message, not two
                // partial ones.
                Assert.Single(lines, l => l == CommTestData.Line41);
                Assert.Contains("SW Version: GSD4e_4.1.2", lines);
            }
        }

        [Fact]
        public void PlayedBackMessagesReachTheDebugView()
        {
            byte[] frame = CommTestData.Frame(CommTestData.Payload41());
            string log = RecordedLog(CommTestData.Hex(frame, 0, frame.Length));

            using (CommunicationManager comm = CommTestData.PlaybackPort())
            {
                CommonClass.MyRichTextBox box = new CommonClass.MyRichTextBox();
                // Decoded lines reach the box through the CommonUtilsClass whose DisplayWindow it
                // is.
                comm.DebugViewRTBDisplay = new CommonUtilsClassLibrary.CommonUtilsClass();
                comm.DebugViewRTBDisplay.DisplayWindow = box;

                comm.PlayBackFile(log);

                Assert.Contains(CommTestData.Line41, box.Lines);
            }
        }

        [Fact]
        public void AccessPointAssistDataFillsTheTileList()
        {
            // 78,132: seq 1 of 1, action 0, format 1 (AP list), ref lat/lon/alt, 2 APs of 15 bytes:
            // sub tech, BSSID (6), rel lat, rel lon, uncertainty, rel alt, rel power.
            byte[] payload = { 78, 132, 1, 1, 0, 1, 0x16, 0x4E, 0x3F, 0x18, 0xB7, 0x3B, 0x6B, 0xD8, 0x00, 0x0F, 2,
                0, 0x00, 0x11, 0x22, 0x33, 0x44, 0x55, 0x00, 0x0A, 0xFF, 0xF6, 0x00, 0x32, 0x02, 0xFB,
                0, 0x66, 0x77, 0x88, 0x99, 0xAA, 0xBB, 0x00, 0x14, 0x00, 0x1E, 0x00, 0x64, 0xFE, 0xF1 };
            // Reference latitude 16 4E 3F 18 is 374226712, longitude B7 3B 6B D8 in two's
            // complement is -1220842536, and altitude 00 0F is 15. Each AP takes 1 + 6 + 2 + 2 + 2
            // + 1 + 1 = 15 bytes; signed values decode as FF F6 = -10, FB = -5, FE = -2.
            byte[] frame = CommTestData.Frame(payload);
            string log = RecordedLog(CommTestData.Hex(frame, 0, frame.Length));

            using (CommunicationManager comm = CommTestData.PlaybackPort())
            using (System.Windows.Forms.DataGridView view = new System.Windows.Forms.DataGridView())
            {
                // The grid is assigned before playback, so the decoded access-point data has a
                // view to go to.
                comm.DisplayAPsAssistData = view;

                comm.PlayBackFile(log);

                WiFiAPTileNSolution tile = Assert.Single(comm.APTileList);
                Assert.Equal(374226712, tile.RefLat);
                Assert.Equal(-1220842536, tile.RefLon);
                Assert.Equal(15, tile.RefAlt);
                Assert.Equal(2, tile.APData.Count);
                Assert.Equal(0x55u, tile.APData[0].BSSID6);
                Assert.Equal(-10, tile.APData[0].RelLon);
                Assert.Equal(-5, tile.APData[0].RelPower);
                Assert.Equal(0x66u, tile.APData[1].BSSID1);
                Assert.Equal(100, tile.APData[1].Uncertainty);
                Assert.Equal(-2, tile.APData[1].RelAlt);
            }
        }

        [Fact]
        public void NavigationData67_1KeepsItsVerticalPositionErrorApartFromTheVelocityError()
        {
            Msg.Message_67_1 nav = new Msg.Message_67_1();
            nav.Data.solution_info.Value = 4;
            // Distinct values for the vertical position error and the velocity error show whether
            // the decoder mixes the two up.
            nav.Data.evpe.Value = 7.25;
            nav.Data.ehve.Value = 0.4;
            // The typed message is encoded to a full binary frame, which is then written to the
            // log as hex.
            byte[] frame = Msg.Factory.Instance().MessageToBinary(nav);
            string log = RecordedLog(CommTestData.Hex(frame, 0, frame.Length));

            using (CommunicationManager comm = CommTestData.PlaybackPort())
            {
                comm.PlayBackFile(log);

                object stored = Assert.Single(comm.dataGui_ALL.Positions_Msg67.PositionList);
                // The stored position must hold 7.25, not the 0.4 velocity error.
                Assert.Equal(7.25, ((SolraRel.MessageHandling.PositionInfo.PositionStruct)stored).EVertPError);
            }
        }

        [Fact]
        public void FrameWithWrongChecksumIsDroppedAndTheNextOneDecoded()
        {
            // Passing 1 makes this frame's checksum one more than its byte sum.
            byte[] bad = CommTestData.Frame(CommTestData.Payload41(), 1);
            byte[] good = CommTestData.Frame(CommTestData.Payload41());
            // Both frames sit on one line, joined by a space, so decoding must resume right after
            // the dropped frame.
            string log = RecordedLog(CommTestData.Hex(bad, 0, bad.Length) + " " + CommTestData.Hex(good, 0, good.Length));

            using (CommunicationManager comm = CommTestData.PlaybackPort())
            {
                comm.PlayBackFile(log);

                // Exactly one decoded line shows that the bad frame left nothing in the log.
                Assert.Single(CommTestData.LogLines(comm), l => l == CommTestData.Line41);
            }
        }
    }
}
