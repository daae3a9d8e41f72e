/*
 * Declares Win32 entry points for window focus, cursor and taskbar queries, event and wait
 * handles, and registry change notification, with Define supplying the constants they take.
 * GetCursorPosFx and GetTaskBarPosition wrap private imports, log any exception and return a
 * fallback instead of throwing.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using Calvalin.MBM.Debug;

namespace Logic.WinAPI
{
    public class Define
    {
        public const int ABM_GETTASKBARPOS = 0x00000005;
        public const int SW_SHOWNORMAL = 1;
        /// <summary>
        /// -1 has the bit pattern 0xFFFFFFFF, which WaitForSingleObject treats as no timeout.
        /// </summary>
        public const int INFINITE = -1;

        /// <summary>
        /// Held as long because these 0x8000000x handle values exceed int range; callers cast them
        /// unchecked.
        /// </summary>
        public const long HKEY_CLASSES_ROOT = 2147483648;
        public const long HKEY_CURRENT_USER = 2147483649;
        public const long HKEY_LOCAL_MACHINE = 2147483650;
        /// <summary>
        /// Filter for changes to a key's values, as used by the registry watcher.
        /// </summary>
        public const long REG_NOTIFY_CHANGE_LAST_SET = 4;
    }

    public class Calls
    {
        #region DLL Import 
        [DllImport("User32")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);

        [DllImport("User32")]
        public static extern bool ShowWindow(IntPtr hWnd, int nCMDShow); 

        [DllImport("User32.dll")]
        private static extern bool GetCursorPos(ref System.Drawing.Point pt);

        [DllImport("shell32.dll")]
        private static extern int SHAppBarMessage(int message, ref AppBarData appBarData);

        [DllImport("kernel32.dll")]
        public static extern IntPtr CreateEvent(IntPtr eventAttributes, bool manualReset, bool initialState, string name);

        [DllImport("advapi32.dll")]
        public static extern IntPtr RegOpenKey(IntPtr key, string subKey, out IntPtr resultSubKey);

        [DllImport("advapi32.dll")]
        public static extern long RegNotifyChangeKeyValue(IntPtr key, Boolean watchSubTree, int notifyFilter, IntPtr regEvent, Boolean async);

        [DllImport("kernel32.dll")]
        public static extern long WaitForSingleObject(IntPtr handle, int timeOut);

        [DllImport("kernel32.dll")]
        public static extern IntPtr CloseHandle(IntPtr handle);
        #endregion

        public static bool GetCursorPosFx(ref System.Drawing.Point pt)
        {
            bool retVal = false;
            try
            {
                retVal = GetCursorPos(ref pt);
            }
            catch (Exception e)
            {
                MbmDbg.LogException(e, Block.REGISTRYHANDLER, "WinAPI.Calls.GetTaskBarPosition", "Exception Getting taskbar position: ");
            }

            // False when the call threw; pt is then left as passed in.
            return retVal;
        }

        public static Rect GetTaskBarPosition()
        {
            AppBarData abd = new AppBarData();
            try
            {
                SHAppBarMessage(Define.ABM_GETTASKBARPOS, ref abd);
            }
            catch (Exception e)
            {
                MbmDbg.LogException(e, Block.REGISTRYHANDLER, "WinAPI.Calls.GetTaskBarPosition", "Exception Getting taskbar position: ");
            }

            // When the call throws, this is the rc of the newly constructed AppBarData.
            return abd.rc;
        }

    }
}
