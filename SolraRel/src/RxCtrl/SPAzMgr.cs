using System;
using System.Runtime.InteropServices;

namespace SolraRel.DeviceControl
{
    /// <summary>
    /// The SPAz power switch of the chip power on/off test, wired to the data lines of a parallel
    /// port (base address given, e.g. 888 = 0x378 for LPT1). Power on drives all data lines high,
    /// power off low, through the inpout32 port driver.
    /// </summary>
    public class SPAzMgr
    {
        [DllImport("inpout32.dll", EntryPoint = "Out32")]
        private static extern void Out32(short portAddress, short data);

        private readonly short _portAddress;

        public SPAzMgr(int portAddress)
        {
            _portAddress = (short)portAddress;
        }

        /// <summary>
        /// Switches the power. Returns false when the port driver is not available.
        /// </summary>
        public bool WriteSPAzPower(bool on)
        {
            try
            {
                Out32(_portAddress, (short)(on ? 0xFF : 0x00));
                return true;
            }
            catch (DllNotFoundException)
            {
                return false;
            }
            catch (EntryPointNotFoundException)
            {
                return false;
            }
        }
    }
}
