using System;
using System.Net;
using System.IO;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using System.Configuration;
using SolraRel.General;
using SolraRel.Communication;

namespace SolraRel.Utilities
{
    public class SGEEDownload
    {
        /// <summary>
        /// Resolved once, when the class is first used; InstalledDirectory must be present in the
        /// application settings by then.
        /// </summary>
        private static string _eeErrorfile = ConfigurationManager.AppSettings["InstalledDirectory"] + @"\EEFiles\eeError.txt";
        /// <summary>
        /// One shared writer for all instances and threads. Every error path flushes it after
        /// writing; closeSGEEErrorFile closes it.
        /// </summary>
        private static StreamWriter _errorMsgStreamWriter = null;
        public Thread SGEEDownloadThread = null;
        public Process DownloadProc = null;
        public SGEE_ServerClass SGEEInfoData = new SGEE_ServerClass();
        public String PortName = String.Empty;

        public SGEEDownload()
        {
        }

        /// <summary>
        /// Closing DownloadProc releases this object's handle but does not end the child process;
        /// Abort only raises ThreadAbortException in the monitor thread.
        /// </summary>
        public void Cleanup()
        {
            // close download process
            if (DownloadProc != null) DownloadProc.Close();
            // abort download thread if it is still running
            if (SGEEDownloadThread != null)
                SGEEDownloadThread.Abort();
        }

        /// <summary>
        /// Must run before any method that logs an error, since those use _errorMsgStreamWriter
        /// without a null check. Reopening overwrites eeError.txt.
        /// </summary>
        public static void initSGEEErrorFile()
        {
            String eeDir = ConfigurationManager.AppSettings["InstalledDirectory"] + @"\EEFiles"; ;
            try
            {
                // A failure to create the folder is swallowed here, but the StreamWriter below
                // then throws if the folder is still missing.
                if (!Directory.Exists(eeDir))
                    Directory.CreateDirectory(eeDir);
            }
            catch
            {
            }

            _errorMsgStreamWriter = new System.IO.StreamWriter(_eeErrorfile);
        }

        public static void closeSGEEErrorFile()
        {
            if (_errorMsgStreamWriter != null)
                _errorMsgStreamWriter.Close();
        }

        /// <summary>
        /// Folder numbering that starts the week on Saturday as 0; any unrecognized string also
        /// yields 0, which the caller treats as Saturday and advances the week.
        /// </summary>
        private static int getDayFolder(String day)
        {
            switch(day)
            {
                case "Sunday":
                    return 1;
                case "Monday":
                    return 2;
                case "Tuesday":
                    return 3;
                case "Wednesday":
                    return 4;
                case "Thursday":
                    return 5;
                case "Friday":
                    return 6;
                case "Saturday":
                    return 0;
            }
            // Reached only when the name matches none of the English day names, e.g. under a
            // culture where DayOfWeek.ToString differs; it then falls back to the Saturday value.
            return 0;
        }

        /// <summary>
        /// Sunday = 0 .. Saturday = 6, the same order as System.DayOfWeek; an unrecognized string
        /// returns 0 like Sunday.
        /// </summary>
        private static int getDayofWeekforSGEE(String day)
        {
            switch(day)
            {
                case "Sunday":
                    return 0;
                case "Monday":
                    return 1;
                case "Tuesday":
                    return 2;
                case "Wednesday":
                    return 3;
                case "Thursday":
                    return 4;
                case "Friday":
                    return 5;
                case "Saturday":
                    return 6;
            }
            return 0;
        }


        // Returns the amount of time we have to wait for SGEE download, 17:00:00hrs is the
        // SGEE server download time
        public static int getTestWaitTimeSGEE()
        {
            // Local time, unlike the UtcNow used when choosing the day to download.
            DateTime now = System.DateTime.Now;
            int targetTime = 17 * 3600;     // 17:00:00hrs
            int nowInSeconds = now.Hour * 3600 + now.Minute * 60 + now.Second;
            // Seconds since local midnight against 17:00 local. Example: at 16:30:00 nowInSeconds
            // is 59400 and the wait is 61200 - 59400 = 1800.
            int waittime = targetTime - nowInSeconds;
            // After 17:00 the target is the next day's 17:00. Example: at 18:00:00 the wait is
            // 86400 - 64800 + 61200 = 82800. Exactly 17:00:00 gives 0, not a full day.
            if (waittime < 0)
                waittime = 86400 - nowInSeconds + targetTime;
            return waittime;
        }

        // - daysAgo = -1 indicates testing SGEE fast forward feature. When testing SGEE fast forward feature
        //      use filename ("NVM4") directly
        // - else use filename ("packedDifferencexxxx.f2p7enc.ee")
        public static void downloadSGEE(String sgeeDir,
                                        Int32 daysAgo,
                                        String gps_server_addr,
                                        String gps_server_file,
                                        String gps_server_port)
        {

            String ftpUrl = String.Empty;
            // create ftp directory url 
            if (daysAgo == -1)      // testing SGEE fast forward, fileformat: NVM4
                ftpUrl = @"http://" + 
                    gps_server_addr + @":" + 
                    gps_server_port +
                    gps_server_file;
            else                     // regular SGEE filename convention
            {
                // use gpsWeek, gpsDay from today minus daysAgo
                DateTime dayToday = DateTime.UtcNow;
                // UTC date, so near midnight the weekday and GPS week can differ from the local
                // calendar day.
                DateTime daysAgo2Download = dayToday.AddDays(-daysAgo);
                GPSDateTime gpsNow = new GPSDateTime(daysAgo2Download, 15);
                int gpsWeekNum = gpsNow.GetGPSWeek();
		        System.DayOfWeek dayOfWeek = daysAgo2Download.DayOfWeek;
		        // Day uses Sunday = 0, so the week number comes unchanged from GPSDateTime; this
		        // differs from getDateWeekNumber, which bumps the week for Saturday.
		        int gpsDay = getDayofWeekforSGEE(dayOfWeek.ToString());
                // gps_server_file must contain '/'; without one LastIndexOf returns -1 and
                // Substring throws. Example: "/gps/packed.ee" gives "/gps", so week 1500 day 3
                // builds "/gps/1500/3/packedDifference15003.f2p7enc.ee".
                String dir = gps_server_file.Substring(0, gps_server_file.LastIndexOf('/')); // extract dir name
                ftpUrl = @"http://" + 
                    gps_server_addr + @":" + 
                    gps_server_port +
                    dir + @"/" +
                    gpsWeekNum.ToString() + @"/" + gpsDay.ToString() + @"/" + 
                    @"packedDifference" + gpsWeekNum.ToString() + gpsDay.ToString() + @".f2p7enc.ee";
            }

            WebClient webClient = new WebClient();
            webClient.Credentials = new NetworkCredential("SGEE_USER", "SGEE_PASSWORD");

            String eeDir = sgeeDir;
            // create the working directory if it does not exist
            try
            {
                if (!Directory.Exists(eeDir))
                    Directory.CreateDirectory(eeDir);
            }
            catch (Exception z)
            {
                // Execution continues after a folder failure, so the download below then fails and
                // also logs.
                _errorMsgStreamWriter.WriteLine("Error creating SGEE file folder in downloadSGEE(): {0}", z.ToString());
                _errorMsgStreamWriter.Flush();
            }

            try
            {
                // Always saved as NVM4 in the target folder, replacing any earlier file.
                webClient.DownloadFile(new Uri(ftpUrl), eeDir + @"\NVM4");
            }
            catch (Exception x)
            {
                _errorMsgStreamWriter.WriteLine("Error downloading SGEE in downloadSGEE(): {0}", x.ToString());
                _errorMsgStreamWriter.Flush();
            }

            // let other thread catch up.
            System.Threading.Thread.Sleep(100);
        }


        // create NVM12 file for this sgee downloader
        // - mainPort: main serial port
        // - pairPort: reference serial port
        public static void createNVM12file(String sgeeDir,
                                           Int32 mainPort,
                                           String pairPort)
        {
            String updateRate = @"400";
            String baud = @"115200";
            String serverAddr = @"127.0.0.1";
            String serverPort = @"8080";
            String serverFile = @"NVM4";
            String authString = @"SGEE_AUTH_TOKEN";
            String flags = @"0";
            String configString = String.Format("UART COM{0} COM{1} {2} SSB {3} {4} {5} {6} {7} {8}", 
                            mainPort, pairPort, baud, updateRate, serverAddr, serverPort, serverFile, authString, flags);
            // NVM12 file save to eeDir, if directory not exist, create it.
            String eeDir = sgeeDir;

            try
            {
                if (!Directory.Exists(eeDir))
                    Directory.CreateDirectory(eeDir);
            }
            catch (Exception x)
            {
                _errorMsgStreamWriter.WriteLine("Error creating SGEE file folder in createNVM12file(): {0}", x.ToString());
                _errorMsgStreamWriter.Flush();
            }

            String Nvm12FileName = eeDir + @"\NVM12";
            // A new StreamWriter either throws or returns an object, so the null check below never
            // returns; an unwritable path ends the method with an exception.
            StreamWriter Nvm12 = new StreamWriter(Nvm12FileName);
            if (Nvm12 == null)
                return;
            try
            {
                Nvm12.Write(configString);
            }
            catch (Exception x)
            {
                _errorMsgStreamWriter.WriteLine("Error writing NVM12 file in createNVM12file(): {0}", x.ToString());
                _errorMsgStreamWriter.Flush();
            }

            if (Nvm12 != null)
                Nvm12.Close();
        }

        // the "pass-through" method
        // uses the downloader exe directly, the downloader will determine
        // the SGEE file pack status, download if there is any new packs
        public static void DownLoadEEtoReceiver(String sgeeFolder)
        {
            String workingDir = sgeeFolder;

            // Relative name; the batch file is later started by this name after the working
            // directory is switched to workingDir, so both must refer to the same folder.
            String batchFile = @"batchfileToRunDownloader.bat";
            // Create batch file
            StreamWriter StreamWriter =
                        new StreamWriter(workingDir + @"\" + batchFile);

            if (StreamWriter == null)
            {
                return;
            }
            // Delete existing NVM Files
            try
            {
                // The Del commands run relative to the batch file's working directory, which is
                // workingDir because the current directory is set before launch.
                StreamWriter.WriteLine("Del NVM7");
                StreamWriter.WriteLine("Del NVM9");
                StreamWriter.WriteLine("Del NVM10");
                StreamWriter.WriteLine("Del NVM11");
                StreamWriter.WriteLine("mivomex_ee_downldr_app.exe");
            }
            catch (Exception x)
            {
                _errorMsgStreamWriter.WriteLine("Error writing 4E downloader batch file in DownLoadEEtoReceiver(): {0}", x.ToString());
                _errorMsgStreamWriter.Flush();
            }

            if (StreamWriter != null)
                StreamWriter.Close();

            // SetCurrentDirectory is process-wide; any other thread resolving relative paths
            // during the sleep below sees workingDir.
            String tmpCurrDir = System.IO.Directory.GetCurrentDirectory();

            // change current working directory (where downloader.exe resides) for starting SGEE downloader
            System.IO.Directory.SetCurrentDirectory(workingDir);
            // start a new window to run the SGEE downloader, downloader.exe will obtain a lock and wait
            // for command from SolraRel
            Process proc = sysCmdExec.OpenWin(batchFile);

            // wait for a few second to let the downloader start, then the main program will have 
            // advantage of starting firstly
            System.Threading.Thread.Sleep(30000);
            // restore previous working directory
            System.IO.Directory.SetCurrentDirectory(tmpCurrDir);
            // Uses proc without a null check; if OpenWin returns null this throws after the
            // working directory has been restored.
            sysCmdExec.CloseWinByProcId(proc.Id);
            // wait for a few second to let the downloader working, eeDownloader.exe need to 
            // wait about 5 seconds to get access to the serial port (MIVOMEX ports, COM ports) at its init
            // the SolraRel need to wait for SGEE downloader start or finish downloading before sending
            // command that will use serial port also, so here we need to wait for a few second 
            // before SolraRel waits for the SGEE downloader responses from eeLog.txt file
            System.Threading.Thread.Sleep(5000);
        }

        // this method uses the host applicaton that is 4t version
        public static void DownLoadEEtoReceiver_4T(String hostDir, String hostfilename, String configFileName, Int32 daysAgo, Int32 mainPortIPAddr,
                                        String gps_server_addr, String gps_server_file, String gps_server_port)
        {
            // In the -1 case gps_server_file is passed on unchanged as the server path; otherwise
            // only its directory part is kept.
            String gps_server_filename = String.Empty;
            // create ftp directory url 
            if (daysAgo == -1)      // testing SGEE fast forward, fileformat: NVM4
                gps_server_filename = gps_server_file;
            else                     // regular SGEE filename convention
            {
                // use gpsWeek, gpsDay from today minus daysAgo
                DateTime dayToday = DateTime.UtcNow;
                DateTime daysAgo2Download = dayToday.AddDays(-daysAgo);
                GPSDateTime gpsNow = new GPSDateTime(daysAgo2Download, 15);
                int gpsWeekNum = gpsNow.GetGPSWeek();
                System.DayOfWeek dayOfWeek = daysAgo2Download.DayOfWeek;
                int gpsDay = getDayofWeekforSGEE(dayOfWeek.ToString());
                // Same rule as downloadSGEE: gps_server_file needs a '/' or Substring throws.
                String dir = gps_server_file.Substring(0, gps_server_file.LastIndexOf('/')); // extract dir name
                gps_server_filename = dir + @"/" +
                    gpsWeekNum.ToString() + @"/" + gpsDay.ToString() + @"/" +
                    @"packedDifference" + gpsWeekNum.ToString() + gpsDay.ToString() + @".f2p7enc.ee";
               
            }
            // The address, file and password are wrapped in double quotes for the batch command
            // line; port and config name are not, so those must not contain spaces.
            String appRunCmd = hostfilename +
                               @" -n" + mainPortIPAddr.ToString() +       // main port IP for SolraRel command api
                               @" -y" + configFileName +    // host config file to load
                               @" -i0" +     // no header
                               @" -s""" + gps_server_addr + @"""" +      // ee server addr
                               @" -d""" + gps_server_filename + @"""" + // ee server file name
                               @" -j""SGEE_AUTH_TOKEN""" +     // ee server password
                               @" -k" + gps_server_port;     // ee server port, ee server realtime port

            // create batch file in host working directory since the GPSHost doesnt run entirely in
            // memory so that it has to be in the same location as its host config file
            String tmpCurrDir = hostDir;

            // Create batch file
            StreamWriter StreamWriter =
                        new StreamWriter(tmpCurrDir + @"\SN4_startHost.bat");
            
            if (StreamWriter == null)
            {
                return;
            }
            // Delete existing NVM Files
            try
            {
                StreamWriter.WriteLine("Del NVM0");
                StreamWriter.WriteLine("Del NVM1");
                StreamWriter.WriteLine("Del NVM2");
                StreamWriter.WriteLine("Del NVM3");
                StreamWriter.WriteLine("Del NVM13");
                // Write, not WriteLine, so the command is the last line of the batch file with no
                // trailing newline.
                StreamWriter.Write(appRunCmd);
            }
            catch (Exception x)
            {
                _errorMsgStreamWriter.WriteLine("Error writing 4T batch file in DownLoadEEtoReceiver_4T(): {0}", x.ToString());
                _errorMsgStreamWriter.Flush();
            }

			if (StreamWriter != null)
            	StreamWriter.Close();

            // The working directory is changed and restored around the launch; the 5 s sleep keeps
            // it changed while the new window starts.
            String begTmpCurrDir = System.IO.Directory.GetCurrentDirectory();

            // changed current working directory to where GPSHost.exe in for downloading
            System.IO.Directory.SetCurrentDirectory(tmpCurrDir);
            // start a new window to run the batch file
            sysCmdExec.OpenWin(@"SN4_startHost.bat");

            // Simply sleep for 5 seconds to let host becomes running
            // GUI will need to wait 'condition' for host becomes available when 
            // start downloading
            System.Threading.Thread.Sleep(5000);
            // restore previous current directory

            System.IO.Directory.SetCurrentDirectory(begTmpCurrDir);

        }

        // this method uses the host applicaton that is 5t version
        public static void DownLoadEEtoReceiver_5T(String hostDir, String hostfilename, String configFileName, Int32 daysAgo, Int32 mainPortIPAddr,
                                        String gps_server_addr, String gps_server_file, String gps_server_port, 
                                        String glo_server_addr, String glo_server_file, String glo_server_port)
        {
            String gps_server_filename = String.Empty;
            String glo_server_filename = String.Empty;
            // create ftp directory url 
			if (daysAgo == -1)      // testing SGEE fast forward, fileformat: NVM4
            {
                gps_server_filename = gps_server_file;
                glo_server_filename = glo_server_file;
            }
            else                     // regular SGEE filename convention
            {
                // use gpsWeek, gpsDay from today minus daysAgo
                DateTime dayToday = DateTime.UtcNow;
                DateTime daysAgo2Download = dayToday.AddDays(-daysAgo);
                GPSDateTime gpsNow = new GPSDateTime(daysAgo2Download, 15);
                int gpsWeekNum = gpsNow.GetGPSWeek();
                System.DayOfWeek dayOfWeek = daysAgo2Download.DayOfWeek;
                int gpsDay = getDayofWeekforSGEE(dayOfWeek.ToString());
                String dir = gps_server_file.Substring(0, gps_server_file.LastIndexOf('/')); // extract dir name
                // Both paths use the GPS week and day; the GLONASS path only differs by its own
                // directory, and both files are named packedDifference.
                String dir2 = glo_server_file.Substring(0, glo_server_file.LastIndexOf('/')); // extract dir name
	            gps_server_filename = dir + @"/" +
                    gpsWeekNum.ToString() + @"/" + gpsDay.ToString() + @"/" +
                    @"packedDifference" + gpsWeekNum.ToString() + gpsDay.ToString() + @".f2p7enc.ee";
	            glo_server_filename = dir2 + @"/" +
                    gpsWeekNum.ToString() + @"/" + gpsDay.ToString() + @"/" +
                    @"packedDifference" + gpsWeekNum.ToString() + gpsDay.ToString() + @".f2p7enc.ee";
	        }


            // 5t create new config file from the given host config file
            StreamReader sr = new StreamReader(hostDir + @"\" + configFileName);
            // Output goes to the host directory under a fixed name, replacing the previous file;
            // the batch command below refers to this same name.
            StreamWriter sw = new StreamWriter(hostDir + @"\" + "GSD5t_AutoSGEEConfig.txt");

            String confLine;
            String outputLine;
            try
            {
                // The first line is written unchanged here and then again by the loop, so the
                // output always holds the first input line twice.
                confLine = sr.ReadLine();
				sw.WriteLine(confLine);

                outputLine = String.Empty;
                while (confLine != null)
                {
                    // Matching uses Contains, so any line mentioning a key, including a comment,
                    // is replaced by "key value"; the first matching branch wins for lines naming
                    // several keys.
                    if (confLine.Contains("sif_gps_server_file"))
                    {
                        outputLine = "sif_gps_server_file " + gps_server_filename;
                        sw.WriteLine(outputLine);
                    }
                    else if (confLine.Contains("sif_gps_server_add1"))
                    {
                        outputLine = "sif_gps_server_add1 " + gps_server_addr;
                        sw.WriteLine(outputLine);
                    }
                    else if (confLine.Contains("sif_gps_server_port"))
                    {
                        outputLine = "sif_gps_server_port " + gps_server_port;
                        sw.WriteLine(outputLine);
                    }
                    else if (confLine.Contains("sif_glonass_server_file"))
                    {
                        outputLine = "sif_glonass_server_file " + glo_server_filename;
                        sw.WriteLine(outputLine);
                    }
                    else if (confLine.Contains("sif_glonass_server_add1"))
                    {
                        outputLine = "sif_glonass_server_add1 " + glo_server_addr;
                        sw.WriteLine(outputLine);
                    }
                    else if (confLine.Contains("sif_glonass_server_port"))
                    {
                        outputLine = "sif_glonass_server_port " + glo_server_port;
                        sw.WriteLine(outputLine);
                    }
                    else
                        sw.WriteLine(confLine);

                    confLine = sr.ReadLine();
                }
            }
            catch (Exception x)
            {
                // On error both files are closed here and again below; Close on an already closed
                // reader or writer has no effect.
                if (sr != null)
                    sr.Close();
                if (sw != null)
                    sw.Close();
                _errorMsgStreamWriter.WriteLine("Error reading and writing 5t config file in DownLoadEEtoReceiver_5T(): {0}", x.ToString());
                _errorMsgStreamWriter.Flush();
            }

            if (sr != null)
                sr.Close();
            if (sw != null)
                sw.Close();
            // Only the main port and generated config file are passed; server settings reach the
            // host through the config file.
            String appRunCmd = hostfilename +
                               @" -n" + mainPortIPAddr.ToString() +       // main port IP for SolraRel command api
                               @" -y" + @"GSD5t_AutoSGEEConfig.txt";    // configfile to load


            // create batch file in host working directory since the GPSHost doesnt run entirely in
            // memory so that it has to be in the same location as its host config file
            String tmpCurrDir = hostDir;

            // Create batch file
            StreamWriter StreamWriter =
                        new StreamWriter(tmpCurrDir + @"\SN5_startHost.bat");

            if (StreamWriter == null)
            {
                return;
            }
            // Delete existing NVM Files
            try
            {
                StreamWriter.WriteLine("Del NVM0");
                StreamWriter.WriteLine("Del NVM1");
                StreamWriter.WriteLine("Del NVM2");
                StreamWriter.WriteLine("Del NVM4");
                StreamWriter.WriteLine("Del NVM5");
                StreamWriter.WriteLine("Del NVM6");
                StreamWriter.WriteLine("Del NVM11");
                StreamWriter.WriteLine("Del NVM13");
                StreamWriter.WriteLine("Del NVM14");
                StreamWriter.WriteLine("Del NVM15");
                StreamWriter.WriteLine("Del NVM21");
                StreamWriter.WriteLine("Del NVM23");
                StreamWriter.WriteLine("Del NVM24");
                StreamWriter.WriteLine("Del NVM25");
                StreamWriter.Write(appRunCmd);
            }
            catch (Exception x)
            {
                _errorMsgStreamWriter.WriteLine("Error writing 5T batch file in DownLoadEEtoReceiver_5T(): {0}", x.ToString());
                _errorMsgStreamWriter.Flush();
            }

			if (StreamWriter != null)
            	StreamWriter.Close();

            // changed current working directory to where GPSHost.exe in for downloading
            String begTmpCurrDir = System.IO.Directory.GetCurrentDirectory();
            // The same process-wide working directory switch as the other launchers; restored
            // after the 5 s sleep.
            System.IO.Directory.SetCurrentDirectory(tmpCurrDir);
            // start a new window to run the batch file
            sysCmdExec.OpenWin(@"SN5_startHost.bat");

            // Simply sleeping for 5 seconds to let host becomes running
            // The GUI will need to wait for 'condition' for the host becomes available
            // when we start downloads
            System.Threading.Thread.Sleep(5000);
            // restore original current working directory

            System.IO.Directory.SetCurrentDirectory(begTmpCurrDir);
        }

        // get given target date's yday, gpsWeek from today
        private void getDateWeekNumber(Int32 targetDate, ref Int32 myDate, ref Int32 myWeek)
        {
            // Get a gps week number of today - daysAgo
            DateTime dayToday = DateTime.UtcNow;
            // targetDate counts days back from now in UTC; a negative value moves forward. The
            // time of day is kept, so the GPS week can change at a different local hour than
            // expected.
            DateTime daysAgo2Download = dayToday.AddDays(-targetDate);
            // The second argument 15 is passed through to GPSDateTime unchanged; the week number
            // depends on it.
            GPSDateTime gpsNow = new GPSDateTime(daysAgo2Download, 15);
            myWeek = gpsNow.GetGPSWeek();
            System.DayOfWeek dayOfWeek = daysAgo2Download.DayOfWeek;
            // Uses getDayFolder (Saturday = 0, Sunday = 1 .. Friday = 6), not getDayofWeekforSGEE
            // (Sunday = 0 .. Saturday = 6); the two numberings differ for every day.
            myDate = getDayFolder(dayOfWeek.ToString());

            // getDayFolder maps Saturday to 0 and Sunday to 1, so a Saturday belongs to the folder
            // of the following week and the week number is bumped. Example: Saturday of week 1500
            // yields day 0 of week 1501; Sunday of week 1501 yields day 1 of week 1501.
            if (myDate == 0)    // Saturday, add one week
                myWeek += 1;
        }

        // to calculate how long (in second) from now to that SGEE update
        public static Int32 GetWaitTimeTillSGEEUpdate()
        {
            DateTime now = System.DateTime.Now;
            int targetTime = 17 * 3600;     // 17:00:00hrs, 5 o'clock pm
            int nowInSeconds = now.Hour * 3600 + now.Minute * 60 + now.Second;
            // default to this day's 5 o'clock pm, if it has past, calculate to next day 5 o'clock pm
            int waittime = targetTime - nowInSeconds;
            // Same rule as getTestWaitTimeSGEE: a negative difference rolls to 17:00 of the next
            // day, and exactly 17:00:00 returns 0.
            if (waittime < 0)
                waittime = 86400 - nowInSeconds + targetTime;
            return waittime;
        }


        // =============================================================================
        //
        // Write a batch file that deletes old NVM files and starts the host application,
        // then run it in a new window from the host directory.
        public void GSD4e_AutoRunSGEEApp()
        {
            // Missing or empty host path stops silently, with no batch file and no error log
            // entry.
            if (String.IsNullOrEmpty(SGEEInfoData.HostFilePath))
                return;
            if (!File.Exists(SGEEInfoData.HostFilePath))
                return;
            
            FileInfo fileInfo = new FileInfo(SGEEInfoData.HostFilePath);
            String hostDir = fileInfo.DirectoryName;

            String batFile = String.Empty;
            String runCmd = String.Empty;

            batFile = @"AutoRunSGEEApp.bat";
            // The host executable is run by bare name, which works because the batch file is
            // started from hostDir.
            runCmd = fileInfo.Name;
            // Create batch file that deletes old NVM files
            StreamWriter StreamWriter =
                        new StreamWriter(hostDir + @"\" + batFile);

            if (StreamWriter == null)
            {
                return;
            }
            // Delete existing NVM Files
            try
            {
                StreamWriter.WriteLine("Del NVM7");
                StreamWriter.WriteLine("Del NVM10");
                StreamWriter.WriteLine("Del NVM11");
                StreamWriter.WriteLine("Del NVM13");
                StreamWriter.WriteLine("Del NVM14");
                StreamWriter.WriteLine("Del NVM15");
                StreamWriter.WriteLine("Del NVM21");
                StreamWriter.WriteLine("Del NVM23");
                StreamWriter.WriteLine("Del NVM24");
                StreamWriter.WriteLine("Del NVM25");
                StreamWriter.WriteLine(runCmd);
            }
            catch (Exception x)
            {
                _errorMsgStreamWriter.WriteLine("Error writing downloader batch file in AutoRunSGEEApp(): {0}", x.ToString());
                _errorMsgStreamWriter.Flush();
            }

			if (StreamWriter != null)
            	StreamWriter.Close();

            String tmpCurrDir = System.IO.Directory.GetCurrentDirectory();

            // change current working directory (host working directory) for starting SGEE downloader
            System.IO.Directory.SetCurrentDirectory(hostDir);
            // start a new window to run the SGEE downloader
            Process proc = sysCmdExec.OpenWin(batFile);

            // sleep for 30 seconds to let the downloader running
            System.Threading.Thread.Sleep(30000);
            // restore previous working directory
            System.IO.Directory.SetCurrentDirectory(tmpCurrDir);

            // Further 5 s pause after the directory is restored; the 30 s wait above is the only
            // window for the launched program to start.
            System.Threading.Thread.Sleep(5000);
        }


        // =============================================================================
        //
        // Simple web download of SGEE to GPS receiver
        public void GSD4e_SGEEWebDownload()
        {
            if (String.IsNullOrEmpty(SGEEInfoData.HostFilePath))
                return;
            if (!File.Exists(SGEEInfoData.HostFilePath))
                return;

            FileInfo fileInfo = new FileInfo(SGEEInfoData.HostFilePath);
            String hostDir = fileInfo.DirectoryName;

            // -------------------------------------------------------------------------
            // SGEE download part
            // -------------------------------------------------------------------------
            // use the eeDay, gpsWeek to calculate packname
            int gpsDay = 0;
            int gpsWeekNum = 0;
            // Call passes gpsDay first, matching the myDate, myWeek parameter order. Saturday
            // becomes day 0 of the next week.
            getDateWeekNumber(SGEEInfoData.EEGPSDate, ref gpsDay, ref gpsWeekNum);
            String ftpUrl = String.Format(@"http://{0}:{1}/gps/{2}/{3}/packedDifference{2}{3}.f2p{4}enc.ee",
                SGEEInfoData.EEServerURL, SGEEInfoData.EEServerPort, gpsWeekNum, gpsDay, SGEEInfoData.EEExpDay);

            WebClient webClient = new WebClient();
            webClient.Credentials = new NetworkCredential("SGEE_USER", "SGEE_PASSWORD");

            // Create download directory if not exist
            String eeDir = hostDir;

            try
            {
                if (!Directory.Exists(eeDir))
                    Directory.CreateDirectory(eeDir);

                // Download saves to NVM4 in the host folder; on failure the error is logged and
                // the monitor thread still starts below.
                webClient.DownloadFile(new Uri(ftpUrl), eeDir + @"\NVM4");
            }
            catch (Exception x)
            {
                _errorMsgStreamWriter.WriteLine("Error creating SGEE file folder in downloadSGEE(): {0}", x.ToString());
                _errorMsgStreamWriter.Flush();
            }

            // let other thread catch up.
            System.Threading.Thread.Sleep(100);

            // Start the download work thread.
            SGEEDownloadThread = new System.Threading.Thread(new ThreadStart(GSD4eSGEEDownloadThreadHanlder));
            // Background thread, so it does not keep the application alive; the child process it
            // starts is not ended on exit.
            SGEEDownloadThread.IsBackground = true;
            SGEEDownloadThread.Start();
        }


        /// <summary>
        /// The downloader's next output line, waited for until SGEEInfoData.Timeout seconds after
        /// sinceStart; String.Empty once that has passed with no line, so the caller's elapse test
        /// reports the timeout. Null when the output has ended.
        /// </summary>
        private String ReadLineBeforeTimeout(StreamReader sr, int sinceStart)
        {
            Task<String> read = sr.ReadLineAsync();
            while (!read.Wait(100))
            {
                if ((Environment.TickCount - sinceStart) / 1000.0 > SGEEInfoData.Timeout)
                    return String.Empty;
            }
            return read.Result;
        }

        // this is the thread that monitors the eeDownloader's output for its progress
        // if the progress hits timeout, this thread stops monitoring and reports the timeout
        private void GSD4eSGEEDownloadThreadHanlder()
        {
            // Status stays -1 while the output is being read; callers poll DownloadStatus and
            // ElapseTime from other threads without locking.
            SGEEInfoData.DownloadStatus = -1;
            // get batch file working directory for the redirect log
            FileInfo fileInfo = new FileInfo(SGEEInfoData.HostFilePath);
            // save current working directory (host working directory) for restore later
            String tmpCurrDir = Directory.GetCurrentDirectory();
            // change current working directory (host working directory) for starting host
            Directory.SetCurrentDirectory(fileInfo.DirectoryName);

            // redirect log file
            StreamWriter outputLog =
                        new StreamWriter(@fileInfo.DirectoryName + @"\" + "eeDownloader.log");

            // Start the child process.
            ProcessStartInfo p = new ProcessStartInfo();
            // Redirect the output stream of the child process.
            p.FileName = fileInfo.Name;
            // UseShellExecute must be false for output redirection to be allowed.
            p.UseShellExecute = false;
            p.RedirectStandardOutput = true;
            // get start ticks, compare ticks to determine timeout
            int sinceStart = Environment.TickCount;
            SGEEInfoData.DownloadStatus = -1;               // still running
            SGEEInfoData.LastElapseTime = 0;                // reset last elapse time
            SGEEInfoData.SameElapseTimeCnt = 0;             // reset same count


            // start the downloader
            DownloadProc = Process.Start(p);
            // Records the child process id under PortName, replacing the id from an earlier run on
            // the same port.
            if (!clsGlobal.CommWinRef.Contains(PortName))
            {
                clsGlobal.CommWinRef.Add(PortName, DownloadProc.Id);
            }
            else
            {
                clsGlobal.CommWinRef[PortName] = DownloadProc.Id;
            }

            // Each line is waited for only until the timeout, so a silent child also times out.
            using (StreamReader sr = DownloadProc.StandardOutput)
            {
                String strRead = ReadLineBeforeTimeout(sr, sinceStart);
                // log and monitor timeout, surely we dont want eager kind download that never finishes
                while (strRead != null)
                {
                    outputLog.WriteLine(strRead);
                    // TickCount is a signed 32-bit millisecond count that wraps after about 24.9
                    // days; the integer subtraction still gives the right difference across one
                    // wrap.
                    double elapse = (Environment.TickCount - sinceStart) / 1000.0;
                    SGEEInfoData.ElapseTime = elapse;       // update elapseTime

                    // Timeout is in seconds. Example: Timeout 600 and a line arriving 600.5 s
                    // after start sets status 0.
                    if (elapse > SGEEInfoData.Timeout)
                    {
                        // DownloadStatus: 1: success, 0: timeout, -1: still running, 2: error
                        SGEEInfoData.DownloadStatus = 0;       // download timeout
                        break;
                    }

                    // Empty lines are logged and time-checked but skip the success test.
                    if (strRead == String.Empty)
                    {
                        strRead = ReadLineBeforeTimeout(sr, sinceStart);
                        continue;
                    }
                    else if (strRead.Contains("next download scheduled") && strRead.Contains("hour"))
                    {

                        SGEEInfoData.DownloadStatus = 1;       // download success
                        break;
                    }
                    strRead = ReadLineBeforeTimeout(sr, sinceStart);
                }
                // strRead is null only when output ended before success or timeout, since both of
                // those break with a non-null line.
                if (strRead == null)
                {
                    SGEEInfoData.DownloadStatus = 2;       // download error
                    outputLog.WriteLine("SolraRel Error: No output from app.");     // Error
                }
                // The child process is left running after success or timeout; only its output
                // stream is closed.
                sr.Close();
            }
            outputLog.Close();
            // restore previous current directory
            Directory.SetCurrentDirectory(tmpCurrDir);
        }


        // create NVM12 file for this sgee downloader in the host's directory
        public void CreateNVM12File()
        {
            if (String.IsNullOrEmpty(SGEEInfoData.HostFilePath))
                return;

            FileInfo fileInfo = new FileInfo(SGEEInfoData.HostFilePath);
            String hostDir = fileInfo.DirectoryName;

            // Unlike the static createNVM12file, this one uses port 80 and does not create the
            // host folder first.
            String configString = String.Format("UART COM{0} COM{1} {2} SSB 400 127.0.0.1 80 NVM4 {3} 0",
                            SGEEInfoData.EEMainPort, SGEEInfoData.EEPort, SGEEInfoData.EEDownloadBaud, SGEEInfoData.EEGPSAuthCode);

            String Nvm12FileName = hostDir + @"\" + "NVM12";
            StreamWriter Nvm12 = new StreamWriter(Nvm12FileName);
            if (Nvm12 == null)
                return;
            try
            {
                Nvm12.Write(configString);
            }
            catch (Exception x)
            {
                _errorMsgStreamWriter.WriteLine("Error writing NVM12 file in createNVM12file(): {0}", x.ToString());
                _errorMsgStreamWriter.Flush();
            }

            if (Nvm12 != null)
                Nvm12.Close();
        }


        // this method uses the host applicaton that is 4t version
        public void GSD4t_SGEEDownload()
        {
            if (String.IsNullOrEmpty(SGEEInfoData.HostFilePath))
                return;
            if (String.IsNullOrEmpty(SGEEInfoData.ConfigFilePath))
                return;

            FileInfo fileInfo = new FileInfo(SGEEInfoData.HostFilePath);
            FileInfo configInfo = new FileInfo(SGEEInfoData.ConfigFilePath);
            String hostDir = fileInfo.DirectoryName;

            // -------------------------------------------------------------------------
            // SGEE download part
            // -------------------------------------------------------------------------
            // use the eeDay, gpsWeek to calculate packname

            Int32 gpsDay = 0;
            Int32 gpsWeekNum = 0;
            getDateWeekNumber(SGEEInfoData.EEGPSDate, ref gpsDay, ref gpsWeekNum);
            // GPS file named sifgps here; EEExpDay follows "f2p". Example: week 1501, day 0,
            // EEExpDay 7 gives "/gps/1501/0/sifgps15010.f2p7enc.ee".
            String gps_server_filename = @"/gps/" + @gpsWeekNum.ToString() + @"/" + gpsDay.ToString() + @"/" +
                    @"sifgps" + gpsWeekNum.ToString() + gpsDay.ToString() + @".f2p" + SGEEInfoData.EEExpDay + @"enc.ee";

            // SGEE GPSHost app control
            String appRunCmd = fileInfo.Name +
                               @" -n" + SGEEInfoData.EEMainPort.ToString() + // main port IP for SolraRel command api
                               @" -y" + configInfo.Name +       // host config file
                               @" -i0" +   // no header
                               @" -s""" + SGEEInfoData.EEServerURL + @"""" +   // ee server
                               @" -d""" + gps_server_filename + @"""" +  // ee server path
                               @" -j""SGEE_AUTH_TOKEN""" +  // userpassword
                               @" -k" + SGEEInfoData.EEServerPort;     // ee server port

            // create batch file in host working directory since the GPSHost doesnt run entirely in
            // memory so that it has to be in the same location as its host config file


            // Create batch file
            StreamWriter StreamWriter =
                        new StreamWriter(hostDir + @"\" + @"GSD4t_AutoSGEEHost.bat");

            if (StreamWriter == null)
            {
                return;
            }
            // Delete existing NVM Files
            try
            {
                StreamWriter.WriteLine("Del NVM0");
                StreamWriter.WriteLine("Del NVM1");
                StreamWriter.WriteLine("Del NVM2");
                StreamWriter.WriteLine("Del NVM3");
                StreamWriter.WriteLine("Del NVM13");
                StreamWriter.Write(appRunCmd);
            }
            catch (Exception x)
            {
                _errorMsgStreamWriter.WriteLine("Error writing 4T batch file in DownLoadEEtoReceiver_4T(): {0}", x.ToString());
                _errorMsgStreamWriter.Flush();
            }

			if (StreamWriter != null)
            	StreamWriter.Close();

            String tmpCurrDir = System.IO.Directory.GetCurrentDirectory();

            // changed current working directory to where GPSHost.exe in for downloading
            System.IO.Directory.SetCurrentDirectory(hostDir);
            // start a new window to run the batch file
            sysCmdExec.OpenWin(@"GSD4t_AutoSGEEHost.bat");

            // Sleep for 5 seconds to allow new window to run
            // GUI will need to wait for 'condition' for the host becomes
            // available for downloads
            System.Threading.Thread.Sleep(5000);
            // restore previous current directory

            System.IO.Directory.SetCurrentDirectory(tmpCurrDir);
        }

        // this method uses the host applicaton that is 5th version
        // generate supporting config file that specifies the content of configurations
        // for host application
        public void GSD5t_SGEEDownload()
        {
            if (String.IsNullOrEmpty(SGEEInfoData.HostFilePath))
                return;
            if (String.IsNullOrEmpty(SGEEInfoData.ConfigFilePath))
                return;

            FileInfo fileInfo = new FileInfo(SGEEInfoData.HostFilePath);
            String hostDir = fileInfo.DirectoryName;

            // Get a gps week number of today - daysAgo
            Int32 gpsDay = 0;
            Int32 gpsWeekNum = 0;
            // GPS and GLONASS days are resolved separately from EEGPSDate and EEGLODate, so the
            // two files can be from different days.
            getDateWeekNumber(SGEEInfoData.EEGPSDate, ref gpsDay, ref gpsWeekNum);
            Int32 gloDay = 0;
            Int32 gloWeekNum = 0;
            getDateWeekNumber(SGEEInfoData.EEGLODate, ref gloDay, ref gloWeekNum);
            // use the eeDay, gpsWeek to calculate packname
            String gps_server_filename = @"/" + SGEEInfoData.EEGPSFolder + @"/" + @gpsWeekNum.ToString()
                 + @"/" + gpsDay.ToString() + @"/" + @"sifgps" + gpsWeekNum.ToString() + gpsDay.ToString() + 
                 @".f2p" + SGEEInfoData.EEExpDay + @"enc.ee";
            String glo_server_filename = @"/" + SGEEInfoData.EEGLOFolder + @"/" + @gloWeekNum.ToString()
                 + @"/" + gloDay.ToString() + @"/" + @"sifglo" + gloWeekNum.ToString() + gloDay.ToString() +
                 @".f2p" + SGEEInfoData.EEExpDay + @"enc.ee";

            
            // create new config file from the given config file
            if (!File.Exists(SGEEInfoData.ConfigFilePath))
                return;
            StreamReader sr = new StreamReader(SGEEInfoData.ConfigFilePath);
            StreamWriter sw = new StreamWriter(hostDir + @"\" + "GSD5t_AutoSGEEConfig.txt");

            try
            {
                // Unlike DownLoadEEtoReceiver_5T, the first line is not written twice.
                String confLine = sr.ReadLine();
                String outputLine = String.Empty;
                while (confLine != null)
                {
                    if (confLine.Contains("sif_gps_server_file"))
                    {
                        outputLine = "sif_gps_server_file " + gps_server_filename;
                        sw.WriteLine(outputLine);
                    }
                    else if (confLine.Contains("sif_gps_server_add1"))
                    {
                        outputLine = "sif_gps_server_add1 " + SGEEInfoData.EEServerURL;
                        sw.WriteLine(outputLine);
                    }
                    else if (confLine.Contains("sif_gps_server_auth"))
                    {
                        outputLine = "sif_gps_server_auth " + SGEEInfoData.EEGPSAuthCode;
                        sw.WriteLine(outputLine);
                    }
                    else if (confLine.Contains("sif_gps_server_port"))
                    {
                        outputLine = "sif_gps_server_port " + SGEEInfoData.EEServerPort.ToString();
                        sw.WriteLine(outputLine);
                    }
                    else if (confLine.Contains("sif_glonass_server_file"))
                    {
                        outputLine = "sif_glonass_server_file " + glo_server_filename;
                        sw.WriteLine(outputLine);
                    }
                    else if (confLine.Contains("sif_glonass_server_add1"))
                    {
                        outputLine = "sif_glonass_server_add1 " + SGEEInfoData.EEServerURL;
                        sw.WriteLine(outputLine);
                    }
                    else if (confLine.Contains("sif_glonass_server_auth"))
                    {
                        outputLine = "sif_glonass_server_auth " +  SGEEInfoData.EEGLOAuthCode;
                        sw.WriteLine(outputLine);
                    }
                    else if (confLine.Contains("sif_glonass_server_port"))
                    {
                        outputLine = "sif_glonass_server_port " + SGEEInfoData.EEServerPort.ToString();
                        sw.WriteLine(outputLine);
                    }
                    else
                        sw.WriteLine(confLine);

                    confLine = sr.ReadLine();
                }
            }
            catch (Exception x)
            {
                if (sr != null)
                    sr.Close();
                if (sw != null)
                    sw.Close();
                _errorMsgStreamWriter.WriteLine("Error reading and writing 5t config file in DownLoadEEtoReceiver_5T(): {0}", x.ToString());
                _errorMsgStreamWriter.Flush();
            }

            if (sr != null)
                sr.Close();
            if (sw != null)
                sw.Close();

            // delete old NVM files before starting a new SGEE app
            for (int j = 11; j < 26; j++)
            {
                String deleteFilename = String.Format(@"{0}\NVM{1}", hostDir, j);
                if (File.Exists(deleteFilename))
                {
                    try
                    {
                        File.Delete(deleteFilename);
                    }
                    catch { }
                }
            }
            // Start the download work thread.
            SGEEDownloadThread = new System.Threading.Thread(new ThreadStart(GSD5TSGEEDownloadThreadHanlder));
            SGEEDownloadThread.IsBackground = true;
            SGEEDownloadThread.Start();
        }



        private void GSD5TSGEEDownloadThreadHanlder()
        {
            SGEEInfoData.DownloadStatus = -1;
            // get batch file working directory for the redirect log
            FileInfo fileInfo = new FileInfo(SGEEInfoData.HostFilePath);
            // save current working directory (host working directory) for restore later
            String tmpCurrDir = Directory.GetCurrentDirectory();
            // change current working directory (host working directory) for starting host
            Directory.SetCurrentDirectory(fileInfo.DirectoryName);

            // redirect log file
            StreamWriter sw = new StreamWriter(@fileInfo.DirectoryName + @"\" + "eeDownloader.log");

            // Start the child process.
            ProcessStartInfo p = new ProcessStartInfo();
            // Redirect the output stream of the child process.
            p.FileName = fileInfo.Name;
            // Arguments start with a space; the config name must match the file written by
            // GSD5t_SGEEDownload.
            p.Arguments = @" -n" + SGEEInfoData.EEMainPort.ToString() +  // main port IP
                          @" -yGSD5t_AutoSGEEConfig.txt";     // host config file
            p.UseShellExecute = false;
            p.RedirectStandardOutput = true;
            // get start ticks, compare ticks to determine timeout
            int sinceStart = Environment.TickCount;
            SGEEInfoData.DownloadStatus = -1;               // still running
            SGEEInfoData.LastElapseTime = 0;                // reset last elapse time
            SGEEInfoData.SameElapseTimeCnt = 0;             // reset same count


            // start the downloader
            DownloadProc = Process.Start(p);

            if (!clsGlobal.CommWinRef.Contains(PortName))
            {
                clsGlobal.CommWinRef.Add(PortName, DownloadProc.Id);
            }
            else
            {
                clsGlobal.CommWinRef[PortName] = DownloadProc.Id;
            }
            using (StreamReader sr = DownloadProc.StandardOutput)
            {
                String strRead = ReadLineBeforeTimeout(sr, sinceStart);
                while (strRead != null)
                {
                    sw.WriteLine(strRead);
                    double elapse = (Environment.TickCount - sinceStart) / 1000.0;
                    SGEEInfoData.ElapseTime = elapse;       // update elapseTime

                    if (elapse > SGEEInfoData.Timeout)
                    {
                        // DownloadStatus: 1: success, 0: timeout, -1: still running, 2: error
                        SGEEInfoData.DownloadStatus = 0;       // download timeout
                        break;
                    }

                    if (strRead == String.Empty)
                    {
                        strRead = ReadLineBeforeTimeout(sr, sinceStart);
                        continue;
                    }
                    else if (strRead.Contains("next download scheduled") && strRead.Contains("hours"))
                    {
                        SGEEInfoData.DownloadStatus = 1;       // download success
                        break;
                    }
                    strRead = ReadLineBeforeTimeout(sr, sinceStart);
                }
                if (strRead == null)
                {
                    SGEEInfoData.DownloadStatus = 2;       // download error
                    sw.WriteLine("SolraRel Error: No output from app.");
                }
                sr.Close();
            }
            sw.Close();
            // restore previous current directory
            Directory.SetCurrentDirectory(tmpCurrDir);
        }


        // create NVM9 file (GPS and GLONASS server settings) for this sgee downloader
        public void CreateNVM9File()
        {
            Int32 gpsDay = 0;
            Int32 gpsWeekNum = 0;
            getDateWeekNumber(SGEEInfoData.EEGPSDate, ref gpsDay, ref gpsWeekNum);
            Int32 gloDay = 0;
            Int32 gloWeekNum = 0;
            getDateWeekNumber(SGEEInfoData.EEGLODate, ref gloDay, ref gloWeekNum);
            // Placeholders out of order: {9} baud, {8} server, {2} port, {10}/{11} folders.
            // Example: week 1501, day 0, EEExpDay 7 and folder "gps" give
            // "/gps/1501/0/sifgps15010.f2p7enc.ee".
            String configString = String.Format("UART COM{0} COM{1} {9} SSB 400 0 3 {8} {2} /{10}/{3}/{4}/sifgps{3}{4}.f2p{7}enc.ee SGEE_AUTH_TOKEN0 {8} {2} /{11}/{5}/{6}/sifglo{5}{6}.f2p{7}enc.ee SGEE_AUTH_TOKEN0",
                            SGEEInfoData.EEMainPort, SGEEInfoData.EEPort, SGEEInfoData.EEServerPort,
                            gpsWeekNum, gpsDay, gloWeekNum, gloDay, SGEEInfoData.EEExpDay,
                            SGEEInfoData.EEServerURL, SGEEInfoData.EEDownloadBaud, SGEEInfoData.EEGPSFolder, SGEEInfoData.EEGLOFolder);

            // Dates and config text are built before this check; with no host path nothing is
            // written.
            if (String.IsNullOrEmpty(SGEEInfoData.HostFilePath))
                return;

            FileInfo fileInfo = new FileInfo(SGEEInfoData.HostFilePath);
            String hostDir = fileInfo.DirectoryName;

            try
            {
                if (!Directory.Exists(hostDir))
                    Directory.CreateDirectory(hostDir);
            }
            catch (Exception x)
            {
                _errorMsgStreamWriter.WriteLine("Error creating SGEE file folder in CreateNVM9File(): {0}", x.ToString());
                _errorMsgStreamWriter.Flush();
            }

            String Nvm9FileName = hostDir + @"\NVM9";
            // Removed first so the new NVM9 never keeps bytes from an older file; a locked file
            // makes Delete throw here.
            if (File.Exists(Nvm9FileName))
                File.Delete(Nvm9FileName);
            StreamWriter Nvm9 = new StreamWriter(Nvm9FileName);
            if (Nvm9 == null)
                return;
            try
            {
                Nvm9.Write(configString);
            }
            catch (Exception x)
            {
                _errorMsgStreamWriter.WriteLine("Error writing NVM9 file in createNVM12file(): {0}", x.ToString());
                _errorMsgStreamWriter.Flush();
            }

            if (Nvm9 != null)
                Nvm9.Close();
        }


        /// <summary>
        /// Same monitor as the 5t handler, including the "hours" success test and the timeout while
        /// waiting for a line.
        /// </summary>
        private void GSD5xpSGEEDownloadThreadHanlder()
        {
            SGEEInfoData.DownloadStatus = -1;
            // get host working directory for the redirect log
            FileInfo fileInfo = new FileInfo(SGEEInfoData.HostFilePath);
            // save current working directory for restore later
            String tmpCurrDir = Directory.GetCurrentDirectory();
            // change current working directory (host working directory) for starting host
            Directory.SetCurrentDirectory(fileInfo.DirectoryName);

            // redirect log file
            StreamWriter sw = new StreamWriter(@fileInfo.DirectoryName + @"\" + "eeDownloader.log");

            // Start the child process.
            ProcessStartInfo p = new ProcessStartInfo();
            // Redirect the output stream of the child process.
            p.FileName = fileInfo.Name;
            // This handler passes EEPort after -n, where the 5t handler uses EEMainPort, and
            // passes no config file argument.
            p.Arguments = @" -n" + SGEEInfoData.EEPort.ToString();
            p.UseShellExecute = false;
            p.RedirectStandardOutput = true;
            // get start ticks, compare ticks to determine timeout
            int sinceStart = Environment.TickCount;
            SGEEInfoData.DownloadStatus = -1;               // still running
            SGEEInfoData.LastElapseTime = 0;                // reset last elapse time
            SGEEInfoData.SameElapseTimeCnt = 0;             // reset same count

            // start the downloader
            DownloadProc = Process.Start(p);

            if (!clsGlobal.CommWinRef.Contains(PortName))
            {
                clsGlobal.CommWinRef.Add(PortName, DownloadProc.Id);
            }
            else
            {
                clsGlobal.CommWinRef[PortName] = DownloadProc.Id;
            }
            using (StreamReader sr = DownloadProc.StandardOutput)
            {
                String strRead = ReadLineBeforeTimeout(sr, sinceStart);
                while (strRead != null)
                {
                    sw.WriteLine(strRead);
                    double elapse = (Environment.TickCount - sinceStart) / 1000.0;
                    SGEEInfoData.ElapseTime = elapse;       // update elapseTime

                    if (elapse > SGEEInfoData.Timeout)
                    {
                        // DownloadStatus: 1: success, 0: timeout, -1: still running, 2: error
                        SGEEInfoData.DownloadStatus = 0;       // download timeout
                        break;
                    }

                    if (strRead == String.Empty)
                    {
                        strRead = ReadLineBeforeTimeout(sr, sinceStart);
                        continue;
                    }
                    else if (strRead.Contains("next download scheduled") && strRead.Contains("hours"))
                    {
                        SGEEInfoData.DownloadStatus = 1;       // download success
                        break;
                    }
                    strRead = ReadLineBeforeTimeout(sr, sinceStart);
                }
                if (strRead == null)
                {
                    SGEEInfoData.DownloadStatus = 2;       // download error
                    sw.WriteLine("SolraRel Error: No output from app.");
                }
                sr.Close();
            }
            sw.Close();
            // restore previous current directory
            Directory.SetCurrentDirectory(tmpCurrDir);
        }


        // generate the host config file for the 5xp host application, delete old NVM files
        // and start the SGEE download thread
        public void GSD5xp_SGEEDownload()
        {
            if (String.IsNullOrEmpty(SGEEInfoData.HostFilePath))
                return;
            if (String.IsNullOrEmpty(SGEEInfoData.ConfigFilePath))
                return;

            FileInfo fileInfo = new FileInfo(SGEEInfoData.HostFilePath);
            String hostDir = fileInfo.DirectoryName;

            // Get a gps week number of today - daysAgo
            Int32 gpsDay = 0;
            Int32 gpsWeekNum = 0;
            getDateWeekNumber(SGEEInfoData.EEGPSDate, ref gpsDay, ref gpsWeekNum);
            Int32 gloDay = 0;
            Int32 gloWeekNum = 0;
            getDateWeekNumber(SGEEInfoData.EEGLODate, ref gloDay, ref gloWeekNum);
            // use the eeDay, gpsWeek to calculate packname
            String gps_server_filename = String.Format("/{3}/{0}/{1}/sifgps{0}{1}.f2p{2}enc.ee",
                 gpsWeekNum, gpsDay, SGEEInfoData.EEExpDay, SGEEInfoData.EEGPSFolder);
            String glo_server_filename = String.Format("/{3}/{0}/{1}/sifglo{0}{1}.f2p{2}enc.ee",
                 gloWeekNum, gloDay, SGEEInfoData.EEExpDay, SGEEInfoData.EEGLOFolder);

            // create new config file from the given config file
            if (!File.Exists(SGEEInfoData.ConfigFilePath))
                return;
            StreamReader sr = new StreamReader(SGEEInfoData.ConfigFilePath);
            // Written as GSD5xp_AutoSGEEConfig.txt, but the 5xp handler does not pass this name to
            // the host.
            StreamWriter sw = new StreamWriter(hostDir + @"\" + "GSD5xp_AutoSGEEConfig.txt");

            try
            {
                String confLine = sr.ReadLine();
                String outputLine = String.Empty;
                while (confLine != null)
                {
                    if (confLine.Contains("sif_gps_server_file"))
                    {
                        outputLine = "sif_gps_server_file " + gps_server_filename;
                        sw.WriteLine(outputLine);
                    }
                    else if (confLine.Contains("sif_gps_server_add1"))
                    {
                        outputLine = "sif_gps_server_add1 " + SGEEInfoData.EEServerURL;
                        sw.WriteLine(outputLine);
                    }
                    else if (confLine.Contains("sif_gps_server_auth"))
                    {
                        outputLine = "sif_gps_server_auth " + SGEEInfoData.EEGPSAuthCode;
                        sw.WriteLine(outputLine);
                    }
                    else if (confLine.Contains("sif_gps_server_port"))
                    {
                        // The 5xp config takes EEServerPort for both server ports, as 5t does.
                        outputLine = "sif_gps_server_port " + SGEEInfoData.EEServerPort.ToString();
                        sw.WriteLine(outputLine);
                    }
                    else if (confLine.Contains("sif_glonass_server_file"))
                    {
                        outputLine = "sif_glonass_server_file " + glo_server_filename;
                        sw.WriteLine(outputLine);
                    }
                    else if (confLine.Contains("sif_glonass_server_add1"))
                    {
                        outputLine = "sif_glonass_server_add1 " + SGEEInfoData.EEServerURL;
                        sw.WriteLine(outputLine);
                    }
                    else if (confLine.Contains("sif_glonass_server_auth"))
                    {
                        outputLine = "sif_glonass_server_auth " + SGEEInfoData.EEGLOAuthCode;
                        sw.WriteLine(outputLine);
                    }
                    else if (confLine.Contains("sif_glonass_server_port"))
                    {
                        outputLine = "sif_glonass_server_port " + SGEEInfoData.EEServerPort.ToString();
                        sw.WriteLine(outputLine);
                    }
                    else
                        sw.WriteLine(confLine);

                    confLine = sr.ReadLine();
                }
            }
            catch
            {
                if (sr != null)
                    sr.Close();
                if (sw != null)
                    sw.Close();
            }

            if (sr != null)
                sr.Close();
            if (sw != null)
                sw.Close();

            // delete old NVM files before starting a new SGEE app
            for (int j = 11; j < 26; j++)
            {
                String deleteFilename = String.Format(@"{0}\NVM{1}", hostDir, j);
                if (File.Exists(deleteFilename))
                {
                    try
                    {
                        File.Delete(deleteFilename);
                    }
                    catch { }
                }
            }
            // Start the download work thread.
            SGEEDownloadThread = new System.Threading.Thread(new ThreadStart(GSD5xpSGEEDownloadThreadHanlder));
            SGEEDownloadThread.IsBackground = true;
            SGEEDownloadThread.Start();
        }


        // wait until the given file reaches the expected size or the timeout (in seconds) passes
        public static bool CheckFileSize(String filePath, Int32 expSize, Int32 timeoutInSec)
        {
            bool sizeReached = false;
            // Null, empty or missing paths return false at once rather than waiting out the
            // timeout.
            if (String.IsNullOrEmpty(filePath))
                return false;
            if (!File.Exists(filePath))
                return false;

            FileInfo fileInfo = new FileInfo(filePath);
            int sinceStart = Environment.TickCount;
            int ticksNow = Environment.TickCount;
            // Elapsed milliseconds held as double so the loop test can divide by 1000.0 without
            // integer truncation; starts at 0 because both tick reads happen back to back.
            double elapse = ticksNow - sinceStart;
            // Busy-waits with no sleep, so a missing size keeps one core fully loaded for up to
            // timeoutInSec seconds. Example: timeoutInSec 10 polls until 10.000 s have elapsed,
            // inclusive.
            while (elapse / 1000.0 <= timeoutInSec)
            {
                fileInfo.Refresh();
                // Success is "at least" expSize, so a file that grows past the expected size still
                // counts as reached.
                if (fileInfo.Length >= expSize)
                {
                    sizeReached = true;
                    break;
                }
                ticksNow = Environment.TickCount;
                elapse = ticksNow - sinceStart;
            }
            return sizeReached;
        }
    }
}
