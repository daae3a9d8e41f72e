/*
 * Keeps a snapshot of tracked satellites and rebuilds it from three kinds of receiver output: a
 * multi-part binary message 67_16, a single binary message 4_0, and NMEA GSV sentences sent per
 * constellation. SatelliteData holds one satellite's azimuth, elevation, carrier-to-noise value
 * and status bits, and takes its type from the Prn unless a type was set explicitly.
 * SatellitesInTrackData parses entries into a pending buffer and swaps that buffer into the public
 * Satellites list, sorted by Prn, only when the last part of a message group arrives. The
 * statistics members then filter that list by a visibility threshold, the fix bit and the
 * satellite type, and return -9999 when nothing qualifies.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using Msg;
using SolraRel.Utilities;
using SolraRel.General;
using SolraRel.MessageHandling;

namespace SolraRel.Data
{
    public class SatelliteData : IComparable<SatelliteData>
    {
        /// <summary>
        /// Bit 15 of Status marks a satellite used in the position fix; UsedInFix reads and writes
        /// only this bit and leaves the other status bits as they are.
        /// </summary>
        private const uint UsedInFixBit = 0x8000u;

        public byte Prn;
        public double Azimuth;
        public double Elevation;
        public double AverageCNo;
        public uint Status;

        /// <summary>
        /// Prn to display in UI
        /// </summary>
        public byte GetPrnForUI(bool forNMEA)
        {
            return Common.GetPrnForGUI(this.Prn, forNMEA);
        }

        /// <summary>
        /// Prn used to uniquely identify satellite
        /// </summary>
        public byte PrnWithFreq
        {
            get
            {
                // Glonass entries are keyed by their frequency channel converted through clsGlobal
                // instead of by Prn, so the key depends on FrequencyChannel having been filled in;
                // every other type uses Prn as is.
                if (this.Type == SatelliteType.Glonass)
                {
                    return clsGlobal.GlonassFrequencyToPrn(FrequencyChannel);
                }
                else
                {
                    return this.Prn;
                }
            }
        }

        /// <summary>
        /// -9999 marks an unknown channel; only the binary 67_16 decode and the NMEA path set it,
        /// and only for Glonass satellites.
        /// </summary>
        public int FrequencyChannel = -9999;

        /// <summary>
        /// NONE means no type was set explicitly, so Type works it out again from Prn on every
        /// read.
        /// </summary>
        public SatelliteType SatType = SatelliteType.NONE;
        public SatelliteType Type
        {
            get
            {
                if(this.SatType == SatelliteType.NONE)
                {
                    return Common.GetSatelliteType(this.Prn);
                }
                else
                {
                    return this.SatType;
                }
            }
            set
            {
                this.SatType = value;
            }
        }

        public SatelliteFamily Family
        {
            get
            {
                return Common.GetSatelliteFamily(Type);
            }
        }

        /// <summary>
        /// Packs the satellite into 16 bits, the reverse of FillSatelliteInformation: bits 0-7 hold
        /// the Prn (or the Glonass slot), bits 8-12 the Glonass channel, and bits 13-15 a system
        /// code: 1 SBAS, 2 Glonass, 3 Galileo, 4 BDS, and 0 for every other family.
        /// </summary>
        public ushort SVInfo
        {
            get
            {
                ushort prn = this.Prn;
                int freqency = 0;
                ushort navsystem = 0;

                SatelliteFamily family = this.Family;
                if (family == SatelliteFamily.Glonass)
                {
                    prn = clsGlobal.GlonassPrnToSlot(this.Prn);
                    freqency = this.FrequencyChannel;
                    if (freqency < 0)
                    {
                        // Negative channels wrap into the top of a 0..31 range, so -7 becomes 25
                        // and -1 becomes 31, while channels 0..24 stay unchanged and fit in the 5
                        // bits above the Prn.
                        freqency = 32 + freqency; // Convert from -7 ... 24 format
                    }
                    navsystem = 2;
                }
                else if (family == SatelliteFamily.SBAS)
                {
                    navsystem = 1;
                }
                else if (family == SatelliteFamily.BDS)
                {
                    navsystem = 4;
                }
                else if (family == SatelliteFamily.Galileo)
                {
                    navsystem = 3;
                }

                // Worked example: Glonass slot 5 on channel -3 gives 5 | (29 << 8) | (2 << 13) = 5
                // + 7424 + 16384 = 23813. The unchecked cast cuts the int down to 16 bits without
                // an overflow exception.
                ushort info = unchecked((ushort)(prn | ((ushort)freqency << 8) | (navsystem << 13)));
                return info;
            }
        }
        public bool UsedInFix
        {
            get
            {
                return ((this.Status & UsedInFixBit) != 0);
            }
            set
            {
                uint bitmask = UsedInFixBit;
                uint statusValue = 0;
                if (value == true)
                {
                    statusValue = bitmask;
                }

                // Clears the bit first, then ORs in the new value: Status 0x8003 set to false
                // becomes 0x0003, and 0x0003 set to true becomes 0x8003.
                this.Status = (this.Status & ~bitmask) | statusValue;
            }
        }
        /// <summary>
        /// Compares Prn, channel, azimuth, elevation, CNo and Status exactly, but not SatType, so
        /// two entries that differ only in an explicitly set type count as equal. GetHashCode sums
        /// the hashes of the same six fields, so equal objects hash alike.
        /// </summary>
        public override bool  Equals(object obj)
        {
            SatelliteData data = obj as SatelliteData;
            if (data == null)
            {
                return false;
            }

            if (this.Prn != data.Prn)
            {
                return false;
            }

            if (this.FrequencyChannel != data.FrequencyChannel)
            {
                return false;
            }

            if (this.Azimuth != data.Azimuth)
            {
                return false;
            }

            if (this.Elevation != data.Elevation)
            {
                return false;
            }

            if (this.AverageCNo != data.AverageCNo)
            {
                return false;
            }

            if (this.Status != data.Status)
            {
                return false;
            }
            return true;
        }
        public override int GetHashCode()
        {
            return this.Prn.GetHashCode() + FrequencyChannel.GetHashCode() + this.Azimuth.GetHashCode() + this.Elevation.GetHashCode() + this.AverageCNo.GetHashCode() + this.Status.GetHashCode();
        }

        #region IComparable<SatelliteData> Members

        /// <summary>
        /// Orders by Prn alone, and the Sort calls in the update methods depend on it. Entries that
        /// share a Prn compare as equal, so List.Sort leaves their relative order unspecified.
        /// </summary>
        public int CompareTo(SatelliteData other)
        {
            return this.Prn.CompareTo(other.Prn);
        }

        #endregion
    }
    public class SatellitesInTrackData
    {

        private const int MIVOMEX_GNSS_SAT_DATA_NUM_OF_SATS = 15;
        private const int MIVOMEX_NMEA_GSV_MAX_NUM_OF_SATS = 4;
        private const uint UsedInFixBit = 0x8000u;
        /// <summary>
        /// The last completed list; it is replaced as a whole on each finished update and never
        /// edited entry by entry here, apart from UpdateUsedInFixFields.
        /// </summary>
        private List<SatelliteData> _satellites;
        /// <summary>
        /// Pending buffer for the binary paths; null between groups, so a 67_16 part that arrives
        /// without a first part is dropped.
        /// </summary>
        private List<SatelliteData> _satellitesNotCompleted;
        /// <summary>
        /// One pending buffer per NMEA constellation, so GSV groups of different systems can
        /// interleave without corrupting each other.
        /// </summary>
        private Dictionary<NmeaMessageType, List<SatelliteData>> _satellitesNotCompletedNMEA = new Dictionary<NmeaMessageType, List<SatelliteData>>();
        /// <summary>
        /// The NMEA constellations whose GSV group completed, oldest first; it decides which
        /// satellites from the previous list survive when another constellation completes.
        /// </summary>
        private Queue<NmeaMessageType> _NMEAUpdates = new Queue<NmeaMessageType>();

        /// <summary>
        /// A satellite counts as visible when its CNo is at least this value; strictly lower values
        /// are skipped by every statistic and by GetAllVisibleSatellites.
        /// </summary>
        public const double MIN_CNO_FOR_VISIBLE = 1.0; // This is C/No required for visiblility
        /// <summary>
        /// -9999 until a binary update completes; a finished NMEA group resets it to -9999 because
        /// GSV sentences carry no time.
        /// </summary>
        public double TOW = -9999.0;

        /// <summary>
        /// Null until the first update completes; the statistics members loop over it without a
        /// null check, so they need at least one completed update first.
        /// </summary>
        public List<SatelliteData> Satellites
        {
            get
            {
                return this._satellites;
            }
        }
        /// <summary>
        /// Averages the CNo of every visible satellite of any type: for values 0.5, 30 and 40, the
        /// 0.5 is skipped and the result is 35.
        /// </summary>
        public double AverageCNoAllVisible
        {
            get
            {
                int visibleSvs = 0;
                double TotcNo = 0;
                foreach (SatelliteData satData in this.Satellites)
                {
                    if (satData.AverageCNo < SatellitesInTrackData.MIN_CNO_FOR_VISIBLE)
                    {
                        continue;
                    }
                    TotcNo += satData.AverageCNo;
                    visibleSvs++;
                }
                if (visibleSvs == 0)
                {
                    return -9999.0;
                }
                return TotcNo / visibleSvs;
            }
        }

        /// <summary>
        /// BDS is counted as the union of the three BDS subtypes, since GetAverageCNoByType matches
        /// only one exact type.
        /// </summary>
        public double GetAverageCNoBDS(bool inFixOnly)
        {
            int visibleSvs = 0;
            double TotcNo = 0;
            foreach (SatelliteData satData in this.Satellites)
            {
                if(satData.AverageCNo < SatellitesInTrackData.MIN_CNO_FOR_VISIBLE)
                {
                    continue;
                }
                if(inFixOnly == true)
                {
                    if(satData.UsedInFix == false)
                    {
                        continue;
                    }
                }
                if (satData.Type == SatelliteType.BDS_GEO ||
                    satData.Type == SatelliteType.BDS_IGSO ||
                    satData.Type == SatelliteType.BDS_MEO)
                {
                    TotcNo += satData.AverageCNo;
                    visibleSvs++;
                }
            }
            if (visibleSvs == 0)
            {
                return -9999.0;
            }
            return TotcNo / visibleSvs;
        }


        /// <summary>
        /// Starts at -9999, and any kept value is at least 1.0, so a result of -9999 means no
        /// qualifying BDS satellite.
        /// </summary>
        private double GetMaxCNoBDS(bool inFixOnly)
        {
            double maxcNo = -9999;
            foreach (SatelliteData satData in this.Satellites)
            {
                if (satData.AverageCNo < SatellitesInTrackData.MIN_CNO_FOR_VISIBLE)
                {
                    continue;
                }
                if (inFixOnly == true)
                {
                    if (satData.UsedInFix == false)
                    {
                        continue;
                    }
                }
                if (satData.Type == SatelliteType.BDS_GEO ||
                    satData.Type == SatelliteType.BDS_IGSO ||
                    satData.Type == SatelliteType.BDS_MEO)
                {
                    if (satData.AverageCNo > maxcNo)
                    {
                        maxcNo = satData.AverageCNo;
                    }
                }
            }
            return maxcNo;
        }

        /// <summary>
        /// The shared filter order is: the visibility threshold first, then the fix bit when
        /// inFixOnly is set, then an exact type match.
        /// </summary>
        private double GetAverageCNoByType(SatelliteType type, bool inFixOnly)
        {
            int visibleSvs = 0;
            double TotcNo = 0;
            foreach (SatelliteData satData in this.Satellites)
            {
                if(satData.AverageCNo < SatellitesInTrackData.MIN_CNO_FOR_VISIBLE)
                {
                    continue;
                }
                if(inFixOnly == true)
                {
                    if(satData.UsedInFix == false)
                    {
                        continue;
                    }
                }
                if (satData.Type == type)
                {
                    TotcNo += satData.AverageCNo;
                    visibleSvs++;
                }
            }
            if (visibleSvs == 0)
            {
                return -9999.0;
            }
            return TotcNo / visibleSvs;
        }

        /// <summary>
        /// Returns -9999 when nothing passes, for the same reason as GetMaxCNoBDS.
        /// </summary>
        private double GetMaxCNoByType(SatelliteType type, bool inFixOnly)
        {
            double maxcNo = -9999;
            foreach (SatelliteData satData in this.Satellites)
            {
                if (satData.AverageCNo < SatellitesInTrackData.MIN_CNO_FOR_VISIBLE)
                {
                    continue;
                }
                if (inFixOnly == true)
                {
                    if (satData.UsedInFix == false)
                    {
                        continue;
                    }
                }
                if (satData.Type == type)
                {
                    if (satData.AverageCNo > maxcNo)
                    {
                        maxcNo = satData.AverageCNo;
                    }
                }
            }
            return maxcNo;
        }

        /// <summary>
        /// Counts satellites that pass the same three filters as the average helpers.
        /// </summary>
        private int GetVisibleCountByType(SatelliteType type, bool inFixOnly)
        {
            int visibleSvs = 0;
            foreach (SatelliteData satData in this.Satellites)
            {
                if (satData.AverageCNo < SatellitesInTrackData.MIN_CNO_FOR_VISIBLE)
                {
                    continue;
                }
                if (inFixOnly == true)
                {
                    if (satData.UsedInFix == false)
                    {
                        continue;
                    }
                }
                if (satData.Type == type)
                {
                    visibleSvs++;
                }
            }
            return visibleSvs;
        }


        /// <summary>
        /// The InFix members pass true, so only satellites with bit 15 set take part.
        /// </summary>
        public double AverageCNoInFixGPS
        {
            get
            {
                return GetAverageCNoByType(SatelliteType.GPS, true);
            }
        }

        public double AverageCNoInFixGlonass
        {
            get
            {
                return GetAverageCNoByType(SatelliteType.Glonass, true);
            }
        }

        public double AverageCNoInFixSbas
        {
            get
            {
                return GetAverageCNoByType(SatelliteType.SBAS, true);
            }
        }

        public double AverageCNoInFixQzss
        {
            get
            {
                return GetAverageCNoByType(SatelliteType.QZSS, true);
            }
        }
        public double AverageCNoInFixBds
        {
            get
            {
                return GetAverageCNoBDS(true);
            }
        }
        public double AverageCNoInFixGAL
        {
            get
            {
                return GetAverageCNoByType(SatelliteType.Galileo, true);
            }
        }

        public double MaxCNoInFixGPS
        {
            get
            {
                return GetMaxCNoByType(SatelliteType.GPS, true);
            }
        }

        public double MaxCNoInFixGlonass
        {
            get
            {
                return GetMaxCNoByType(SatelliteType.Glonass, true);
            }
        }

        public double MaxCNoInFixSbas
        {
            get
            {
                return GetMaxCNoByType(SatelliteType.SBAS, true);
            }
        }

        public double MaxCNoInFixQzss
        {
            get
            {
                return GetMaxCNoByType(SatelliteType.QZSS, true);
            }
        }

        public double MaxCNoInFixBds
        {
            get
            {
                return GetMaxCNoBDS(true);
            }
        }

        public double MaxCNoInFixGAL
        {
            get
            {
                return GetMaxCNoByType(SatelliteType.Galileo, true);
            }
        }

        /// <summary>
        /// These members pass false, so every visible satellite of the type counts whether or not
        /// it is in the fix.
        /// </summary>
        public double AverageCNoGPS
        {
            get
            {
                return GetAverageCNoByType(SatelliteType.GPS, false);
            }
        }

        public double AverageCNoGlonass
        {
            get
            {
                return GetAverageCNoByType(SatelliteType.Glonass, false);
            }
        }

        public double AverageCNoSbas
        {
            get
            {
                return GetAverageCNoByType(SatelliteType.SBAS, false);
            }
        }

        public double AverageCNoQzss
        {
            get
            {
                return GetAverageCNoByType(SatelliteType.QZSS, false);
            }
        }

        public double AverageCNoBds
        {
            get
            {
                return GetAverageCNoBDS(false);
            }
        }

        public double AverageCNoGal
        {
            get
            {
                return GetAverageCNoByType(SatelliteType.Galileo, false);
            }
        }

        public int GPSVisibleCount
        {
            get
            {
                return GetVisibleCountByType(SatelliteType.GPS, false);
            }
        }

        public int GlonassVisibleCount
        {
            get
            {
                return GetVisibleCountByType(SatelliteType.Glonass, false);
            }
        }

        public int SbasVisibleCount
        {
            get
            {
                return GetVisibleCountByType(SatelliteType.SBAS, false);
            }
        }

        public int QzssVisibleCount
        {
            get
            {
                return GetVisibleCountByType(SatelliteType.QZSS, false);
            }
        }

        /// <summary>
        /// Takes three passes over the list, one per BDS subtype, because the helper matches exact
        /// types.
        /// </summary>
        public int BdsVisibleCount
        {
            get
            {
                return (GetVisibleCountByType(SatelliteType.BDS_GEO, false)
                    + GetVisibleCountByType(SatelliteType.BDS_IGSO, false)
                    + GetVisibleCountByType(SatelliteType.BDS_MEO, false));
            }
        }

        public int GALVisibleCount
        {
            get
            {
                return GetVisibleCountByType(SatelliteType.Galileo, false);
            }
        }
        /// <summary>
        /// Unlike the per-type members, this applies no CNo threshold and no type filter, so an
        /// in-fix satellite with CNo below 1.0 still counts.
        /// </summary>
        public int InFixCount
        {
            get
            {
                int svsInSolution = 0;
                foreach(SatelliteData satData in Satellites)
                {
                    if (satData.UsedInFix == true)
                    {
                        svsInSolution++;
                    }
                }
                return svsInSolution;
            }
        }

        /// <summary>
        /// Returns false when no fix data is given; otherwise returns the entry at svID in
        /// satInFix.Satellites, which must be indexable by that id.
        /// </summary>
        public bool IsUsedInSolutionForGPS(ushort svID, SatellitesInFixData satInFix)
        {
            if (satInFix == null)
            {
                return false;
            }
            return satInFix.Satellites[svID];
        }

        /// <summary>
        /// Matches satellites by Prn, taking the first match in the other list, so the order of the
        /// lists does not matter; it also requires equal counts and field-by-field SatelliteData
        /// equality. TOW is not compared.
        /// </summary>
        public override bool Equals(object obj)
        {
            SatellitesInTrackData data = obj as SatellitesInTrackData;
            if (data == null)
            {
                return false;
            }
            if((this.Satellites == null) != (data.Satellites == null))
            {
                return false;
            }
            if(this.Satellites == null)
            {
                return true;
            }
            if(this.Satellites.Count != data.Satellites.Count)
            {
                return false;
            }
            foreach(SatelliteData thisSatData in this.Satellites)
            {
                SatelliteData dataSatData = null;
                foreach(SatelliteData widgetSatData in data.Satellites)
                {
                    if(widgetSatData.Prn == thisSatData.Prn)
                    {
                        dataSatData = widgetSatData;
                        break;
                    }
                }
                if(dataSatData == null)
                {
                    return false;
                }
                if(dataSatData.Equals(thisSatData) == false)
                {
                    return false;
                }
            }
            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Decodes the 16-bit field that SVInfo builds: the low byte is the Prn and the top three
        /// bits are the system code. The type first comes from the Prn and is then overridden per
        /// code.
        /// </summary>
        private void FillSatelliteInformation(SatelliteData satelliteData, ushort satelliteInformation)
        {
            satelliteData.Prn = (byte)(satelliteInformation & 0xFF); // bit#0 .. bit#7
            satelliteData.SatType = Common.GetSatelliteType(satelliteData.Prn);
            byte satelliteType = (byte)((satelliteInformation & 0xE000) >> 13); // bit#13 .. bit#15
            switch (satelliteType)
            {
                case 0:
                    // Code 0 keeps a NONE or QZSS type taken from the Prn and forces GPS
                    // otherwise.
                    if(satelliteData.SatType != SatelliteType.NONE &&
                        satelliteData.SatType != SatelliteType.QZSS)
                    {
                        satelliteData.SatType = SatelliteType.GPS;
                    }
                    break;
                case 1:
                    satelliteData.SatType = SatelliteType.SBAS;
                    break;
                case 3:
                    satelliteData.SatType = SatelliteType.Galileo;
                    break;
                case 2:
                    // For Glonass the low byte is a slot, which is turned into a Prn unless it is
                    // zero; the channel is read from the same packed field.
                    satelliteData.FrequencyChannel = Common.GetFrequencyFromBinaryField(satelliteInformation);
                    if (satelliteData.Prn != 0)
                    {
                        satelliteData.Prn = clsGlobal.GlonassSlotToPrn(satelliteData.Prn);
                    }
                    satelliteData.SatType = SatelliteType.Glonass;
                    break;
                case 4:
                    // Code 4 keeps the BDS subtype taken from the Prn when it already belongs to
                    // the BDS family, and otherwise falls back to BDS_GEO. Codes 5 to 7 keep
                    // whatever the Prn produced.
                    if(Common.GetSatelliteFamily(satelliteData.SatType) != SatelliteFamily.BDS)
                    {
                        satelliteData.SatType = SatelliteType.BDS_GEO;
                    }
                    break;
            }
        }

        /// <summary>
        /// Parses one text line into a message and feeds it to Update; returns true only when that
        /// line completes a group.
        /// </summary>
        public bool UpdateFromMessage67_16GpsLine(string gpsLine)
        {
            BaseMessage msg = Msg.Factory.Instance().CreateFromString(gpsLine);
            return this.Update(msg);
        }

        /// <summary>
        /// Same as above for message 4_0, which always completes on its own.
        /// </summary>
        public bool UpdateFromMessage4GpsLine(string gpsLine, SatellitesInFixData satInFix)
        {
            BaseMessage msg = Msg.Factory.Instance().CreateFromString(gpsLine);
            return this.UpdateMsg4(msg, satInFix);
        }

        /// <summary>
        /// Stops at the first completed group, so later lines in the sequence are ignored; if no
        /// group completes, Satellites stays null.
        /// </summary>
        public static SatellitesInTrackData CreateFrom67_16GpsLines(IEnumerable<string> gpsMessage67_16Lines)
        {
            SatellitesInTrackData satellitesInTrackData = new SatellitesInTrackData();
            foreach (string gpsMessage67_16Line in gpsMessage67_16Lines)
            {
                if(satellitesInTrackData.UpdateFromMessage67_16GpsLine(gpsMessage67_16Line) == true)
                {
                    break;
                }
            }
            return satellitesInTrackData;
        }

        /// <summary>
        /// Marks fixed satellites by plain Prn, not PrnWithFreq, in a new SatellitesInFixData and
        /// copies TOW over.
        /// </summary>
        public SatellitesInFixData GetSatellitesInFix()
        {
            SatellitesInFixData satellitesInFixData = new SatellitesInFixData();
            foreach(SatelliteData data in this.Satellites)
            {
                if(data.UsedInFix == true)
                {
                    satellitesInFixData.Satellites[data.Prn] = true;
                }
            }
            satellitesInFixData.TOW = this.TOW;
            return satellitesInFixData;
        }
        /// <summary>
        /// Marks every satellite with CNo at or above the threshold, whether or not it is in the
        /// fix.
        /// </summary>
        public SatellitesInFixData GetAllVisibleSatellites()
        {
            SatellitesInFixData satellitesInFixData = new SatellitesInFixData();
            foreach (SatelliteData data in this.Satellites)
            {
                if (data.AverageCNo >= SatellitesInTrackData.MIN_CNO_FOR_VISIBLE)
                {
                    satellitesInFixData.Satellites[data.Prn] = true;
                }
            }
            satellitesInFixData.TOW = this.TOW;
            return satellitesInFixData;
        }

        /// <summary>
        /// The high nibble is the group size and the low nibble is this part's position: 0x32 means
        /// part 2 of 3.
        /// </summary>
        private static void GetMessage67_16GroupInformation(byte msginfo, out int OrderOfThisMsg67, out int TotalOfGroupMsg67)
        {
            TotalOfGroupMsg67 = (byte)((msginfo & (byte)0xF0) >> 4);
            OrderOfThisMsg67 = (byte)((msginfo & (byte)0x0F));
        }

        /// <summary>
        /// Throws ArgumentException when the hashtable has no "Message Information" entry;
        /// otherwise reads its decoded value as a byte and splits it as above.
        /// </summary>
        private static void GetMessage67_16GroupInformation(Hashtable msgH,
                            out int OrderOfThisMsg67, out int TotalOfGroupMsg67)
        {

            const string MESSAGE_INFORMATION = "Message Information";
            if (msgH.ContainsKey(MESSAGE_INFORMATION) == false)
                throw new System.ArgumentException("!msgH.ContainsKey(strmsgInfo)");

            byte msginfo = Convert.ToByte(((OutputMsg)msgH[MESSAGE_INFORMATION]).decodeValue);
            GetMessage67_16GroupInformation(msginfo, out OrderOfThisMsg67,
                out TotalOfGroupMsg67);
        }


        /// <summary>
        /// Throws WrongMessageError for anything other than Message_67_16. Parts must arrive in
        /// order starting with part 1; the list becomes visible only after the part whose number
        /// equals the group size.
        /// </summary>
        public bool Update(BaseMessage msgBase)
        {
            Message_67_16 msg67_16 = msgBase as Message_67_16;
            if (msg67_16 == null)
            {
                throw new WrongMessageError("Wrong message: " + msgBase);
            }

            int TotalOfGroupMsg67 = 0, OrderOfThisMsg67 = 0;
            GetMessage67_16GroupInformation(msg67_16.Data.msg_info.Value, out OrderOfThisMsg67,
                out TotalOfGroupMsg67);

            // Part 1 always starts a fresh buffer, throwing away any unfinished earlier group.
            if(OrderOfThisMsg67 == 1)
            {
                this._satellitesNotCompleted = new List<SatelliteData>();
            }
            if(this._satellitesNotCompleted == null)
            {
                return false;
            }

            // Reads the satellites left for this part, capped at the per-message capacity: with a
            // capacity of 15 and 20 satellites, part 1 reads 15 and part 2 reads 20 - 15 = 5.
            for (int i = 0; (i < msg67_16.Data.num_of_sats.Value - (OrderOfThisMsg67 - 1) * msg67_16.Data.sat.MaxCount) 
                && (i < msg67_16.Data.sat.MaxCount); i++ )
            {
                tMIVOMEX_MSG_SSB_GNSS_SAT_DATA_PER_SV satData = msg67_16.Data.sat[i];
                SatelliteData satelliteData = new SatelliteData();

                satelliteData.Azimuth = satData.azimuth.Value;
                satelliteData.Elevation = satData.elevation.Value;
                satelliteData.AverageCNo = satData.avg_cno.Value;

                satelliteData.Status = satData.status.Value;

                ushort satelliteInformation = satData.sat_info.Value;
                this.FillSatelliteInformation(satelliteData, satelliteInformation);

                this._satellitesNotCompleted.Add(satelliteData);
            }    // for loop

            // On the last part the buffer is sorted by Prn, published, and reset to null, and TOW
            // is taken from this final part.
            if(OrderOfThisMsg67 == TotalOfGroupMsg67)
            {
                this._satellitesNotCompleted.Sort();
                this._satellites = this._satellitesNotCompleted;
                this._satellitesNotCompleted = null;
                this.TOW = msg67_16.Data.tow.Value;
            }
            return (OrderOfThisMsg67 == TotalOfGroupMsg67);

        }


        /// <summary>
        /// Throws WrongMessageError for anything other than Message_4_0; one message replaces the
        /// whole list and always returns true. Every entry is typed GPS.
        /// </summary>
        public bool UpdateMsg4(BaseMessage msgBase, SatellitesInFixData satInFix)
        {
            Message_4_0 msg4 = msgBase as Message_4_0;
            if (msg4 == null)
            {
                throw new WrongMessageError("Wrong message: " + msgBase);
            }

            this._satellitesNotCompleted = new List<SatelliteData>();
            byte n = (byte)msg4.Data.chnl_cnt;
            for (int i = 0; (i < n) && (i < msg4.Data.chnl.MaxCount); i++)
            {

                tMIVOMEX_SV_INFO satData = msg4.Data.chnl[i];

                // Only positive entries of the cno array enter the average: 0, 35 and 37 give 36.
                // If all entries are zero, cnt stays 0, the division is skipped and CNo stays 0.
                double av_cno = 0;
                int cnt = 0;
                // Calculate Average CNO
                for (int j = 0; j < satData.cno.MaxCount; j++)
                {
                    if (satData.cno[j].Value > 0)
                    {
                        av_cno += satData.cno[j].Value;
                        cnt++;
                    }
                }
                SatelliteData satelliteData = new SatelliteData();

                satelliteData.Azimuth = satData.azimuth.Value;
                satelliteData.Elevation = satData.elevation.Value;
                if (av_cno > 0) { av_cno /= cnt; }
                satelliteData.AverageCNo = av_cno;

                satelliteData.Prn = (byte)satData.svid;


                // A satellite found in satInFix gets Status set to exactly the fix bit, dropping
                // the receiver state; otherwise the raw state is kept, whose bit 15 then decides
                // UsedInFix.
                if (this.IsUsedInSolutionForGPS((byte)satData.svid, satInFix))
                { satelliteData.Status = UsedInFixBit; }
                else
                { satelliteData.Status = satData.state.Value; }

                satelliteData.SatType = SatelliteType.GPS;
                this._satellitesNotCompleted.Add(satelliteData);
            }
            this._satellitesNotCompleted.Sort();
            this._satellites = this._satellitesNotCompleted;
            this._satellitesNotCompleted = null;
            this.TOW = msg4.Data.gps_tow.Value;
            return true;
        }
        /// <summary>
        /// Handles only the GPS, Glonass, BDS and Galileo GSV sentences and returns false for any
        /// other sentence. Each constellation builds its own group, and the completed group
        /// replaces only that constellation's satellites in the shared list.
        /// </summary>
        public bool UpdateFromNMEA_GSV(string lineNMEA)
        {

            string[] parsedNMEA = Common.SplitNmeaMessage(lineNMEA);
            string command = parsedNMEA[0];

            if (    command != "$GPGSV"
                &&  command != "$GLGSV"
                &&  command != "$GBGSV"
                &&  command != "$GAGSV")
            {
                return false;
            }

            NmeaMessageType nmeaType = Common.GetNmeaMessageType(command);

            // GSV layout: field 1 is the number of sentences, field 2 this sentence's number,
            // field 3 the satellites in view, then blocks of four fields (Prn, elevation, azimuth,
            // SNR). Int32.Parse throws on malformed counts.
            int numOfMsgs = System.Int32.Parse(parsedNMEA[1]);
            int curMsgNum = System.Int32.Parse(parsedNMEA[2]);

            // Sentence 1 always restarts this constellation's buffer; a later sentence with no
            // buffer, or one arriving after completion set it to null, returns false.
            if(curMsgNum == 1)
            {
                this._satellitesNotCompletedNMEA[nmeaType] = new List<SatelliteData>();
            }

            List<SatelliteData> satsNotCompleted = null;
            bool messageFound = this._satellitesNotCompletedNMEA.TryGetValue(nmeaType, out satsNotCompleted);                
            if(messageFound == false || satsNotCompleted == null)
            {
                return false;
            }

            int numSats = 0;
            // An empty satellites-in-view field counts as zero.
            if (parsedNMEA[3] != String.Empty)
            {
                numSats = System.Int32.Parse(parsedNMEA[3]);
            }

            // With zero satellites nothing is parsed and the list is left unchanged, yet the
            // method still returns true on the last sentence.
            if (numSats != 0)
            {
                // i is sat count within NMEA sentence
                for (int i = 0; (i < MIVOMEX_NMEA_GSV_MAX_NUM_OF_SATS)
                    && (i < numSats - ((curMsgNum - 1) * MIVOMEX_NMEA_GSV_MAX_NUM_OF_SATS)); i++)
                {
                    // Reads at most four blocks, bounded by the satellites left: with 10 in view
                    // over 3 sentences, sentence 3 reads 10 - 8 = 2. Block i starts at field 4 +
                    // 4i.
                    byte satPrn = System.Byte.Parse(parsedNMEA[4 + i * 4]);
                    satPrn = Common.NmeaToMivomexPrn(satPrn, nmeaType, 0);

                    // nmea table has 4 entries per sentence 
                    if (satPrn != 0)
                    {

                        // A converted Prn of 0 is skipped; a Prn that belongs to another
                        // constellation throws ArgumentException.
                        if (nmeaType != Common.GetSatelliteNmeaType(satPrn))
                        {
                            throw new ArgumentException("Unexpected NMEA satellite prn " + satPrn + " for " + nmeaType + " in " + lineNMEA);
                        }

                        SatelliteData satellite = new SatelliteData();
                        satellite.Prn = satPrn;
                        if (satellite.Type == SatelliteType.Glonass)
                        {
                            // Glonass satellites get their channel from the slot, so PrnWithFreq
                            // and SVInfo work for NMEA data too.
                            satellite.FrequencyChannel = HelperFunctions.GetFreqOffsetFromSlot(clsGlobal.GlonassPrnToSlot(satellite.Prn));
                        }
                        satellite.Elevation = double.Parse(parsedNMEA[4 + i * 4 + 1]);
                        satellite.Azimuth = double.Parse(parsedNMEA[4 + i * 4 + 2]);
                        // SNR uses TryParse, so an empty SNR field leaves CNo at 0, below the
                        // visibility threshold; empty elevation or azimuth fields make
                        // double.Parse throw.
                        double.TryParse(parsedNMEA[4 + i * 4 + 3], out satellite.AverageCNo);
                        satsNotCompleted.Add(satellite);
                    }
                }

                if (curMsgNum == numOfMsgs)
                {
                    // Dequeues up to and including this constellation, dropping it and any older
                    // entries. Example: queue [GP, GL, GA] and GL completes: GP and GL are
                    // removed, leaving [GA].
                    if(this._NMEAUpdates.Contains(nmeaType) == true)
                    {
                        NmeaMessageType test = this._NMEAUpdates.Dequeue();
                        while(test != nmeaType)
                        {
                            test = this._NMEAUpdates.Dequeue();
                        }
                    }
                    // Only old satellites whose constellation is still queued are carried over; in
                    // the example only GA satellites stay, so the old GP entries are dropped too
                    // until GP reports again.
                    if (this._satellites != null)
                    {
                        foreach (SatelliteData satData in this._satellites)
                        {
                            // keep satellites of systems reported since the last update of this system
                            NmeaMessageType testType = Common.GetSatelliteNmeaType(satData.Prn);
                            if (this._NMEAUpdates.Contains(testType) == true)
                            {
                                satsNotCompleted.Add(satData);
                            }
                        }
                    }
                    satsNotCompleted.Sort();
                    this._satellites = satsNotCompleted;
                    // Setting the buffer to null means further sentences of this group are ignored
                    // until a new sentence 1 arrives; the constellation then goes to the back of
                    // the queue.
                    this._satellitesNotCompletedNMEA[nmeaType] = null;
                    this.TOW = -9999.0;
                    this._NMEAUpdates.Enqueue(nmeaType);
                }
            }
            return (curMsgNum == numOfMsgs);
        }

        public void UpdateUsedInFixFields(SatellitesInFixData satellitesInFix)
        {
            if (this.Satellites == null)
            {
                // Does nothing before the first completed update. satellitesInFix must not be null
                // and must be indexable by every Prn in the list.
                return;
            }
            foreach (SatelliteData satellite in this.Satellites)
            {
                // Sets or clears bit 15 through the UsedInFix setter, leaving the other status
                // bits unchanged.
                satellite.UsedInFix = satellitesInFix.Satellites[satellite.Prn];
            }
        }
    }
}
