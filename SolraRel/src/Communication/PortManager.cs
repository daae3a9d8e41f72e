using System.Windows.Forms;
using SolraRel.Communication;

namespace SolraRel.General
{
    /// <summary>
    /// One receiver port of the main window (frmMDIMain.PortManagerHash, keyed by port name): its
    /// CommunicationManager and the windows opened for it.
    /// </summary>
    public class PortManager
    {
        public CommunicationManager comm;

        /// <summary>The port's access point assist data window while it is open.</summary>
        public Form APsAssistDataView;

        public WindowState APsAssistDataViewLocation = new WindowState();

        public PortManager()
        {
        }

        public PortManager(CommunicationManager comm)
        {
            this.comm = comm;
        }

        /// <summary>Whether one of the port's windows is open.</summary>
        public class WindowState
        {
            public bool IsOpen;
        }
    }
}
