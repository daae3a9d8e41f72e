using System;
using System.Diagnostics;
using System.Net;
using SolraRel.Tests.App.Communication;
using Xunit;
using static SolraRel.Tests.App.Stubs.StandIns;

namespace SolraRel.Tests.App.Stubs
{
    public class OvenStandInTests : IDisposable
    {
        readonly Process _oven;
        readonly int _port;

        public OvenStandInTests()
        {
            // A chamber minute passes each second; the chamber starts at 20 degrees.
            _oven = Start(Program("Oven", "Oven.exe"), "--port 0 --speed 60 --start 20", out _port);
        }

        public void Dispose()
        {
            _oven.Kill();
            _oven.Dispose();
        }

        [Fact]
        public void CommandInterface_RampsTheChamberTowardTheSetPoint()
        {
            object socket = Create("SolraRel.Classes.OvenManager.OvenSocket", "127.0.0.1", _port);
            using ((IDisposable)socket)
            {
                // Connect must succeed before the command interface is built on the same socket.
                Assert.True((bool)Call(socket, "Connect"));
                object oven = Create("SolraRel.Classes.OvenManager.OvenCommandInterface", socket);
                Assert.Contains("3800", (string)Call(oven, "GetOvenInfo"));

                // What OvenController.RampOven sends for "RAMP,2,60".
                Call(oven, "SetFinalTemperature", 60);
                Call(oven, "SetTemperature", 60);
                Call(oven, "RunOvenManualMode");
                Call(oven, "RampTemperature", 2f);

                Assert.Equal(60f, (float)Call(oven, "GetFinalTemperature"));
                Assert.Equal(16, Convert.ToInt16((string)Call(oven, "GetOvenStatus")));
                // The two reads are taken back to back: the first must lie strictly between the
                // start of 20 and the target of 60, and the second must be 1 to 3 degrees higher.
                float first = (float)Call(oven, "GetCurrentTemperature");
                float second = (float)Call(oven, "GetCurrentTemperature");
                Assert.InRange(first, 20.5f, 59f);
                Assert.InRange(second - first, 1f, 3f);
            }
        }

        [Fact]
        public void OvenInterface_IsOpenedOnlyWhileConnected()
        {
            int closedPort = CommTestData.FreePort();
            object oven = Create("SolraRel.Classes.OvenManager.OvenInterface");
            // A failed Open returns an empty string rather than throwing, and the Close that
            // follows must also not throw.
            Assert.Equal(string.Empty, (string)Call(oven, "Open", IPAddress.Loopback, closedPort));
            Assert.False((bool)Call(oven, "IsOpened"));
            Call(oven, "Close");

            Assert.Equal("Oven connected", (string)Call(oven, "Open", IPAddress.Loopback, _port));
            Assert.True((bool)Call(oven, "IsOpened"));
            Assert.Equal(65f, (float)Call(oven, "GetFinalTemperature"));
            Call(oven, "Close");
            Assert.False((bool)Call(oven, "IsOpened"));
        }
    }
}
