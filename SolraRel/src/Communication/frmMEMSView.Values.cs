using System.Windows.Forms;

namespace SolraRel.GUI.Communication
{
    /// <summary>
    /// The MEMS sensor view; these are its conversions of the sensor message bytes, which
    /// CommunicationManager uses to decode MID 72 data sets.
    /// </summary>
    public partial class frmMEMSView : Form
    {
        /// <summary>A signed 16-bit value sent high byte first: 0xFF 0xFE gives -2.</summary>
        public static short convertHiLow2value(byte hi, byte low)
        {
            return (short)((hi << 8) | low);
        }

        /// <summary>An unsigned 32-bit value sent high byte first.</summary>
        public static ulong convertHiLow4value(byte b3, byte b2, byte b1, byte b0)
        {
            return ((ulong)b3 << 24) | ((ulong)b2 << 16) | ((ulong)b1 << 8) | b0;
        }
    }
}
