using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using SolraRel.General;
using SolraRel.MessageHandling;

namespace SolraRel.Tests.App.Reporting
{
    /// <summary>
    /// A temp log folder for a report test, the installed folder given what the reports read
    /// from it (scripts\*.xsl, Protocols.xml, the SDO config), and the log lines they parse.
    /// </summary>
    internal sealed class ReportRig : IDisposable
    {
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "rpt_" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// The installed folder clsGlobal.Initialize sets up for the test host (the parent of its
        /// folder), given the report stylesheets and the protocol file.
        /// </summary>
        public readonly string Installed;

        public ReportRig()
        {
            DirectoryInfo up = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!Directory.Exists(Path.Combine(up.FullName, "SolraRel")))
            {
                up = up.Parent;
            }
            string repo = Path.Combine(up.FullName, "SolraRel");
            try
            {
                clsGlobal.Initialize();
            }
            catch (IOException)
            {
            }
            Installed = clsGlobal.InstalledDirectory;
            Directory.CreateDirectory(Path.Combine(Installed, "scripts"));
            Directory.CreateDirectory(Path.Combine(Installed, "Protocols"));
            foreach (string xsl in Directory.GetFiles(Path.Combine(repo, "src", "Reporting", "xsl")))
            {
                File.Copy(xsl, Path.Combine(Installed, "scripts", Path.GetFileName(xsl)), true);
            }
            File.Copy(Path.Combine(repo, "Protocols", "Protocols.xml"), Path.Combine(Installed, "Protocols", "Protocols.xml"), true);
            Directory.CreateDirectory(Path.Combine(Installed, "Config"));
            File.Copy(Path.Combine(repo, "Config", "sdoHeaderName.cfg"), Path.Combine(Installed, "Config", "sdoHeaderName.cfg"), true);
            clsGlobal.g_Protocols = new MsgFactory(Path.Combine(Installed, "Protocols", "Protocols.xml"));
            clsGlobal.ShowExceptionErr = false;
            Directory.CreateDirectory(Dir);
        }

        public void Dispose()
        {
            File.Delete(Path.Combine(Installed, "scripts", "TestSpecs.xml"));
            if (Directory.Exists(Path.Combine(Installed, "Protocols", "Protocol_Coverage")))
            {
                Directory.Delete(Path.Combine(Installed, "Protocols", "Protocol_Coverage"), true);
            }
            try { Directory.Delete(Dir, true); } catch { }
        }

        public string Write(string name, params string[] lines)
        {
            string path = Path.Combine(Dir, name);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllLines(path, lines);
            return path;
        }

        public string[] Read(string name)
        {
            return File.ReadAllLines(Path.Combine(Dir, name));
        }

        public bool Has(string name)
        {
            return File.Exists(Path.Combine(Dir, name));
        }

        /// <summary>
        /// The rows after "End Summary" and the caption line, split.
        /// </summary>
        public string[][] Rows(string name)
        {
            string[] lines = Read(name);
            return lines.Skip(Array.IndexOf(lines, "End Summary") + 2).Where(l => l.Trim().Length > 0).Select(l => l.Split(',')).ToArray();
        }

        /// <summary>
        /// The value of the first XML field of that name.
        /// </summary>
        public string Field(string xml, string name)
        {
            return XDocument.Load(Path.Combine(Dir, xml)).Descendants("field").First(f => (string)f.Attribute("name") == name).Attribute("value").Value;
        }

        /// <summary>
        /// Message 41 of a fix at lat/lon (1e-7 degree), 8 SVs, HDOP 1.6, EHPE 5 m.
        /// </summary>
        public static string Line41(long towMs, long lat, long lon, int navType = 6)
        {
            return string.Format("41,0,{0},2190,{1},2021,12,15,23,59,42000,255,{2},{3},1500,1200,21,150,0,0,0,0,500,800,0,0,0,0,0,0,0,0,0,8,8,0",
                navType, towMs, lat, lon);
        }

        /// <summary>
        /// A .gp2 line: time stamp, source and the frame of a decoded (.gps) message.
        /// </summary>
        public static string Gp2(string time, string gpsLine)
        {
            byte[] payload = Msg.Factory.Instance().MessageToCleanBinary(Msg.Factory.Instance().CreateFromString(gpsLine));
            int sum = payload.Sum(b => (int)b) & 0x7FFF;
            StringBuilder sb = new StringBuilder(string.Format("A0 A2 {0:X2} {1:X2}", payload.Length >> 8, payload.Length & 0xFF));
            foreach (byte b in payload)
            {
                sb.AppendFormat(" {0:X2}", b);
            }
            sb.AppendFormat(" {0:X2} {1:X2} B0 B3", sum >> 8, sum & 0xFF);
            return "12/15/2021 " + time + "\t(0)\t" + sb;
        }

        /// <summary>
        /// The .gps line the program logs for the frame the Msg library builds from this text,
        /// decoded through the protocol file; a sub ID given relabels the frame.
        /// </summary>
        public static string Gps(string msgLine, int subId = -1)
        {
            byte[] payload = Msg.Factory.Instance().MessageToCleanBinary(Msg.Factory.Instance().CreateFromString(msgLine));
            if (subId >= 0)
            {
                payload[1] = (byte)subId;
            }
            bool checksumOK = false;
            return clsGlobal.g_Protocols.ConvertRawToFields(payload, ref checksumOK);
        }

        /// <summary>
        /// Message 67,16 (one page of 15 SV slots) with the given PRN/C/N0 pairs, all in the fix.
        /// </summary>
        public static string Line67_16(double tow, params int[] prnCno)
        {
            StringBuilder sb = new StringBuilder(string.Format("67,16,2190,{0:F3},0,0,0,0,17,{1}", tow, prnCno.Length / 2));
            for (int i = 0; i < 15; i++)
            {
                sb.Append(2 * i < prnCno.Length ? string.Format(",{0},180.0,45.0,{1}.0,1", prnCno[2 * i], prnCno[2 * i + 1]) : ",0,0,0,0,0");
            }
            return sb.ToString();
        }

        /// <summary>
        /// Message 4 with one channel per PRN/C/N0 pair (ten equal C/N0 samples each).
        /// </summary>
        public static string Line4(long tow, params int[] prnCno)
        {
            StringBuilder sb = new StringBuilder(string.Format("4,2190,{0},{1}", tow, prnCno.Length / 2));
            for (int i = 0; i + 1 < prnCno.Length; i += 2)
            {
                sb.AppendFormat(",{0},180,45,63", prnCno[i]);
                sb.Append(string.Concat(Enumerable.Repeat("," + prnCno[i + 1], 10)));
            }
            return sb.ToString();
        }

        public static string Note(string time, string text)
        {
            return "12/15/2021 " + time + "\t(255)\t" + text;
        }
    }
}
