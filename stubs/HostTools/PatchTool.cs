// Stand-in for the patch manager PatchMgr.exe (a host program that can't be had here), as
// CommunicationManager.ApplyPatch and Classes/MivoMexPatchShell.cs start it:
//   PatchMgr.exe <input file>
// The input file holds one line, "UART <port> <baud> OSP <baud> FALSE <patch file> <log file>", the
// way ApplyPatch writes it; the patch file and the log file are taken relative to the working
// folder. It loads the patch into the receiver block by block, printing a line for each block and
// copying every line into the log file, and ends with "Summary: SUCCESS" or
// "Summary: FAILURE - <reason>" (MivoMexPatchShell looks for "Summary:" and then for FAILURE or
// SUCCESS).
using System;
using System.Globalization;
using System.IO;
using System.Threading;

namespace Stubs.HostTools
{
    static class PatchTool
    {
        const int BlockSize = 1024;
        static StreamWriter _log;

        public static int Run(string[] args)
        {
            try
            {
                if (args.Length != 1 || !File.Exists(args[0]))
                    return Fail("cannot find input file " + (args.Length > 0 ? args[0] : "(none given)"));
                string[] fields = File.ReadAllText(args[0]).Split(new char[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                if (fields.Length < 8)
                    return Fail("input file needs \"UART <port> <baud> OSP <baud> FALSE <patch file> <log file>\"");

                _log = new StreamWriter(fields[7]);
                Say("Patch manager stand-in: {0} {1} at {2} baud, protocol {3}", fields[0], fields[1], fields[2], fields[3]);
                if (!File.Exists(fields[6]))
                    return Fail("cannot find patch file " + fields[6]);
                byte[] patch = File.ReadAllBytes(fields[6]);
                if (patch.Length == 0)
                    return Fail("patch file " + fields[6] + " is empty");

                int blocks = (patch.Length + BlockSize - 1) / BlockSize;
                int baud = int.Parse(fields[2], CultureInfo.InvariantCulture);
                int pause = (int)Math.Min(200, BlockSize * 10000L / baud);
                for (int b = 0; b < blocks; b++)
                {
                    int length = Math.Min(BlockSize, patch.Length - b * BlockSize);
                    Say("Loading block {0} of {1} ({2} bytes)", b + 1, blocks, length);
                    Thread.Sleep(pause);
                }
                Say("Patch {0} loaded, {1} bytes, checksum 0x{2:X8}", Path.GetFileName(fields[6]), patch.Length, Image.Crc32(patch));
                Say("Summary: SUCCESS");
                return 0;
            }
            catch (Exception e)
            {
                return Fail(e.Message);
            }
            finally
            {
                if (_log != null)
                    _log.Close();
            }
        }

        static void Say(string format, params object[] args)
        {
            Program.Say(format, args);
            if (_log != null)
                _log.WriteLine(format, args);
        }

        static int Fail(string reason)
        {
            Say("Summary: FAILURE - {0}", reason);
            return 1;
        }
    }
}
