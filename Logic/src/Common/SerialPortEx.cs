using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace Logic.Common
{
    /// <summary>
    /// GC ReRegisterForFinalize(BaseStream) occurs when Underlying and not Derived class finalizer has finished.
    /// To prevent that.The solution is to override the Dispose and Open so you can suppress/re-register finalization for the BaseStream class. 
    /// </summary>
    public class SerialPortEx : SerialPort
    {
        public new void Open()
        {
            base.Open();
            // Stops the finalizer of the port's base stream from running while the port is
            // open.
            GC.SuppressFinalize(this.BaseStream);
        }

        public new void Dispose() { Dispose(true); }

        protected override void Dispose(bool disposing)
        {
            try
            {
                // Re-enables the base stream's finalizer before disposal, balancing the
                // suppression made in Open. Errors are swallowed, for example when the port was
                // never opened.
                GC.ReRegisterForFinalize(this.BaseStream);
            }
            catch { }
            base.Dispose(disposing);
        }
    }
}
