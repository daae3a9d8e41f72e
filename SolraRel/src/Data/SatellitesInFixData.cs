/*
 * Holds which satellites are used in a fix as a bool array indexed by internal PRN. The array is
 * filled from parsed message 41 data or from NMEA GSA sentences, and can be packed back into the
 * bit lists of a message 67,1. The same array is shared by reference with two adapter views: one
 * reports GLONASS by frequency PRNs instead of slot PRNs, the other addresses GLONASS by slot
 * number, so writes through any of them are seen by all. Counting and list-building methods read
 * the array on demand. GSA updates keep a queue of constellation types, so per-constellation
 * sentences accumulate into one set until a type repeats.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using SolraRel.General;
using Common;

namespace SolraRel.Data
{
    /// <summary>
    /// Read-only view over the shared PRN array. GLONASS slot PRNs read as false, and a GLONASS
    /// frequency PRN reads as true when a satellite in one of that frequency's slots is in use.
    /// </summary>
    public class SatellitesFreqAdapter
    {
        private bool[] _satellites;

        public SatellitesFreqAdapter(bool[] Satellites)
        {
            _satellites = Satellites;
        }

        public int Count
        {
            get
            {
                return _satellites.Length;
            }
        }

        public bool this[int prn]
        {
            get
            {
                // _satellites[] contains GP, GL, BD, GA
                // _satellitesFreq[] contains GP, different bands of GL where the true/false is actually is the system on that frequency, rather than which satellite name is there.
                //                  Thus, even though slotnumbers may not be assigned correctly based on frequency (or may have multiple slots on the same frequency) _satellitsFrq shows
                //                  the correct results anyway.
                if (clsGlobal.IsPrnGlonass((byte)prn) && !clsGlobal.IsPrnGlonassFrequency((byte)prn))
                {
                    return false;                    
                }

                if (clsGlobal.IsPrnGlonassFrequency((byte)prn))
                {
                    int freqOffset = clsGlobal.GlonassPrnToFrequency((byte)prn);
                    // A frequency offset maps to up to two slots, with 0 meaning no slot; the
                    // frequency counts as used if either slot's PRN is set.
                    var channels = Common.GetGlonassSlotFromFreqOffset(freqOffset);
                    if (channels.First != 0 && _satellites[clsGlobal.GlonassSlotToPrn(channels.First)]) return true;
                    if (channels.Second != 0 && _satellites[clsGlobal.GlonassSlotToPrn(channels.Second)]) return true;
                    return false;
                }

                // Other PRNs are read directly; an index outside 0..Count-1 throws
                // IndexOutOfRangeException.
                return _satellites[prn];
            }
        }

        /// <summary>
        /// Writes 1 into SVInFix for every PRN this view reports as used and leaves the other bytes
        /// untouched; SVInFix must be at least Count long.
        /// </summary>
        public void AddToByteArray(byte[] SVInFix)
        {
            for (int i = 0; i < Count; ++i)
            {
                if (this[i])
                {
                    SVInFix[i] = 1;
                }
            }
        }
    }

    /// <summary>
    /// Read-write view over the shared array addressed by GLONASS slot number; a slot outside 1..24
    /// throws ArgumentException before the array is touched.
    /// </summary>
    public class GlonassBySlotNumberAdapter
    {
        private bool[] _satellites;

        public GlonassBySlotNumberAdapter(bool[] Satellites)
        {
            _satellites = Satellites;
        }

        /// <param name="slotNumber">Between 1..24</param>
        public bool this[int slotNumber]
        {
            get
            {
                if ((slotNumber < 1) || (slotNumber > 24))
                {
                    throw new ArgumentException("invalid Glonass slot number " + slotNumber);
                }
                // The slot number is mapped to its GLONASS slot PRN.
                return _satellites[clsGlobal.GlonassSlotToPrn((byte)slotNumber)];    //To translate slot number to spot inside satelites array     
            }
            set
            {
                if ((slotNumber < 1) || (slotNumber > 24))
                {
                    throw new ArgumentException("invalid Glonass slot number " + slotNumber);
                }
                _satellites[clsGlobal.GlonassSlotToPrn((byte)slotNumber)] = value;     //To translate slot number to spot inside satelites array 
            }
        }
    }

    /// <summary>
    /// Thrown by GetDataFromMsg41 when the parsed message is not a Message_41_0.
    /// </summary>
    class WrongMessageError : System.Exception
    {
        public WrongMessageError(string message)
            : base(message)
        {
        }
    }

    public partial class SatellitesInFixData
    {
        /// <summary>
        /// Indexed by internal PRN 0..254 (MAX_PRN entries); true marks a satellite used in the
        /// fix.
        /// </summary>
        private bool[] _Satellites = new bool[MAX_PRN];
        public double TOW = clsGlobal.INVALID_NUMBER;
        public string TimeSource = string.Empty;
        /// <summary>
        /// Constellation types whose GSA sentences make up the current set, oldest first; see
        /// UpdateFromNMEA_GSA.
        /// </summary>
        private Queue<NmeaMessageType> _NMEAUpdates = new Queue<NmeaMessageType>();
        static public readonly int MAX_PRN = 255;

        public SatellitesInFixData()
        {
            for (int I = 0; I < _Satellites.Length; ++I)
            {
                _Satellites[I] = false;
            }

            // Both adapters wrap this same array instance, so they reflect its current contents
            // rather than a snapshot.
            SatellitesFreq = new SatellitesFreqAdapter(_Satellites);
            GlonassBySlot = new GlonassBySlotNumberAdapter(_Satellites);
        }

        public bool[] Satellites
        {
            get
            {
                return _Satellites; 
            }
        }

        public SatellitesFreqAdapter SatellitesFreq;

        public GlonassBySlotNumberAdapter GlonassBySlot;

        /// <summary>
        /// Equality compares only the PRN flags; TOW and TimeSource are ignored.
        /// </summary>
        public override bool Equals(object obj)
        {
            SatellitesInFixData refOBJ = obj as SatellitesInFixData;

            if (refOBJ == null)
                return false;
            if (!Enumerable.SequenceEqual(Satellites, refOBJ.Satellites))
                return false;

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public int TotalCount()
        {
            int SatCount = 0;
            for (int i = 0; i < Satellites.Length; i++)
            {
                if (Satellites[i])
                {
                    SatCount += 1;
                }
            }
            return SatCount;
        }

        /// <summary>
        /// Counts used PRNs whose Common.GetSatelliteType matches. FamilyCount does the same by
        /// family, and each wrapper below calls one of the two.
        /// </summary>
        public int TypeCount(SatelliteType type)
        {
            int count = 0;
            for (int i = 0; i < Satellites.Length; i++)
            {
                if (Satellites[i] && Common.GetSatelliteType(i) == type)
                {
                    count += 1;
                }
            }
            return count;
        }

        public int FamilyCount(SatelliteFamily type)
        {
            int count = 0;
            for (int i = 0; i < Satellites.Length; i++)
            {
                if (Satellites[i] && Common.GetSatelliteFamily(i) == type)
                {
                    count += 1;
                }
            }
            return count;
        }

        public int GpsCount()
        {
            return FamilyCount(SatelliteFamily.GPS);
        }

        public int SbasCount()
        {
            return FamilyCount(SatelliteFamily.SBAS);
        }

        public int GlonassCount()
        {
            return FamilyCount(SatelliteFamily.Glonass);
        }

        public int QzssCount()
        {
            return FamilyCount(SatelliteFamily.QZSS);
        }

        public int BdsCount()
        {
            return FamilyCount(SatelliteFamily.BDS);
        }

        public int GalCount()
        {
            return FamilyCount(SatelliteFamily.Galileo);
        }

        /// <summary>
        /// BDS counts split by orbit type go through TypeCount rather than FamilyCount.
        /// </summary>
        public int BdsGeoCount()
        {
            return TypeCount(SatelliteType.BDS_GEO);
        }

        public int BdsIgsoCount()
        {
            return TypeCount(SatelliteType.BDS_IGSO);
        }

        public int BdsMeoCount()
        {
            return TypeCount(SatelliteType.BDS_MEO);
        }

        /// <summary>
        /// Builds a separator-joined list of GUI PRN numbers. With forNMEA the raw array is read;
        /// otherwise the frequency view is read, where GLONASS slot PRNs are hidden and frequency
        /// PRNs appear. With forAll set, family is not checked.
        /// </summary>
        private string GetFreqPrnList(bool forAll, SatelliteFamily family, bool forNMEA, string separator)
        {
            StringBuilder rsSVList = new StringBuilder();
            // i is a byte but stays below MAX_PRN (255), so the increment never wraps.
            for (byte i = 0; i < MAX_PRN; i++)
            {
                bool outPrn;
                if (forNMEA)
                {
                    outPrn = _Satellites[i];
                }
                else
                {
                    outPrn = SatellitesFreq[i];
                }

                if (outPrn)
                {
                    if (forAll || Common.GetSatelliteFamily(i) == family)
                    {
                        rsSVList.Append(Common.GetPrnForGUI((byte)i, forNMEA).ToString() + separator);
                    }
                }
            }

            // Drops the trailing separator. Two entries with GUI numbers 3 and 17 and separator "
            // " build "3 17 " and return "3 17"; no entries return an empty string.
            if (rsSVList.Length > 0)
                rsSVList.Remove(rsSVList.Length - separator.Length, separator.Length);
            return rsSVList.ToString();
        }

        /// <summary>
        /// family only fills the parameter; with forAll true it is never checked.
        /// </summary>
        public string GetFreqPrnList(bool forNMEA, string separator = " ")
        {
            const bool forAll = true;
            const SatelliteFamily family = SatelliteFamily.GPS;
            return GetFreqPrnList(forAll, family, forNMEA, separator);
        }
        public string GetFreqPrnList(SatelliteFamily family, bool forNMEA, string separator = " ")
        {
            const bool forAll = false;
            return GetFreqPrnList(forAll, family, forNMEA, separator);
        }
        /// <summary>
        /// Counts entries by splitting the built list on separator. An empty list gives 0 rather
        /// than the 1 that splitting an empty string would give.
        /// </summary>
        public int GetFreqPrnListCount(SatelliteFamily family, bool forNMEA, string separator = " ")
        {
            const bool forAll = false;
            int result = 0;
            string s = GetFreqPrnList(forAll, family, forNMEA, separator);
            if (!String.IsNullOrEmpty(s))
            {
                string[] prnList = s.Split(new string[] { separator }, StringSplitOptions.None);
                result = prnList.Length;
            }
            return result;
        }

        /// <summary>
        /// Sets satelites[strtFrom + i] to true for each bit i that Utils.HasBit reports in value,
        /// for i in 0..endOn-strtFrom. For example, value 5 with strtFrom 1 marks indices 1 and 3.
        /// Entries are never cleared.
        /// </summary>
        private static void FillBitsToSatelites(uint value, int strtFrom, int endOn, bool[] satelites)
        {
            int length = endOn - strtFrom + 1;
            for (int i = 0; i < length; i++)
            {
                if (Utils.HasBit(value, i))
                {
                    int satTabIndex = i + strtFrom;
                    satelites[satTabIndex] = true;
                }
            }
        }

        /// <summary>
        /// Inverse of FillBitsToSatelites: each true entry strtFrom + i sets bit i + startFromBit
        /// in value. Existing bits are kept, so several PRN ranges can share one word at different
        /// bit offsets, as SaveSatellites does.
        /// </summary>
        private static void FillSatelitesToBits(ref uint value, int strtFrom, int endOn, bool[] satelites, int startFromBit)
        {
            int length = endOn - strtFrom + 1;
            for (int i = 0; i < length; i++)
            {
                int satTabIndex = i + strtFrom;
                if (satelites[satTabIndex])
                {
                    Utils.SetBit(ref value, i + startFromBit);
                }
            }
        }

        public static SatellitesInFixData GetDataFromMsg41(string rs_msg41)
        {
            return GetDataFromMsg41(Msg.Factory.Instance().CreateFromString(rs_msg41));
        }

        public static SatellitesInFixData GetDataFromMsg41(Msg.BaseMessage msgBase)
        {
            var msg41 = msgBase as Msg.Message_41_0;
            if (msg41 == null)
            {
                throw new WrongMessageError("Wrong message: " + msgBase);
            }
            var satData = new SatellitesInFixData();
            // TOW is set before the validity checks, so even an empty result carries the message
            // time.
            satData.TOW = (UInt32)msg41.Data.gps_tow;
            // Only the low three bits of nav_mode are tested.
            if ((msg41.Data.nav_mode & 0x7) == 0)
            {
                // The fix is not valid
                return satData;
            }
            int count = msg41.Data.sv_used_cnt;

            if (count <= 0)
            {
                return satData;
            }

            // Bit i of sv_used marks PRN MIN_SVID_GPS + i; only the GPS range is filled from this
            // message.
            uint satMask = msg41.Data.sv_used;
            FillBitsToSatelites((uint) satMask, clsGlobal.MIN_SVID_GPS, clsGlobal.MAX_SVID_GPS, satData.Satellites);
            // Glonass is not there (no slots only freqs is using in msg 41, so 24 more will be always false
            return satData;
        }

        /// <summary>
        /// Parses the line with the message factory and passes the result to the GetDataFromMsg6701
        /// overload that takes a parsed message.
        /// </summary>
        public static SatellitesInFixData GetDataFromMsg6701(string rs_msg67_01)
        {
            return GetDataFromMsg6701(Msg.Factory.Instance().CreateFromString(rs_msg67_01));
        }

        /// <summary>
        /// Packs the used flags into the list fields of message 67,1, each word holding one or more
        /// PRN ranges at fixed bit offsets; for example, list2 carries SBAS from bit 0 and a
        /// Galileo range from bit 19. num_svs_in_sol is TotalCount cast to byte.
        /// </summary>
        public void SaveSatellites(Msg.Message_67_1 msg)
        {
            Msg.tSIRF_MSG_SSB_GNSS_NAV_DATA data = msg.Data;
            data.num_svs_in_sol = (byte)this.TotalCount();
            uint list1 = 0;
            FillSatelitesToBits(ref list1, clsGlobal.MIN_SVID_GPS, clsGlobal.MAX_SVID_GPS, this.Satellites, 0);
            data.sv_list_1 = list1; // msg 41 also uses 32 spaces.

            uint list2 = 0;
            FillSatelitesToBits(ref list2, clsGlobal.MIN_SVID_SBAS, clsGlobal.MAX_SVID_SBAS, this.Satellites, 0);
            FillSatelitesToBits(ref list2, clsGlobal.MIN_SVID_GAL_SV2, clsGlobal.MAX_SVID_GAL_SV2, this.Satellites, 19);
            data.sv_list_2 = list2;

            uint list3 = 0;
            // GLONASS is packed by slot PRNs from the raw array, not by frequency PRNs.
            FillSatelitesToBits(ref list3, clsGlobal.GlonassSlotToPrn(clsGlobal.MIN_SLOT_GLO), clsGlobal.GlonassSlotToPrn(clsGlobal.MAX_SLOT_GLO), this.Satellites, 0);
            FillSatelitesToBits(ref list3, clsGlobal.MIN_SVID_GAL_SV3, clsGlobal.MAX_SVID_GAL_SV3, this.Satellites, 24);
            data.sv_list_3 = list3;

            uint list4 = 0;
            FillSatelitesToBits(ref list4, clsGlobal.MIN_SVID_QZSS, clsGlobal.MAX_SVID_QZSS, this.Satellites, 0);
            FillSatelitesToBits(ref list4, clsGlobal.MIN_SVID_BDS_GEO, clsGlobal.MAX_SVID_BDS_GEO, this.Satellites, 10);
            FillSatelitesToBits(ref list4, clsGlobal.MIN_SVID_GAL_SV4, clsGlobal.MAX_SVID_GAL_SV4, this.Satellites, 15);
            data.sv_list_4 = list4;

            uint list5 = 0;
            FillSatelitesToBits(ref list5, clsGlobal.MIN_SVID_BDS_HR_MEOorIGSO, clsGlobal.MAX_SVID_BDS_HR_MEOorIGSO, this.Satellites, 0);
            FillSatelitesToBits(ref list5, clsGlobal.MIN_SVID_BDS_LR_MEOorIGSO, clsGlobal.MAX_SVID_BDS_LR_MEOorIGSO, this.Satellites, 5);
            data.sv_list_5 = list5;

            uint list6 = 0;
            FillSatelitesToBits(ref list6, clsGlobal.MIN_SVID_GAL_SV6, clsGlobal.MAX_SVID_GAL_SV6, this.Satellites, 20);
            // The sixth Galileo range goes into additional_info from bit 20.
            data.additional_info = list6;
        }

        /// <summary>
        /// Merges one GSA sentence into the used set and returns true; any other sentence type
        /// returns false with no change. Fewer than 18 fields throws ArgumentException, and a 19th
        /// field is read as the system ID.
        /// </summary>
        public bool UpdateFromNMEA_GSA(string lineNMEA)
        {
            string[] items = Common.SplitNmeaMessage(lineNMEA);
            byte systemId = 0;
            string nmeaType = items[0];
            if (nmeaType != "$GPGSA" && nmeaType != "$GLGSA" && nmeaType != "$GBGSA" && nmeaType != "$GNGSA" && nmeaType != "$GAGSA")
            {
                return false;   // Not GSA
            }
            if (items.Length < 18)
            {
                throw new ArgumentException("Invalid messge: " + lineNMEA);
            }
            NmeaMessageType nmeaSatType = Common.GetNmeaMessageType(nmeaType);
            if (items.Length == 19)
            {
                systemId = (byte) global::Common.Utils.ToDefaultInt32(items[18], 0);
            }
            // For Glonass note: Only 12 first channels are added, regardless of fix mode
            int fixMode = global::Common.Utils.ToDefaultInt32(items[2], 0);
            // A fix mode below 2 clears every PRN and forgets all queued types; this includes an
            // empty or non-numeric field, which reads as 0.
            if (fixMode < 2)
            {
                // No Fix: clear all
                for (int i = 0; i < _Satellites.Length; ++i)
                {
                    _Satellites[i] = false;
                }
                _NMEAUpdates.Clear();
                return true;
            }

            List<int> CurrSVList = new List<int>();

            // Each of fields 3 to 14 is mapped to the internal PRN numbering, and the zeros from
            // empty fields are skipped.
            for (int i = 0; i < 12; ++i)
            {
                byte prn = (byte)global::Common.Utils.ToDefaultInt32(items[3 + i], 0);    // GSA format: 12 PRNs of used SVs
                prn = Common.NmeaToMivomexPrn(prn, nmeaSatType, systemId);
                if (prn != 0)        // Not empty field
                {
                    CurrSVList.Add(prn);
                }
            }

            if (nmeaSatType == NmeaMessageType.GN && CurrSVList.Count != 0)
            {
                // Mixed talker ID in one GSA message, one constellation per message, we define the constellation type by first satellite
                nmeaSatType = Common.GetSatelliteNmeaType(CurrSVList[0]);
            }
            // Every PRN must belong to the sentence's constellation. The check runs before any
            // state changes, so a rejected sentence leaves the set as it was.
            foreach (var i in CurrSVList)
            {
                byte prn = (byte)i;
                if (nmeaSatType != Common.GetSatelliteNmeaType(prn))
                {
                    throw new ArgumentException("Unexpected NMEA satellite prn " + prn +
                                                " for " + nmeaSatType + " in " + lineNMEA);
                }
            }
            // Update _satellites bool[]
            if (_NMEAUpdates.Contains(nmeaSatType))
            {
                // A repeated type starts a new cycle: the queue is emptied up to and including its
                // previous entry. With queue [GP, GL, GB] and a new GL sentence, GP and GL are
                // removed, leaving [GB].
                NmeaMessageType satType = _NMEAUpdates.Dequeue();
                while (satType != nmeaSatType)
                {
                    satType = _NMEAUpdates.Dequeue();
                }
            }
            // Clears every PRN whose type is no longer queued. This drops the old entries of this
            // sentence's type and of any type dequeued above; continuing the example, GP and GL
            // flags are cleared and GB flags are kept. On the first sentence the queue is empty,
            // so everything is cleared.
            for (int prn = 0; prn < Satellites.Length; prn++)
            {
                if (Satellites[prn] && !_NMEAUpdates.Contains(Common.GetSatelliteNmeaType(prn)))
                {
                    Satellites[prn] = false;
                }
            }
            foreach (var i in CurrSVList)
            {
                byte prn = (byte)i;
                Satellites[prn] = true;
            }
            // Queued last, so the next sentence of this type dequeues every type received before
            // it.
            _NMEAUpdates.Enqueue(nmeaSatType);
            return true;
        }
    }
}
