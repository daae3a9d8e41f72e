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
        private static CommunicationManager PlaybackPort()
        {
            CommTestData.UseShippedProtocols();
            CommunicationManager comm = new CommunicationManager(false);
            comm.InputDeviceMode = CommonClass.InputDeviceModes.FILEPLAYBACK;
            comm.MessageProtocol = "OSP";
            comm.Log.OpenFile(CommTestData.TempFile(".gps"));
            Assert.True(comm.OpenPort());
            return comm;
        }

        private static string RecordedLog(params string[] hexLines)
        {
            string path = CommTestData.TempFile(".gp2");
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

            using (CommunicationManager comm = PlaybackPort())
            {
                Assert.Equal(3, comm.PlayBackFile(log));

                string[] lines = CommTestData.LogLines(comm);
                Assert.Single(lines, l => l == CommTestData.Line41);
                Assert.Contains("SW Version: GSD4e_4.1.2", lines);
            }
        }

        [Fact]
        public void FrameWithWrongChecksumIsDroppedAndTheNextOneDecoded()
        {
            byte[] bad = CommTestData.Frame(CommTestData.Payload41(), 1);
            byte[] good = CommTestData.Frame(CommTestData.Payload41());
            string log = RecordedLog(CommTestData.Hex(bad, 0, bad.Length) + " " + CommTestData.Hex(good, 0, good.Length));

            using (CommunicationManager comm = PlaybackPort())
            {
                comm.PlayBackFile(log);

                Assert.Single(CommTestData.LogLines(comm), l => l == CommTestData.Line41);
            }
        }
    }
}
