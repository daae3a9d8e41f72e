// Part of the host-program stand-ins (see Program.cs): firmware image files and the receiver's
// flash memory the flash tool writes and reads.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace Stubs.HostTools
{
    /// <summary>
    /// A firmware image: its bytes from a start address. ".s" files hold Motorola S-records (each
    /// record's checksum is checked), other files the bytes themselves.
    /// </summary>
    class Image
    {
        public uint Address;
        public byte[] Data;

        static bool IsSRecord(string path)
        {
            string ext = Path.GetExtension(path).ToLowerInvariant();
            return ext == ".s" || ext == ".srec" || ext == ".mot";
        }

        public static Image Load(string path)
        {
            if (!IsSRecord(path))
                return new Image { Data = File.ReadAllBytes(path) };

            SortedDictionary<uint, byte[]> records = new SortedDictionary<uint, byte[]>();
            int number = 0;
            foreach (string raw in File.ReadAllLines(path))
            {
                number++;
                string line = raw.Trim();
                if (line.Length == 0)
                    continue;
                if (line.Length < 10 || line[0] != 'S' || line.Length % 2 != 0)
                    throw new InvalidDataException(string.Format(CultureInfo.InvariantCulture, "line {0} is not an S-record", number));
                byte[] bytes = new byte[(line.Length - 2) / 2];
                for (int i = 0; i < bytes.Length; i++)
                    bytes[i] = byte.Parse(line.Substring(2 + 2 * i, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
                int sum = 0;
                foreach (byte b in bytes)
                    sum += b;
                if (bytes[0] != bytes.Length - 1 || (sum & 0xFF) != 0xFF)
                    throw new InvalidDataException(string.Format(CultureInfo.InvariantCulture, "bad checksum in S-record line {0}", number));

                int addressBytes = line[1] == '1' ? 2 : line[1] == '2' ? 3 : line[1] == '3' ? 4 : 0;
                if (addressBytes == 0)
                    continue; // header, count and start records carry no data
                uint address = 0;
                for (int i = 0; i < addressBytes; i++)
                    address = (address << 8) | bytes[1 + i];
                byte[] data = new byte[bytes.Length - 2 - addressBytes];
                Array.Copy(bytes, 1 + addressBytes, data, 0, data.Length);
                records[address] = data;
            }
            if (records.Count == 0)
                throw new InvalidDataException("no data records");

            uint first = uint.MaxValue, end = 0;
            foreach (KeyValuePair<uint, byte[]> r in records)
            {
                first = Math.Min(first, r.Key);
                end = Math.Max(end, r.Key + (uint)r.Value.Length);
            }
            byte[] image = new byte[end - first];
            for (int i = 0; i < image.Length; i++)
                image[i] = 0xFF; // gaps read as erased flash
            foreach (KeyValuePair<uint, byte[]> r in records)
                Array.Copy(r.Value, 0, image, r.Key - first, r.Value.Length);
            return new Image { Address = first, Data = image };
        }

        public void Save(string path)
        {
            if (!IsSRecord(path))
            {
                File.WriteAllBytes(path, Data);
                return;
            }
            StringBuilder text = new StringBuilder();
            text.AppendLine(Record('0', 0, 2, Encoding.ASCII.GetBytes(Path.GetFileName(path))));
            for (int offset = 0; offset < Data.Length; offset += 32)
            {
                byte[] chunk = new byte[Math.Min(32, Data.Length - offset)];
                Array.Copy(Data, offset, chunk, 0, chunk.Length);
                text.AppendLine(Record('3', Address + (uint)offset, 4, chunk));
            }
            text.AppendLine(Record('7', Address, 4, new byte[0]));
            File.WriteAllText(path, text.ToString());
        }

        static string Record(char type, uint address, int addressBytes, byte[] data)
        {
            List<byte> bytes = new List<byte>();
            bytes.Add((byte)(addressBytes + data.Length + 1));
            for (int i = addressBytes - 1; i >= 0; i--)
                bytes.Add((byte)(address >> (8 * i)));
            bytes.AddRange(data);
            int sum = 0;
            foreach (byte b in bytes)
                sum += b;
            bytes.Add((byte)(~sum & 0xFF));
            StringBuilder line = new StringBuilder("S").Append(type);
            foreach (byte b in bytes)
                line.Append(b.ToString("X2", CultureInfo.InvariantCulture));
            return line.ToString();
        }

        /// <summary>CRC-32 of the bytes, printed as the verify result.</summary>
        public static uint Crc32(byte[] data)
        {
            uint crc = 0xFFFFFFFF;
            foreach (byte b in data)
            {
                crc ^= b;
                for (int k = 0; k < 8; k++)
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
            }
            return ~crc;
        }
    }

    /// <summary>
    /// The flash memory of the receiver on a port: a file ReceiverFlash\COM&lt;port&gt;.bin beside the
    /// tools. A receiver never written holds no image.
    /// </summary>
    static class ReceiverFlash
    {
        public const int Size = 4 * 1024 * 1024;
        public const int SectorSize = 4096;

        static string PathOf(string port)
        {
            return Path.Combine(Path.Combine(Program.ToolDirectory, "ReceiverFlash"), "COM" + port + ".bin");
        }

        public static Image Read(string port)
        {
            string path = PathOf(port);
            if (!File.Exists(path))
                return null;
            byte[] file = File.ReadAllBytes(path);
            byte[] data = new byte[file.Length - 4];
            Array.Copy(file, 4, data, 0, data.Length);
            return new Image { Address = BitConverter.ToUInt32(file, 0), Data = data };
        }

        public static void Write(string port, Image image)
        {
            string path = PathOf(port);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            byte[] file = new byte[image.Data.Length + 4];
            BitConverter.GetBytes(image.Address).CopyTo(file, 0);
            image.Data.CopyTo(file, 4);
            File.WriteAllBytes(path, file);
        }
    }
}
