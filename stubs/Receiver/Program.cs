// Stand-in for the GPS receiver (a device that can't be had here). The program reaches it in its
// TCP client mode: this listens on 127.0.0.1 and a port, plays the receiver output lines of a
// recorded .gp2 log ("MM/dd/yyyy HH:mm:ss.fff\t(0)\tA0 A2 ...") at the pace of their time stamps,
// and answers every command frame it reads with the protocol's acknowledgement: MID 11 (Command
// Acknowledgment: acked MID, acked sub ID) or, for the OSP session and aiding inputs 0xD2-0xD7,
// MID 75 sub ID 1 (ACK/NACK/ERROR: echo MID, echo SID, 0 = ACK, reserved). A frame whose checksum
// is wrong gets MID 12 (Command NAcknowledgment) instead. A reset (MID 128, or the factory reset
// MID 236) restarts the receiver: its output starts again from the log's first line.
// After the acknowledgement, the polls the screens wait on get the receiver's answer, from the
// settings the program last sent (ReceiverState): navigation parameters (poll MID 152 -> MID 19,
// set by mode control MID 136), location technology usage (222,17 -> 78,17, set by the
// constraints request 222,16) and the software version (poll MID 132 -> the log's MID 6).
// The Wi-Fi FER test mode started with the MEI message 73,1 (inside Encapsulated MEI 222,162) sends
// FER reports 78,163 about once a second until the stop, 73,0, which gets the last report
// (FerReports).
//
// The shipped sample.gp2 holds ten seconds of a receiver's output (MID 6, 7, 2, 4, 41), with MID
// 67,1 positions moving north-east at 6 m/s (the map views draw moving fixes only) and Wi-Fi
// solution (69,132) and observed access point (78,134) messages, and each second the DR output of
// a car heading north-east (DR sensor data 172,19, car bus data 172,9, DR navigation status,
// state and subsystem 48,1/2/3), encoded with the Msg library.
//
//   mono Receiver.exe [--port 7000] [--log sample.gp2] [--loop]
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Stubs.Receiver
{
    class Program
    {
        static int Main(string[] args)
        {
            int port = 7000;
            string logFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sample.gp2");
            bool loop = false;
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--port" && i + 1 < args.Length)
                    port = int.Parse(args[++i], CultureInfo.InvariantCulture);
                else if (args[i] == "--log" && i + 1 < args.Length)
                    logFile = args[++i];
                else if (args[i] == "--loop")
                    loop = true;
                else
                {
                    Console.Error.WriteLine("usage: Receiver.exe [--port 7000] [--log file.gp2] [--loop]");
                    return 2;
                }
            }

            List<LogLine> lines = LogLine.Load(logFile);
            if (lines.Count == 0)
            {
                Console.Error.WriteLine("No receiver output lines in " + logFile);
                return 1;
            }

            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("Receiver stand-in listening on 127.0.0.1:{0}, playing {1} ({2} lines)",
                ((IPEndPoint)listener.LocalEndpoint).Port, logFile, lines.Count);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                Console.WriteLine("Connected: " + client.Client.RemoteEndPoint);
                Session session = new Session(client, lines, loop);
                new Thread(session.Run) { IsBackground = true }.Start();
            }
        }
    }

    /// <summary>One receiver output line of a .gp2 log: its offset from the first line and its bytes.</summary>
    class LogLine
    {
        public TimeSpan Offset;
        public byte[] Data;

        public static List<LogLine> Load(string path)
        {
            List<LogLine> result = new List<LogLine>();
            DateTime first = DateTime.MinValue;
            foreach (string line in File.ReadAllLines(path))
            {
                string[] parts = line.Split('\t');
                DateTime time;
                // Only the receiver's own output, source (0), is played; commands sent to it are not.
                if (parts.Length < 3 || parts[1].Trim() != "(0)" ||
                    !DateTime.TryParseExact(parts[0].Trim(), "MM/dd/yyyy HH:mm:ss.fff", CultureInfo.InvariantCulture, DateTimeStyles.None, out time))
                    continue;

                string text = parts[2].Trim();
                byte[] data;
                if (text.StartsWith("$"))
                    data = Encoding.ASCII.GetBytes(text + "\r\n");
                else
                {
                    string[] hex = text.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    data = new byte[hex.Length];
                    for (int i = 0; i < hex.Length; i++)
                        data[i] = byte.Parse(hex[i], NumberStyles.HexNumber, CultureInfo.InvariantCulture);
                }
                if (result.Count == 0)
                    first = time;
                result.Add(new LogLine { Offset = time - first, Data = data });
            }
            return result;
        }
    }

    /// <summary>One connection: plays the log to the program and answers the frames it sends.</summary>
    class Session
    {
        const int MID_ACK = 0x0B, MID_NAK = 0x0C, OSP_MID_ACKNAK = 0x4B, OSP_SID_ACK = 0x01;

        // Input messages that carry a sub ID after the MID, as the Msg library (Msg) declares them.
        static readonly HashSet<int> MidsWithSubId = new HashSet<int> {
            161, 172, 177, 178, 205, 211, 212, 213, 215, 216, 218, 220, 221, 222, 225, 232, 234, 235, 236 };

        readonly TcpClient _client;
        readonly NetworkStream _stream;
        readonly List<LogLine> _lines;
        readonly bool _loop;
        readonly object _writeLock = new object();
        readonly AutoResetEvent _restart = new AutoResetEvent(false);
        readonly ReceiverState _state = new ReceiverState();
        FerReports _fer;
        volatile bool _closed;

        public Session(TcpClient client, List<LogLine> lines, bool loop)
        {
            _client = client;
            _stream = client.GetStream();
            _lines = lines;
            _loop = loop;
        }

        public void Run()
        {
            new Thread(Play) { IsBackground = true }.Start();
            try
            {
                FrameReader reader = new FrameReader();
                byte[] buffer = new byte[4096];
                int n;
                while ((n = _stream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    for (int i = 0; i < n; i++)
                    {
                        if (reader.Add(buffer[i]))
                            Answer(reader.Payload, reader.ChecksumOk);
                    }
                }
            }
            catch (IOException)
            {
            }
            _closed = true;
            _restart.Set();
            _client.Close();
            Console.WriteLine("Disconnected");
        }

        void Play()
        {
            do
            {
                DateTime start = DateTime.Now;
                bool restarted = false;
                foreach (LogLine line in _lines)
                {
                    TimeSpan wait = start + line.Offset - DateTime.Now;
                    if (wait > TimeSpan.Zero && _restart.WaitOne(wait))
                    {
                        restarted = true;
                        break;
                    }
                    if (_closed)
                        return;
                    if (!Send(line.Data))
                        return;
                }
                if (restarted)
                    continue;
                if (!_loop)
                {
                    // Log played out: the receiver stays connected and silent until a reset.
                    _restart.WaitOne();
                }
            } while (!_closed);
        }

        bool Send(byte[] data)
        {
            try
            {
                lock (_writeLock)
                    _stream.Write(data, 0, data.Length);
                return true;
            }
            catch (Exception)
            {
                _closed = true;
                return false;
            }
        }

        void Answer(byte[] payload, bool checksumOk)
        {
            int mid = payload[0];
            int sid = MidsWithSubId.Contains(mid) && payload.Length > 1 ? payload[1] : 0;
            Console.WriteLine("<- MID {0} SID {1}: {2}{3}", mid, sid, Hex(payload), checksumOk ? "" : " (bad checksum)");

            byte[] answer;
            if (!checksumOk)
                answer = new byte[] { MID_NAK, (byte)mid, (byte)sid };
            else if (mid == 216)
                return; // the host's own ACK/NACK of a receiver message is not a command
            else if (mid >= 0xD2 && mid <= 0xD7)
                answer = new byte[] { OSP_MID_ACKNAK, OSP_SID_ACK, (byte)mid, (byte)sid, 0x00, 0x00, 0x00 };
            else
                answer = new byte[] { MID_ACK, (byte)mid, (byte)sid };

            Console.WriteLine("-> " + Hex(answer));
            Send(FrameReader.Frame(answer));

            byte[] response = checksumOk ? _state.Take(payload, _lines) : null;
            if (response != null)
            {
                Console.WriteLine("-> " + Hex(response));
                Send(FrameReader.Frame(response));
            }

            // MEI 73 in 222,162 (destination, size (2), then the MEI bytes): 1 starts the Wi-Fi FER
            // test mode with its Tech, 0 stops it.
            if (checksumOk && mid == 222 && sid == 162 && payload.Length >= 7 && payload[5] == 73)
            {
                if (payload[6] == 1 && _fer == null && payload.Length >= 8)
                    _fer = new FerReports(payload[7], Send);
                else if (payload[6] == 0 && _fer != null)
                {
                    _fer.Stop();
                    _fer = null;
                }
            }

            if (checksumOk && (mid == 128 || mid == 236))
            {
                Console.WriteLine("Reset: output restarts from the log's first line");
                _restart.Set();
            }
        }

        static string Hex(byte[] data)
        {
            return BitConverter.ToString(data).Replace('-', ' ');
        }
    }

    /// <summary>
    /// The receiver settings the program sets and polls, with the answer to each poll. The byte
    /// layouts are those of the Msg library (Msg): mode control 136 and navigation parameters
    /// 19 (tMIVOMEX_MSG_SSB_RECEIVER_PARAMS), location technology constraints 222,16
    /// (tMIVOMEX_MSG_SSB_LOC_TECH_CONST_REQ) and usage status 78,17.
    /// </summary>
    class ReceiverState
    {
        // MID 19 from pos_mode_enable on: position calc mode, altitude hold mode and source,
        // altitude (2), degraded mode, degraded timeout, DR timeout, track smoothing.
        readonly byte[] _navParams = new byte[9];
        // 78,17 set 1 and set 2; GPS (bit 0) and SBAS (bit 4) in set 1 until the program sets them.
        readonly byte[] _locTech = new byte[] { 0x00, 0x11, 0x00, 0x00 };

        /// <summary>Takes a command the receiver acknowledged; returns its answer, or null.</summary>
        public byte[] Take(byte[] p, List<LogLine> lines)
        {
            int mid = p[0];
            int sid = p.Length > 1 ? p[1] : -1;
            if (mid == 136 && p.Length >= 14)
            {
                byte[] n = { p[4], p[8], p[9], p[6], p[7], p[3], p[11], p[12], p[13] };
                n.CopyTo(_navParams, 0);
            }
            else if (mid == 152)
            {
                byte[] r = new byte[65];
                r[0] = 19;
                _navParams.CopyTo(r, 4);
                return r;
            }
            else if (mid == 222 && sid == 16 && p.Length >= 10)
                Array.Copy(p, 6, _locTech, 0, 4);
            else if (mid == 222 && sid == 17 && p.Length >= 9)
            {
                byte[] r = new byte[17];
                r[0] = 78;
                r[1] = 17;
                Array.Copy(p, 2, r, 2, 7);
                _locTech.CopyTo(r, 9);
                return r;
            }
            else if (mid == 132)
            {
                foreach (LogLine line in lines)
                    if (line.Data.Length > 8 && line.Data[0] == 0xA0 && line.Data[4] == 6)
                        return new List<byte>(line.Data).GetRange(4, line.Data.Length - 8).ToArray();
            }
            return null;
        }
    }

    /// <summary>
    /// The reports of the Wi-Fi FER test mode: about once a second a FER report 78,163 of the frames
    /// received since the last one, and on the stop a last one (LastReport 1) of all frames and
    /// the GSM frame numbers of the whole test. The payload is 78, 163, the size (2 bytes) and the
    /// MEI output 73 of Protocols.xml: Tech, NumFrmRx (4), LastReport, MaxRssi, MinRssi,
    /// MeanRssiQ7_8 (2), FirstGSMFrmNum (4), LastGSMFrmNum (4). The size counts one byte more than
    /// the MEI message, as the program reads it (handleMEIEncMsg takes one byte fewer); that
    /// byte, 0, ends the payload.
    /// </summary>
    class FerReports
    {
        const double GsmFrameMs = 4.615;      // one GSM TDMA frame
        const uint GsmHyperframe = 2715648;   // GSM frame numbers wrap here
        readonly byte _tech;
        readonly Func<byte[], bool> _send;
        readonly ManualResetEvent _stop = new ManualResetEvent(false);

        public FerReports(byte tech, Func<byte[], bool> send)
        {
            _tech = tech;
            _send = send;
            new Thread(Run) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            _stop.Set();
        }

        void Run()
        {
            uint first = GsmFrame(), groupStart = first, total = 0;
            for (int n = 1; !_stop.WaitOne(1000); n++)
            {
                // Beacons every 102.4 ms: ten a second, one of them missed every fourth second.
                uint frames = n % 4 == 0 ? 9u : 10u;
                total += frames;
                uint now = GsmFrame();
                // RSSI -38 to -47 dBm, mean -42.50, -42.75 or -43.00 (Q7.8: x 256).
                if (!_send(FrameReader.Frame(Report(frames, 0, (short)(-10880 - 64 * (n % 3)), groupStart, now))))
                    return;
                groupStart = now;
            }
            _send(FrameReader.Frame(Report(total, 1, -10880, first, GsmFrame())));
        }

        byte[] Report(uint numFrmRx, byte lastReport, short meanRssiQ7_8, uint firstGsm, uint lastGsm)
        {
            List<byte> mei = new List<byte> { 73, _tech };
            mei.AddRange(BigEndian(numFrmRx, 4));
            mei.Add(lastReport);
            mei.Add(unchecked((byte)(sbyte)-38));
            mei.Add(unchecked((byte)(sbyte)-47));
            mei.AddRange(BigEndian(unchecked((ushort)meanRssiQ7_8), 2));
            mei.AddRange(BigEndian(firstGsm, 4));
            mei.AddRange(BigEndian(lastGsm, 4));
            List<byte> payload = new List<byte> { 78, 163 };
            payload.AddRange(BigEndian((uint)mei.Count + 1, 2));
            payload.AddRange(mei);
            payload.Add(0);
            return payload.ToArray();
        }

        static uint GsmFrame()
        {
            return (uint)((DateTime.Now - DateTime.Today).TotalMilliseconds / GsmFrameMs) % GsmHyperframe;
        }

        static byte[] BigEndian(uint value, int count)
        {
            byte[] bytes = new byte[count];
            for (int i = 0; i < count; i++)
                bytes[i] = (byte)(value >> (8 * (count - 1 - i)));
            return bytes;
        }
    }

    /// <summary>
    /// Gathers the frames A0 A2 &lt;length, 2 bytes&gt; &lt;payload&gt; &lt;checksum, 2 bytes&gt; B0 B3 out of a byte
    /// stream. The checksum is the sum of the payload bytes, kept to 15 bits.
    /// </summary>
    class FrameReader
    {
        const int MaxLength = 2047;
        readonly List<byte> _frame = new List<byte>();
        int _length;

        public byte[] Payload;
        public bool ChecksumOk;

        /// <summary>Takes one byte; true when it completed a frame (Payload and ChecksumOk are then set).</summary>
        public bool Add(byte b)
        {
            _frame.Add(b);
            int count = _frame.Count;
            if ((count == 1 && b != 0xA0) || (count == 2 && b != 0xA2))
            {
                Restart(b);
                return false;
            }
            if (count == 4)
            {
                _length = (_frame[2] << 8) | _frame[3];
                if (_length == 0 || _length > MaxLength)
                {
                    Restart(b);
                    return false;
                }
            }
            if (count < 4 || count < _length + 8)
                return false;

            bool trailerOk = _frame[count - 2] == 0xB0 && _frame[count - 1] == 0xB3;
            Payload = _frame.GetRange(4, _length).ToArray();
            int checksum = (_frame[4 + _length] << 8) | _frame[5 + _length];
            ChecksumOk = Checksum(Payload) == checksum;
            _frame.Clear();
            return trailerOk;
        }

        void Restart(byte b)
        {
            _frame.Clear();
            if (b == 0xA0)
                _frame.Add(b);
        }

        public static int Checksum(byte[] payload)
        {
            int sum = 0;
            foreach (byte p in payload)
                sum += p;
            return sum & 0x7FFF;
        }

        public static byte[] Frame(byte[] payload)
        {
            int checksum = Checksum(payload);
            byte[] frame = new byte[payload.Length + 8];
            frame[0] = 0xA0;
            frame[1] = 0xA2;
            frame[2] = (byte)(payload.Length >> 8);
            frame[3] = (byte)payload.Length;
            Array.Copy(payload, 0, frame, 4, payload.Length);
            frame[4 + payload.Length] = (byte)(checksum >> 8);
            frame[5 + payload.Length] = (byte)checksum;
            frame[6 + payload.Length] = 0xB0;
            frame[7 + payload.Length] = 0xB3;
            return frame;
        }
    }
}
