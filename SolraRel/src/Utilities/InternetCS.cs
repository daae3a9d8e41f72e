/*
 * Asks the Windows WinINet library whether the machine currently reports an internet connection.
 */
using System.Runtime.InteropServices;
namespace SolraRel.Utilities
{
    public class InternetCS
    {
        [DllImport("wininet.dll")]
        private extern static bool InternetGetConnectedState(int Description, int ReservedValue);

        public static bool IsConnectedToInternet()
        {
            int Desc = 0;
            return InternetGetConnectedState(Desc, 0);
        }
    }
}
