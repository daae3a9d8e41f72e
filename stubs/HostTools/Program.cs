// Stand-ins for the host programs the program starts as processes (programs that can't be had
// here). One executable; the build copies it into SupportApps under each tool's name, and the name
// it is started under picks the tool:
//   MivoMexFlashcl.exe          firmware flash tool (Classes/MivomexFlashShell.cs)        FlashTool.cs
//   PatchMgr.exe                patch manager (Classes/MivoMexPatchShell.cs,
//                               CommunicationManager.ApplyPatch)                           PatchTool.cs
//   SiRFCGT.exe                 configuration image tool (Classes/CGTToolShell.cs)         CgtTool.cs
//   mivomex_ee_downldr_app.exe  extended-ephemeris downloader (Utilities/SGEEDownload.cs)  EEDownloader.cs
//   OfflineProcessor.exe        offline processor the user picks (GUI/DlgsInputMsg/
//                               frmProcessQDR.cs, Tools > Offline Scoring Report)          OfflineProcessor.cs
// Started as HostTools.exe, the first argument names the tool instead.
using System;
using System.IO;
using System.Reflection;

namespace Stubs.HostTools
{
    class Program
    {
        static int Main(string[] args)
        {
            string name = Path.GetFileNameWithoutExtension(Assembly.GetEntryAssembly().Location);
            if (name.Equals("HostTools", StringComparison.OrdinalIgnoreCase) && args.Length > 0)
            {
                name = args[0];
                string[] rest = new string[args.Length - 1];
                Array.Copy(args, 1, rest, 0, rest.Length);
                args = rest;
            }

            switch (name.ToLowerInvariant())
            {
                case "mivomexflashcl": return FlashTool.Run(args);
                case "patchmgr": return PatchTool.Run(args);
                case "sirfcgt": return CgtTool.Run(args);
                case "mivomex_ee_downldr_app": return EEDownloader.Run(args);
                case "offlineprocessor": return OfflineProcessor.Run(args);
            }
            Console.Error.WriteLine("usage: HostTools.exe MivoMexFlashcl|PatchMgr|SiRFCGT|mivomex_ee_downldr_app|OfflineProcessor <arguments>");
            return 2;
        }

        /// <summary>Folder of the running tool (SupportApps once installed).</summary>
        public static string ToolDirectory
        {
            get { return Path.GetDirectoryName(Assembly.GetEntryAssembly().Location); }
        }

        /// <summary>Writes a line at once, so a program reading the output sees progress as it comes.</summary>
        public static void Say(string format, params object[] args)
        {
            Console.WriteLine(format, args);
            Console.Out.Flush();
        }
    }
}
