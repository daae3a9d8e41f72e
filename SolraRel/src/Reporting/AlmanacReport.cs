/*
 * Builds one CSV summary per serial port from the .alm files in a data directory, grouping files
 * by the COM name in each file's path. DoReport writes two header lines per port, then calls
 * CreateCsvFile for each file. CreateCsvFile appends that file's decoded values into dataArray, so
 * output row n gathers the n-th numeric line of every file side by side. dataArray and rowFiles
 * are shared between these methods and reset for each port.
 */
using System;
using System.Collections.Generic;
using System.Text;
using SolraRel.Reporting;
using System.IO;
using SolraRel.General;
using System.Text.RegularExpressions;


using System.Windows.Forms;
using System.IO.Compression;


namespace SolraRel.Reporting
{
    /// <summary>
    /// Reads .alm files from, and writes CSV files to, the directory given to the constructor.
    /// </summary>
    public class AlmanacReport : Report
    {
        private string _dirPath;
        private StreamWriter csvWriter;
        /// <summary>
        /// One builder per output row; the 32 slots bound the rows per summary, and a slot stays
        /// null until some file reaches that row.
        /// </summary>
        private StringBuilder[] dataArray = new StringBuilder[32];
        /// <summary>
        /// For each row, how many files' blocks of columns it holds, empty ones included.
        /// </summary>
        private int[] rowFiles = new int[32];

        public AlmanacReport(string dataDir)
        {
            _dirPath = dataDir;
        }

        public override void DoReport()
        {
            DirectoryInfo dir = new DirectoryInfo(_dirPath);
            FileInfo[] files = dir.GetFiles("*.alm");
            if (files.Length == 0) return;

            //check different ports
            Dictionary<string, List<FileInfo>> eachPortAlmanacs = new Dictionary<string, List<FileInfo>>();

            List<FileInfo> tmpList;

            List<string> eachPortKeyHolder = new List<string>();
            string portKey;
            foreach (FileInfo infofile in files)
            {
                // Files with no COM-and-digits match get an empty key and share one group.
                portKey = Regex.Match(infofile.ToString(), @"COM\d+").Value;

                if (!eachPortAlmanacs.ContainsKey(portKey))
                {
                    tmpList = new List<FileInfo>();
                    tmpList.Add(infofile);
                    eachPortAlmanacs.Add(portKey, tmpList);
                    // Keeps ports in order of first appearance so the loop below can index them by
                    // m.
                    eachPortKeyHolder.Add(portKey);
                }
                else
                {
                    eachPortAlmanacs[portKey].Add(infofile);
                }
            }

            string[] ports = eachPortKeyHolder.ToArray();
            for (int m = 0; m < eachPortAlmanacs.Count; m++)
            {
                string port = ports[m];

                // These buffers are fields reused for every port; without clearing them, rows from
                // the previous port would carry into this one.
                Array.Clear(dataArray, 0, dataArray.Length);
                Array.Clear(rowFiles, 0, rowFiles.Length);

                eachPortAlmanacs.TryGetValue(port, out tmpList);
                FileInfo[] tmpFiles = tmpList.ToArray();

                string csvFileName = _dirPath + "\\" + port + "_almanacSummary.csv";

                csvWriter = new StreamWriter(csvFileName);

                StringBuilder writeLine1 = new StringBuilder();
                StringBuilder writeLine2 = new StringBuilder();

                // Row 1 puts each file name over a three-cell block, and row 2 repeats the
                // captions once per file, in the same order the files are read below.
                foreach (FileInfo currentFile in tmpFiles)
                {
                    writeLine1.Append(currentFile.Name);
                    writeLine1.Append(",");
                    writeLine1.Append(" ,");
                    writeLine1.Append(" ,");

                    writeLine2.Append(new AlmanacFields().CaptionString());
                    writeLine2.Append(",");

                }
                csvWriter.WriteLine(writeLine1);
                csvWriter.WriteLine(writeLine2);

                int filesRead = 0;
                foreach (FileInfo currentFile in tmpFiles)
                {
                    try
                    {
                        // The post-increment passes how many files came before this one, and it
                        // advances even if this file fails, so later files stay under their own
                        // headers.
                        CreateCsvFile(currentFile, filesRead++);
                    }
                    catch
                    {
                        if (clsGlobal.ScriptDone)
                            MessageBox.Show(string.Format("Error processing almanac file to csv"));
                    }
                }

                // All 32 rows are written; a null builder gives an empty line.
                for (int i = 0; i < dataArray.Length; i++)
                {
                    csvWriter.WriteLine(dataArray[i]);
                }

                csvWriter.Close();
            }
        }

        /// <summary>
        /// Appends a block to dataArray for each line whose first comma field parses as an integer,
        /// skipping blank lines and lines starting with //. The n-th such line, counting from 0,
        /// goes to row n with SvID n+1. Any exception, such as a 33rd numeric line or a line with
        /// fewer than three fields, silently ends the file at that line.
        /// </summary>
        private void CreateCsvFile(FileInfo file, int filesBefore)
        {
            try
            {
                using (StreamReader sr = new StreamReader(file.FullName))
                {
                string varLine = sr.ReadLine();
                int count = 0;
                while (varLine != null)
                {
                    if (string.IsNullOrEmpty(varLine))
                    {
                        varLine = sr.ReadLine();
                        continue;
                    }

                    if (!varLine.StartsWith("//"))
                    {
                        string[] eachLine = varLine.Split(',');

                        int d;
                        bool isNum = int.TryParse(eachLine[0], out d);
                        if (isNum)
                        {
                            if (dataArray[count] == null)
                            {
                                dataArray[count] = new StringBuilder();
                            }
                            else
                            {
                                dataArray[count].Append(",");
                            }
                            // Earlier files that did not fill this row get empty cells, so these
                            // values stay under this file's captions.
                            for (; rowFiles[count] < filesBefore; rowFiles[count]++)
                            {
                                dataArray[count].Append(" , , ,");
                            }
                            // For example, if file 0 filled 10 rows and file 1 fills 12, rows 10
                            // and 11 get one blank block for file 0, and rowFiles reaches 2 here.
                            rowFiles[count]++;

                            AlmanacFields almanacFields = new AlmanacFields();

                            almanacFields.SvID.Value = count + 1;

                            // Keeps bits 6 to 15 of the first field; for example, 6720 (0x1A40)
                            // gives 105.
                            almanacFields.weekNo.Value = Convert.ToDouble((Convert.ToInt64(eachLine[0]) & 0xFFC0) >> 6);

                            // Takes the low 8 bits, unsigned, times 2^12; for example, 965 keeps
                            // 197 and gives 806912.
                            almanacFields.TOA.Value = convertDataBits(eachLine[2], 0,8,12,0);

                            dataArray[count] = dataArray[count].Append(almanacFields.ToString());

                            count++;
                        }
                    }

                    varLine = sr.ReadLine();
                } //End while   
                }
            }
            catch { }
        }

        /// <summary>
        /// Takes dataLength bits starting at bit dataPosition of a decimal string, sign-handled
        /// when dataSigma is 1, and scales them by 2^dataScale. A string that Convert.ToInt64
        /// rejects shows a message and returns 0.
        /// </summary>
        private double convertDataBits(string data, int dataPosition, int dataLength, int dataScale, int dataSigma)
        {
            int signBit = 0;
            double resultData = 0;

            try
            {
                long longData = Convert.ToInt64(data);

                // The mask is skipped when the field reaches bit 32, since an int shift by 32
                // shifts by 0 and the mask would then clear everything; position 0 with length 8
                // gives mask 0xFF.
                if ((signBit = dataPosition + dataLength) != 32)
                {
                    longData = longData & ~(-1 << signBit);
                }

                longData >>= dataPosition;

                if (dataSigma == 1)
                {
                    if ((longData & (1 << (dataLength - 1))) != 0)
                    {
                        longData |= (uint)(-1 << (dataLength - 1));
                    }

                    resultData = Convert.ToInt64(Convert.ToInt64(longData));
                }
                else
                {
                    resultData = Convert.ToUInt64(Convert.ToUInt64(longData));
                }

                if (dataScale >= 0)
                {
                    // Steps of 2^30 avoid overflowing int with 1 << 31; for example, scale 40
                    // multiplies by 2^30 then by 2^10, and negative scales divide the same way.
                    while (dataScale > 30)
                    {
                        resultData *= (1 << 30);
                        dataScale -= 30;
                    }

                    resultData *= (1 << dataScale);
                }
                else
                {
                    dataScale = -dataScale;

                    while (dataScale > 30)
                    {
                        resultData /= (1 << 30);
                        dataScale -= 30;
                    }

                    resultData /= (1 << dataScale);
                }

            }
            catch
            {
                MessageBox.Show(string.Format("Error in generating report"));
            }


            return resultData;
        }


        

        /// <summary>
        /// GetFields lists SvID, weekNo and TOA in that order; a new instance is built for each
        /// numeric line and for each file's header entry.
        /// </summary>
        public class AlmanacFields : ReportFields
        {
            protected override ReportField[] GetFields()
            {
                return new ReportField[]
                       {
                            SvID, 
                            weekNo, 
                            TOA
                        };
            }

            public IntReportField SvID = new IntReportField("SvID");
            public DoubleReportField weekNo = new DoubleReportField("WeekNo", "F6");
            public DoubleReportField TOA = new DoubleReportField("TOA", "F6");
        }
    }
}
