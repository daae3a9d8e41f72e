/*
 * Shared helpers for the communication tests. UseShippedProtocols installs the factory in the
 * global clsGlobal.g_Protocols, and PlaybackPort opens a file-playback CommunicationManager that
 * logs to a temp file. Payload41, Frame and Hex build the message 41 bytes and the recorded hex
 * text fed to that port. Results are read back from the log file, either while it is open
 * (ReadShared) or after closing it (LogLines).
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using CommonClassLibrary;
using SolraRel.Communication;
using SolraRel.General;
using SolraRel.MessageHandling;
using Xunit;

namespace SolraRel.Tests.App.Communication
{
    /// <summary>Frames and lines the communication tests feed to a port.</summary>
    internal static class CommTestData
    {
        // Geodetic navigation data: TOW 345600 s, 37.42198 N 122.0841 W, 9 SVs in fix.
        internal const string Line41 = "41,0,6,2190,345600000,2021,12,15,23,59,42000,0,374219800,-1220841000,1500,1200,21,150,9000,0,0,0,500,800,0,0,0,0,0,0,0,0,0,9,7,0";
        /// <summary>
        /// Same widths as MsgFactoryTests' message 41 table, one per Line41 field, giving a 91-byte
        /// payload.
        /// </summary>
        private static readonly int[] Sizes41 = { 1, 2, 2, 2, 4, 2, 1, 1, 1, 1, 2, 4, 4, 4, 4, 4, 1, 2, 2, 2, 2, 2, 4, 4, 4, 2, 4, 4, 4, 4, 4, 2, 2, 1, 1, 1 };

        internal static void UseShippedProtocols()
        {
            // A process-wide global, set here before a manager is created in PlaybackPort.
            clsGlobal.g_Protocols = new MsgFactory(SolraRel.Tests.App.Analysis.MsgFactoryTests.ProtocolFile());
        }

        /// <summary>An OSP port in file playback mode, logging to a temp .gps file, opened.</summary>
        internal static CommunicationManager PlaybackPort()
        {
            UseShippedProtocols();
            CommunicationManager comm = new CommunicationManager(false);
            // Mode, protocol and log file are all set before OpenPort, and the test fails at once
            // if the port does not open.
            comm.InputDeviceMode = CommonClass.InputDeviceModes.FILEPLAYBACK;
            comm.MessageProtocol = "OSP";
            comm.Log.OpenFile(TempFile(".gps"));
            Assert.True(comm.OpenPort());
            return comm;
        }

        internal static byte[] Payload41()
        {
            string[] values = Line41.Split(',');
            List<byte> payload = new List<byte>();
            for (int i = 0; i < values.Length; i++)
            {
                long value = Convert.ToInt64(values[i]);
                // Writes the highest byte first. Shifting a negative value keeps its sign bits, so
                // negatives come out in two's complement.
                for (int b = Sizes41[i] - 1; b >= 0; b--)
                    payload.Add((byte)((value >> (8 * b)) & 0xFF));
            }
            return payload.ToArray();
        }

        /// <summary>A0 A2, length, payload, 15-bit sum of the payload, B0 B3.</summary>
        internal static byte[] Frame(byte[] payload, int checksumError = 0)
        {
            // Seeding the sum with checksumError makes a nonzero value spoil only the checksum.
            int sum = checksumError;
            foreach (byte b in payload)
                sum += b;
            // Length is written as two bytes, high byte first.
            List<byte> frame = new List<byte> { 0xA0, 0xA2, (byte)(payload.Length >> 8), (byte)payload.Length };
            frame.AddRange(payload);
            // Masking with 0x7F keeps the checksum to 15 bits, and the cast on the next line keeps
            // the low byte.
            frame.Add((byte)((sum >> 8) & 0x7F));
            frame.Add((byte)sum);
            frame.Add(0xB0);
            frame.Add(0xB3);
            return frame.ToArray();
        }

        internal static string Hex(byte[] bytes, int start, int count)
        {
            StringBuilder sb = new StringBuilder();
            // Uppercase two-digit bytes with a space after each, trimmed at the end: {0xA0, 0xA2}
            // gives "A0 A2".
            for (int i = start; i < start + count; i++)
                sb.Append(bytes[i].ToString("X2")).Append(' ');
            return sb.ToString().Trim();
        }

        internal static string TempFile(string extension)
        {
            // The "N" format is 32 hex digits without dashes, so each call names a new file.
            return Path.Combine(Path.GetTempPath(), "solrarel-comm-" + Guid.NewGuid().ToString("N") + extension);
        }

        /// <summary>A loopback port that nothing listens on.</summary>
        internal static int FreePort()
        {
            // Port 0 makes the OS choose a free port. Stopping the listener leaves nothing
            // listening on it.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        /// <summary>The text of a log file the port is still writing.</summary>
        internal static string ReadShared(string path)
        {
            // FileShare.ReadWrite lets this read succeed while the port's log still holds the file
            // open for writing.
            using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (StreamReader reader = new StreamReader(stream))
                return reader.ReadToEnd();
        }

        /// <summary>The lines of a closed log file.</summary>
        internal static string[] LogLines(CommunicationManager comm)
        {
            // Closing first flushes the log so that every line can be read.
            comm.Log.CloseFile();
            return File.ReadAllLines(comm.Log.filename);
        }
    }
}
