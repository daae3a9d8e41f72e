// Stand-in for the firmware flash tool MivoMexFlashcl.exe (a host program that can't be had here),
// as Classes/MivomexFlashShell.cs starts it and reads its output:
//   MivoMexFlashcl.exe "<image file>" -l <port number> -hd -xa [-rw] [-e] [-b <baud>]
// It writes the image into the receiver's flash (see ReceiverFlash), or with -rw reads the flash
// back into the file. -e erases the whole chip first; without it only the sectors that differ are
// written. The transfer takes the time the bytes need at the baud rate (115200 if none is given,
// at most 10 s). It prints "<step>: NN %" as it goes, then "Summary: 1 success, 0 failure" or, after
// an "Error: ..." line, "Summary: 0 success, 1 failure". -hd and -xa are taken and change nothing.
using System;
using System.Globalization;
using System.IO;
using System.Threading;

namespace Stubs.HostTools
{
    static class FlashTool
    {
        public static int Run(string[] args)
        {
            string file = null, port = null;
            int baud = 115200;
            bool read = false, erase = false;
            for (int i = 0; i < args.Length; i++)
            {
                switch (args[i])
                {
                    case "-l": port = i + 1 < args.Length ? args[++i] : null; break;
                    case "-b": baud = i + 1 < args.Length ? int.Parse(args[++i], CultureInfo.InvariantCulture) : baud; break;
                    case "-rw": read = true; break;
                    case "-e": erase = true; break;
                    case "-hd":
                    case "-xa": break;
                    default:
                        if (file == null && !args[i].StartsWith("-"))
                            file = args[i];
                        else
                            return Fail("unknown argument " + args[i]);
                        break;
                }
            }
            if (file == null || string.IsNullOrEmpty(port))
                return Fail("usage: MivoMexFlashcl.exe \"<image file>\" -l <port> [-rw] [-e] [-b <baud>]");

            Program.Say("Flash tool stand-in: receiver on COM{0} at {1} baud", port, baud);
            try
            {
                return read ? ReadFlash(file, port, baud) : WriteFlash(file, port, baud, erase);
            }
            catch (Exception e)
            {
                return Fail(e.Message);
            }
        }

        static int WriteFlash(string file, string port, int baud, bool erase)
        {
            if (!File.Exists(file))
                return Fail("cannot find image file " + file);
            Image image = Image.Load(file);
            if (image.Data.Length == 0 || image.Data.Length > ReceiverFlash.Size)
                return Fail(string.Format(CultureInfo.InvariantCulture, "image of {0} bytes does not fit the {1} bytes of flash", image.Data.Length, ReceiverFlash.Size));

            Image old = erase ? null : ReceiverFlash.Read(port);
            if (erase)
                Program.Say("Erasing chip");
            int sectors = (image.Data.Length + ReceiverFlash.SectorSize - 1) / ReceiverFlash.SectorSize;
            int changed = 0;
            for (int s = 0; s < sectors; s++)
            {
                if (!SameSector(image, old, s))
                    changed++;
            }
            Program.Say("Image {0}: {1} bytes at 0x{2:X8}, {3} of {4} sectors to write",
                Path.GetFileName(file), image.Data.Length, image.Address, changed, sectors);

            Transfer("Writing", Math.Min(changed * ReceiverFlash.SectorSize, image.Data.Length), baud);
            ReceiverFlash.Write(port, image);

            Image check = ReceiverFlash.Read(port);
            uint crc = Image.Crc32(image.Data);
            if (check == null || Image.Crc32(check.Data) != crc)
                return Fail("verify failed");
            Program.Say("Verify OK, checksum 0x{0:X8}", crc);
            Program.Say("Summary: 1 success, 0 failure");
            return 0;
        }

        static int ReadFlash(string file, string port, int baud)
        {
            Image image = ReceiverFlash.Read(port);
            if (image == null)
                return Fail("no image on the receiver at COM" + port);
            Transfer("Reading", image.Data.Length, baud);
            string folder = Path.GetDirectoryName(Path.GetFullPath(file));
            Directory.CreateDirectory(folder);
            image.Save(file);
            Program.Say("Read {0} bytes into {1}, checksum 0x{2:X8}", image.Data.Length, file, Image.Crc32(image.Data));
            Program.Say("Summary: 1 success, 0 failure");
            return 0;
        }

        static bool SameSector(Image image, Image old, int sector)
        {
            if (old == null || old.Address != image.Address)
                return false;
            int start = sector * ReceiverFlash.SectorSize;
            int end = Math.Min(start + ReceiverFlash.SectorSize, image.Data.Length);
            if (end > old.Data.Length)
                return false;
            for (int i = start; i < end; i++)
            {
                if (image.Data[i] != old.Data[i])
                    return false;
            }
            return true;
        }

        /// <summary>Spends the time the bytes take on the serial line (10 bits a byte), in 5 % steps.</summary>
        static void Transfer(string step, int bytes, int baud)
        {
            double seconds = Math.Min(10.0, bytes * 10.0 / baud);
            for (int percent = 0; percent <= 100; percent += 5)
            {
                Program.Say("{0}: {1} %", step, percent);
                if (percent < 100)
                    Thread.Sleep((int)(seconds * 1000 / 20));
            }
        }

        static int Fail(string message)
        {
            Program.Say("Error: {0}", message);
            Program.Say("Summary: 0 success, 1 failure");
            return 1;
        }
    }
}
