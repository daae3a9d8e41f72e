// Stand-in for the configuration image tool SiRFCGT.exe (a host program that can't be had here), as
// Classes/CGTToolShell.cs starts it and the receiver-settings screen uses its results:
//   SiRFCGT.exe "<image file>" "<profile .cfg>"
// The profile holds settings, one "key = value" (or "key value") a line, with [section] lines and
// ';' or '#' comments. The tool builds the settings into the image as a block at its end (replacing
// a block built in before, whose settings the profile's override) and writes
//   <image>_new<ext>       the image with the new block (S-records again for a ".s" image)
//   <profile>_new.cfg      the settings now in the image, one "key = value" a line
// then prints "CCK build generated successfully". On a bad input it prints "Error: ..." instead.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Stubs.HostTools
{
    static class CgtTool
    {
        // The block: settings text, its length (4 bytes), its CRC-32 (4 bytes), then this mark.
        static readonly byte[] Mark = Encoding.ASCII.GetBytes("CCK!");

        public static int Run(string[] args)
        {
            if (args.Length != 2)
                return Fail("usage: SiRFCGT.exe \"<image file>\" \"<profile .cfg>\"");
            string imageFile = args[0], profile = args[1];
            Program.Say("Configuration image tool stand-in");
            if (!File.Exists(imageFile))
                return Fail("cannot find image file " + imageFile);
            if (!File.Exists(profile))
                return Fail("cannot find profile " + profile);

            try
            {
                List<KeyValuePair<string, string>> settings = ReadProfile(profile);
                Image image = Image.Load(imageFile);
                byte[] code = image.Data;
                List<KeyValuePair<string, string>> merged = ReadBlock(ref code);
                Program.Say("Image {0}: {1} bytes, {2} settings built in before", Path.GetFileName(imageFile), code.Length, merged.Count);
                foreach (KeyValuePair<string, string> setting in settings)
                {
                    int index = merged.FindIndex(s => s.Key.Equals(setting.Key, StringComparison.OrdinalIgnoreCase));
                    if (index >= 0)
                        merged[index] = setting;
                    else
                        merged.Add(setting);
                }

                StringBuilder text = new StringBuilder();
                foreach (KeyValuePair<string, string> setting in merged)
                    text.Append(setting.Key).Append(" = ").Append(setting.Value).Append("\n");
                byte[] block = Encoding.ASCII.GetBytes(text.ToString());

                List<byte> data = new List<byte>(code);
                data.AddRange(block);
                data.AddRange(BitConverter.GetBytes(block.Length));
                data.AddRange(BitConverter.GetBytes(Image.Crc32(block)));
                data.AddRange(Mark);
                image.Data = data.ToArray();

                string newImage = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(imageFile)),
                    Path.GetFileNameWithoutExtension(imageFile) + "_new" + Path.GetExtension(imageFile));
                string newProfile = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(profile)),
                    Path.GetFileNameWithoutExtension(profile) + "_new.cfg");
                image.Save(newImage);
                File.WriteAllText(newProfile, text.ToString());
                Program.Say("{0} settings from {1} built into {2}", settings.Count, Path.GetFileName(profile), newImage);
                Program.Say("CCK build generated successfully");
                return 0;
            }
            catch (Exception e)
            {
                return Fail(e.Message);
            }
        }

        static List<KeyValuePair<string, string>> ReadProfile(string profile)
        {
            List<KeyValuePair<string, string>> settings = new List<KeyValuePair<string, string>>();
            string section = string.Empty;
            int number = 0;
            foreach (string raw in File.ReadAllLines(profile))
            {
                number++;
                string line = raw.Trim();
                if (line.Length == 0 || line.StartsWith(";") || line.StartsWith("#"))
                    continue;
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    section = line.Substring(1, line.Length - 2).Trim() + ".";
                    continue;
                }
                int split = line.IndexOf('=');
                if (split < 0)
                    split = line.IndexOfAny(new char[] { ' ', '\t' });
                if (split <= 0)
                    throw new InvalidDataException(string.Format("{0} line {1}: no value for \"{2}\"", Path.GetFileName(profile), number, line));
                settings.Add(new KeyValuePair<string, string>(section + line.Substring(0, split).Trim(), line.Substring(split + 1).Trim()));
            }
            return settings;
        }

        /// <summary>Takes a settings block off the end of the image, if it has one, and returns its settings.</summary>
        static List<KeyValuePair<string, string>> ReadBlock(ref byte[] code)
        {
            List<KeyValuePair<string, string>> settings = new List<KeyValuePair<string, string>>();
            int n = code.Length;
            if (n < 12 || Encoding.ASCII.GetString(code, n - 4, 4) != "CCK!")
                return settings;
            int length = BitConverter.ToInt32(code, n - 12);
            if (length < 0 || length > n - 12)
                throw new InvalidDataException("the settings block in the image is damaged");
            byte[] block = new byte[length];
            Array.Copy(code, n - 12 - length, block, 0, length);
            if (Image.Crc32(block) != BitConverter.ToUInt32(code, n - 8))
                throw new InvalidDataException("the settings block in the image is damaged");
            foreach (string line in Encoding.ASCII.GetString(block).Split('\n'))
            {
                int split = line.IndexOf(" = ", StringComparison.Ordinal);
                if (split > 0)
                    settings.Add(new KeyValuePair<string, string>(line.Substring(0, split), line.Substring(split + 3)));
            }
            Array.Resize(ref code, n - 12 - length);
            return settings;
        }

        static int Fail(string message)
        {
            Program.Say("Error: {0}", message);
            return 1;
        }
    }
}
