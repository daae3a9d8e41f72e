/*
 * Tests how the receiver controls behave. Each port comes from the Port helper, which loads the
 * shared protocol table once and sets up receiver controls for one protocol. Input frames and
 * sentences are fed through File_DataReceived as if they were read from a log. What the port sends
 * is read back from the Download entries of its display queue. Some tests change settings
 * (auto-reply flags, reset state, the reset start time) before feeding input, because the controls
 * act on the state they hold when the input arrives.
 */
using System.Collections.Generic;
using System.Linq;
using SolraRel.Communication;
using SolraRel.General;
using SolraRel.MessageHandling;
using SolraRel.Tests.App.Analysis;
using SolraRel.Utilities;
using Xunit;

namespace SolraRel.Tests.App.RxCtrl
{
    /// <summary>
    /// The receiver controls as a port sets them up (SetupRxCtrl) and uses them: what they send
    /// goes through WriteData and shows in the port's display queue.
    /// </summary>
    public class ReceiverControlTests
    {
        /// <summary>A 71 (hardware configuration request) frame from an OSP receiver.</summary>
        private const string HwCfgRequest = "A0 A2 00 01 47 00 47 B0 B3";
        /// <summary>An 11 (ack of 132) frame.</summary>
        private const string Ack = "A0 A2 00 02 0B 84 00 8F B0 B3";

        private static CommunicationManager Port(string protocol)
        {
            // g_Protocols is static and shared by every test, so the protocol file is only read by
            // the first port built.
            if (clsGlobal.g_Protocols == null)
                clsGlobal.g_Protocols = new MsgFactory(MsgFactoryTests.ProtocolFile());
            var comm = new CommunicationManager(false);
            comm.MessageProtocol = protocol;
            // Later calls go through comm.RxCtrl, so setup must succeed here or every test built
            // on this port fails at its first use.
            Assert.True(comm.SetupRxCtrl());
            return comm;
        }

        /// <summary>
        /// A port playing back a log: its receiver controls are set up by the first line.
        /// </summary>
        private static CommunicationManager PlaybackPort()
        {
            CommunicationManager comm = Port("OSP");
            // The acknowledgement frame is only the first line fed. It takes the port through the
            // same first-line setup that a log playback does.
            Feed(comm, Ack);
            return comm;
        }

        private static void Feed(CommunicationManager comm, string frame)
        {
            // The frame goes in as a received (Rx) line with no file name and the current time as
            // its timestamp.
            comm.File_DataReceived(CommonClassLibrary.CommonClass.MessageType.Rx, frame, false, string.Empty, HelperFunctions.GetTimeStampInString());
        }

        /// <summary>An NMEA sentence with its checksum, as the program writes one.</summary>
        private static string Nmea(string body)
        {
            return NMEAReceiver.NMEA_AddCheckSum("$" + body);
        }

        private static List<string> Sent(CommunicationManager comm)
        {
            // The display queue holds both received and sent lines. Keeping only the Download
            // entries leaves just what the program wrote to the receiver.
            return comm.DisplayQueue.Where(q => q.MessageSource == CommonClassLibrary.CommonClass.MessageSource.Download).Select(q => q.MessageText).ToList();
        }

        [Fact]
        public void ClockStatusLine_ShowsTheDecodedTimeOfWeekInSeconds()
        {
            // The port is only needed for RxCtrl's formatter. The shared protocol table decodes
            // the raw payload into the CSV line that the formatter reads.
            var comm = Port("OSP");
            // 7: week 2190, TOW 34560025 (1/100 s), 8 SVs, drift 94000 Hz, bias 120000 ns, GPS time 345600250 ms
            byte[] payload = { 7, 0x08, 0x8E, 0x02, 0x0F, 0x58, 0x19, 8, 0x00, 0x01, 0x6F, 0x30, 0x00, 0x01, 0xD4, 0xC0, 0x14, 0x99, 0x70, 0xFA };
            bool checksumOK = false;

            string line = clsGlobal.g_Protocols.ConvertRawToFields(payload, ref checksumOK);

            // The TOW arrives in hundredths of a second, so 34560025 is shown as 345600.25 s.
            Assert.StartsWith("Clock Status: Week:2190 TOW:345600.25 SVs:8 Drift:94000 Hz", comm.RxCtrl.FormatClkStatusMsg7FromCSV(line));
        }

        [Fact]
        public void ColdReset_SendsInitializeDataSourceAndStartsANewTTFF()
        {
            var comm = Port("OSP");
            // Set to true first so that the assertion below can see the reset clear it.
            comm.RxCtrl.ResetCtrl.ResetPositionAvailable = true;

            // The type is given in lower case, and the assertion below shows it stored as "COLD".
            comm.RxCtrl.ResetCtrl.Reset("cold");

            // EndsWith ignores anything the display adds before the frame text.
            Assert.Contains(Sent(comm), s => s.EndsWith("A0 A2 00 19 80 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 0C 34 00 C0 B0 B3"));
            Assert.Equal("COLD", comm.RxCtrl.ResetCtrl.ResetType);
            Assert.Equal(1, comm.RxCtrl.ResetCtrl.ResetCount);
            Assert.False(comm.RxCtrl.ResetCtrl.ResetPositionAvailable);
        }

        [Fact]
        public void Reset_OfUnknownTypeSendsNothing()
        {
            var comm = Port("OSP");

            comm.RxCtrl.ResetCtrl.Reset("LUKEWARM");

            Assert.Empty(Sent(comm));
            // An unknown type neither sends anything nor counts as a reset.
            Assert.Equal(0, comm.RxCtrl.ResetCtrl.ResetCount);
        }

        [Fact]
        public void NmeaReset_IsPSRF101WithChecksum()
        {
            var comm = Port("NMEA");

            comm.RxCtrl.ResetCtrl.Reset("WARM");

            Assert.Contains(Sent(comm), s => s.EndsWith("$PSRF101,0,0,0,0,0,0,12,2*16"));
        }

        [Fact]
        public void NmeaFirstFix_WithoutReferencePositionIsSetByTheFixAfterTheDate()
        {
            var comm = Port("NMEA");
            // The first line sets the receiver controls up; no fix yet.
            Feed(comm, Nmea("GPGGA,101528.000,,,,,0,00,,,M,,M,,"));
            // The reset starts a new TTFF measurement, timed from StartResetTime.
            comm.RxCtrl.ResetCtrl.Reset("COLD");
            // As if the fixes below came 20 s after the reset; no reference position is set.
            comm.RxCtrl.ResetCtrl.StartResetTime -= 20 * System.TimeSpan.TicksPerSecond;
            // With no reference position set, the first fix itself has to set the reset position.
            Assert.False(comm.m_NavData.ValidatePosition);

            // A fix before any date (TOW 0), the date, then the next fix.
            Feed(comm, Nmea("GPGGA,101529.000,3725.3188,N,12205.0460,W,1,08,0.9,45.5,M,-25.7,M,,"));
            Feed(comm, Nmea("GPRMC,101529.000,A,3725.3188,N,12205.0460,W,0.0,0.0,150621,,,A"));
            Feed(comm, Nmea("GPGGA,101530.000,3725.3188,N,12205.0460,W,1,08,0.9,45.5,M,-25.7,M,,"));

            // The lower bound of 20 s comes from the shifted start time. The upper bound of 30 s
            // leaves room for the time the test itself takes.
            Assert.InRange(comm.m_NavData.TTFFData.TTFFReport, 20.0, 30.0);
            Assert.True(comm.RxCtrl.ResetCtrl.ResetPositionAvailable);
            // The fix fed before the date has TOW 0. A positive first-fix TOW shows the fix was
            // taken from the GGA that came after the RMC.
            Assert.True(comm.m_NavData.FirstFixTOW > 0);
        }

        [Fact]
        public void NmeaFix_WithoutGeoidalSeparationKeepsItsAltitude()
        {
            var comm = Port("NMEA");

            Feed(comm, Nmea("GPGGA,101530.000,3725.3188,N,12205.0460,W,1,08,0.9,45.5,M,,M,,"));
            Feed(comm, Nmea("GPRMC,101530.000,A,3725.3188,N,12205.0460,W,0.0,0.0,150621,,,A"));

            // Assert.Single returns the only stored position and fails if the two sentences stored
            // any other number.
            object stored = Assert.Single(comm.dataGui.Positions.PositionList);
            // The geoidal separation field is empty, so the altitude must stay at the 45.5 m
            // given, with nothing added or subtracted.
            Assert.Equal(45.5, ((PositionInfo.PositionStruct)stored).Altitude);
        }

        [Fact]
        public void NmeaTimeOfWeek_TakesTheLeapSecondOfNewYear2009()
        {
            var comm = Port("NMEA");

            Feed(comm, Nmea("GPRMC,120000.000,A,3725.3188,N,12205.0460,W,0.0,0.0,020109,,,A"));
            Feed(comm, Nmea("GPGGA,120000.000,3725.3188,N,12205.0460,W,1,08,0.9,45.5,M,-25.7,M,,"));

            // Friday 2 January 2009, 12:00:00 UTC: 5 days and 12 hours into GPS week 1512, plus
            // the 15 s GPS-UTC offset in force from 1 January 2009.
            Assert.Equal(1512, comm.NavSolutionParams.WeekNumber);
            // That is 432000 + 43200 + 15 = 475215 s.
            Assert.Equal(5 * 86400 + 12 * 3600 + 15, comm.NavSolutionParams.TOW);
        }

        [Fact]
        public void HwConfigRequest_IsAnsweredWithTheConfiguredResponse()
        {
            var comm = PlaybackPort();
            comm.AutoReplyCtrl.AutoReplyParams.AutoReplyHWCfg = true;
            comm.AutoReplyCtrl.HWCfgCtrl.PreciseTimeEnabled = 1;
            comm.AutoReplyCtrl.HWCfgCtrl.FreqAidEnabled = 1;
            comm.AutoReplyCtrl.HWCfgCtrl.CoarseTimeEnabled = 1;
            comm.AutoReplyCtrl.HWCfgCtrl.NorminalFreqHz = 16369000;
            // The response is built from the HWCfgCtrl values set above, so those values must be
            // set before this call.
            comm.AutoReplyCtrl.AutoReplyHWCfgResp();

            Feed(comm, HwCfgRequest);

            List<string> sent = Sent(comm);
            Assert.Contains(sent, s => s.EndsWith("A0 A2 00 08 D6 45 03 CF AB 1E 40 00 02 F6 B0 B3"));
            // The session is closed after the answer, so the position request may open a new one.
            Assert.Contains(sent, s => s.EndsWith("A0 A2 00 03 D5 02 00 00 D7 B0 B3"));
            // After answering, the receiver controls allow a new session to be opened.
            Assert.True(comm.RxCtrl.AllowSessOpen);
        }

        [Fact]
        public void HwConfigRequest_AfterFactoryResetIsNotAnsweredUnlessAidingOnFactory()
        {
            var comm = PlaybackPort();
            comm.AutoReplyCtrl.AutoReplyParams.AutoReplyHWCfg = true;
            comm.AutoReplyCtrl.AutoReplyHWCfgResp();
            // The factory reset is sent before the request arrives. Its own frame is counted in
            // before, so only what the request adds is compared.
            comm.RxCtrl.ResetCtrl.Reset("FACTORY");
            int before = Sent(comm).Count;

            Feed(comm, HwCfgRequest);

            Assert.Equal(before, Sent(comm).Count);
        }

        /// <summary>An auto-reply setup file with these lines, in a temp path.</summary>
        private static string AutoReplyFile(params string[] lines)
        {
            string path = SolraRel.Tests.App.Communication.CommTestData.TempFile(".ini");
            System.IO.File.WriteAllLines(path, lines);
            return path;
        }

        [Fact]
        public void AutoReplyFile_WithDefaultFrequencyIndexOutOfRange_StillReadsTheLaterSections()
        {
            // Index 9 is out of range for the default frequency. The HW_CONFIG section after it
            // must still be read.
            string path = AutoReplyFile("[FREQ_AIDING]", "FREQ_AIDING_DEFAULT_FREQ_GUI_INDEX=9", "[HW_CONFIG]", "HW_CONFIG_REPLY=1");
            var comm = Port("OSP");
            var indexed = Port("OSP");

            comm.ReadAutoReplyData(path);
            // The same file is read through the overload that takes an index, on a second port, so
            // both paths are checked.
            indexed.ReadAutoReplyData(path, 0);

            Assert.True(comm.AutoReplyCtrl.HWCfgCtrl.Reply);
            Assert.True(indexed.AutoReplyCtrl.HWCfgCtrl.Reply);
        }

        [Fact]
        public void AutoReplyFileIndexed_StoresTheReferenceClockOnOffApartFromTheRequest()
        {
            // The request index and the on/off index are given different values (2 and 1) so that
            // each can be told apart from the other.
            string path = AutoReplyFile("[FREQ_AIDING]", "FREQ_AIDING_REF_CLOCK_REQUEST_GUI_INDEX=2", "FREQ_AIDING_REF_CLOCK_ONOFF_GUI_INDEX=1");
            var comm = Port("OSP");

            comm.ReadAutoReplyData(path, 0);

            Assert.Equal(2, comm.AutoReplyCtrl.FreqTransferCtrl.RefClockRequestGuiIndex);
            Assert.Equal(1, comm.AutoReplyCtrl.FreqTransferCtrl.RefClockOnOffGuiIndex);
        }

        [Fact]
        public void Listener_QueuesOnlyTheMessagesItListensFor()
        {
            var comm = PlaybackPort();
            // Only this listener is active and matches message 71, the id of the frame fed below.
            var hwCfg = new ListenerContent { MsgId = 71, Source = (int)CommonClassLibrary.CommonClass.MessageSource.Rx, State = true };
            // This listener is active but waits for 72, so it must get nothing.
            var other = new ListenerContent { MsgId = 72, Source = (int)CommonClassLibrary.CommonClass.MessageSource.Rx, State = true };
            // This listener matches 71 but its State is false, so it must get nothing.
            var stopped = new ListenerContent { MsgId = 71, Source = (int)CommonClassLibrary.CommonClass.MessageSource.Rx, State = false };
            comm.ListenersCtrl.ListenerList.Add("hwcfg", hwCfg);
            comm.ListenersCtrl.ListenerList.Add("other", other);
            comm.ListenersCtrl.ListenerList.Add("stopped", stopped);

            Feed(comm, HwCfgRequest);

            // Exactly one entry shows the frame was queued once, and only for the matching active
            // listener.
            Assert.Single(hwCfg.QueueData);
            Assert.Empty(other.QueueData);
            Assert.Empty(stopped.QueueData);
        }
    }
}
