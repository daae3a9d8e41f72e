/*
 * Checks the helper routines by area, one test class per area. The areas are hex text and frame
 * bytes, NMEA and frame checksums, the tab-separated log line and its conversion to decoded .gps
 * lines, INI reading and writing, GPS week and time-of-week arithmetic, local-metre geometry, and
 * the log file writer. Tests build their input inline and call the helper directly. The classes
 * that touch the disk use a GUID-named temporary file or folder and delete it in Dispose or a
 * finally block.
 */
using System;
using System.Collections.Generic;
using System.IO;
using CommonUtilsClassLibrary;
using GPSUtils;
using LogManagerClassLibrary;
using SolraRel.Configuration;
using SolraRel.Utilities;
using Xunit;

namespace SolraRel.Tests.App.Helpers
{
    public class HexAndByteTests
    {
        [Fact]
        public void HexWithAndWithoutSpacesGivesTheSameBytesAndBack()
        {
            byte[] expected = { 0xA0, 0xA2, 0x00, 0x02, 0x12, 0x01 };

            // HelperFunctions parses space-separated pairs. CommonUtilsClass also accepts lower
            // case, unspaced digits and a tab, and ByteToHex writes upper-case pairs separated by
            // single spaces.
            Assert.Equal(expected, HelperFunctions.HexToByte("A0 A2 00 02 12 01"));
            Assert.Equal(expected, CommonUtilsClass.HexToByte("a0a2000212\t01"));
            Assert.Equal("A0 A2 00 02 12 01", CommonUtilsClass.ByteToHex(expected));
        }

        [Fact]
        public void BadHexThrows()
        {
            // Both an odd count of digits ("A0 A") and non-hex characters ("ZZ") throw
            // FormatException.
            Assert.Throws<FormatException>(() => HelperFunctions.HexToByte("A0 A"));
            Assert.Throws<FormatException>(() => HelperFunctions.HexToByte("ZZ"));
        }

        [Fact]
        public void LoggedCommandLineGivesItsFrameBytes()
        {
            // Source 1 goes in parentheses between the time stamp and the hex, as
            // LineIsTimeSourceAndMessageSeparatedByTabs shows for source 0.
            string line = CommonUtilsClass.LogToGP2("A0 A2 00 02 84 00 00 84 B0 B3", "06/01/2012 10:11:12.123", 1);

            // The time stamp and source are dropped, leaving the 10 frame bytes.
            byte[] frame = HelperFunctions.HexCmdToByte(line);

            Assert.Equal(10, frame.Length);
            Assert.Equal(0x84, frame[4]);
            // byte.ToString gives the decimal text "132" for 0x84, which is the form
            // IsInputMessageWithoutSID takes.
            Assert.True(HelperFunctions.IsInputMessageWithoutSID(frame[4].ToString()));
            Assert.False(HelperFunctions.IsInputMessageWithoutSID("13"));
        }

        [Fact]
        public void FrameChecksumIsTheByteSumKeptTo15Bits()
        {
            // 0x02 + 0x11 = 0x13, written as four hex digits with no spaces when the flag is
            // false. With the flag true, each byte is set off by spaces.
            Assert.Equal("0013", utils_AutoReply.GetChecksum("02 11", false));
            // 200 bytes of FF add up to 0xC738, kept to 15 bits 0x4738.
            Assert.Equal(" 47 38 ", utils_AutoReply.GetChecksum(string.Concat(System.Linq.Enumerable.Repeat("FF ", 200)), true));
        }

        [Fact]
        public void PokeCommandIsAnOspFrameOfMessage178Sub3()
        {
            // A null manager is passed by ref, and PeekPokeCommand still builds the frame text.
            var comm = (SolraRel.Communication.CommunicationManager)null;

            string frame = HelperFunctions.PeekPokeCommand(ref comm, 0x280250, 1, 1);

            // After the 000E length come 14 payload bytes: B2 (178), 03, 01, 04, the address
            // 0x280250 as 00 28 02 50, then 00 04, then the value 1 as 00 00 00 01. Their sum,
            // 313, is 0x139, the checksum before the B0B3 tail.
            Assert.Equal("A0A2000EB2030104002802500004000000010139B0B3", frame);
        }
    }

    public class NmeaChecksumTests
    {
        [Fact]
        public void ChecksumIsTheXorBetweenDollarAndStar()
        {
            const string sentence = "$GPGGA,123519,4807.038,N,01131.000,E,1,08,0.9,545.4,M,46.9,M,,*47";

            // The XOR covers only the characters after '$' and before '*', so the sentence gives
            // the same two hex digits with or without its "*47" tail.
            Assert.Equal("47", HelperFunctions.GetNMEAChecksum(sentence));
            Assert.Equal("47", HelperFunctions.GetNMEAChecksum(sentence.Substring(0, sentence.IndexOf('*'))));
        }
    }

    public class Gp2LineTests
    {
        private static string protocolFile()
        {
            // Walks up from the test binaries' folder until it finds a
            // SolraRel/Protocols/Protocols.xml, so the file is found wherever the build output
            // sits.
            for (DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); dir != null; dir = dir.Parent)
            {
                string path = Path.Combine(dir.FullName, "SolraRel", "Protocols", "Protocols.xml");
                if (File.Exists(path))
                    return path;
            }
            // Reached only when no parent folder holds the file.
            throw new FileNotFoundException("Protocols.xml");
        }

        [Fact]
        public void LineIsTimeSourceAndMessageSeparatedByTabs()
        {
            string line = CommonUtilsClass.LogToGP2("A0 A2 00 02 12 01 00 13 B0 B3", "06/01/2012 10:11:12.123", 0);

            Assert.Equal("06/01/2012 10:11:12.123\t(0)\tA0 A2 00 02 12 01 00 13 B0 B3", line);
            // The hex starts at index 28, after the 23-character time stamp, a tab, "(0)" and a
            // second tab.
            Assert.Equal("A0 A2 00 02", line.Substring(28, 11));
        }

        [Fact]
        public void Gp2LogConvertsToDecodedLinesKeepingTimeAndHeaders()
        {
            string gp2 = Path.Combine(Path.GetTempPath(), "helpers_" + Guid.NewGuid().ToString("N") + ".gp2");
            string frame = "A0 A2 00 15 07 08 2E 00 00 10 00 05 00 00 17 70 00 00 00 00 00 00 00 00 00 00 D9 B0 B3";
            File.WriteAllLines(gp2, new[] { "SW Version: GSD4e", CommonUtilsClass.LogToGP2(frame, "06/01/2012 10:11:12.123", 0) });
            try
            {
                // Writes the decoded log beside the .gp2 file, under the same name with the .gps
                // extension.
                HelperFunctions.ConvertGP2ToGPSFile(true, gp2, new SolraRel.MessageHandling.MsgFactory(protocolFile()));

                string[] lines = File.ReadAllLines(Path.ChangeExtension(gp2, ".gps"));
                // The header line is copied as it is. The frame becomes its message's decoded
                // fields, keeping the time stamp and source.
                Assert.Equal(new[] { "SW Version: GSD4e", "06/01/2012 10:11:12.123\t(0)\t 7,2094,40.96,5,6000,0,0" }, lines);
            }
            finally
            {
                // Both files are removed even when an assertion fails.
                File.Delete(gp2);
                File.Delete(Path.ChangeExtension(gp2, ".gps"));
            }
        }

        [Fact]
        public void TextThatIsAlreadyALogLineIsKept()
        {
            const string time = "06/01/2012 10:11:12.123";
            string appLine = time + "\t(255)\tReset Initial PC time";

            // Text that is already in time, source and message form comes back unchanged rather
            // than wrapped a second time.
            Assert.Equal(appLine, CommonUtilsClass.LogToGP2(appLine, time, 255));
        }

        [Fact]
        public void LineWithoutTimeStampIsStampedNow()
        {
            // This overload stamps the current time. The pattern checks the line's shape and that
            // AppError is written as source 255.
            string line = CommonUtilsClass.LogToGP2("A0 A2", (int)CommonClassLibrary.CommonClass.MessageSource.AppError);

            Assert.Matches(@"^\d\d/\d\d/\d{4} \d\d:\d\d:\d\d\.\d{3}\t\(255\)\tA0 A2$", line);
        }
    }

    public class IniHelperTests : IDisposable
    {
        private readonly string _path = Path.Combine(Path.GetTempPath(), "helpers_" + Guid.NewGuid().ToString("N") + ".ini");

        public void Dispose()
        {
            // File.Delete does not throw when no file was ever written.
            File.Delete(_path);
        }

        [Fact]
        public void ValueWrittenIsReadBackAndMissingKeyGivesDefault()
        {
            IniHelper ini = new IniHelper(_path);
            ini.IniWriteValue("FREQ_AIDING", "FREQ_AIDING_FREQ_METHOD", "1");
            ini.IniWriteValue("TIME_AIDING", "TIME_AIDING_TIME_TYPE", "0");

            // A fresh instance on the same path reads what the first one wrote.
            IniHelper reader = new IniHelper(_path);
            // Section and key names match regardless of case.
            Assert.Equal("1", reader.IniReadValue("freq_aiding", "freq_aiding_freq_method"));
            // The value "0" reads as false.
            Assert.False(reader.IniReadBoolValue("TIME_AIDING", "TIME_AIDING_TIME_TYPE"));
            Assert.Equal(string.Empty, reader.IniReadValue("FREQ_AIDING", "NO_SUCH_KEY"));
            // A missing section returns the given default. The last argument limits the size of
            // the result.
            Assert.Equal("none", reader.GetIniFileString("NO_SUCH_SECTION", "KEY", "none", 1024));
        }

        [Fact]
        public void RewritingAKeyReplacesItInItsSection()
        {
            // The file mixes a ';' comment before the first section, a quoted value, a
            // '#'-prefixed key and a blank line.
            File.WriteAllLines(_path, new[] { "; settings", "[NV]", "a = \"x y\"", "#b=2", "", "[QXDMVERSION]", "QXDM04.00.00=1" });
            IniHelper ini = new IniHelper(_path);

            ini.IniWriteValue("NV", "A", "3");
            ini.IniWriteValue("NV", "c", "4");

            // Writing "A" over "a" keeps the key in its place under the new spelling, the new key
            // "c" goes to the end of the section, and "#b" is listed as an ordinary key.
            Assert.Equal(new List<string> { "A", "#b", "c" }, ini.GetKeys("NV"));
            Assert.Equal("3", ini.IniReadValue("NV", "a"));
            Assert.Equal(new List<string> { "QXDM04.00.00" }, ini.GetKeys("QXDMVERSION"));
            // A missing section gives an empty list rather than null.
            Assert.Empty(ini.GetKeys("MISSING"));
        }

        [Fact]
        public void QuotedValueLosesItsQuotesAndSizeCutsIt()
        {
            File.WriteAllLines(_path, new[] { "[NV]", "a = \"x y\"" });
            IniHelper ini = new IniHelper(_path);

            Assert.Equal("x y", ini.IniReadValue("NV", "a"));
            // A size of 2 returns only one character of "x y".
            Assert.Equal("x", ini.GetIniFileString("NV", "a", "", 2));
        }
    }

    public class GpsTimeTests
    {
        [Fact]
        public void UtcToWeekAndTimeOfWeekAndBack()
        {
            DateTime utc = new DateTime(2020, 1, 1, 0, 0, 0, DateTimeKind.Utc);

            // The 18 is the UTC-to-GPS offset in seconds. 2020-01-01 is a Wednesday, three days
            // into week 2086, so the time of week is 3 × 86400 + 18 = 259218 s.
            GPSDateTime gps = new GPSDateTime(utc, 18);
            Assert.Equal(2086, gps.GetGPSWeek());
            Assert.Equal(259218.0, gps.GetGPSTOW(), 6);

            GPSDateTime back = new GPSDateTime();
            back.SetUTCOffset(18);
            // Setting the week and time of week with the same offset must give back the same UTC
            // instant.
            back.SetTime(2086, 259218.0);
            Assert.Equal(utc, back.GetUTCTime());
        }

        [Fact]
        public void TimeOfWeekPastTheWeekMovesTheWeek()
        {
            GPSDateTime gps = new GPSDateTime();
            // A week is 604800 s, so 604800.5 carries into the next week with 0.5 s left.
            gps.SetTime(2000, 604800.5);
            Assert.Equal(2001, gps.GetGPSWeek());
            Assert.Equal(0.5, gps.GetGPSTOW(), 6);

            // A negative time borrows a week, so -1 s becomes 604799 s of week 1999.
            gps.SetTime(2000, -1);
            Assert.Equal(1999, gps.GetGPSWeek());
            Assert.Equal(604799.0, gps.GetGPSTOW(), 6);
        }

        [Fact]
        public void TimerRunsOnFromTheTimeSet()
        {
            GPSTimer timer = new GPSTimer();
            GPSDateTime set = new GPSDateTime();
            set.SetUTCOffset(18);
            // The time is set 0.1 s before the end of week 2086, so the 200 ms sleep crosses into
            // week 2087.
            set.SetTime(2086, 604799.9);
            timer.SetTime(set);
            System.Threading.Thread.Sleep(200);

            GPSDateTime now = timer.GetTime();

            Assert.Equal(2087, now.GetGPSWeek());
            // The upper bound leaves room for a slow machine.
            Assert.InRange(now.GetGPSTOW(), 0.0, 5.0);
        }
    }

    public class GeometryTests
    {
        [Fact]
        public void LocalMetresGoBackToTheSamePoint()
        {
            // 2^30 units are 90 degrees; the reference is 37.5 N, 122 W.
            double[] refLla = { 37.5 * 11930464.7111, -122.0 * 11930464.7111, 0 };
            double[] point = { refLla[0] + 1000, refLla[1] - 2000, 5 };
            double[] xyz = new double[3];
            double[] lla = new double[3];

            // xyz receives the point's offset from refLla in metres, and MeterToLLA turns that
            // offset back into the same angle units.
            GPSUtilsClass.DistanceLLAToM(point, refLla, ref xyz);
            GPSUtilsClass.MeterToLLA(refLla, xyz, ref lla);

            // 1000 units of latitude are about 9.3 m north.
            Assert.InRange(xyz[0], 9.2, 9.4);
            // The point's longitude is 2000 units lower, further west, so the second offset comes
            // out negative.
            Assert.True(xyz[1] < 0);
            // The round trip must land on the starting point to six decimal places of those units.
            Assert.Equal(point[0], lla[0], 6);
            Assert.Equal(point[1], lla[1], 6);
        }

        [Fact]
        public void EquatorOnTheGreenwichMeridianIsOnTheXAxis()
        {
            double x, y, z;
            GPSUtilsClass.ConvertGEO2XYZ(0, 0, 100, out x, out y, out z);
            // On the equator at longitude 0, the 100 m height adds directly to X, giving 6378137 +
            // 100.
            Assert.Equal(6378237.0, x, 3);
            Assert.Equal(0, y, 6);
            Assert.Equal(0, z, 6);
        }
    }

    public class LogManagerTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "helpers_log_" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            if (Directory.Exists(_dir))
                Directory.Delete(_dir, true);
        }

        [Fact]
        public void NewLogStartsWithItsHeaderAndReopeningAppends()
        {
            string file = Path.Combine(_dir, "COM3.gps");
            // The name, connection and version set before OpenFile go into the new file's header.
            LogManager log = new LogManager();
            log.DUTName = "DUT1";
            log.PhysicalConnection = "UART";
            log.FirmwareSWVersion = "GSD4e_4.1.2";

            Assert.True(log.OpenFile(file));
            log.WriteLine("first");
            log.CloseFile();
            Assert.False(log.IsFileOpen());
            // Reopening filename with true appends after the existing content, with no second
            // header between the two lines.
            Assert.True(log.OpenFile(log.filename, true));
            // Write adds no line ending, so the test supplies "\r\n" itself.
            log.Write("second\r\n");
            log.CloseFile();

            string[] lines = File.ReadAllLines(file);
            Assert.StartsWith("SolraRel Version: ", lines[0]);
            Assert.Contains("SW Version: GSD4e_4.1.2", lines);
            Assert.Contains("DUT Name: DUT1", lines);
            Assert.Contains("Physical Connection: UART", lines);
            Assert.Equal(new[] { "first", "second" }, new[] { lines[lines.Length - 2], lines[lines.Length - 1] });
        }

        [Fact]
        public void BytesGoToTheBinaryLogOnlyWhenBinaryLoggingIsOn()
        {
            string file = Path.Combine(_dir, "COM4.gps");
            LogManager log = new LogManager();
            log.OpenFile(file);
            log.Write(new byte[] { 1, 2 });
            log.CloseFile();
            // Before IsGpsandBin is set, no .bin file is created beside the .gps file.
            Assert.False(File.Exists(Path.Combine(_dir, "COM4.bin")));

            log.IsGpsandBin = true;
            log.OpenFile(file);
            log.Write(new byte[] { 1, 2 });
            log.CloseFile();
            // Once the flag is set, the bytes go byte for byte into a .bin file named after the
            // .gps file.
            Assert.Equal(new byte[] { 1, 2 }, File.ReadAllBytes(Path.Combine(_dir, "COM4.bin")));
        }
    }
}
