/*
 * Holds serial port settings, with defaults of 57600 baud, 8 data bits, one stop bit and
 * Parity.None, the enum's zero value.
 */
using System.IO.Ports;

namespace SolraRel.Communication
{
    public class UART_Properties
    {
        public Parity Parity;
        public string PortName = string.Empty;
        public int DataBits = 8;
        public int BaudRate = 57600;
        public StopBits StopBits = StopBits.One;
    }
}
