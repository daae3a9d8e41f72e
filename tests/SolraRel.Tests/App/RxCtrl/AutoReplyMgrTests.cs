/*
 * Checks the hex frames that AutoReplyMgr_OSP and AutoReplyMgr_F build for aiding replies. Each
 * test sets a control object, calls the matching AutoReply method and compares the string property
 * it fills against "A0 A2, length, payload, checksum, B0 B3". The tests also cover translating a
 * frequency transfer between the F and OSP headers, the overall auto-reply flag, picking extended
 * ephemeris from a file and adding an NMEA checksum.
 */
using System.IO;
using SolraRel.MessageHandling;
using SolraRel.Utilities;
using Xunit;

namespace SolraRel.Tests.App.RxCtrl
{
    public class AutoReplyMgrTests
    {
        [Fact]
        public void HwConfigResponse_PacksConfigBitsNominalFrequencyAndNetworkType()
        {
            var ar = new AutoReplyMgr_OSP("Protocols_F.xml");
            ar.HWCfgCtrl.PreciseTimeEnabled = 1;
            ar.HWCfgCtrl.FreqAidEnabled = 1;
            ar.HWCfgCtrl.CoarseTimeEnabled = 1;
            ar.HWCfgCtrl.NorminalFreqHz = 16369000;

            ar.AutoReplyHWCfgResp();

            // The checksum is the sum of the payload bytes: D6+45+03+CF+AB+1E+40+00 = 758 =
            // 0x02F6.
            Assert.Equal("A0 A2 00 08 D6 45 03 CF AB 1E 40 00 02 F6 B0 B3", ar.HWCfgRespMsg);
        }

        [Fact]
        public void ApproxPositionResponse_EncodesPositionAltitudeAndErrors()
        {
            var ar = new AutoReplyMgr_OSP();
            ar.ApproxPositionCtrl.Lat = 37.5;
            ar.ApproxPositionCtrl.Lon = -122.0;
            ar.ApproxPositionCtrl.Alt = 10;
            ar.ApproxPositionCtrl.EstHorrErr = 20;
            ar.ApproxPositionCtrl.EstVertiErr = 5;

            ar.AutoReplyApproxPositionResp();

            // Latitude 37.5 maps to 37.5 * 2^32 / 180 = 0x35555555. Longitude -122 maps to -122 *
            // 2^32 / 360 as two's complement, 0xA93E93E9.
            Assert.Equal("A0 A2 00 10 D7 01 35 55 55 55 A9 3E 93 E9 13 EC 14 00 32 00 05 B4 B0 B3", ar.ApproxPosRespMsg);
        }

        [Fact]
        public void ApproxPositionResponse_SkewMovesPositionTowardsHeading()
        {
            var ar = new AutoReplyMgr_OSP();
            ar.ApproxPositionCtrl.Lat = 37.5;
            ar.ApproxPositionCtrl.Lon = -122.0;
            ar.ApproxPositionCtrl.DistanceSkew = 1000;
            ar.ApproxPositionCtrl.HeadingSkew = 90;

            ar.AutoReplyApproxPositionResp();

            // Due east: latitude bytes unchanged, longitude raised by 1000 m / (R cos lat).
            string msg = ar.ApproxPosRespMsg.Replace(" ", "");
            // With the spaces removed, characters 0-11 hold the start bytes, length and IDs, 12-19
            // hold latitude and 20-27 hold longitude.
            Assert.Equal("35555555", msg.Substring(12, 8));
            int lonRaw = System.Convert.ToInt32(msg.Substring(20, 8), 16);
            double lon = lonRaw * 360.0 / 4294967296.0;
            // 1000 / (6371000 * cos 37.5) is about 1.98e-4 rad, which is about 0.0113 degree,
            // inside the allowed window.
            Assert.InRange(lon, -122.0 + 0.0112, -122.0 + 0.0115);
        }

        [Fact]
        public void FreqTransferResponse_FromTTBOnFChannel_IsSentWithOspHeader()
        {
            var f = new AutoReplyMgr_F();
            f.FreqTransferCtrl.ScaledFreqOffset = -3;
            f.FreqTransferCtrl.Accuracy = 5;
            f.FreqTransferCtrl.TimeTag = 123456;
            f.FreqTransferCtrl.RefClkInfo = 1;
            f.FreqTransferCtrl.NomFreq = 26000000;
            f.FreqTransferCtrl.IncludeNormFreq = true;
            f.AutoReplyFreqTransferResp();
            // TimeTag 123456 = 0x0001E240 and ScaledFreqOffset -3 = FF FD.
            Assert.Equal("A0 A2 00 0F 02 12 FF FD 05 00 01 E2 40 01 06 0D B8 84 00 04 88 B0 B3", f.FreqTransferRespMsg);

            var osp = new AutoReplyMgr_OSP();
            string toRx = osp.TranslateTTBFreqTransferRespMsgToSLC(f.FreqTransferRespMsg.Replace(" ", ""));

            // Only the IDs change, from 02 12 to D7 03. That adds 215 + 3 - 2 - 18 = 198 to the
            // sum, so the checksum goes from 0x0488 to 0x054E. Translating back must return the F
            // frame unchanged.
            Assert.Equal("A0 A2 00 0F D7 03 FF FD 05 00 01 E2 40 01 06 0D B8 84 00 05 4E B0 B3", toRx);
            Assert.Equal(f.FreqTransferRespMsg, osp.TranslateSLCFreqTransRespMsgToTTB(toRx));
        }

        [Fact]
        public void TimeTransferResponse_CarriesTheEngineTimeInGpsOrGlonassTime()
        {
            var set = new GPSDateTime();
            set.SetTime(2200, 345600.0);
            var timer = new GPSTimer();
            timer.SetTime(set);
            var ar = new AutoReplyMgr_OSP();
            ar.TimeTransferCtrl.GPSTimerEngine = timer;
            ar.TimeTransferCtrl.TTType = 0xFF;
            ar.TimeTransferCtrl.UTC_OFFSET = 18;
            ar.TimeTransferCtrl.Accuracy = 12;
            ar.TimeTransferCtrl.Skew = 2;

            ar.AutoReplyTimeTransferResp();

            // Type, week 2200 mod 1024, time in us, GPS-UTC 18000 ms, accuracy.
            string msg = ar.TimeTransferRespMsg.Replace(" ", "");
            // 2200 mod 1024 = 152 = 0x0098.
            Assert.Equal("A0A2000ED702FF0098", msg.Substring(0, 18));
            // The time is in microseconds. The window of 345602 to 345603 s covers the set time
            // plus Skew 2 and up to a second of timer run.
            Assert.InRange(System.Convert.ToInt64(msg.Substring(18, 10), 16), 345602000000L, 345603000000L);
            // 0x004650 = 18000 ms, or UTC_OFFSET 18 s, followed by 0x0C = accuracy 12.
            Assert.Equal("0046500C", msg.Substring(28, 8));

            ar.AutoReplyTimeTransferGLOResp();

            msg = ar.TimeTransferRespMsg.Replace(" ", "");
            // The GLONASS time is 10782 s later than the GPS time, that is 3 h minus the 18 s
            // offset: 345602 + 10782 = 356384.
            Assert.InRange(System.Convert.ToInt64(msg.Substring(18, 10), 16), 356384000000L, 356385000000L);
        }

        [Fact]
        public void UpdateAutoReplyStatus_IsOnWhileAnyReplyIsOn()
        {
            var ar = new AutoReplyMgr_OSP();
            ar.AutoReplyParams.AutoReplyFreqTrans = true;
            // AutoReply is recomputed from the individual reply flags. With only frequency
            // transfer on, turning it off clears it.
            ar.UpdateAutoReplyStatus();
            Assert.True(ar.AutoReplyParams.AutoReply);

            ar.AutoReplyParams.AutoReplyFreqTrans = false;
            ar.UpdateAutoReplyStatus();
            Assert.False(ar.AutoReplyParams.AutoReply);
        }

        [Fact]
        public void ExtendedEphemerisFile_GivesTheLatestBlockNotAfterTheTime()
        {
            string path = Path.GetTempFileName();
            try
            {
                File.WriteAllLines(path, new[]
                {
                    "100,A0A20003D3020000D5B0B3",
                    "200,A0 A2 00 03 D3 02 01 00 D6 B0 B3",
                    "300,A0A20003D3020200D7B0B3",
                });
                var ar = new AutoReplyMgr_OSP();

                // Time 250 picks the block stamped 200, the latest not after 250, even though that
                // line was written with spaces. Time 50 comes before every block, so the call
                // returns an error. A missing file also returns an error.
                Assert.Equal("A0 A2 00 03 D3 02 01 00 D6 B0 B3", ar.GetEphAidingMsgFromFile("1.0", path, "250"));
                Assert.StartsWith("Error", ar.GetEphAidingMsgFromFile("1.0", path, "50"));
                Assert.StartsWith("Error", ar.Get2HoursEphAidingMsgFromFile("1.0", path + ".missing"));
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void NmeaChecksum_IsXorOfTheSentenceBody()
        {
            // The checksum is the XOR of the characters between '$' and '*'. An existing "*FF"
            // suffix is replaced rather than kept.
            Assert.Equal("$PSRF100,0,9600,8,1,0*0C", NMEAReceiver.NMEA_AddCheckSum("$PSRF100,0,9600,8,1,0"));
            Assert.Equal("$PSRF100,0,9600,8,1,0*0C", NMEAReceiver.NMEA_AddCheckSum("$PSRF100,0,9600,8,1,0*FF"));
        }
    }
}
