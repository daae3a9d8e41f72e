using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Xsl;
using SolraRel.Analysis;
using SolraRel.General;
using SolraRel.MessageHandling;

namespace SolraRel.Reporting
{
    /// <summary>
    /// The shared part of every report: the layout, the XML/HTML writers, the spec readers and the
    /// per-message readers that fill _rxNavData.
    /// </summary>
    public partial class Report : IDisposable
    {
        public enum ReportLayoutType
        {
            GroupBySWVersion,
            GroupByResetType,
            SNRInTotal
        }

        /// <summary>
        /// One message of the protocol lists: its ID, sub ID and name, how often it was seen and
        /// how often it failed to decode, and for the message sequence tests the replies it expects.
        /// </summary>
        public class messageCounts
        {
            public uint mid;
            public uint subID;
            public bool subIDFlag;
            public string name = string.Empty;
            public string Type = string.Empty;
            public uint count;
            public int BadCount;
            public bool hasAck;
            public bool hasNack;
            public bool hasResponse;
            public bool isMultiRespMsgs;
            public string ackName = string.Empty;
            public string ackHex = string.Empty;
            public string ackVal = string.Empty;
            public string nackName = string.Empty;
            public string nackHex = string.Empty;
            public string nackVal = string.Empty;
            public string respName = string.Empty;
            public string responseHex = string.Empty;
            public string responseVal = string.Empty;

            public messageCounts(uint mid)
            {
                this.mid = mid;
            }
        }

        /// <summary>
        /// The OSP master list with the counts of the current protocol coverage run.
        /// </summary>
        private static List<messageCounts> MsgCounts = new List<messageCounts>();

        private static bool Abort
        {
            get { return clsGlobal.Abort; }
        }

        protected static string InstalledDirectory
        {
            get
            {
                string dir = ConfigurationManager.AppSettings["InstalledDirectory"];
                return string.IsNullOrEmpty(dir) ? clsGlobal.InstalledDirectory : dir;
            }
        }

        protected static string TestSpecsFile
        {
            get { return InstalledDirectory + "\\scripts\\TestSpecs.xml"; }
        }

        #region XML and HTML
        /// <summary>
        /// Transforms xmlFile with xslFile into htmlFile. A missing stylesheet or a bad XML file
        /// leaves no HTML and is reported only when ShowExceptionErr is set.
        /// </summary>
        protected static void GenerateHTMLReport(string xmlFile, string htmlFile, string xslFile)
        {
            try
            {
                XslCompiledTransform xslt = new XslCompiledTransform();
                xslt.Load(xslFile, XsltSettings.Default, new XmlUrlResolver());
                using (XmlWriter writer = XmlWriter.Create(htmlFile, xslt.OutputSettings))
                {
                    xslt.Transform(xmlFile, writer);
                }
            }
            catch (Exception ex)
            {
                if (clsGlobal.ShowExceptionErr)
                {
                    System.Windows.Forms.MessageBox.Show(string.Format("Error creating {0}\n\n{1}", htmlFile, ex.Message), "ERROR");
                }
                else
                {
                    Console.WriteLine("Error creating {0}: {1}", htmlFile, ex.Message);
                }
            }
        }

        /// <summary>
        /// Gathers the key=value header of every CSV in dir + csvSubDir (dir itself when null) into
        /// one XML file named after the title, then renders it with generalSumReport.xsl. For
        /// example "LTA Summary" writes LTASummary.xml and LTASummary.html in dir.
        /// </summary>
        protected void WriteReportXML(string dir, string csvSubDir, string title)
        {
            string csvDir = string.IsNullOrEmpty(csvSubDir) ? dir : dir + csvSubDir;
            if (!Directory.Exists(csvDir))
            {
                return;
            }
            string baseName = title.Replace(" ", string.Empty);
            string xmlFile = dir + "\\" + baseName + ".xml";
            string htmlFile = dir + "\\" + baseName + ".html";
            FileInfo[] csvFiles = new DirectoryInfo(csvDir).GetFiles("*.csv");
            Array.Sort(csvFiles, (a, b) => string.Compare(a.Name, b.Name, StringComparison.Ordinal));

            using (StreamWriter sw = new StreamWriter(xmlFile))
            {
                sw.WriteLine("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
                sw.WriteLine("<report name=\"{0}\">", XmlEscape(title));
                foreach (FileInfo fi in csvFiles)
                {
                    sw.WriteLine("\t<file name=\"{0}\">", XmlEscape(fi.Name));
                    using (StreamReader sr = fi.OpenText())
                    {
                        string line;
                        while ((line = sr.ReadLine()) != null && line != END_HEADER_LINE)
                        {
                            string[] item = line.Split(new char[] { '=' }, 2);
                            if (item.Length == 2)
                            {
                                sw.WriteLine("\t\t<field name=\"{0}\" value=\"{1}\" criteria=\"\" direction=\"\" units=\"\"/>",
                                    XmlEscape(item[0].Trim()), XmlEscape(item[1].Trim()));
                            }
                        }
                    }
                    sw.WriteLine("\t</file>");
                }
                printTestSetup(sw);
                printErrorsLog(dir, sw);
                sw.WriteLine("</report>");
            }
            GenerateHTMLReport(xmlFile, htmlFile, InstalledDirectory + "\\scripts\\generalSumReport.xsl");
        }

        protected static string XmlEscape(string s)
        {
            if (s == null)
            {
                return string.Empty;
            }
            return s.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;");
        }

        /// <summary>
        /// Lists the *error*.txt logs of dir and returns how many there are.
        /// </summary>
        protected int printErrorsLog(string dir, StreamWriter f)
        {
            if (f == null || !Directory.Exists(dir))
            {
                return 0;
            }
            FileInfo[] errFiles = new DirectoryInfo(dir).GetFiles("*error*.txt");
            f.WriteLine("\t<errorLogs count=\"{0}\">", errFiles.Length);
            foreach (FileInfo fi in errFiles)
            {
                f.WriteLine("\t\t<errorLog name=\"{0}\"/>", XmlEscape(fi.Name));
            }
            f.WriteLine("\t</errorLogs>");
            return errFiles.Length;
        }

        protected void printImageList(StreamWriter f, List<string> imageList)
        {
            if (f == null || imageList == null)
            {
                return;
            }
            f.WriteLine("\t<images>");
            foreach (string image in imageList)
            {
                f.WriteLine("\t\t<image name=\"{0}\"/>", XmlEscape(image));
            }
            f.WriteLine("\t</images>");
        }

        /// <summary>
        /// Writes each receiver's setup header (the key = value lines of its logs).
        /// </summary>
        protected void printTestSetup(StreamWriter f)
        {
            if (f == null)
            {
                return;
            }
            f.WriteLine("\t<testSetup>");
            foreach (string rx in perRxSetupData.Keys)
            {
                f.WriteLine("\t\t<rx name=\"{0}\">", XmlEscape(rx));
                Hashtable setup = perRxSetupData[rx] as Hashtable;
                if (setup != null)
                {
                    foreach (DictionaryEntry item in setup)
                    {
                        f.WriteLine("\t\t\t<field name=\"{0}\" value=\"{1}\" criteria=\"\" direction=\"\" units=\"\"/>",
                            XmlEscape(item.Key.ToString().Trim()), XmlEscape(Convert.ToString(item.Value)));
                    }
                }
                f.WriteLine("\t\t</rx>");
            }
            f.WriteLine("\t</testSetup>");
        }

        /// <summary>
        /// Number of E911 attempts and the yield of those with a TTFF.
        /// </summary>
        protected void printE911Summary(StreamWriter f, Stats ttffSamples)
        {
            int samples = ttffSamples.Samples;
            int fixes = samples - ttffSamples.GetCount(-9999);
            double yield = samples > 0 ? 100.0 * fixes / samples : 0;
            f.WriteLine("\t\t\t\t<field name=\"Number of Samples\" value=\"{0}\" criteria=\"\" direction=\"\" units=\"\"/>", samples);
            f.WriteLine("\t\t\t\t<field name=\"Yield\" value=\"{0:F1}\" criteria=\"\" direction=\"\" units=\"%\"/>", yield);
        }

        protected void printE911Summary(StreamWriter f, Stats ttffSamples, Stats networkFailures, Stats numE911Resets, Stats notReceivedAiding)
        {
            printE911Summary(f, ttffSamples);
            f.WriteLine("\t\t\t\t<field name=\"E911 Resets\" value=\"{0:F0}\" criteria=\"\" direction=\"\" units=\"\"/>", numE911Resets.GetSum());
            f.WriteLine("\t\t\t\t<field name=\"Aiding Not Received\" value=\"{0:F0}\" criteria=\"\" direction=\"\" units=\"\"/>", notReceivedAiding.GetSum());
        }

        protected void printE911Summary_networkfailure(StreamWriter f, Stats networkFailures)
        {
            f.WriteLine("\t\t\t\t<field name=\"Network Failures\" value=\"{0:F0}\" criteria=\"\" direction=\"\" units=\"\"/>", networkFailures.GetSum());
        }

        /// <summary>
        /// Resets, misses (TTFF not below the limit) and fixes with 3 SVs or fewer.
        /// </summary>
        protected void printResetSummary(StreamWriter f, int samples, int misses, int num3SVOrLess)
        {
            double yield = samples > 0 ? 100.0 * (samples - misses) / samples : 0;
            f.WriteLine("\t\t\t\t<field name=\"Number of Resets\" value=\"{0}\" criteria=\"\" direction=\"\" units=\"\"/>", samples);
            f.WriteLine("\t\t\t\t<field name=\"Number of Misses\" value=\"{0}\" criteria=\"\" direction=\"\" units=\"\"/>", misses);
            f.WriteLine("\t\t\t\t<field name=\"Yield\" value=\"{0:F1}\" criteria=\"{1:F1}\" direction=\"&gt;\" units=\"%\"/>", yield, _expectedYield);
            f.WriteLine("\t\t\t\t<field name=\"Fixes with 3 SVs or less\" value=\"{0}\" criteria=\"\" direction=\"\" units=\"\"/>", num3SVOrLess);
        }

        /// <summary>
        /// Share of each ephemeris status (the common status of the SVs in the first fix).
        /// </summary>
        protected void printEEStatus(StreamWriter f, Stats ephStatusSamples)
        {
            int total = ephStatusSamples.Samples;
            SortedDictionary<int, int> counts = new SortedDictionary<int, int>();
            foreach (double v in ephStatusSamples.DataList)
            {
                int status = (int)v;
                counts[status] = counts.ContainsKey(status) ? counts[status] + 1 : 1;
            }
            foreach (KeyValuePair<int, int> item in counts)
            {
                string name = item.Key == -9999 ? "Mixed" : item.Key.ToString();
                f.WriteLine("\t\t\t\t<field name=\"EE Status {0}\" value=\"{1:F1}\" criteria=\"\" direction=\"\" units=\"%\"/>",
                    name, total > 0 ? 100.0 * item.Value / total : 0);
            }
        }

        /// <summary>
        /// Like printSampleData, and also marks the high level status of testKey failed when a
        /// percentile reaches its limit.
        /// </summary>
        protected void printResetTTFFNPosData(StreamWriter f, Stats s, string testKey, string percentile, string limitStr, double exclude,
            string reportType, string unit)
        {
            printSampleData(f, s, percentile, limitStr, exclude, reportType, unit);
            if (string.IsNullOrEmpty(limitStr) || percentileList == null)
            {
                return;
            }
            string[] limits = limitStr.Split(',');
            if (limits.Length < percentileList.Count)
            {
                return;
            }
            HighLevelTestStatus hlts = getHighLevelTestStatusBySW(testKey);
            for (int i = 0; i < percentileList.Count; i++)
            {
                double limit;
                if (double.TryParse(limits[i], out limit) && (percentileList[i] == -9999 || percentileList[i] >= limit))
                {
                    if (hlts != null)
                    {
                        hlts.passFail = eTestStatus.FAIL;
                        hlts.shortComments += string.Format("{0} {1}% = {2:F2} ", reportType, percentile.Split(',')[i], percentileList[i]);
                    }
                }
            }
        }
        #endregion

        #region Specs
        /// <summary>
        /// Loads the limits of one reset test from TestSpecs.xml:
        /// &lt;ResetSpec testName= productFamily= resetType= cno= TTFFLimit= HrErrLimit= ExpectedYield= TimeoutVal=/&gt;.
        /// An attribute left out or empty matches any value. Nothing changes when no entry matches.
        /// </summary>
        protected void getResetTestSpecsFromFile(string testName, string productFamily, string resetType, string cno)
        {
            XmlElement spec = findSpec("ResetSpec", new string[,] {
                { "testName", testName }, { "productFamily", productFamily }, { "resetType", resetType }, { "cno", cno } });
            if (spec == null)
            {
                return;
            }
            if (spec.HasAttribute("TTFFLimit")) TTFFLimit = spec.GetAttribute("TTFFLimit");
            if (spec.HasAttribute("HrErrLimit")) HrErrLimit = spec.GetAttribute("HrErrLimit");
            if (spec.HasAttribute("TimeoutVal")) TimeoutVal = spec.GetAttribute("TimeoutVal");
            if (spec.HasAttribute("LimitVal")) LimitVal = spec.GetAttribute("LimitVal");
            double yield;
            if (double.TryParse(spec.GetAttribute("ExpectedYield"), out yield)) _expectedYield = yield;
        }

        /// <summary>
        /// sts holds platform, test, environment, two spare items, test path and signal level. The
        /// specs of the first matching &lt;Spec platform= test= environment= cno=&gt; entry fill
        /// the keys already in specs (&lt;limit name= value=/&gt; children). Returns false when
        /// there is no spec file or no entry.
        /// </summary>
        protected bool getTestSpecFromFile(List<string> sts, ref Hashtable specs)
        {
            XmlElement spec = findSpec("Spec", new string[,] {
                { "platform", sts.Count > 0 ? sts[0] : "" }, { "test", sts.Count > 1 ? sts[1] : "" },
                { "environment", sts.Count > 2 ? sts[2] : "" }, { "cno", sts.Count > 6 ? sts[6] : "" } });
            if (spec == null)
            {
                return false;
            }
            foreach (XmlElement limit in spec.GetElementsByTagName("limit"))
            {
                double value;
                string name = limit.GetAttribute("name");
                if (specs.ContainsKey(name) && double.TryParse(limit.GetAttribute("value"), out value))
                {
                    specs[name] = value;
                }
            }
            return true;
        }

        private XmlElement findSpec(string tag, string[,] keys)
        {
            if (!File.Exists(TestSpecsFile))
            {
                return null;
            }
            XmlDocument doc = new XmlDocument();
            doc.Load(TestSpecsFile);
            foreach (XmlElement spec in doc.GetElementsByTagName(tag))
            {
                bool match = true;
                for (int i = 0; i < keys.GetLength(0) && match; i++)
                {
                    string want = spec.GetAttribute(keys[i, 0]);
                    match = want == string.Empty || string.Equals(want.Trim(), (keys[i, 1] ?? string.Empty).Trim(), StringComparison.OrdinalIgnoreCase);
                }
                if (match)
                {
                    return spec;
                }
            }
            return null;
        }

        /// <summary>
        /// The scoring entries of ScoringHash: element → (item → [weight, unused, level 1, level 2,
        /// level 3]). Returns null when the entry is missing or has fewer than five numbers.
        /// </summary>
        protected List<double> getScoreSpecsPerElement(string element, string item)
        {
            if (ScoringHash == null)
            {
                return null;
            }
            Hashtable items = ScoringHash[element] as Hashtable;
            if (items == null)
            {
                return null;
            }
            List<double> specs = items[item] as List<double>;
            if (specs == null || specs.Count < 5)
            {
                return null;
            }
            return specs;
        }

        /// <summary>
        /// Reads the scoring specs from TestSpecs.xml:
        /// &lt;ScoreSpec element= item= values="w,x,l1,l2,l3"/&gt; and
        /// &lt;PassFailCriteria values="excellent,good,acceptable"/&gt;. Without a file the table
        /// is empty, so reports are written without scores.
        /// </summary>
        public static Hashtable LoadScoringHash(string specFile)
        {
            Hashtable hash = new Hashtable();
            if (!File.Exists(specFile))
            {
                return hash;
            }
            XmlDocument doc = new XmlDocument();
            doc.Load(specFile);
            foreach (XmlElement spec in doc.GetElementsByTagName("ScoreSpec"))
            {
                string element = spec.GetAttribute("element");
                Hashtable items = hash[element] as Hashtable;
                if (items == null)
                {
                    items = new Hashtable();
                    hash[element] = items;
                }
                items[spec.GetAttribute("item")] = ParseDoubles(spec.GetAttribute("values"));
            }
            foreach (XmlElement criteria in doc.GetElementsByTagName("PassFailCriteria"))
            {
                List<double> bands = ParseDoubles(criteria.GetAttribute("values"));
                if (bands.Count >= 3)
                {
                    hash["PassFailCriteria"] = bands.Take(3).ToArray();
                }
            }
            return hash;
        }

        private static List<double> ParseDoubles(string values)
        {
            List<double> list = new List<double>();
            foreach (string s in values.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                list.Add(Convert.ToDouble(s, System.Globalization.CultureInfo.InvariantCulture));
            }
            return list;
        }
        #endregion

        #region Helpers
        /// <summary>
        /// Releases a P2P entry of reportDataHash once its section is written.
        /// </summary>
        protected void cleanUpP2P(string key, string type)
        {
            if (!reportDataHash.ContainsKey(key))
            {
                return;
            }
            if (type == "Stats")
            {
                Stats s = reportDataHash[key] as Stats;
                if (s != null)
                {
                    s.Clear();
                }
            }
            reportDataHash.Remove(key);
        }

        /// <summary>
        /// All files matching pattern in dirPath and its subfolders, sorted by name.
        /// </summary>
        protected static List<string> RecuresivelyBuildFilenameList(string pattern, string dirPath)
        {
            List<string> files = new List<string>();
            if (!Directory.Exists(dirPath))
            {
                return files;
            }
            files.AddRange(Directory.GetFiles(dirPath, pattern, SearchOption.AllDirectories));
            files.Sort(StringComparer.Ordinal);
            return files;
        }
        #endregion
    }
}
