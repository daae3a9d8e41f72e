/*
 * Defines plain data records for Wi-Fi scan results and for Wi-Fi and GSM frame error rate
 * measurement setups. WiFiScanResults stores the BSSID as six separate 32-bit fields next to a
 * signed transmit power and RSSI. Both FER configs carry their channel or ARFCN lists as strings.
 */
using System;
using System.Windows.Forms;

namespace SolraRel.Communication
{
    #region
    public class WiFiScanResults
    {
        public Byte ChanId;
        public String SSID;
        public UInt32 BSSID1;
        public UInt32 BSSID2;
        public UInt32 BSSID3;
        public UInt32 BSSID4;
        public UInt32 BSSID5;
        public UInt32 BSSID6;
        public SByte TxPwr;
        public SByte RSSI;
    }

    public class WiFiFERConfig
    {
        public string BSSID = string.Empty;
        public byte NumScans;
        /// <summary>
        /// ScanDwellTime defaults to 20, while NumScans has no initializer and starts at 0.
        /// </summary>
        public byte ScanDwellTime = 20;
        public double BeaconLength = 0;
        public double BeaconInterval = 0;
        public int NumFrmRx = 0;
        public byte NumChans = 1;
        public string MeasChans = string.Empty;
    }

    public class GSMFERConfig
    {
        public UInt16 GSMBand;
        public byte Mode;
        public byte NumArfcns;
        public UInt16 MonitorArfcn;
        public string MeasArfcns = string.Empty;
        /// <summary>
        /// PowerOffset defaults to -110, while the other GSM fields start at zero.
        /// </summary>
        public Double PowerOffset = -110;
    }

        #endregion
}
