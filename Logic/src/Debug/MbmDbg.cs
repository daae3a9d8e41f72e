using System;
using System.Diagnostics;

namespace Calvalin.MBM.Debug
{
    /// <summary>
    /// How serious a logged event is.
    /// </summary>
    public enum Severity
    {
        WARNING,
        ERROR
    }

    /// <summary>
    /// The part of the program a log line comes from.
    /// </summary>
    public enum Block
    {
        REGISTRYHANDLER,
        UTILITIES
    }

    /// <summary>
    /// The debug log: one line per event, written to the trace listeners with its time, severity,
    /// block and the method that logged it.
    /// </summary>
    public static class MbmDbg
    {
        public static void Logg(Severity severity, Block block, string method, string message)
        {
            Trace.WriteLine(string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} {1} {2} {3}: {4}", DateTime.Now, severity, block, method, message));
        }

        public static void LogException(Exception e, Block block, string method, string message)
        {
            Logg(Severity.ERROR, block, method, message + e.GetType().Name + ": " + e.Message);
        }
    }
}
