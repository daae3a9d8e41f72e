// Stand-in for FTD2XX_NET, FTDI's .NET wrapper of the D2XX USB driver (ftd2xx.dll), which cannot
// be had here. Only the members SolraRel calls (frmCommSettingMKTG's USB scan, CommunicationManager's
// FTDI device close) are declared. Devices are listed the way Linux's ftdi_sio driver exposes them
// under /sys/bus/usb-serial: one entry per serial interface, with the chip's serial number and
// product string, the chip type worked out from bcdDevice as the D2XX driver does, and the tty node
// as its COM port. With no FTDI device attached the list is empty.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace FTD2XX_NET
{
    public class FTDI
    {
        public enum FT_STATUS
        {
            FT_OK = 0,
            FT_INVALID_HANDLE,
            FT_DEVICE_NOT_FOUND,
            FT_DEVICE_NOT_OPENED,
            FT_IO_ERROR,
            FT_INSUFFICIENT_RESOURCES,
            FT_INVALID_PARAMETER,
            FT_INVALID_BAUD_RATE,
            FT_DEVICE_NOT_OPENED_FOR_ERASE,
            FT_DEVICE_NOT_OPENED_FOR_WRITE,
            FT_FAILED_TO_WRITE_DEVICE,
            FT_EEPROM_READ_FAILED,
            FT_EEPROM_WRITE_FAILED,
            FT_EEPROM_ERASE_FAILED,
            FT_EEPROM_NOT_PRESENT,
            FT_EEPROM_NOT_PROGRAMMED,
            FT_INVALID_ARGS,
            FT_OTHER_ERROR
        }

        public enum FT_DEVICE
        {
            FT_DEVICE_BM = 0,
            FT_DEVICE_AM,
            FT_DEVICE_100AX,
            FT_DEVICE_UNKNOWN,
            FT_DEVICE_2232,
            FT_DEVICE_232R,
            FT_DEVICE_2232H,
            FT_DEVICE_4232H,
            FT_DEVICE_232H,
            FT_DEVICE_X_SERIES
        }

        public class FT_DEVICE_INFO_NODE
        {
            public FT_DEVICE Type;
            public string SerialNumber;
            public string Description;
        }

        private sealed class Node
        {
            public FT_DEVICE_INFO_NODE Info;
            public string PortName;
        }

        /// <summary>Root of the usb-serial devices; a setting so the scan can be pointed elsewhere.</summary>
        public static string SysUsbSerialRoot = "/sys/bus/usb-serial/devices";

        private Node _open;

        public bool IsOpen
        {
            get { return _open != null; }
        }

        public FT_STATUS GetNumberOfDevices(ref uint devcount)
        {
            devcount = (uint)Scan().Count;
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS GetDeviceList(FT_DEVICE_INFO_NODE[] devicelist)
        {
            List<Node> nodes = Scan();
            if (devicelist == null || devicelist.Length < nodes.Count)
                return FT_STATUS.FT_INVALID_PARAMETER;
            for (int i = 0; i < nodes.Count; i++)
                devicelist[i] = nodes[i].Info;
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS OpenByIndex(uint index)
        {
            List<Node> nodes = Scan();
            if (index >= nodes.Count)
                return FT_STATUS.FT_DEVICE_NOT_FOUND;
            _open = nodes[(int)index];
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS GetCOMPort(out string ComPortName)
        {
            ComPortName = string.Empty;
            if (_open == null)
                return FT_STATUS.FT_DEVICE_NOT_OPENED;
            ComPortName = _open.PortName;
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS Close()
        {
            if (_open == null)
                return FT_STATUS.FT_DEVICE_NOT_OPENED;
            _open = null;
            return FT_STATUS.FT_OK;
        }

        private static List<Node> Scan()
        {
            List<Node> nodes = new List<Node>();
            if (!Directory.Exists(SysUsbSerialRoot))
                return nodes;
            string[] ttys = Directory.GetDirectories(SysUsbSerialRoot);
            Array.Sort(ttys, StringComparer.Ordinal);
            foreach (string tty in ttys)
            {
                string driver = ReadLink(Path.Combine(tty, "driver"));
                if (driver == null || Path.GetFileName(driver) != "ftdi_sio")
                    continue;
                // The tty sits under the USB interface, which sits under the USB device.
                string real = ReadLink(tty) ?? tty;
                string iface = Directory.GetParent(real).FullName;
                string device = Directory.GetParent(iface).FullName;
                string product = ReadText(Path.Combine(device, "product")) ?? "USB Serial Converter";
                string serial = ReadText(Path.Combine(device, "serial")) ?? string.Empty;
                string bcd = ReadText(Path.Combine(device, "bcdDevice")) ?? "0";
                string ifnum = ReadText(Path.Combine(iface, "bInterfaceNumber")) ?? "00";
                FT_DEVICE type = TypeFromBcd(Convert.ToInt32(bcd, 16));
                int interfaceIndex = Convert.ToInt32(ifnum, 16);
                bool multi = type == FT_DEVICE.FT_DEVICE_2232 || type == FT_DEVICE.FT_DEVICE_2232H || type == FT_DEVICE.FT_DEVICE_4232H;
                // Like D2XX, a multi-interface chip lists each interface with a letter suffix.
                string suffix = multi ? ((char)('A' + interfaceIndex)).ToString() : string.Empty;
                Node node = new Node();
                node.Info = new FT_DEVICE_INFO_NODE();
                node.Info.Type = type;
                node.Info.SerialNumber = serial + suffix;
                node.Info.Description = multi ? product + " " + suffix : product;
                node.PortName = "/dev/" + Path.GetFileName(tty);
                nodes.Add(node);
            }
            return nodes;
        }

        private static FT_DEVICE TypeFromBcd(int bcdDevice)
        {
            switch (bcdDevice & 0xFF00)
            {
                case 0x0200: return FT_DEVICE.FT_DEVICE_AM;
                case 0x0400: return FT_DEVICE.FT_DEVICE_BM;
                case 0x0500: return FT_DEVICE.FT_DEVICE_2232;
                case 0x0600: return FT_DEVICE.FT_DEVICE_232R;
                case 0x0700: return FT_DEVICE.FT_DEVICE_2232H;
                case 0x0800: return FT_DEVICE.FT_DEVICE_4232H;
                case 0x0900: return FT_DEVICE.FT_DEVICE_232H;
                case 0x1000: return FT_DEVICE.FT_DEVICE_X_SERIES;
            }
            return FT_DEVICE.FT_DEVICE_UNKNOWN;
        }

        [DllImport("libc", SetLastError = true)]
        private static extern int readlink(string path, byte[] buf, int bufsiz);

        /// <summary>Where a sysfs symlink points, as an absolute path; null when it is no link.</summary>
        private static string ReadLink(string path)
        {
            try
            {
                byte[] buf = new byte[4096];
                int n = readlink(path, buf, buf.Length);
                if (n <= 0)
                    return null;
                string target = Encoding.UTF8.GetString(buf, 0, n);
                return Path.GetFullPath(Path.Combine(Path.GetDirectoryName(path), target));
            }
            catch
            {
                return null;
            }
        }

        private static string ReadText(string path)
        {
            try
            {
                return File.Exists(path) ? File.ReadAllText(path).Trim() : null;
            }
            catch
            {
                return null;
            }
        }
    }
}
