using System;
using System.Runtime.InteropServices;
using System.Windows;

namespace Logic.WinAPI
{
    /// <summary>
    /// The shell's APPBARDATA, passed to SHAppBarMessage. The taskbar's bounds come back as a
    /// Win32 RECT; rc gives them as a Rect.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct AppBarData
    {
        public int cbSize;
        public IntPtr hWnd;
        public int uCallbackMessage;
        public int uEdge;
        public int left;
        public int top;
        public int right;
        public int bottom;
        public IntPtr lParam;

        public AppBarData()
        {
            cbSize = Marshal.SizeOf(typeof(AppBarData));
            hWnd = IntPtr.Zero;
            uCallbackMessage = 0;
            uEdge = 0;
            left = top = right = bottom = 0;
            lParam = IntPtr.Zero;
        }

        public Rect rc
        {
            get { return new Rect(left, top, right - left, bottom - top); }
        }
    }
}
