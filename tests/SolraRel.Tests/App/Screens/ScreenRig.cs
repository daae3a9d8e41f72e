using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using CommonClassLibrary;
using SolraRel.Communication;
using SolraRel.General;
using SolraRel.GUI.General;
using Xunit;

namespace SolraRel.Tests.App.Screens
{
    /// <summary>
    /// A main window with one port whose receiver is this test: the port is the program's TCP/IP
    /// client link, connected to a listener here that reads what the screens send and can answer.
    /// </summary>
    internal sealed class ScreenRig : IDisposable
    {
        public readonly frmMDIMain Main;
        public readonly CommunicationManager Comm;
        private readonly TcpListener _listener;
        private readonly TcpClient _link;
        public readonly NetworkStream Receiver;

        public ScreenRig(string protocol)
        {
            // clsGlobal.Initialize takes the installed folder as the parent of the program's
            // folder, written with a closing separator as a program's is.
            string appBase = AppDomain.CurrentDomain.BaseDirectory;
            if (!appBase.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                PropertyInfo setup = typeof(AppDomain).GetProperty("SetupInformationNoCopy", BindingFlags.NonPublic | BindingFlags.Instance);
                ((AppDomainSetup)setup.GetValue(AppDomain.CurrentDomain, null)).ApplicationBase = appBase + Path.DirectorySeparatorChar;
            }
            // The program's build puts the protocol files beside Config in the installed folder; the
            // test host's folder gets them here.
            string protocols = Path.Combine(Directory.GetParent(AppDomain.CurrentDomain.BaseDirectory).Parent.FullName, "Protocols");
            string source = SolraRel.Tests.App.Analysis.MsgFactoryTests.ProtocolFile();
            if (!File.Exists(Path.Combine(protocols, "Protocols.xml")))
            {
                Directory.CreateDirectory(protocols);
                foreach (string file in Directory.GetFiles(Path.GetDirectoryName(source), "*.xml"))
                    File.Copy(file, Path.Combine(protocols, Path.GetFileName(file)), true);
            }
            Main = new frmMDIMain();
            clsGlobal.g_objfrmMDIMain = Main;
            clsGlobal.PerformOnAll = false;

            _listener = new TcpListener(IPAddress.Loopback, 0);
            _listener.Start();
            Comm = new CommunicationManager();
            Comm.InputDeviceMode = CommonClass.InputDeviceModes.TCPIP_CLIENT;
            Comm.MessageProtocol = protocol;
            Comm.CMC.HostAppClient.TCPClientHostName = IPAddress.Loopback.ToString();
            Comm.CMC.HostAppClient.TCPClientPortNum = ((IPEndPoint)_listener.LocalEndpoint).Port;
            Assert.True(Comm.OpenPort());
            _link = _listener.AcceptTcpClient();
            Receiver = _link.GetStream();
            Receiver.ReadTimeout = 5000;
            Main.PortManagerHash[Comm.sourceDeviceName] = new PortManager(Comm);
        }

        /// <summary>The next frame the program sent, A0 A2 to B0 B3.</summary>
        public byte[] ReadFrame()
        {
            List<byte> bytes = new List<byte>();
            while (bytes.Count < 2 || bytes[bytes.Count - 2] != 0xB0 || bytes[bytes.Count - 1] != 0xB3)
            {
                int b = Receiver.ReadByte();
                Assert.NotEqual(-1, b);
                if (bytes.Count == 0 && b != 0xA0)
                    continue;
                bytes.Add((byte)b);
            }
            return bytes.ToArray();
        }

        /// <summary>The next text line the program sent, without its line end.</summary>
        public string ReadLine()
        {
            StringBuilder line = new StringBuilder();
            int b;
            while ((b = Receiver.ReadByte()) != '\n')
            {
                Assert.NotEqual(-1, b);
                if (b != '\r')
                    line.Append((char)b);
            }
            return line.ToString();
        }

        /// <summary>Sends a frame to the program as the receiver.</summary>
        public void Answer(byte[] frame)
        {
            Receiver.Write(frame, 0, frame.Length);
            Receiver.Flush();
        }

        /// <summary>True when nothing more arrives within the time given.</summary>
        public bool Silent(int milliseconds)
        {
            Thread.Sleep(milliseconds);
            return !Receiver.DataAvailable;
        }

        /// <summary>Runs a form's event handler as its control would.</summary>
        public static void Click(object form, string handler)
        {
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance)
                .Invoke(form, new object[] { form, EventArgs.Empty });
        }

        public static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(form);
        }

        public static bool WaitFor(Func<bool> condition)
        {
            for (int i = 0; i < 500 && !condition(); i++)
            {
                System.Windows.Forms.Application.DoEvents();
                Thread.Sleep(10);
            }
            return condition();
        }

        public void Dispose()
        {
            Comm.ClosePort();
            Comm.Dispose();
            _link.Close();
            _listener.Stop();
            Main.Dispose();
            clsGlobal.g_objfrmMDIMain = null;
            clsGlobal.PerformOnAll = false;
        }
    }
}
