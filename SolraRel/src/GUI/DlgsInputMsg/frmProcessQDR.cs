/*
 * Runs a chosen executable over every .dlf file under an input folder, each in its own timestamped
 * result directory, builds a report for each run and then merges the per-run KPM statistics
 * workbooks into one Excel workbook. Process leads through OffLineExeLogMethod to ProcessDLF,
 * which calls MergeFiles on the new root directory once all runs finish. Consolidate calls
 * MergeFiles directly on the input directory. The form's text boxes are the shared state:
 * ExeDirVal names the executable and also sets the prefix MergeFiles trims and its output name,
 * and the TOW range text built by Add is passed to every report.
 */
using System;
using System.IO;
using Microsoft.Office.Interop.Excel;
using System.Windows.Forms;
using System.Linq;
using System.Diagnostics;
using System.Globalization;
using System.Collections.Generic;
using SolraRel.Reporting;

namespace SolraRel.GUI.DlgsInputMsg
{
    public partial class frmProcessQDR : Form
    {
        public frmProcessQDR()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds a one-sheet workbook in a new Excel instance, then appends column B of the first
        /// sheet of every *_FT_KPM_Stats.xlsx file found under RootDirpath as the next column.
        /// ExeDirVal must hold a file path, because its name without extension is used both to trim
        /// directory names and to name the saved file.
        /// </summary>
        private void MergeFiles(string RootDirpath)
        {
            Microsoft.Office.Interop.Excel.Application excelApp = null;
            try
            {
                excelApp = new Microsoft.Office.Interop.Excel.Application();
                Workbook MergedBook = excelApp.Workbooks.Add(Microsoft.Office.Interop.Excel.XlWBATemplate.xlWBATWorksheet);

                //Start from #2 because we want excel  #2 excel App window to be active 
                int ExcelIndex = 2;//Start = 2
                FileInfo fileInfo = new FileInfo(ExeDirVal.Text);
                string filename = Path.GetFileNameWithoutExtension(fileInfo.FullName);
                DirectoryInfo info = new DirectoryInfo(RootDirpath);
                foreach (FileInfo file in info.GetFiles("*_FT_KPM_Stats.xlsx", SearchOption.AllDirectories)
                    ) //Find all *.XLSX report file type recursively. 
                {


                    excelApp.Workbooks.Add(file.FullName);
                    int workSheetsCount = excelApp.Workbooks[ExcelIndex].Worksheets.Count;
                    //Select excelApp workbook with "ExcelIndex" 
                    excelApp.Workbooks[ExcelIndex].Activate();
                    dynamic ColConfig;
                    // Column A holds the row labels and is copied from the first file only,
                    // because later files are expected to share it.
                    if (2 == ExcelIndex) //Add Column Header only Once 
                    {
                        //Select Column A1
                        ColConfig = excelApp.Workbooks[ExcelIndex].Worksheets[1].Columns[1];
                        //Get Column A1 from Report 
                        dynamic Col = MergedBook.Worksheets[1].Columns[1];
                        //Copy the coloum configuration 
                        ColConfig.Copy(Col);
                    }
                        
                        //Copy Column B2 
                        ColConfig = excelApp.Workbooks[ExcelIndex].Worksheets[1].Columns[2];
                        //Get Column B2 from Report 
                        dynamic Col1 = MergedBook.Worksheets[1].Columns[ExcelIndex];
                    
                        //Copy the coloumn 
                        ColConfig.Copy(Col1);

   
                    
                    
                    // The header cell is the part of the file's directory name after "<exe
                    // name>_". For example, exe Tool.exe and directory Tool_D1_log_dlf give
                    // D1_log_dlf. If the prefix is absent or nothing follows it, the full
                    // directory name is used.
                    string fileToStoreStrValue = file.Directory.Name;
                    //Trim the file, store only User directory and Test Directory 
                    int prefixIndex = fileToStoreStrValue.IndexOf(filename + "_");
                    string WoorkingDirectory = prefixIndex < 0 ? string.Empty : fileToStoreStrValue.Substring(prefixIndex + (filename + "_").Length);
                    if(string.IsNullOrEmpty(WoorkingDirectory))
                        MergedBook.Worksheets[1].Cells[1, ExcelIndex] = file.Directory.Name;
                    else
                        MergedBook.Worksheets[1].Cells[1, ExcelIndex] = WoorkingDirectory;
                    ExcelIndex++;
                }

                // The merged workbook is written into RootDirpath itself as
                // Consolidated_FT_KPM_Stats_<exe name>.xlsx.
                MergedBook.SaveAs(RootDirpath + @"\" + "Consolidated_FT_KPM_Stats_" + filename + ".xlsx", Type.Missing,
                    Type.Missing, Type.Missing, Type.Missing, Type.Missing, XlSaveAsAccessMode.xlNoChange, Type.Missing,
                    Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                MergedBook.Close(null, null, null);
                excelApp.Workbooks.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Quit runs in finally, so the Excel instance started above is closed even when
                // opening, copying or saving throws.
                excelApp?.Quit();
            }
        }
        
        /// <summary>
        /// For each .dlf file found recursively, this copies the executable and the file into a
        /// fresh directory, runs the executable there with the file name as its argument, waits for
        /// it to finish and then builds a P2PReport from that directory.
        /// </summary>
        private void ProcessDLF(string OffLineExeLogCatfile, string InputFolderPath)
        {
            Process proc = null;
            try
            {
                DirectoryInfo inputDir = new DirectoryInfo(InputFolderPath);
                FileInfo[] inputFileInfo = inputDir.GetFiles("*.dlf", System.IO.SearchOption.AllDirectories);

                // The time-of-day stamp makes the root directory name unique per run, so the
                // CopyTo calls below, which do not overwrite, start in empty directories.
                string dateTimeFormatted = DateTime.Now.ToString("HH-mm-ss-fff",CultureInfo.InvariantCulture);
                if(inputFileInfo.Count() > 0)
                {
                    FileInfo exefileInfo = new FileInfo(OffLineExeLogCatfile);
                    string OffLineExefileNameWithoutExtension = Path.GetFileNameWithoutExtension(exefileInfo.FullName);
                    // Takes the path before the input folder's own name, that is its parent. For
                    // example, C:\Data\Run gives C:\Data\, so results sit beside the input folder
                    // and not inside it.
                    string rootDirectyPath = inputDir.FullName.Substring(0, inputDir.FullName.IndexOf(inputDir.Name));
                    string RootDir = rootDirectyPath + "Offline_" + OffLineExefileNameWithoutExtension + "_" + dateTimeFormatted;
                    Directory.CreateDirectory(RootDir);
                    foreach (FileInfo DLfFileInfo in inputFileInfo)
                    {
                        // Each result directory name combines the exe name, the .dlf file's parent
                        // directory and the file name with dots turned into underscores. For
                        // example, Tool.exe with D1\log.dlf gives Tool_D1_log_dlf. This is the
                        // suffix MergeFiles later puts in the column headers.
                        string ResultDirpath = RootDir + "\\" + OffLineExefileNameWithoutExtension + "_" + DLfFileInfo.Directory.Name + "_" + DLfFileInfo.Name.Replace('.', '_');
                        Directory.CreateDirectory(ResultDirpath);
                        exefileInfo.CopyTo(ResultDirpath + "\\" + exefileInfo.Name);
                        DLfFileInfo.CopyTo(ResultDirpath + "\\" + DLfFileInfo.Name);
                        //Execute Exe File 
                        ProcessStartInfo procInfo = new ProcessStartInfo(exefileInfo.Name, DLfFileInfo.Name);

                        procInfo.WorkingDirectory = ResultDirpath;
                        procInfo.UseShellExecute = true;
                        procInfo.CreateNoWindow = false;

                        proc = new Process();
                        proc.StartInfo = procInfo;
                        proc.Start();
                        // Waiting ensures the executable's output exists before the report reads
                        // it, and it runs the files one at a time.
                        proc.WaitForExit();
                        // The IMU.gps file is taken from the .dlf file's original directory, not
                        // from the copy, and the current TOW range text is passed through as
                        // entered.
                        P2PReport p2pReport = new P2PReport(ResultDirpath, DLfFileInfo.Directory + "\\" + "IMU.gps", "IMU", towRangetxtBox.Text, true, 0, 1.0, 1, 60, 500);
                        p2pReport.DoReport();
                    }

                    MergeFiles(RootDir);
            }
                else
                {
                    MessageBox.Show("No DLF file found to process.");
                }
                
            }
            catch (System.Threading.ThreadAbortException)
            {
                // If the thread is aborted while waiting, the running child process is killed so
                // it does not outlive the processing.
                if (proc != null)
                {
                    proc.Kill();
                    proc.Close();
                    proc.Dispose();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("OffLine processing failed with " + ex.Message);
            }
            

        }
        
        private void ProcessGPS(string OffLineExeLogCatfile, string InputFolderPath)
        {
        }

        /// <summary>
        /// Both paths must be non-blank, and only the DLF choice leads to processing.
        /// </summary>
        private void OffLineExeLogMethod(string OffLineExeLogCatfile, string InputFolderPath)
        {
            if (string.IsNullOrWhiteSpace(OffLineExeLogCatfile) || string.IsNullOrWhiteSpace(InputFolderPath))
            {
                MessageBox.Show("Input files are EMPTY");
                return;
            }
                
            
            if (radioButtonDLF.Checked == true)
            {
                ProcessDLF(OffLineExeLogCatfile, InputFolderPath);
            }
        }

        private void BtnProcess_Click(object sender, EventArgs e)
        {
            OffLineExeLogMethod(ExeDirVal.Text, InputDirVal.Text);
            // Done is shown whatever the outcome, since failures and the no-file case already
            // report through their own message boxes.
            MessageBox.Show("Done", "Message");
        }

        private void ExeFileBrowser_Click(object sender, EventArgs e)
        {
            FileBrowser(@"C:\");
        }
        /// <summary>
        /// Lets the user pick an .exe and writes its full path into ExeDirVal, which both
        /// processing and consolidation read.
        /// </summary>
        public void FileBrowser(string initialDir)
        {
            OpenFileDialog openFileDlg = new OpenFileDialog();
            openFileDlg.Title = "File Locator";
            openFileDlg.InitialDirectory = initialDir;
            openFileDlg.Filter = "All files (*.exe)|*.exe";
            openFileDlg.RestoreDirectory = true;

            if (openFileDlg.ShowDialog() == DialogResult.OK)
            {
                ExeDirVal.Text = openFileDlg.FileName;
            }
        }

        private void CompareWithRefDirBrowser_Click(object sender, EventArgs e)
        {
            try
            {
                FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog {SelectedPath = @"C:\Data\SolraRel\US"}; 
                if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                {
                    InputDirVal.Text = folderBrowserDialog.SelectedPath;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("OffLineExe Log failed with " + ex.Message);
            }
        }

        /// <summary>
        /// Consolidation needs only the input directory here, though MergeFiles still reads
        /// ExeDirVal for naming.
        /// </summary>
        private void BtnConsolidate_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(InputDirVal.Text))
            {
                MessageBox.Show("Please provide the Directory name to consolidate in Input Directory");

                return;
            }
            MergeFiles(InputDirVal.Text);
            MessageBox.Show("Done", "Message");
        }

        /// <summary>
        /// Appends the pair "start-end;" to the TOW range text. The initial placeholder "0-0;" is
        /// dropped on the first add, so start 100 and end 200 give "100-200;", and a second add of
        /// 300 and 400 gives "100-200;300-400;". Enabling the box then lets the user edit the list
        /// by hand.
        /// </summary>
        private void addTowButtton_Click(object sender, EventArgs e)
        {
            string currentString = towRangetxtBox.Text;
            if (currentString.Equals("0-0;"))
            {
                currentString = string.Empty;
            }
            string stringToAdd = (double)startTowNumericBox.Value + "-" + (double)endTowNumericBox.Value + ";";
            currentString = currentString + stringToAdd;
            towRangetxtBox.Text = currentString;
            towRangetxtBox.Enabled = true;

        }
    }
}
