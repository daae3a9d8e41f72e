/*
 * Opening a serial port on a device that does not exist must throw an IOException kind, leave the
 * port closed, and let Dispose run without throwing.
 */
using Logic.Common;
using Xunit;

namespace SolraRel.Tests.Logic
{
    public class SerialPortExTests
    {
        [Fact]
        public void AFailedOpenThrowsAndTheDisposeAfterItRaisesNothing()
        {
            SerialPortEx port = new SerialPortEx();
            port.PortName = "/dev/ttyS_solrarel_none";

            Assert.ThrowsAny<System.IO.IOException>(() => port.Open());
            bool open = port.IsOpen;
            port.Dispose();

            Assert.False(open);
        }
    }
}
