/*
 * Three receiver kinds supply the protocol-specific message headers and the ids of rejected aiding
 * requests, each overriding the same members of Receiver. OSP and SSB give two-byte headers of
 * message id and sub-id; the NMEA kind gives empty ones. The NMEA kind also overrides the
 * binary-only commands so they write a "not available" note instead of sending. Its one real
 * command, the software version poll, goes out as a $PSRF sentence closed by the checksum that
 * NMEA_AddCheckSum appends.
 */
using System;
using System.Collections.Generic;
using System.Text;
using SolraRel.Utilities;

namespace SolraRel.MessageHandling
{
    /// <summary>
    /// OSP receiver: sessions 213 (1 open, 2 close), reject 216, push aiding 211,9. The aiding
    /// requests it rejects are 73 (1 approximate position, 2 time, 3 frequency) and 71 (hardware
    /// configuration).
    /// </summary>
    public class OSPReceiver : Receiver
    {
        /// <summary>
        /// 0xD5 is message 213, and the second byte is the session sub-id: 1 opens, 2 closes.
        /// </summary>
        protected override byte[] SessionOpenHeader { get { return new byte[] { 0xD5, 0x01 }; } }
        protected override byte[] SessionCloseHeader { get { return new byte[] { 0xD5, 0x02 }; } }
        protected override byte[] PushAidingHeader { get { return new byte[] { 0xD3, 0x09 }; } }

        /// <summary>
        /// 0xD8 is message 216.
        /// </summary>
        protected override byte[] RejectHeader(int rejectSubId)
        {
            // The cast keeps only the low 8 bits of the sub-id, so for example 0x101 would go out
            // as sub-id 1.
            return new byte[] { 0xD8, (byte)rejectSubId };
        }

        /// <summary>
        /// Maps an aiding type to the message and sub-id of the request being rejected.
        /// </summary>
        protected override void RejectedRequest(string aidType, out int mid, out int sid)
        {
            // 0x49 is message 73, the shared id of the three aiding requests matched below.
            mid = 0x49;
            switch (aidType)
            {
                case "ApproxPosCfg":
                    sid = 1;
                    break;
                case "TimeCfg":
                    sid = 2;
                    break;
                case "FreqCfg":
                    sid = 3;
                    break;
                // Any other type, null included, is taken as the hardware configuration request 71
                // (0x47), which has no sub-id here.
                default:
                    mid = 0x47;
                    sid = 0;
                    break;
            }
        }
    }

    /// <summary>
    /// SSB receiver (SiRFstarIII and GSD3tw). Its aiding is on the F channel (2): session open 0,
    /// close 1, reject 0x15, push aiding 0x30; the requests are 0x10 (hardware configuration),
    /// 0x11 (time), 0x12 (frequency) and 0x13 (approximate position).
    /// </summary>
    public class SS3AndGSD3TWReceiver : Receiver
    {
        protected override byte[] SessionOpenHeader { get { return new byte[] { 0x02, 0x00 }; } }
        protected override byte[] SessionCloseHeader { get { return new byte[] { 0x02, 0x01 }; } }
        protected override byte[] PushAidingHeader { get { return new byte[] { 0x02, 0x30 }; } }

        /// <summary>
        /// Every SSB reject uses the same F-channel header, so rejectSubId is ignored.
        /// </summary>
        protected override byte[] RejectHeader(int rejectSubId)
        {
            return new byte[] { 0x02, 0x15 };
        }

        /// <summary>
        /// SSB requests differ only by message id on the F channel, so sid is 0 in every case.
        /// </summary>
        protected override void RejectedRequest(string aidType, out int mid, out int sid)
        {
            sid = 0;
            switch (aidType)
            {
                case "TimeCfg":
                    mid = 0x11;
                    break;
                case "FreqCfg":
                    mid = 0x12;
                    break;
                case "ApproxPosCfg":
                    mid = 0x13;
                    break;
                // Unmatched or null types fall back to 0x10, the hardware configuration request.
                default:
                    mid = 0x10;
                    break;
            }
        }
    }

    /// <summary>
    /// NMEA receiver: commands are $PSRF sentences. The binary-only commands (mode control, aiding,
    /// sessions, power and sensor modes) are reported as not available.
    /// </summary>
    public class NMEAReceiver : Receiver
    {
        /// <summary>
        /// NMEA has no binary session or aiding messages. The members below that would need these
        /// headers are overridden to report "not available".
        /// </summary>
        protected override byte[] SessionOpenHeader { get { return new byte[0]; } }
        protected override byte[] SessionCloseHeader { get { return new byte[0]; } }
        protected override byte[] PushAidingHeader { get { return new byte[0]; } }

        protected override byte[] RejectHeader(int rejectSubId)
        {
            return new byte[0];
        }

        /// <summary>
        /// Both ids are zero because NMEA never sends a reject.
        /// </summary>
        protected override void RejectedRequest(string aidType, out int mid, out int sid)
        {
            mid = 0;
            sid = 0;
        }

        /// <summary>
        /// Adds the NMEA checksum: the XOR of the characters after '$' (up to any '*'), e.g.
        /// "$PSRF100,0,9600,8,1,0" gives "$PSRF100,0,9600,8,1,0*0C".
        /// </summary>
        public static string NMEA_AddCheckSum(string sentence)
        {
            // A null or empty sentence is returned unchanged, with no checksum.
            if (string.IsNullOrEmpty(sentence))
                return sentence;
            // Any existing '*' suffix is cut off first, so a sentence that already has a checksum
            // gets it recomputed rather than doubled. For example, "$PSRF125*XX" becomes
            // "$PSRF125*" plus the new checksum.
            int star = sentence.IndexOf('*');
            string body = star >= 0 ? sentence.Substring(0, star) : sentence;
            return body + "*" + HelperFunctions.GetNMEAChecksum(body);
        }

        /// <summary>
        /// Writes the note through App; nothing reaches the receiver.
        /// </summary>
        private void NotAvailable(string what)
        {
            App(what + " is not available on an NMEA receiver");
        }

        /// <summary>$PSRF125: poll software version.</summary>
        public override void PollSWVersion()
        {
            // This is the only command in this class that is actually sent to the receiver.
            Send(NMEA_AddCheckSum("$PSRF125"));
        }

        public override void PollNavigationParameters()
        {
            NotAvailable("Poll navigation parameters");
        }

        public override void SetPosCalcMode(byte mode)
        {
            NotAvailable("Position calculation mode");
        }

        public override void SetSmoothTrackMode(byte mode)
        {
            NotAvailable("Track smoothing mode");
        }

        public override void SetMessageRateForFactory()
        {
            NotAvailable("Set message rate");
        }

        public override void SetPowerMode(bool enable)
        {
            NotAvailable("Power mode");
        }

        public override void SetMEMSMode(int mode)
        {
            NotAvailable("MEMS mode");
        }

        public override void SendSwitchOperationMode(int mode, int svid, int period, int tm5Cmd)
        {
            NotAvailable("Switch operation mode");
        }

        public override void ClkModelModeCtrl(bool enable)
        {
            NotAvailable("Clock model mode");
        }

        public override void OpenSession(byte info)
        {
            NotAvailable("Aiding session");
        }

        public override void CloseSession(byte info)
        {
            NotAvailable("Aiding session");
        }

        public override void SendPositionRequest(byte aidingFlag)
        {
            NotAvailable("Position request");
        }

        public override void SendReject(int rejectSubId, int rejMid, int rejSid, int reason, string aidType)
        {
            NotAvailable("Aiding reject");
        }

        public override void SendPushAiding(byte mask, byte forceMask)
        {
            NotAvailable("Push aiding");
        }
    }
}
