using System.Windows.Forms;
using System.Threading;
using System.Timers;
using System.Net.Sockets;
using System.Management;
using System.Security.Cryptography;

namespace SolraRel.Communication
{
    public class SGEE_ServerClass
    {
        public bool ToDownload = false;
        public int EEServerPort = 8080;
        public int EEPort = 0;
        public string EEServerURL = "";
        public string HostFilePath = "";
        public string ConfigFilePath = "";

        public int EEGPSDate = 0;
        public int EEGLODate = 0;
        public int EEExpDay = 0;
        public string EEGPSAuthCode = "";
        public string EEGLOAuthCode = "";

        public int Timeout = 15 * 60;     // timeout = 15 minutes

        // default -1
        public int DownloadStatus = -1;

        public string EEGPSFolder = "";
        public string EEGLOFolder = "";
        public int EEMainPort = 0;
        public double ElapseTime = 0.0;      // represent elapsed time
        public double LastElapseTime = 0.0;  // last time elapse time get checked
        /// <summary>
        /// Stored as a double even though it is used as a count.
        /// </summary>
        public double SameElapseTimeCnt = 0;

        // download route vars
        public int EEStorage = 0;
        public int EEDownloadBaud = 0;

        public void Init()
        {
            EEPort = 0;
            EEGPSDate = 0;
            EEGLODate = 0;
            EEExpDay = 0;
            EEServerPort = 8080;
            EEServerURL = "";
            HostFilePath = "";
            ConfigFilePath = "";
            // 900 seconds is the same value as the field default of 15 * 60.
            Timeout = 900;
            EEStorage = 0;
            DownloadStatus = -1;
        }

    }
}
