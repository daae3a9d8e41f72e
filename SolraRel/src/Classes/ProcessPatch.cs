using System;
using SolraRel.Communication;

namespace SolraRel.Messages.OSP
{
    /// <summary>
    /// The in-process patch loader MivoMexPatchShell uses for a receiver on an SPI link: comm is
    /// that link, ProcessPatchFile loads the patch file through it and returns -1 on failure; what
    /// it prints goes to the shell's PatchLoadSPI.txt log.
    /// </summary>
    static class ProcessPatch
    {
        public static CommunicationManager comm;

        /// <summary>
        /// The program defines no patch load exchange for an SPI link (its protocol files hold no
        /// patch messages, and the patch manager's prompt and acknowledgement, 178,0x90 and
        /// 178,0x91, are only passed on to PatchManagerEvent), so no patch is loaded here.
        /// </summary>
        public static int ProcessPatchFile(string path)
        {
            Console.WriteLine("Cannot load {0} over SPI: the patch load messages for an SPI link are not defined in this program; load the patch over UART (PatchMgr.exe).", path);
            return -1;
        }
    }
}
