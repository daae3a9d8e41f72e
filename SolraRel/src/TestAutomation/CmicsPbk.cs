/*
 * Int-returning callback signatures for disk fill, progress and errors; progress receives the
 * packed CPBK_Time_Config by reference, with a byte count and status.
 */
using System;
using System.Runtime.InteropServices; // Needed for DLL import.
using System.Windows.Forms;

namespace SolraRel.TestAutomation
{
    public delegate int DISKFILLEDCALLBACK(byte percentage);

    public delegate int PROGRESSCALLBACK(ref CPBK_Time_Config time1, UInt32 playedBytes, Int32 status);

    public delegate int ERRORCALLBACK(UInt32 i32ErrorId,
                                                            [In]char[] szErrorString, UInt32 i32LineNobyte);
}
