/*
 * Tests that the message factory, loaded from the shipped protocol XML, decodes receiver data
 * given as comma-separated GPS lines, as framed or bare binary and as NMEA sentences, and encodes
 * input commands into framed hex. The binary message 41 is assembled here from Line41's own values
 * with a byte width per field, so the line and the frame carry identical data. AssertReportFields
 * holds the scaled fix that every message 41 path must reach. The NMEA tests build a FixData from
 * the hashed sentence with the date supplied through a PositionStruct. Each test makes its own
 * factory, so no decoder state passes between tests.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using SolraRel.Data;
using SolraRel.MessageHandling;
using Xunit;

namespace SolraRel.Tests.App.Analysis
{
    public class MsgFactoryTests
    {
        // SOG 150 cm/s, COG 90.00 deg, EHPE 500 cm, 9 SVs in fix, HDOP 7 (x0.2)
        private const string Line41 = "41,0,6,2190,345600000,2021,12,15,23,59,42000,0,374219800,-1220841000,1500,1200,21,150,9000,0,0,0,500,800,0,0,0,0,0,0,0,0,0,9,7,0";

        /// <summary>
        /// The shipped protocol file, found from the test folder up to the repository.
        /// </summary>
        internal static string ProtocolFile(string name = "Protocols.xml")
        {
            // The search starts at the test binaries' folder and climbs parent by parent until
            // SolraRel/Protocols/name exists, so it works from any build output depth.
            DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (dir != null)
            {
                string path = Path.Combine(dir.FullName, "SolraRel", "Protocols", name);
                if (File.Exists(path))
                {
                    return path;
                }
                // Parent is null above the file system root, which ends the loop.
                dir = dir.Parent;
            }
            throw new FileNotFoundException(name);
        }

        private static MsgFactory Factory()
        {
            // Each call parses the protocol file again, giving every test a fresh factory.
            return new MsgFactory(ProtocolFile());
        }

        private static byte[] BigEndian(long value, int size)
        {
            byte[] bytes = new byte[size];
            // Writes from the last byte backwards, so the lowest byte of the value lands last. For
            // example, 2190 with size 2 gives 08 8E. Right shifts keep the sign, so -1220841000 in
            // 4 bytes comes out in two's complement.
            for (int i = size - 1; i >= 0; i--)
            {
                bytes[i] = (byte)(value & 0xFF);
                value >>= 8;
            }
            return bytes;
        }

        /// <summary>
        /// The binary message 41 holding the values of Line41.
        /// </summary>
        private static byte[] Frame41(bool goodChecksum)
        {
            // One width per Line41 field, in order; both hold 36 entries, which the loop below
            // relies on. The widths add up to a 91-byte payload and a 99-byte frame.
            int[] sizes = { 1, 2, 2, 2, 4, 2, 1, 1, 1, 1, 2, 4, 4, 4, 4, 4, 1, 2, 2, 2, 2, 2, 4, 4, 4, 2, 4, 4, 4, 4, 4, 2, 2, 1, 1, 1 };
            string[] values = Line41.Split(',');
            List<byte> payload = new List<byte>();
            for (int i = 0; i < values.Length; i++)
            {
                payload.AddRange(BigEndian(Convert.ToInt64(values[i]), sizes[i]));
            }
            // The checksum is the plain sum of the payload bytes.
            int sum = 0;
            foreach (byte b in payload)
            {
                sum += b;
            }
            if (!goodChecksum)
            {
                // Adding one makes only the checksum wrong, so the payload still decodes to
                // Line41.
                sum++;
            }
            // Frame layout: start bytes A0 A2, the payload length in two bytes (00 5B for 91), the
            // payload, a two-byte checksum, then end bytes B0 B3.
            List<byte> frame = new List<byte> { 0xA0, 0xA2 };
            frame.AddRange(BigEndian(payload.Count, 2));
            frame.AddRange(payload);
            // The sum is cut to its low 15 bits before it is written high byte first.
            frame.AddRange(BigEndian(sum & 0x7FFF, 2));
            frame.Add(0xB0);
            frame.Add(0xB3);
            return frame.ToArray();
        }

        /// <summary>
        /// Scaled results from the raw values: TOW 345600000 ms gives 345600 s, latitude 374219800
        /// × 1e-7 gives 37.42198 deg, 1500 cm gives 15 m, 150 cm/s gives 1.5 m/s, 9000 gives 90
        /// deg, EHPE 500 cm gives 5 m, and HDOP 7 × 0.2 gives 1.4.
        /// </summary>
        private static void AssertReportFields(FixData fix)
        {
            Assert.True(fix.IsValid);
            Assert.Equal(345600, fix.TOW, 6);
            Assert.Equal(37.42198, fix.MeasPosition.latitude, 7);
            Assert.Equal(-122.0841, fix.MeasPosition.longitude, 7);
            Assert.Equal(15, fix.MeasPosition.altitude, 6);
            Assert.Equal(1.5, fix.MeasSOG, 6);
            Assert.Equal(90, fix.Heading, 6);
            Assert.Equal(5, fix.EHPE, 6);
            Assert.Equal(1.4, fix.HDOP, 6);
            Assert.Equal(9, fix.NumSVsInFix);
        }

        [Fact]
        public void Message41LineDecodesToTheFixTheReportsRead()
        {
            // The hash maps each protocol field name to an OutputMsg whose decodeValue holds the
            // decoded text.
            Hashtable msgH = Factory().ConvertCSVToHash(41, -1, "SSB", Line41);

            Assert.Equal("41", ((OutputMsg)msgH["MID"]).decodeValue);
            AssertReportFields(FixData.CreateFromMessage41(msgH));
            // The hash path and the path from the raw GPS line must reach the same fix.
            AssertReportFields(FixData.CreateFromMessage41(InputDataMessage41.CreateFromGPSLine(Line41)));
        }

        [Fact]
        public void FramedMessage41DecodesToItsGpsLineAndFields()
        {
            MsgFactory factory = Factory();
            // Starting from false shows that the method itself sets the flag through the ref
            // argument.
            bool checksumOK = false;

            string line = factory.ConvertRawToFields(Frame41(true), ref checksumOK);

            Assert.True(checksumOK);
            Assert.Equal(Line41, line);
            AssertReportFields(FixData.CreateFromMessage41(factory.ConvertRawToHash(Frame41(true), "SSB")));
        }

        [Fact]
        public void WrongChecksumIsReportedAndTheMessageStillDecoded()
        {
            // Starting from true shows that the false below comes from the method.
            bool checksumOK = true;

            string line = Factory().ConvertRawToFields(Frame41(false), ref checksumOK);

            Assert.False(checksumOK);
            // A bad checksum is reported, but the line is still decoded.
            Assert.Equal(Line41, line);
        }

        [Fact]
        public void ScaledFieldsDecodeToTheirUnits()
        {
            // 67,1: TOW 345600000 ms, latitude 374219800 x 1e-7 deg, altitude 1500 cm, HDOP 7 x 0.2
            List<byte> payload = new List<byte> { 67, 1 };
            // This payload goes in bare, with no A0 A2 header, length or checksum. The 38 zero
            // bytes fill the fields between TOW and latitude.
            payload.AddRange(BigEndian(0, 4));
            payload.AddRange(BigEndian(6, 4));
            payload.AddRange(BigEndian(2190, 2));
            payload.AddRange(BigEndian(345600000, 4));
            payload.AddRange(new byte[38]);
            payload.AddRange(BigEndian(374219800, 4));
            payload.AddRange(BigEndian(-1220841000, 4));
            payload.AddRange(BigEndian(1500, 4));

            Hashtable msgH = Factory().ConvertRawToHash(payload.ToArray(), "SSB");

            Assert.Equal("1", ((OutputMsg)msgH["SID"]).decodeValue);
            Assert.Equal("345600", ((OutputMsg)msgH["TOW"]).decodeValue);
            Assert.Equal("37.42198", ((OutputMsg)msgH["Latitude"]).decodeValue);
            Assert.Equal("-122.0841", ((OutputMsg)msgH["Longitude"]).decodeValue);
            Assert.Equal("15", ((OutputMsg)msgH["Altitude from Ellipsoid"]).decodeValue);
            // The payload ends after altitude, so fields beyond its end, such as HDOP, are left
            // out of the hash and are not set to defaults.
            Assert.False(msgH.ContainsKey("HDOP"));
        }

        [Fact]
        public void VersionStringShowsItsTextsWithoutTheirLengthBytes()
        {
            // 6: two length bytes (35 = '#', 3), then the two strings they count.
            List<byte> payload = new List<byte> { 6, 35, 3 };
            // The 38 ASCII bytes split by the length bytes into 35 and 3. The expected line joins
            // the two texts with a space, and neither length byte appears in it.
            payload.AddRange(System.Text.Encoding.ASCII.GetBytes("MIVOMEX_STANDIN_1.0.0 test receiverABC"));
            bool checksumOK = false;

            string line = Factory().ConvertRawToFields(payload.ToArray(), ref checksumOK);

            Assert.Equal("SW Version: MIVOMEX_STANDIN_1.0.0 test receiver ABC", line);
        }

        [Fact]
        public void UnknownMessageCannotBeConverted()
        {
            bool checksumOK = false;

            // Payload F3 01 with checksum 00 F4 (0xF3 + 0x01), so the checksum is correct and only
            // the message ID prevents conversion.
            string line = Factory().ConvertRawToFields(new byte[] { 0xA0, 0xA2, 0x00, 0x02, 0xF3, 0x01, 0x00, 0xF4, 0xB0, 0xB3 }, ref checksumOK);

            Assert.StartsWith(MsgFactory.CANT_CONVERT, line);
            Assert.True(checksumOK);
        }

        [Fact]
        public void InputMessageIsBuiltFromItsFieldsAndDecodedBack()
        {
            MsgFactory factory = Factory();

            // Arguments are the field values, the message name in the protocol file and the
            // protocol. Widths of 1, 1, 1, 2 and 4 bytes turn 236,1,1,2,0 into a 9-byte payload EC
            // 01 01 00 02 00 00 00 00. Its checksum is 236 + 1 + 1 + 2 = 240 = 0xF0.
            string frame = factory.ConvertFieldsToRaw("236,1,1,2,0", "Factory Reset", "OSP");

            Assert.Equal("A0 A2 00 09 EC 01 01 00 02 00 00 00 00 00 F0 B0 B3", frame);
            // The hex text is turned back into bytes to check the round trip to the same field
            // line.
            Assert.Equal("236,1,1,2,0", factory.ConvertInputRawToFields(StringToBytes(frame)));
        }

        [Fact]
        public void EmptyValuesAreLeftOutAndExtraValuesTakeTheLastFieldType()
        {
            MsgFactory factory = Factory();

            // the switch command of CommunicationManager: one empty value among the NMEA rates
            string frame = factory.ConvertFieldsToRaw("129,2,1,1,1,1,1,1,1,1,1,1,1,,1,0,1,0,0,0,1,0,0,9600", "Switch to NMEA Protocol", "SSB");
            // The Encapsulated MEI fields become DE A2 00 00 02 49 00, a 7-byte payload in which
            // the first 0 takes two bytes.
            string mei = factory.ConvertFieldsToRaw("222,162,0,2,73,0", "Encapsulated MEI", "OSP");

            // The 24 values, one of them empty, give a 24-byte payload: 22 single bytes plus 9600
            // written as 25 80. The empty value adds no byte. The checksum 0x136 = 310 is the sum
            // of those bytes.
            Assert.StartsWith("A0 A2 00 18 81 02", frame);
            Assert.EndsWith("25 80 01 36 B0 B3", frame);
            Assert.StartsWith("A0 A2 00 07 DE A2 00 00 02 49 00", mei);
        }

        [Fact]
        public void NmeaSentenceGivesItsFieldsByName()
        {
            // Values stay as the sentence's text, so "09" keeps its leading zero, and MID holds
            // the sentence tag.
            Hashtable msgH = Factory().ConvertRawToHash_NMEAMsgs("$GPGGA,235942.00,3725.3188,N,12205.0460,W,1,09,1.4,-10.0,M,25.0,M,,*4B\r\n");
            PositionInfo.PositionStruct position = new PositionInfo.PositionStruct();
            // GGA carries no date, so it comes through the position in ddmmyy form, here 15
            // December 2021.
            position.Date = "151221";

            FixData fix = FixData.CreateFromFixedMessage(msgH, ref position, false);

            Assert.Equal("$GPGGA", msgH["MID"]);
            Assert.Equal("09", msgH["Num Svs in use"]);
            // 3725.3188 is degrees and minutes: 37 + 25.3188 / 60 = 37.42198. Five places allow
            // for rounding of the minutes.
            Assert.Equal(37.42198, fix.MeasPosition.latitude, 5);
            Assert.Equal(-122.0841, fix.MeasPosition.longitude, 5);
            // Altitude -10.0 above sea level plus 25.0 of geoidal separation gives 15 m above the
            // ellipsoid, as in message 41.
            Assert.Equal(15, fix.MeasPosition.altitude, 6);
            Assert.Equal(9, fix.NumSVsInFix);
        }

        [Fact]
        public void NmeaFixGivesTheFullDateAndTheGpsTimeOfWeek()
        {
            Hashtable msgH = Factory().ConvertRawToHash_NMEAMsgs("$GPGGA,235942.5,3725.3188,N,12205.0460,W,1,09,1.4,-10.0,M,25.0,M,,*50\r\n");
            PositionInfo.PositionStruct position = new PositionInfo.PositionStruct();
            position.Date = "151221";

            FixData fix = FixData.CreateFromFixedMessage(msgH, ref position, false);

            // The time of message 41's line: GPS is 18 s ahead of UTC since 2017.
            Assert.Equal(new DateTime(2021, 12, 15, 23, 59, 42), fix.UTCTime);
            // 15 December 2021 is a Wednesday, 3 days after the week's Sunday start. 3 × 86400 +
            // 86382 s for 23:59:42 gives 345582, and adding 18 s and the 0.5 s fraction gives
            // 345600.5. The fraction does not appear in UTCTime.
            Assert.Equal(345600.5, fix.TOW, 6);
            // The third argument leaves UTCTime unchanged.
            Assert.Equal(fix.UTCTime, FixData.CreateFromFixedMessage(msgH, ref position, true).UTCTime);
        }

        [Fact]
        public void NmeaFixWithoutGeoidalSeparationKeepsItsSeaLevelAltitude()
        {
            // The empty separation field leaves the 45.5 m sea-level altitude as the result. The
            // sentence has no *hh checksum.
            Hashtable msgH = Factory().ConvertRawToHash_NMEAMsgs("$GPGGA,235942.00,3725.3188,N,12205.0460,W,1,09,1.4,45.5,M,,M,,\r\n");
            PositionInfo.PositionStruct position = new PositionInfo.PositionStruct();
            position.Date = "151221";

            FixData fix = FixData.CreateFromFixedMessage(msgH, ref position, false);

            Assert.Equal(45.5, fix.MeasPosition.altitude, 6);
        }

        [Fact]
        public void NmeaFixTakesTheLeapSecondOfNewYear2009()
        {
            Hashtable msgH = Factory().ConvertRawToHash_NMEAMsgs("$GPGGA,120000.00,3725.3188,N,12205.0460,W,1,09,1.4,-10.0,M,25.0,M,,\r\n");
            PositionInfo.PositionStruct position = new PositionInfo.PositionStruct();
            position.Date = "020109";

            FixData fix = FixData.CreateFromFixedMessage(msgH, ref position, false);

            // Friday 12:00:00 UTC of GPS week 1512, plus the 15 s offset from 1 January 2009.
            Assert.Equal(5 * 86400 + 12 * 3600 + 15, fix.TOW, 6);
        }

        /// <summary>
        /// Reads the space-separated hex that ConvertFieldsToRaw returns.
        /// </summary>
        private static byte[] StringToBytes(string hex)
        {
            string[] parts = hex.Split(' ');
            byte[] bytes = new byte[parts.Length];
            for (int i = 0; i < parts.Length; i++)
            {
                bytes[i] = Convert.ToByte(parts[i], 16);
            }
            return bytes;
        }
    }
}
