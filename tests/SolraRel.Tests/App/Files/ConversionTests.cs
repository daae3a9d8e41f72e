using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SolraRel.Communication;
using SolraRel.Conversion;
using SolraRel.GUI;
using SolraRel.General;
using SolraRel.Tests.App.Communication;
using Xunit;

namespace SolraRel.Tests.App.Files
{
    /// <summary>
    /// The file conversions the main window starts: each turns a small log into its output file
    /// through the program's own decoder (Protocols.xml) and receiver classes.
    /// </summary>
    [Collection("clsGlobal")]
    public class ConversionTests : IDisposable
    {
        private readonly string _dir;

        public ConversionTests()
        {
            CommTestData.UseShippedProtocols();
            _dir = Path.Combine(Path.GetTempPath(), "solrarel-files-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        /// <summary>The converters report progress to a bar on the window that started them.</summary>
        private static ProgressBar Bar()
        {
            ProgressBar bar = new ProgressBar();
            IntPtr handle = bar.Handle;
            return bar;
        }

        private static string Frame41Hex()
        {
            byte[] frame = CommTestData.Frame(CommTestData.Payload41());
            return CommTestData.Hex(frame, 0, frame.Length);
        }

        [Fact]
        public void Gp2LogIsDecodedIntoGpsLinesKeepingTheTimeStamp()
        {
            string gp2 = Path.Combine(_dir, "run.gp2");
            File.WriteAllLines(gp2, new[] { "SW Version: GSD4e_4.1.2", "12/15/2021 10:00:31.250\t(0)\t" + Frame41Hex() });
            string gps = Path.Combine(_dir, "run.gps");
            CommunicationManager comm = new CommunicationManager(false);

            using (StreamReader sr = new StreamReader(gp2))
            using (StreamWriter wr = new StreamWriter(gps))
                new GP2ToGPS().DoConversion(sr, wr, new FileInfo(gp2).Length, Bar(), ref comm, true, null);

            Assert.Equal(new[] { "Convert with " + clsGlobal.SolraRelVersion, "SW Version: GSD4e_4.1.2", "12/15/2021 10:00:31.250\t(0)\t " + CommTestData.Line41 },
                File.ReadAllLines(gps));
        }

        [Fact]
        public void Gp2ToGpsOfTheMenuWritesLinesThatStartWithTheMessageId()
        {
            string gp2 = Path.Combine(_dir, "menu.gp2");
            File.WriteAllLines(gp2, new[] { "12/15/2021 10:00:31.250\t(0)\t" + Frame41Hex() });

            typeof(SolraRel.GUI.General.frmMDIMain).GetMethod("ConvertGP2ToGPS", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).Invoke(null, new object[] { gp2, Bar() });

            Assert.Contains(CommTestData.Line41, File.ReadAllLines(Path.Combine(_dir, "menu.gps")));
        }

        [Fact]
        public void Gp2LineThatIsNoFrameIsCopiedAndTheNextOneStillDecoded()
        {
            string gp2 = Path.Combine(_dir, "bad.gp2");
            string bad = "12/15/2021 10:00:31.250\t(0)\tA0 A2 00 29 ZZ";
            File.WriteAllLines(gp2, new[] { bad, "12/15/2021 10:00:32.250\t(0)\t" + Frame41Hex() });
            string gps = Path.Combine(_dir, "bad.gps");
            CommunicationManager comm = new CommunicationManager(false);

            using (StreamReader sr = new StreamReader(gp2))
            using (StreamWriter wr = new StreamWriter(gps))
                new GP2ToGPS().DoConversion(sr, wr, new FileInfo(gp2).Length, Bar(), ref comm, false, null);

            Assert.Equal(new[] { bad, CommTestData.Line41 }, File.ReadAllLines(gps).Skip(1));
        }

        [Fact]
        public void Gp2ForAMarketingUserKeepsEachCckSettingsLineOnceAndNoOtherDevelopmentText()
        {
            string gp2 = Path.Combine(_dir, "cck.gp2");
            // Development text messages (255), as the receiver logs its CCK settings.
            File.WriteAllLines(gp2, new[] { "CCK Settings Start", "Rate=1", "CCK Settings End", "Debug 7" }.Select(text =>
            {
                byte[] frame = CommTestData.Frame(new byte[] { 255 }.Concat(System.Text.Encoding.ASCII.GetBytes(text)).ToArray());
                return "12/15/2021 10:00:31.250\t(0)\t" + CommTestData.Hex(frame, 0, frame.Length);
            }));
            string gps = Path.Combine(_dir, "cck.gps");
            CommunicationManager comm = new CommunicationManager(false);
            string user = clsGlobal.CurrentUser;
            clsGlobal.CurrentUser = "Marketing";
            try
            {
                using (StreamReader sr = new StreamReader(gp2))
                using (StreamWriter wr = new StreamWriter(gps))
                    new GP2ToGPS().DoConversion(sr, wr, new FileInfo(gp2).Length, Bar(), ref comm, false, null);
            }
            finally
            {
                clsGlobal.CurrentUser = user;
            }

            Assert.Equal(new[] { "255,CCK Settings Start", "255,Rate=1", "255,CCK Settings End" }, File.ReadAllLines(gps).Skip(1));
        }

        [Fact]
        public void BinaryLogIsCutIntoFramesWrittenAsGpsAndGp2Lines()
        {
            byte[] frame = CommTestData.Frame(CommTestData.Payload41());
            string bin = Path.Combine(_dir, "run.bin");
            // Noise before the first frame and a frame split across the end of the file's first read.
            byte[] data = new byte[] { 0x01, 0x02 }.Concat(frame).Concat(Enumerable.Repeat((byte)0x00, 4096 - frame.Length - 12)).Concat(frame).ToArray();
            File.WriteAllBytes(bin, data);
            CommunicationManager comm = new CommunicationManager(false);
            comm.MessageProtocol = "OSP";

            using (FileStream fs = new FileStream(bin, FileMode.Open, FileAccess.Read))
            using (StreamWriter gps = new StreamWriter(Path.Combine(_dir, "run.gps")))
            using (StreamWriter gp2 = new StreamWriter(Path.Combine(_dir, "run.gp2")))
                new BinToGPS_GP2().DoConversion(fs, gps, gp2, Bar(), data.Length, false, ref comm, null);

            Assert.Equal(new[] { CommTestData.Line41, CommTestData.Line41 }, File.ReadAllLines(Path.Combine(_dir, "run.gps")).Skip(1));
            // The hex of each frame goes to the .gp2 as a log line without time stamp.
            Assert.Equal(new[] { "\t(0)\t" + Frame41Hex(), "\t(0)\t" + Frame41Hex() }, File.ReadAllLines(Path.Combine(_dir, "run.gp2")).Select(l => l.TrimEnd()));
        }

        [Fact]
        public void ParCommandsAreTaggedWithTheirInputMessageNamesInTheSeqFile()
        {
            string par = Path.Combine(_dir, "cmds.par");
            string command = "A0 A2 00 02 80 00 00 80 B0 B3";
            File.WriteAllLines(par, new[] { "SW Version: GSD4e_4.1.2", "12/15/2021 10:00:31.250\t(1)\t" + command, "12/15/2021 10:00:32.250\t(0)\t" + Frame41Hex() });
            CommunicationManager comm = new CommunicationManager(false);

            new Par2SeqConverter().DoConversion(ref comm, par, Bar());

            Assert.Equal(new[] { "SW Version: GSD4e_4.1.2", "12/15/2021 10:00:31.250\t...<128,n/a,Receiver Init>... " + command, "12/15/2021 10:00:32.250\t(0)\t" + Frame41Hex() },
                File.ReadAllLines(Path.Combine(_dir, "cmds.seq")));
        }

        [Fact]
        public void ParFileWithACapitalExtensionGetsItsSeqFile()
        {
            string par = Path.Combine(_dir, "CMDS.PAR");
            File.WriteAllLines(par, new[] { "SW Version: GSD4e_4.1.2" });
            CommunicationManager comm = new CommunicationManager(false);

            new Par2SeqConverter().DoConversion(ref comm, par, Bar());

            Assert.Equal(new[] { "SW Version: GSD4e_4.1.2" }, File.ReadAllLines(Path.Combine(_dir, "CMDS.seq")));
        }

        [Fact]
        public void SensorSamplesGoToTheFileOfTheirSensorTaggedWithTheLastTow()
        {
            string gps = Path.Combine(_dir, "sensors.gps");
            File.WriteAllLines(gps, new[] { CommTestData.Line41, "72,1,32769,3,2,0,1000,10,20,30,1040,11,21,255", "72,1,32770,1,1,0,2000,7" });
            StreamWriter[] writers = Enumerable.Range(0, 4).Select(i => new StreamWriter(Path.Combine(_dir, "sensor" + i + ".txt"))).ToArray();

            using (StreamReader sr = new StreamReader(gps))
                new GPS2SensorData().DoConversion(sr, new FileInfo(gps).Length, Bar(), writers[0], writers[1], writers[2], writers[3]);
            foreach (StreamWriter w in writers)
                w.Close();

            Assert.Equal("07 // TOW (ms) = 345600000,  SampleTimestamp = 2000 \n", File.ReadAllText(Path.Combine(_dir, "sensor0.txt")));
            Assert.Equal("0A 14 1E // TOW (ms) = 345600000,  SampleTimestamp = 1000 \n0B 15 FF // TOW (ms) = 345600000,  SampleTimestamp = 1040 \n",
                File.ReadAllText(Path.Combine(_dir, "sensor1.txt")));
            Assert.Equal(string.Empty, File.ReadAllText(Path.Combine(_dir, "sensor2.txt")));
        }

        [Fact]
        public void GpsLogPositionsBecomeKmlPlacemarksAndATrack()
        {
            // A name with capitals, as the file is named on disk.
            string gps = Path.Combine(_dir, "Drive.gps");
            string second = CommTestData.Line41.Replace(",345600000,", ",345601000,").Replace(",374219800,", ",374220000,");
            File.WriteAllLines(gps, new[] { "SW Version: GSD4e_4.1.2", CommTestData.Line41, second });
            CommunicationManager comm = new CommunicationManager(false);

            new GPS2KMLConverter(comm, gps).ConvertToKML(true, false, KMLColorShades.Shade1);

            string kml = File.ReadAllText(Path.Combine(_dir, "Drive_msg41.kml"));
            Assert.Contains("<Point><coordinates>-122.084100,37.421980,15.00</coordinates></Point>", kml);
            Assert.Contains("<LineString><coordinates>-122.084100,37.421980,15.00 -122.084100,37.422000,15.00</coordinates></LineString>", kml);
            Assert.True(File.Exists(Path.Combine(_dir, "Drive_msg_67_1.kml")));
        }
    }
}
