// Stand-in for the offline processor (an outside program the user picks as "Exe File Path" in
// Tools > Offline Scoring Report; the program names none, and the real one can't be had here), as
// GUI/DlgsInputMsg/frmProcessQDR.cs starts it in a result folder holding a copy of it and of the log:
//   OfflineProcessor.exe <name>.dlf
// It writes <name>.gps in that folder, holding the fixes (the message 41 and 67,1 lines) of the log,
// which the point-to-point report then scores. A .dlf is the real processor's own format; the one
// this stand-in takes holds .gps text lines (the lines of a .gps log).
using System;
using System.IO;
using System.Linq;

namespace Stubs.HostTools
{
    static class OfflineProcessor
    {
        public static int Run(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: OfflineProcessor.exe <name>.dlf");
                return 2;
            }
            if (!File.Exists(args[0]))
            {
                Console.Error.WriteLine("cannot find log " + args[0]);
                return 1;
            }
            string gps = Path.ChangeExtension(args[0], ".gps");
            File.WriteAllLines(gps, File.ReadLines(args[0]).Where(line => line.StartsWith("41,") || line.StartsWith("67,1,")));
            Program.Say("Wrote " + gps);
            return 0;
        }
    }
}
