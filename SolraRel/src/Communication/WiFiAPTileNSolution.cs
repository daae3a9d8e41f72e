/*
 * Holds a Wi-Fi access point tile and position solution. It combines integer reference and solved
 * coordinates, confidence, two timestamps and sequence numbers with a list of access points, each
 * having a BSSID split into six fields and short relative latitude, longitude and altitude.
 */
using System.Collections.Generic;

namespace SolraRel.Communication
{
    public class WiFiAPData
    {
        public uint BSSID1;
        public uint BSSID2;
        public uint BSSID3;
        public uint BSSID4;
        public uint BSSID5;
        public uint BSSID6;
        public short RelLat;
        public short RelLon;
        public short RelAlt;
        public ushort Uncertainty;
        public short RelPower;
    }

    public class WiFiAPTileNSolution
    {
        public byte SeqNo;
        public byte EndSeqNo;
        public byte Format;
        public int RefLat;
        public int RefLon;
        public int RefAlt;
        public int Lat;
        public int Lon;
        public int Alt;
        public ushort Confidence;
        public uint SolutionTimestamp;
        public uint ObservedAPsTimestamp;
        public byte NumAPs;
        public byte UpdateMsg;
        /// <summary>
        /// Has no initializer, so it stays null until a caller assigns a list.
        /// </summary>
        public List<WiFiAPData> APData;
        public byte Valid;
        public int ScaleUnit;
    }
}
