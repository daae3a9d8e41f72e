/*
 * Checks the communication manager's TCP links against a loopback socket that the test owns. The
 * constructor starts a listener on a free loopback port and points the manager's TCP-client
 * settings at it. It then opens a log file and the port, and accepts the manager's connection.
 * Each test writes receiver bytes into that connection and reads the manager's commands back as
 * frames ending in 0xB0 0xB3. Decoded messages are checked by polling the log file with WaitFor.
 * One test instead runs a second manager as a TCP server and connects to it twice.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using CommonClassLibrary;
using Msg;
using SolraRel.Communication;
using Xunit;

namespace SolraRel.Tests.App.Communication
{
    public class TcpClientLinkTests : IDisposable
    {
        /// <summary>A trigger file of one message: MID 166 (set message rate), mode 0, MID 41, rate 1.</summary>
        private const string TriggerMessage =
            "<Messages><Message>" +
            "<Field name=\"Message ID\" bytes=\"1\" datatype=\"UINT8\" savedValue=\"166\"/>" +
            "<Field name=\"Mode\" bytes=\"1\" datatype=\"UINT8\" savedValue=\"0\"/>" +
            "<Field name=\"MID\" bytes=\"1\" datatype=\"UINT8\" savedValue=\"41\"/>" +
            "<Field name=\"Rate\" bytes=\"1\" datatype=\"UINT8\" savedValue=\"1\"/>" +
            "<Field name=\"Reserved\" bytes=\"4\" datatype=\"UINT32\" savedValue=\"0\"/>" +
            "</Message></Messages>";

        /// <summary>
        /// Port 0 lets the system pick a free port; the constructor reads the chosen one from
        /// LocalEndpoint after Start.
        /// </summary>
        private readonly TcpListener _receiver = new TcpListener(IPAddress.Loopback, 0);
        private readonly CommunicationManager _comm = new CommunicationManager();
        /// <summary>
        /// The manager's connection as accepted on the listener; its stream is where tests play the
        /// receiver and read the commands sent.
        /// </summary>
        private TcpClient _link;
        private NetworkStream _stream;

        /// <summary>The port's TCP client link, connected to the socket this test listens on.</summary>
        public TcpClientLinkTests()
        {
            CommTestData.UseShippedProtocols();
            // Start must come before LocalEndpoint's port is read on the next lines, and before
            // OpenPort, so the manager's connect finds a listener.
            _receiver.Start();
            _comm.InputDeviceMode = CommonClass.InputDeviceModes.TCPIP_CLIENT;
            _comm.MessageProtocol = "OSP";
            _comm.CMC.HostAppClient.TCPClientHostName = IPAddress.Loopback.ToString();
            _comm.CMC.HostAppClient.TCPClientPortNum = ((IPEndPoint)_receiver.LocalEndpoint).Port;
            _comm.Log.OpenFile(CommTestData.TempFile(".gps"));
            // OpenPort makes the connection that AcceptTcpClient below returns.
            Assert.True(_comm.OpenPort());
            _link = _receiver.AcceptTcpClient();
            _stream = _link.GetStream();
            // A five-second read timeout makes ReadFrame fail with an exception instead of hanging
            // when no command arrives.
            _stream.ReadTimeout = 5000;
        }

        public void Dispose()
        {
            _comm.Dispose();
            _link.Close();
            _receiver.Stop();
        }

        /// <summary>
        /// Polls up to 500 times, 10 ms apart (about five seconds), then evaluates once more, so a
        /// condition that turns true at the last moment still passes; returns false on timeout for
        /// the caller to assert.
        /// </summary>
        private static bool WaitFor(Func<bool> condition)
        {
            for (int i = 0; i < 500 && !condition(); i++)
                Thread.Sleep(10);
            return condition();
        }

        private void Send(byte[] bytes)
        {
            _stream.Write(bytes, 0, bytes.Length);
        }

        /// <summary>
        /// Reads one byte at a time until the last two bytes are 0xB0 0xB3, so it returns
        /// everything from the current position through the first such pair, including any bytes
        /// ahead of the frame; -1 means the connection closed and fails the test.
        /// </summary>
        private byte[] ReadFrame()
        {
            List<byte> bytes = new List<byte>();
            // The Count < 2 test keeps the two index lookups in range while fewer than two bytes
            // have been read.
            while (bytes.Count < 2 || bytes[bytes.Count - 2] != 0xB0 || bytes[bytes.Count - 1] != 0xB3)
            {
                int b = _stream.ReadByte();
                Assert.NotEqual(-1, b);
                bytes.Add((byte)b);
            }
            return bytes.ToArray();
        }

        [Fact]
        public void ClientLinkDecodesReceivedFramesAndSendsFramedCommands()
        {
            byte[] frame = CommTestData.Frame(CommTestData.Payload41());
            // Noise before the frame, and the frame in two writes.
            Send(new byte[] { 0x00, 0x55 });
            // Splitting the frame after byte 10, with a 50 ms pause, makes the decoder hold a
            // partial frame across reads; the two leading bytes are noise it must skip.
            Send(frame.Take(10).ToArray());
            Thread.Sleep(50);
            Send(frame.Skip(10).ToArray());

            Assert.True(WaitFor(() => CommTestData.ReadShared(_comm.Log.filename).Contains(CommTestData.Line41)));

            string trigger = CommTestData.TempFile(".xml");
            File.WriteAllText(trigger, TriggerMessage);
            // The XML fields are packed in order into the frame's payload: four one-byte values,
            // then the four-byte Reserved as 0, which gives the 8-byte payload expected below.
            _comm.SendTrigMessages(trigger);

            Assert.Equal(CommTestData.Frame(new byte[] { 166, 0, 41, 1, 0, 0, 0, 0 }), ReadFrame());
            Assert.True(_comm.ClosePort());
            Assert.False(_comm.IsSourceDeviceOpen());
        }

        [Fact]
        public void CommandsWaitWhileTheReceiverHoldsTheFlowAndGoOutWhenItResumes()
        {
            byte[] poll = CommTestData.Frame(new byte[] { 0x84, 0x00 });

            // The assertion shows that this frame turns OK_TO_SEND false; the 0x12 0x01 frame
            // later lets commands flow again.
            Send(CommTestData.Frame(new byte[] { 0x12, 0x00 }));
            Assert.True(WaitFor(() => !_comm.OK_TO_SEND));
            // WriteData takes the frame as hex text, and it is issued while sending is held.
            _comm.WriteData(CommTestData.Hex(poll, 0, poll.Length));
            Thread.Sleep(200);
            // Nothing readable after 200 ms shows the poll was held, not sent.
            Assert.False(_stream.DataAvailable);

            Send(CommTestData.Frame(new byte[] { 0x12, 0x01 }));
            // Once sending resumes, the held poll is the first frame out.
            Assert.Equal(poll, ReadFrame());
        }

        [Fact]
        public void ModesPendingTogetherAreAllKeptWhenTheNavigationParametersArrive()
        {
            // Both modes are marked as wanted and pending before the navigation parameters (19)
            // arrive, so both must be applied from the one reply.
            _comm.ABPModeToSet = true;
            _comm.ABPModePendingSet = true;
            _comm.FiveHzNavModeToSet = true;
            _comm.FiveHzNavModePendingSet = true;
            // 19: SID, reserved (2), position calc mode 0, altitude hold mode and source, altitude
            // (2), degraded mode, degraded timeout, DR timeout, track smoothing.
            Send(CommTestData.Frame(new byte[] { 19, 0, 0, 0, 0x00, 0, 0, 0, 0, 0, 0, 0, 0 }));

            // Each mode control (136) carries the position calc mode at payload byte 4.
            Assert.Equal(0x01, ReadFrame()[8]);
            // Between the two mode controls, the manager sends the frame with payload 0x98 0x00.
            Assert.Equal(CommTestData.Frame(new byte[] { 0x98, 0x00 }), ReadFrame());
            // The second mode control carries 0x05, which still includes the 0x01 of the first, so
            // the earlier mode is kept.
            Assert.Equal(0x05, ReadFrame()[8]);
        }

        [Fact]
        public void ServerLinkReadsAReceiverThatConnectsAgain()
        {
            int port = CommTestData.FreePort();
            using (CommunicationManager server = new CommunicationManager())
            {
                server.InputDeviceMode = CommonClass.InputDeviceModes.TCPIP_SERVER;
                server.MessageProtocol = "OSP";
                server.CMC.HostAppServer.TCPServerHostName = IPAddress.Loopback.ToString();
                server.CMC.HostAppServer.TCPServerPortNum = port;
                server.Log.OpenFile(CommTestData.TempFile(".gps"));
                Assert.True(server.OpenPort());

                byte[] frame = CommTestData.Frame(CommTestData.Payload41());
                // Counts log lines equal to Line41 once the CR is trimmed, so each received copy
                // counts once; the loop expects 1 after the first connection and 2 after the
                // second.
                Func<int> decoded = () => CommTestData.ReadShared(server.Log.filename).Split('\n').Count(l => l.TrimEnd('\r') == CommTestData.Line41);
                for (int connection = 1; connection <= 2; connection++)
                {
                    // The server listens from its own thread, so the first connection may come early.
                    TcpClient receiver = null;
                    // Retries the connect every 10 ms within WaitFor's five seconds until the
                    // server is listening; the lambda stores the connected client in receiver.
                    Assert.True(WaitFor(() => { try { receiver = new TcpClient(IPAddress.Loopback.ToString(), port); return true; } catch (SocketException) { return false; } }));
                    // Disposing closes this connection before the next pass, so the second pass
                    // checks that the server accepts a new connection after one ends.
                    using (receiver)
                    {
                        receiver.GetStream().Write(frame, 0, frame.Length);
                        Assert.True(WaitFor(() => decoded() == connection));
                    }
                }
            }
        }

        [Fact]
        public void LinesTheProgramWritesItselfReachTheLogAsTextBesideTheReceivedMessages()
        {
            byte[] poll = CommTestData.Frame(new byte[] { 0x84, 0x00 });
            // Text from WriteApp and a sent command from WriteData both go to the same log as the
            // received message.
            _comm.WriteApp("Reset #1: HOT");
            _comm.WriteData(CommTestData.Hex(poll, 0, poll.Length));
            Send(CommTestData.Frame(CommTestData.Payload41()));

            Assert.True(WaitFor(() => CommTestData.ReadShared(_comm.Log.filename).Contains(CommTestData.Line41)));
            string log = CommTestData.ReadShared(_comm.Log.filename);
            // Each a line of its own: time, source, text.
            Assert.Matches(@"(?m)^[^\t]+\t\(255\)\tReset #1: HOT\r?$", log);
            Assert.Matches(@"(?m)^[^\t]+\t\(1\)\tA0 A2 00 02 84 00 00 84 B0 B3\r?$", log);
        }

        [Fact]
        public void AidingRequestsAndTheAidingAcknowledgementDecodeByTheMsgLibraryLayout()
        {
            // Builds both messages with the Msg library and serializes them with
            // Factory.MessageToBinary; each log line is the message ID and sub ID followed by the
            // field values in order.
            Message_73_4 request = new Message_73_4();
            request.Data.section_validity_flag.Value = 1;
            // With the top bit set, the value is logged as the unsigned 2147483649.
            request.Data.sat_mask_nav_bit.Value = 0x80000001;
            request.Data.nav_bit_req_flag.Value = 3;
            Message_75_1 ack = new Message_75_1();
            ack.Data.msg_id.Value = 213;
            ack.Data.sub_id.Value = 1;
            Send(Factory.Instance().MessageToBinary(request));
            Send(Factory.Instance().MessageToBinary(ack));

            // Waits on the acknowledgement, which is sent second, and then checks that the
            // request's line is also in the log.
            Assert.True(WaitFor(() => CommTestData.ReadShared(_comm.Log.filename).Contains("75,1,213,1,0,0")));
            Assert.Contains("73,4,1,0,2147483649,3", CommTestData.ReadShared(_comm.Log.filename));
        }
    }
}
