/*
 * Turns logged receiver output into MPM, tracking-sensitivity and patch summaries. Summary_MPM
 * reads each *.gps file in a directory and decodes its 77,x statistics lines and 225,6 lines. For
 * each file it writes an _mpmPar.csv, a _ttff_225_6.csv and a JPEG plot, and records status
 * entries in the shared clsGlobal.TestsStatus table. It then calls mpmReportGen, which reads those
 * CSV files back by fixed position, builds summary_MPMTest.xml and renders it to HTML with an XSL
 * sheet, so the writer's line order and the reader's indexes must stay in step.
 * Summary_TrackingSens and PatchReport fill the same table or go straight to WriteReportXML, and
 * the LTA methods hand off to separate report objects.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using SolraRel.Communication;
using SolraRel.MessageHandling;
using SolraRel.Analysis;

using SolraRel.GUI;
using SolraRel.General;




namespace SolraRel.Reporting
{
	public partial class Report : IDisposable
	{
		/// <summary>
		/// Builds summary_MPMTest.xml from the *mpmPar.csv and *ttff_225_6.csv files that
		/// Summary_MPM writes, with one &lt;data&gt; block per statistic and one &lt;field&gt; per
		/// source file, then renders it to summary_MPMTest.html. Exceptions are caught here, so a
		/// failure leaves a partial or empty XML file, plus a message box when
		/// clsGlobal.ShowExceptionErr is set.
		/// </summary>
		private void mpmReportGen(string dir)
		{
			string xmldoc = dir + @"\summary_MPMTest.xml";
			StreamWriter xml_writer = new StreamWriter(xmldoc);
			string fileName = string.Empty;
			try
			{
				DirectoryInfo di = new DirectoryInfo(dir);
				FileInfo[] gpsFiles = di.GetFiles("*mpmPar.csv");
				// With no parameter files, the writer opened above has already created
				// summary_MPMTest.xml, so closing it leaves an empty file and no HTML.
				if (gpsFiles.Length == 0)
				{
					xml_writer.Close();
					return;
				}

				xml_writer.WriteLine("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
				xml_writer.WriteLine("<MPM>");

				ArrayList outString = new ArrayList();
				foreach (FileInfo fi in gpsFiles)
				{
					fileName = fi.Name;
					StreamReader file = fi.OpenText();
					using (file)
					{
						// Values go in by line order, so for a file written by Summary_MPM index 0
						// is the data file name, 1 the SW version, 2 to 7 the six update-type
						// counts and 8 to 13 the times, current and TTFF count.
						List<string> fileData = new List<string>();
						string line = file.ReadLine();
						while (line != null)
						{
							if (!string.IsNullOrEmpty(line))
							{
                                //Stop if see End Summary
                                if (line.Contains(END_HEADER_LINE))
                                {
                                    // Anything after the header end marker is raw message text
                                    // rather than "name = value" pairs, so reading stops here.
                                    break;
                                }

								String search = "";
								String switchVal = "";
								//Search for version
								if (line.Contains("SW Version"))
								{
									// For the version, all text after '=' is kept rather than a
									// single token, since it can contain spaces.
									search = "=\\s*(?<Data>.*)";
									Regex regex = new Regex(search, RegexOptions.Compiled);
									if (regex.IsMatch(line))
									{
										switchVal = regex.Match(line).Result("${Data}");
										switchVal = regex.Match(line).Result("${Data}");
										// Characters outside the range from apostrophe to tilde,
										// which includes spaces, double quotes and '&', become
										// spaces; the next replacement also blanks '<', '=' and
										// '>', so the value can sit inside an XML attribute.
										switchVal = System.Text.RegularExpressions.Regex.Replace(switchVal, "[^\\u0027-\\u007E]", " ");
										switchVal = System.Text.RegularExpressions.Regex.Replace(switchVal, "[\\u003C-\\u003E]", " ");
										switchVal = switchVal.Trim();

										fileData.Add(switchVal);
									}
								}
                                else
								{
									// Takes a run of signs, a word, a run of dots and a second
									// word, e.g. "Total Hibernate Time(secs) = -12.5" gives
									// "-12.5" and "Data File Path = a_COM5_x.gps" gives
									// "a_COM5_x.gps"; an exponent form such as "1.5E-05" would be
									// cut to "1.5E".
									search = @"=\s*(?<Data>[+-]*\w+\.*\w*)";
									Regex regex = new Regex(search, RegexOptions.Compiled);
									if (regex.IsMatch(line))
									{
									    fileData.Add(regex.Match(line).Result("${Data}"));
									}
								}
							}
							line = file.ReadLine();
						}
						// One list per parameter file, in GetFiles order; the TTFF lists below are
						// paired with these by the same position.
						outString.Add(fileData);
					}
				}
				// These match the files Summary_MPM names by putting "_ttff_225_6.csv" in place of
				// ".gps".
				FileInfo[] ttffFiles = di.GetFiles("*ttff_225_6.csv");
				ArrayList ret = new ArrayList();
				if (ttffFiles.Length > 0)
				{
                    string temp = null;
					foreach (FileInfo fi in ttffFiles)
					{
						StreamReader file_ttff = fi.OpenText();
						using (file_ttff)
						{
							List<string> fileData = new List<string>();
							Analysis.Stats ttff_stats = new SolraRel.Analysis.Stats();
                            // Samples only count once the header end marker has been seen.
                            bool bSummayEnd = false;
							temp = file_ttff.ReadLine();
							while (temp != null)
							{
								if (String.IsNullOrEmpty(temp))
								{
									temp = file_ttff.ReadLine();
									continue;
								}								

                                if (bSummayEnd)
                                {
                                    string[] split = temp.Split(new char[]{','});
                                    if (split.Length >= 2)
                                    {
                                        // The second column is the TTFF value, e.g. the line
                                        // "3,35.2" adds 35.2; lines with fewer than two fields are
                                        // skipped.
                                        ttff_stats.InsertSample(Convert.ToDouble(split[1]));
                                    }
                                }
                                //Stop if see End Summary
                                if (temp.Contains(END_HEADER_LINE))
                                {
                                    bSummayEnd = true;
                                    temp = file_ttff.ReadLine();

                                }
								temp = file_ttff.ReadLine();
							}
							// Five values are stored in a fixed order: the 50th, 68th and 95th
							// percentiles, then maximum and minimum. The TTFF blocks below read
							// them as indexes 0 to 4.
							double fifty_ttff = ttff_stats.GetPercentile(50, -9999);
							fileData.Add(fifty_ttff.ToString());
							double sixtyseven_ttff = ttff_stats.GetPercentile(68, -9999);
							fileData.Add(sixtyseven_ttff.ToString());
							double ninetyfive_ttff = ttff_stats.GetPercentile(95, -9999);
							fileData.Add(ninetyfive_ttff.ToString());
							double max_ttff = ttff_stats.Stats_Max(-9999);
							fileData.Add(max_ttff.ToString());
							double min_ttff = ttff_stats.Stats_Min(-9999);
							fileData.Add(min_ttff.ToString());
							ret.Add(fileData);

							file_ttff.Close();
						}
					}
				}
				// Index 0 of each parameter list is the file name, used as the field name, so
				// values start at 1 and each block below moves one step forward.
				int index = 1;
				xml_writer.WriteLine("<data name=\"SW Version\">");
				for (int i = 0; i < outString.Count; i++)
				{
					xml_writer.WriteLine("\t<field name=\"{0}\" value=\"{1}\" criteria=\"\" direction=\"\" units=\"\"/>", ((List<string>)outString[i])[0], ((List<string>)outString[i])[index]);
				}
				xml_writer.WriteLine("</data>");
				index++;

				xml_writer.WriteLine("<data name=\"Total SV Update\">");
				for (int i = 0; i < outString.Count; i++)
				{
					xml_writer.WriteLine("\t<field name=\"{0}\" value=\"{1}\" criteria=\"\" direction=\"\" units=\"\"/>", ((List<string>)outString[i])[0], ((List<string>)outString[i])[index]);
				}
				xml_writer.WriteLine("</data>");
				index++;

				xml_writer.WriteLine("<data name=\"Total Eph Collection\">");
				for (int i = 0; i < outString.Count; i++)
				{
					xml_writer.WriteLine("\t<field name=\"{0}\" value=\"{1}\" criteria=\"\" direction=\"\" units=\"\"/>", ((List<string>)outString[i])[0], ((List<string>)outString[i])[index]);
				}
				xml_writer.WriteLine("</data>");
				index++;

				xml_writer.WriteLine("<data name=\"Total Alm Collection\">");
				for (int i = 0; i < outString.Count; i++)
				{
					xml_writer.WriteLine("\t<field name=\"{0}\" value=\"{1}\" criteria=\"\" direction=\"\" units=\"\"/>", ((List<string>)outString[i])[0], ((List<string>)outString[i])[index]);
				}
				xml_writer.WriteLine("</data>");
				index++;

				xml_writer.WriteLine("<data name=\"Total GPS Update\">");
				for (int i = 0; i < outString.Count; i++)
				{
					xml_writer.WriteLine("\t<field name=\"{0}\" value=\"{1}\" criteria=\"\" direction=\"\" units=\"\"/>", ((List<string>)outString[i])[0], ((List<string>)outString[i])[index]);
				}
				xml_writer.WriteLine("</data>");
				index++;

				xml_writer.WriteLine("<data name=\"Total Recovery\">");
				for (int i = 0; i < outString.Count; i++)
				{
					xml_writer.WriteLine("\t<field name=\"{0}\" value=\"{1}\" criteria=\"\" direction=\"\" units=\"\"/>", ((List<string>)outString[i])[0], ((List<string>)outString[i])[index]);
				}
				xml_writer.WriteLine("</data>");
				index++;

				xml_writer.WriteLine("<data name=\"Total Full Power SV Update\">");
				for (int i = 0; i < outString.Count; i++)
				{
					xml_writer.WriteLine("\t<field name=\"{0}\" value=\"{1}\" criteria=\"\" direction=\"\" units=\"\"/>", ((List<string>)outString[i])[0], ((List<string>)outString[i])[index]);
				}
				xml_writer.WriteLine("</data>");
				index++;

				xml_writer.WriteLine("<data name=\"Total MPM Time(secs)\">");
				for (int i = 0; i < outString.Count; i++)
				{
					xml_writer.WriteLine("\t<field name=\"{0}\" value=\"{1}\" criteria=\"\" direction=\"\" units=\"\"/>", ((List<string>)outString[i])[0], ((List<string>)outString[i])[index]);
				}
				xml_writer.WriteLine("</data>");
				index++;

				xml_writer.WriteLine("<data name=\"Total Full Power Time(secs)\">");
				for (int i = 0; i < outString.Count; i++)
				{
					xml_writer.WriteLine("\t<field name=\"{0}\" value=\"{1}\" criteria=\"\" direction=\"\" units=\"\"/>", ((List<string>)outString[i])[0], ((List<string>)outString[i])[index]);
				}
				xml_writer.WriteLine("</data>");
				index++;

				xml_writer.WriteLine("<data name=\"Total GPS Update Time(secs)\">");
				for (int i = 0; i < outString.Count; i++)
				{
					xml_writer.WriteLine("\t<field name=\"{0}\" value=\"{1}\" criteria=\"\" direction=\"\" units=\"\"/>", ((List<string>)outString[i])[0], ((List<string>)outString[i])[index]);
				}
				xml_writer.WriteLine("</data>");
				index++;

				xml_writer.WriteLine("<data name=\"Total Hibernate Time(secs)\">");
				for (int i = 0; i < outString.Count; i++)
				{
					xml_writer.WriteLine("\t<field name=\"{0}\" value=\"{1}\" criteria=\"\" direction=\"\" units=\"\"/>", ((List<string>)outString[i])[0], ((List<string>)outString[i])[index]);
				}
				xml_writer.WriteLine("</data>");
				index++;

				xml_writer.WriteLine("<data name=\"Average Estimate Current(amp)\">");
				for (int i = 0; i < outString.Count; i++)
				{
					xml_writer.WriteLine("\t<field name=\"{0}\" value=\"{1}\" criteria=\"\" direction=\"\" units=\"\"/>", ((List<string>)outString[i])[0], ((List<string>)outString[i])[index]);
				}
				xml_writer.WriteLine("</data>");
				index++;

				xml_writer.WriteLine("<data name=\"# of TTFFs\">");
				for (int i = 0; i < outString.Count; i++)
				{
					xml_writer.WriteLine("\t<field name=\"{0}\" value=\"{1}\" criteria=\"\" direction=\"\" units=\"\"/>", ((List<string>)outString[i])[0], ((List<string>)outString[i])[index]);
				}
				xml_writer.WriteLine("</data>");

				// The TTFF lists hold their values from index 0, while the field name still comes
				// from the parameter list at the same position.
				index = 0;

				xml_writer.WriteLine("<data name=\"50.0% TTFF\">");
				for (int i = 0; i < ret.Count; i++)
				{
					xml_writer.WriteLine("\t<field name=\"{0}\" value=\"{1}\" criteria=\"\" direction=\"\" units=\"\"/>", ((List<string>)outString[i])[0], ((List<string>)ret[i])[index]);
				}
				xml_writer.WriteLine("</data>");
				index++;

				xml_writer.WriteLine("<data name=\"67.0% TTFF\">");
				for (int i = 0; i < ret.Count; i++)
				{
					xml_writer.WriteLine("\t<field name=\"{0}\" value=\"{1}\" criteria=\"\" direction=\"\" units=\"\"/>", ((List<string>)outString[i])[0], ((List<string>)ret[i])[index]);
				}
				xml_writer.WriteLine("</data>");
				index++;

				xml_writer.WriteLine("<data name=\"95.0% TTFF\">");
				for (int i = 0; i < ret.Count; i++)
				{
					xml_writer.WriteLine("\t<field name=\"{0}\" value=\"{1}\" criteria=\"\" direction=\"\" units=\"\"/>", ((List<string>)outString[i])[0], ((List<string>)ret[i])[index]);
				}
				xml_writer.WriteLine("</data>");
				index++;

				xml_writer.WriteLine("<data name=\"Max TTFF\">");
				for (int i = 0; i < ret.Count; i++)
				{
					xml_writer.WriteLine("\t<field name=\"{0}\" value=\"{1}\" criteria=\"\" direction=\"\" units=\"\"/>", ((List<string>)outString[i])[0], ((List<string>)ret[i])[index]);
				}
				xml_writer.WriteLine("</data>");
				index++;

				xml_writer.WriteLine("<data name=\"Min TTFF\">");
				for (int i = 0; i < ret.Count; i++)
				{
					xml_writer.WriteLine("\t<field name=\"{0}\" value=\"{1}\" criteria=\"\" direction=\"\" units=\"\"/>", ((List<string>)outString[i])[0], ((List<string>)ret[i])[index]);
				}
				xml_writer.WriteLine("</data>");
				xml_writer.WriteLine("</MPM>");

				xml_writer.Close();
                string html = dir+"\\summary_MPMTest.html";
				// The stylesheet path is built from the InstalledDirectory application setting.
				GenerateHTMLReport(xmldoc, html, ConfigurationManager.AppSettings["InstalledDirectory"] + (@"\scripts\mpmReport.xsl"));

			}
			catch (Exception ex)
			{
				// Closing the writer releases the partially written XML file.
				if(null != xml_writer)
					xml_writer.Close();

				if (clsGlobal.ShowExceptionErr)
				{
					MessageBox.Show(String.Format("Error process file {0}\n\n {1}", fileName, ex.Message) + "\n\nStack Trace: " + ex.StackTrace, "ERROR");
				}
			}
			
		}

		/// <summary>
		/// Processes each *.gps log in directoryPath on its own. The shared lists, counters and
		/// accumulators are reset before each file is read; its messages are then decoded line by
		/// line, its statistics written and plotted, and a status entry added. After the loop,
		/// mpmReportGen turns all the written CSVs into the combined report. Any exception ends the
		/// whole run and closes the open reader and writers.
		/// </summary>
		public void Summary_MPM(string directoryPath)
		{
			StreamReader file = null;
			StreamWriter file_summary = null;
			StreamWriter file_ttff = null;

			CommunicationManager comMgr = new CommunicationManager(false);
			// The OSPReceiver set as RxCtrl is what decodes the statistics hashtables further
			// down.
			comMgr.RxCtrl = new OSPReceiver();

			//General MPM messages
			List<string> alloutMessages = null;
			List<string> ttff225_6Messages = null;

			//MPM statistics
			List<double> TOW_att = new List<double>();
			List<double> TimeSpentInFullPowerSec = new List<double>();

			List<double> TOW_measurementWithBE = new List<double>();
			List<double> TotalSVMeasureWithBE = new List<double>();

			List<double> TOW_measurementWithEE = new List<double>();
			List<double> TotalSVMeasureWithEE = new List<double>();
            
			string fileName = string.Empty;
			string swver = "Not Detect";
			string deviceName = string.Empty;
			int TTFF_count = 0;
            UInt32 min_tow = 0;
            UInt32 max_tow = 0;
            int Count_GPSUpdate = 0;

            int ttfts = 0;
            double accu_total_time_spent_in_full_power_Secs = 0;
			try
			{
				DirectoryInfo di = new DirectoryInfo(directoryPath);
				FileInfo[] gpsFiles = di.GetFiles("*.gps");
				if (gpsFiles.Length == 0)
					return;

				ArrayList ret = new ArrayList();

				alloutMessages = new List<string>();
				ttff225_6Messages = new List<string>();

				// There is one counter per MPM update type, 0 to 7, and UpdateTypeComments holds
				// the label at the same index; types 0 and 6 are never written out.
				int[] UpdateTypeAccums = { 0, 0, 0, 0, 0, 0, 0, 0 };
                string[] UpdateTypeComments = { "Not Use", "SV Data", "Eph Collection", "Almanac Collection", "GPS Update", "Recovery Mode", "Not Use", "Full Pwr SV Data Update", };
				foreach (FileInfo fi in gpsFiles)
				{
					Count_GPSUpdate = 0;
					min_tow = max_tow = 0;
					file = fi.OpenText();
					// Output names come from the input name, e.g. "run_COM5_devA.gps" gives
					// "run_COM5_devA_mpmPar.csv" and "run_COM5_devA_ttff_225_6.csv", which match
					// the patterns mpmReportGen searches for.
					file_summary = new StreamWriter(fi.FullName.Replace(".gps", "_mpmPar.csv"));
					file_ttff = new StreamWriter(fi.FullName.Replace(".gps", "_ttff_225_6.csv"));

                    List<SiRFawareStatsParams> siawareParamList = new List<SiRFawareStatsParams>();
					string summaryDataStr = string.Empty;

					fileName = fi.Name;
					// The device name is the part after "COMn" minus its last four characters,
					// e.g. "run_COM5_devA.gps" splits into "run_" and "_devA.gps", giving "_devA".
					string[] nameSplit = Regex.Split(fileName, "COM\\d+|com\\d+");
					string sub_filename = string.Empty;
					if (nameSplit.Length > 1)
					{
						sub_filename = nameSplit[1];
						deviceName = sub_filename.Remove(sub_filename.Length - 4, 4);
					}

					Hashtable statsData = null;
					string line = file.ReadLine();
					bool bSWVerFound = false;
					bool bMPMDataLine = false;
					// Counters and lists are shared across files, so they are cleared here;
					// otherwise one file's counts would add into the next.
					for (int i = 0; i < UpdateTypeAccums.Length; i++)
					{
						UpdateTypeAccums[i] = 0;
					}
					alloutMessages.Clear();
					ttff225_6Messages.Clear();
					TOW_att.Clear();
					TimeSpentInFullPowerSec.Clear();
					TOW_measurementWithBE.Clear();
					TotalSVMeasureWithBE.Clear();
					TOW_measurementWithEE.Clear();
					TotalSVMeasureWithEE.Clear();
					TTFF_count = 0;
                    ttfts = 0;
                    accu_total_time_spent_in_full_power_Secs = 0;

					while (line != null)
					{
						if (string.IsNullOrEmpty(line))
						{
							line = file.ReadLine();
							continue;
						}
						// Each recognised 77 subtype is turned into a hashtable by the
						// communication manager and flagged, so the decode step after the branch
						// runs once for that line; 77,4 lines also count GPS updates.
						if (line.StartsWith("77,1"))
						{
							statsData = comMgr.getMPMStatsDataForGUIFromCSV(77, 1, "OSP", line);
							bMPMDataLine = true;
							alloutMessages.Add(line);
						}
						else if (line.StartsWith("77,2"))
						{
							statsData = comMgr.getMPMStatsDataForGUIFromCSV(77, 2, "OSP", line);
							bMPMDataLine = true;
							alloutMessages.Add(line);
						}
						else if (line.StartsWith("77,3"))
						{
							statsData = comMgr.getMPMStatsDataForGUIFromCSV(77, 3, "OSP", line);
							bMPMDataLine = true;
							alloutMessages.Add(line);
						}
						else if (line.StartsWith("77,4"))
						{
							statsData = comMgr.getMPMStatsDataForGUIFromCSV(77, 4, "OSP", line);
							bMPMDataLine = true;
							alloutMessages.Add(line);
                            Count_GPSUpdate++;
						}
						else if (line.StartsWith("77,5"))
						{
							statsData = comMgr.getMPMStatsDataForGUIFromCSV(77, 5, "OSP", line);
							bMPMDataLine = true;
							alloutMessages.Add(line);
						}
						else if (line.StartsWith("77,7"))
						{
							statsData = comMgr.getMPMStatsDataForGUIFromCSV(77, 7, "OSP", line);
							bMPMDataLine = true;
							alloutMessages.Add(line);
						}
						else if (line.StartsWith("225,6"))
						{
							// 225,6 lines are only kept and counted here; they become TTFF rows
							// after the whole file is read.
							ttff225_6Messages.Add(line);
                            ttfts++;
						}
						else
						{
							// Only the first matching SW Version line is used; its text after the
							// colon is cleaned the same way as in mpmReportGen.
							if (!bSWVerFound && line.Contains("SW Version"))
							{
								String search = "SW Version*:\\s*(?<swVer>.*)";
								Regex regex = new Regex(search, RegexOptions.Compiled);
								bool bMatch = regex.IsMatch(line);
								if (bMatch)
								{
									swver = regex.Match(line).Result("${swVer}");
									swver = System.Text.RegularExpressions.Regex.Replace(swver, "[^\\u0027-\\u007E]", " ");
									swver = System.Text.RegularExpressions.Regex.Replace(swver, "[\\u003C-\\u003E]", " ");
									swver = swver.Trim();
									bSWVerFound = true;
									alloutMessages.Add(line);
								}
							}
							// The first DUT Name line in the file is appended to the version, e.g.
							// version "5.4.3" and DUT "boardA" give "5.4.3 boardA".
							if (!string.IsNullOrEmpty(line) && summaryDataStr == string.Empty)
							{
								String search = "DUT Name*:\\s*(?<DUTName>.*)";
								Regex regex = new Regex(search, RegexOptions.Compiled);
								if (regex.IsMatch(line))
								{
									summaryDataStr = regex.Match(line).Result("${DUTName}");
									swver = string.Format("{0} {1}", swver, summaryDataStr);
								}
							}
						}

						//Decoding MPM statistics messages
						if (bMPMDataLine)
						{
							// Decoding happens right after the line is parsed, and a null result
							// is dropped. Clearing the flag stops the next non-77 line from being
							// decoded again with the old hashtable.
							SiRFawareStatsParams statsParam = comMgr.RxCtrl.DecodeMPMStats(statsData);

							if (statsParam != null)
							{
								siawareParamList.Add(statsParam);
							}
							bMPMDataLine = false;
						}

						line = file.ReadLine();
					}

					//Add to list
					foreach (SiRFawareStatsParams param in siawareParamList)
					{
						if (param.isValid_TimeSpentInFullPowerSec)
						{
							TOW_att.Add(param.TOW);
							TimeSpentInFullPowerSec.Add(param.TimeSpentInFullPowerSec);
                            accu_total_time_spent_in_full_power_Secs += param.TimeSpentInFullPowerSec;
						}

						if (param.isValid_TotalSVMeasureWithBE)
						{
							TOW_measurementWithBE.Add(param.TOW);
							TotalSVMeasureWithBE.Add(param.TotalSVMeasureWithBE);
						}

						if (param.isValid_TotalSVMeasureWithEE)
						{
							TOW_measurementWithEE.Add(param.TOW);
							TotalSVMeasureWithEE.Add(param.TotalSVMeasureWithEE);
						}

						if (param.isValid_TOW)
						{
							if (param.TOW > max_tow)
							{
								max_tow = param.TOW;
							}

							// Zero means no TOW has been seen yet, so the first valid TOW sets the
							// minimum; a real TOW of 0 can never become the minimum.
							if (min_tow == 0 || min_tow > param.TOW)
							{
								min_tow = param.TOW;
							}
						}

						// Update types outside 0 to 7 are ignored rather than indexing past the
						// array.
						if (param.UpdateType >= 0 && param.UpdateType < UpdateTypeAccums.Length)
							UpdateTypeAccums[param.UpdateType]++;
					}

					//Plot                    
					frmMPMStatsPlots mpmPlot = new frmMPMStatsPlots();
					// The first series is set before Show, and each later series is set and then
					// added with AddCurveToPlot. The form is saved as a JPEG next to the .gps file
					// before it is closed.
					mpmPlot.SetPlotData(TOW_att.ToArray(), TimeSpentInFullPowerSec.ToArray(), "SiRFaware Plot(s)", "On Time(s)", Color.Blue);
					mpmPlot.Show();
					mpmPlot.SetPlotData(TOW_measurementWithBE.ToArray(), TotalSVMeasureWithBE.ToArray(), "SiRFaware Plot(s)", "Total SVs With BE", Color.Green);
					mpmPlot.AddCurveToPlot();
					mpmPlot.SetPlotData(TOW_measurementWithEE.ToArray(), TotalSVMeasureWithEE.ToArray(), "SiRFaware Plot(s)", "Total SVs With EE", Color.Purple);
					mpmPlot.AddCurveToPlot();
					mpmPlot.Width = 1000;
					mpmPlot.SavePlots(fi.FullName.Replace(".gps", ".jpeg"));
					mpmPlot.Close();
                    
					//Write to summary csv file
					file_summary.WriteLine("Data File Path = {0}",fileName);
					// This header order is what mpmReportGen relies on: file name, version, six
					// update counts, four times, current, then TTFF count.
					file_summary.WriteLine("SW Version = {0}", swver);

                    file_ttff.WriteLine("Data File Path = {0}", fileName);
                    file_ttff.WriteLine("SW Version = {0}", swver);
                    // The TTFF file gets the same header, then the marker and a column header, so
                    // its samples start after the marker, as mpmReportGen expects.
                    file_ttff.WriteLine(END_HEADER_LINE);

                    file_ttff.WriteLine("Message #, TTFF Reset");
					// Starting at 1 and skipping 6 writes exactly six update-type lines.
					for (int i = 1; i < UpdateTypeAccums.Length; i++)
					{
                        if (i != 6) // Not used
						    file_summary.WriteLine("{0} = {1}", UpdateTypeComments[i], UpdateTypeAccums[i]);
					}
                    // Total time spans the first to last valid TOW plus 300, e.g. TOWs 1000 and
                    // 4600 give 3900; with no valid TOW both are 0 and the total is 300. Each GPS
                    // update adds 2.5, so 10 updates give 25, and hibernate time is whatever
                    // remains after full power and update time.
                    double param1 = (max_tow - min_tow + 300);
                    double param2 = accu_total_time_spent_in_full_power_Secs;
                    double param3 = 2.5 * Count_GPSUpdate;
                    double param4 = (param1 - param2 - param3);

                    file_summary.WriteLine("Total MPM Time(secs) = {0}", param1);
                    file_summary.WriteLine("Total Full Power Time(secs) = {0}", param2);
                    file_summary.WriteLine("Total GPS Update Time(secs) = {0}",param3);
                    file_summary.WriteLine("Total Hibernate Time(secs) = {0}",param4 );
                    // A time-weighted average of three fixed weights scaled by 1E6. For example,
                    // full power 100, update 25, hibernate 3775 and total 3900 give (4000000 +
                    // 175000 + 113250) / 3.9E9 = 0.0010996 at seven decimals.
                    double param5 = (40000 * param2 + 7000 * param3 + 30 * param4) / (param1 * 1E6);
					// F7 keeps a fixed-point form, which the value pattern in mpmReportGen reads
					// in full.
					file_summary.WriteLine("Average Estimate Current(amp) = {0:F7}", param5);
					file_summary.WriteLine("# of TTFFs = {0}", ttfts);
					
					// TTFF
					file_summary.WriteLine(END_HEADER_LINE);

					// The raw 77,x and SW Version lines follow the marker, where mpmReportGen no
					// longer reads.
					foreach (string ss in alloutMessages)
					{
						file_summary.WriteLine(ss);
					}
					foreach (string ss in ttff225_6Messages)
					{
						string[] temp = ss.Split(new char[] { ',' });
						// The counter advances for every 225,6 line, even ones skipped below, so
						// row numbers keep each message's position.
						TTFF_count++;
						if (temp.Length == 21)
						{
							// Only lines with exactly 21 fields are used, and field 2 is scaled by
							// 0.1, e.g. "352" becomes 35.2.
							Double value = Convert.ToInt32(temp[2]) * 0.1;
							file_ttff.WriteLine("{0},{1}", TTFF_count, value);
						}
					}

					// Closing here flushes both CSVs before mpmReportGen reads them after the
					// loop.
					file.Close();
					file_summary.Close();
					file_ttff.Close();

					if (null != alloutMessages) alloutMessages.Clear();
					if (null != ttff225_6Messages) ttff225_6Messages.Clear();

					/// Add to MPM Summary
					try
					{
						// Entries are grouped under the device name, and a version already listed
						// under it, matched by substring in either direction, is not added again.
						// Errors while adding are ignored.
						String key = string.Format("{0}", deviceName);

						if(null == clsGlobal.TestsStatus)
						{
							clsGlobal.TestsStatus = new Hashtable();
                        }

						if (!clsGlobal.TestsStatus.ContainsKey(key))
						{
							clsGlobal.TestsStatus.Add(key, new List<HighLevelTestStatus>());
						}

						bool bExist = false;
						List<HighLevelTestStatus> hlTestsList = (List<HighLevelTestStatus>)clsGlobal.TestsStatus[key];
						foreach (HighLevelTestStatus status in hlTestsList)
						{
							if (status.swVersion.Contains(swver) || swver.Contains(status.swVersion))
							{
								bExist = true;
								break;
							}
						}

						if (!bExist)
						{
							HighLevelTestStatus status = new HighLevelTestStatus();
							// Paths point into a sibling MPMSummary folder, and every new entry is
							// marked PASS.
							status.rawDataPath = string.Format(@"..\MPMSummary\{0}", fileName);
							status.swVersion = swver;
							status.passFail = eTestStatus.PASS;
							status.detailReportPath = string.Format(@"..\MPMSummary\summary_MPMTest.html");
                            if (fileName.Contains('_'))
                            {
                                // The sub path is the file name up to its last underscore, e.g.
                                // "run_COM5_devA.gps" gives "run_COM5".
                                status.rtRaiseFileSubPath = fileName.Remove(fileName.LastIndexOf('_'));
                            }
							((List<HighLevelTestStatus>)clsGlobal.TestsStatus[key]).Add(status);
						}
					}
					catch
					{
					}
				}

				//Gen MPM summary report
				mpmReportGen(directoryPath);
			}
			catch (Exception ex)
			{
                // The failure path clears the series, closes whichever streams are still open and
                // disposes the communication manager.
                TOW_att.Clear();
                TimeSpentInFullPowerSec.Clear();

                TOW_measurementWithBE.Clear();
                TotalSVMeasureWithBE.Clear();

                TOW_measurementWithEE.Clear();
                TotalSVMeasureWithEE.Clear();

				if(null != file)
				{
					file.Close();
					file = null;
				}
				if(null != file_summary)
				{
					file_summary.Close();
					file_summary = null;
				}
				if(null != file_ttff)
				{
					file_ttff.Close();
					file_ttff = null;
				}
				if(null != comMgr)
				{
					comMgr.Dispose();
					comMgr = null;
				}
				if(null != alloutMessages)
				{
					alloutMessages.Clear();
					alloutMessages = null;
				}
				if(null != ttff225_6Messages)
				{
					ttff225_6Messages.Clear();
					ttff225_6Messages = null;
				}
				if (clsGlobal.ShowExceptionErr)
				{
					MessageBox.Show(String.Format("Error process file {0}\n\n {1}", fileName, ex.Message) + "\n\nStack Trace: " + ex.StackTrace, "ERROR");
				}
			}

			GC.Collect();
		}

		/// <summary>
		/// Calling this on a plain Report always throws; Summary_LTA and
		/// Summary_LTA_ConstallationSwitch call it on the report objects they create.
		/// </summary>
		public virtual void DoReport()
		{
			throw new InvalidOperationException("DoReport is not implemented for this report.");
		}

		public void Summary_LTA(string dir,double refLat, double refLon, double refAlt)
		{
			// The object initializer copies this report's SpecsFromIniFile into the new LTA report
			// before DoReport runs.
			new LTAReport(dir, refLat, refLon, refAlt) { SpecsFromIniFile = SpecsFromIniFile }.DoReport();
		}

		public void Summary_LTA_ConstallationSwitch(string dir,double refLat, double refLon, double refAlt)
		{
			new ConstellationSwitchReport(dir, refLat, refLon, refAlt) { SpecsFromIniFile = SpecsFromIniFile }.DoReport();
		}

		/// <summary>
		/// For each *.csv in dir, reads the SW Version, Raw File and Sensitivity values and adds
		/// one status entry per distinct version under the title key, then writes the report XML
		/// for the directory. A failure inside one file is swallowed and the next file is tried,
		/// while a failure outside that stops the run.
		/// </summary>
		public void Summary_TrackingSens(string dir , string title)
		{
			StreamReader file = null;
			string fileName = string.Empty;
			try
			{
				DirectoryInfo di = new DirectoryInfo(dir);
				FileInfo[] csvFiles = di.GetFiles("*.csv");
				if (csvFiles.Length == 0)
					return;

				foreach (FileInfo fi in csvFiles)
				{
					file= new StreamReader(fi.FullName);
					fileName = fi.Name;
					if (file == null)
					{
						return;
					}

					string line = string.Empty;
					string swver = string.Empty;
					string rawfilename = string.Empty;
					string sensitivity = string.Empty;

					try
					{ 
						while ((line = file.ReadLine()) != null)
						{
							if (!string.IsNullOrEmpty(line))
							{
								//SW VERSION=5.4.3
								if (line.Contains("SW Version"))
								{
									// Splitting with a limit of two keeps any further '=' inside
									// the value.
									string[] splits = line.Split(new char[] { '=' }, 2);
									if (splits.Length > 1 && !string.IsNullOrEmpty(splits[1]))
									{
										swver = splits[1].Trim();
										swver = System.Text.RegularExpressions.Regex.Replace(swver, "[^\\u0027-\\u007E]", " ");
										swver = System.Text.RegularExpressions.Regex.Replace(swver, "[\\u003C-\\u003E]", " ");
										swver = swver.Trim();
									}
								}
							else if (line.Contains("Raw File"))
							{
							    // These checks form an else-if chain, so a line holding "SW
							    // Version" is never read as Raw File or Sensitivity; a later
							    // matching line overwrites an earlier one in the same file.
							    string[] splits = line.Split(new char[] { '=' }, 2);
							    if (splits.Length > 1 && !string.IsNullOrEmpty(splits[1]))
							    {
							        rawfilename = splits[1].Trim();
							    }

							}
							else if (line.Contains("Sensitivity"))
							{
							    string[] splits = line.Split(new char[] { '=' }, 2);
							    if (splits.Length > 1 && !string.IsNullOrEmpty(splits[1]))
							    {
							        sensitivity = splits[1].Trim();
							    }
							}
						}
					}
						file.Close();

						//Add result to Summary Test
						String key = title;
					
						// The shared table is created on first use, since it is null when no other
						// summary has filled it.
						if (clsGlobal.TestsStatus == null)
						{
							clsGlobal.TestsStatus = new Hashtable();
						}
                        if (!clsGlobal.TestsStatus.ContainsKey(key))
						{
							clsGlobal.TestsStatus.Add(key, new List<HighLevelTestStatus>());
						}

						bool bExist = false;
						List<HighLevelTestStatus> hlTestsList = (List<HighLevelTestStatus>)clsGlobal.TestsStatus[key];
						foreach (HighLevelTestStatus status in hlTestsList)
						{
							// Unlike the MPM summary, versions are compared exactly here.
							if (status.swVersion == swver)
							{
								bExist = true;
								break;
							}
						}

						if (!bExist)
						{
							HighLevelTestStatus status = new HighLevelTestStatus();
							// A title containing "Track" or "Nav" picks the folder and page names;
							// any other title gets only the version set.
							if (title.Contains("Track"))
							{
								status.rawDataPath = string.Format(@"..\TrackingSensitivity_Summary\{0}", rawfilename);
								status.shortComments = string.Format("Sensitivity: {0}", sensitivity);
								status.detailReportPath = string.Format(@"..\TrackingSensitivity_Summary\TrackingSensitivity.html");
							}
							else if (title.Contains("Nav"))
							{
							    status.rawDataPath = string.Format(@"..\NavSensitivity_Summary\{0}", rawfilename);
							    status.shortComments = string.Format("Sensitivity: {0}", sensitivity);
							    status.detailReportPath = string.Format(@"..\NavSensitivity_Summary\NavSensitivity.html");
							}
							status.swVersion = swver;
							((List<HighLevelTestStatus>)clsGlobal.TestsStatus[key]).Add(status);
						}
					}
					catch
					{
					}

					// Closing again after the inner block also covers the case where the inner
					// catch skipped the earlier Close.
					if (file != null)
					{
						file.Close();
					}
				}
				WriteReportXML(dir,null, title);
			}
			catch (Exception ex)
			{
				if (file != null)
                    file.Close();

				if (clsGlobal.ShowExceptionErr)
				{
					MessageBox.Show(String.Format("Error process file {0}\n\n {1}", fileName, ex.Message) + "\n\nStack Trace: " + ex.StackTrace, "ERROR");
				}
			}
			GC.Collect();	
		}

		/// <summary>
		/// Writes the report XML for an existing directory, using "Repeated Patch Report" when no
		/// title is given; an empty or missing directory returns without output.
		/// </summary>
		public void PatchReport(string dir, string title)
		{
			if(String.IsNullOrEmpty(dir))
			{
				return;
			}
			if (!Directory.Exists(dir))
			{				
				return;
			}
			string reportTitle = string.Empty;
			if(string.IsNullOrEmpty(title))
			{
				reportTitle = "Repeated Patch Report";
			}else
			{
				reportTitle = title;
			}
			WriteReportXML(dir,null, reportTitle);	
		}
	}
}
