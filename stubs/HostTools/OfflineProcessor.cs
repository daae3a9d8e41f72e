// Stand-in for the offline processor (an outside program the user picks as "Exe File Path" in
// Tools > Offline Scoring Report; the program names none, and the real one can't be had here), as
// GUI/DlgsInputMsg/frmProcessQDR.cs starts it in a result folder holding a copy of it and of the log:
//   OfflineProcessor.exe <name>.dlf
// It writes <name>.gps in that folder, holding the fixes (the message 41 and 67,1 lines) of the log,
// which the point-to-point report then scores, and <name>_FT_KPM_Stats.xlsx, the statistics the
// form merges into its consolidated workbook: column A the labels, column B the values (the number
// of fixes, the first and last fix's TOW in seconds), in the form the Excel stand-in
// (stubs/Stubs/Excel) reads, a "[Sheet1]" line then tab-separated rows. A .dlf is the real
// processor's own format; the one this stand-in takes holds .gps text lines (the lines of a .gps log).
using System;
using System.Globalization;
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
            string[] fixes = File.ReadLines(args[0]).Where(line => line.StartsWith("41,") || line.StartsWith("67,1,")).ToArray();
            File.WriteAllLines(gps, fixes);
            Program.Say("Wrote " + gps);
            // message 41 gives its TOW in ms (field 4), 67,1 in seconds (field 5)
            string[] tows = fixes.Select(line => line.StartsWith("41,")
                ? (double.Parse(line.Split(',')[4], CultureInfo.InvariantCulture) / 1000).ToString("F3", CultureInfo.InvariantCulture)
                : line.Split(',')[5]).ToArray();
            string stats = Path.ChangeExtension(args[0], null) + "_FT_KPM_Stats.xlsx";
            File.WriteAllLines(stats, new[] { "[Sheet1]", "KPM\t" + Path.GetFileNameWithoutExtension(args[0]), "Fixes\t" + fixes.Length,
                "First TOW (s)\t" + tows.FirstOrDefault(), "Last TOW (s)\t" + tows.LastOrDefault() });
            Program.Say("Wrote " + stats);
            return 0;
        }
    }
}
