/*
 * Static helpers for GNSS receiver data. They classify satellite PRN numbers by constellation and
 * family, list each constellation's PRN range, and translate PRNs between NMEA talker numbering
 * and the Mivomex numbering. They also parse NMEA sentence names and fields, turn GPS week and
 * time of week into UTC, and map GLONASS slots to and from frequency offsets. GetSatelliteType is
 * the base classifier: the family, NMEA talker and Galileo helpers all go through it. The class
 * keeps no state, so its methods can be called in any order.
 */
using System;
using System.Linq;

namespace SolraRel.Data
{
    /// <summary>
    /// A position that uses -9999 in every coordinate to mean no fix.
    /// </summary>
    public struct PositionInLatLonAlt
    {
        public string name;
        public double latitude;
        public double longitude;
        public double altitude;
        /// <summary>
        /// Only a position with all three coordinates at -9999 counts as invalid; one real
        /// coordinate is enough for true. A default struct, with zeros, is therefore valid.
        /// </summary>
        public bool IsValid()
        {
            return (latitude != -9999d) ||
                        (longitude != -9999d) ||
                         (altitude != -9999d);
        }
        /// <summary>
        /// Builds the sentinel position that IsValid rejects; name is left null.
        /// </summary>
        public static PositionInLatLonAlt GetInvalid()
        {
            return new PositionInLatLonAlt { latitude = -9999d, longitude = -9999d, altitude = -9999d };
        }
    }

    public class Common
    {
        /// <summary>
        /// The branches are tested in order and the first match wins, so a PRN that falls in more
        /// than one range takes the earlier type. The Glonass and Galileo tests cast the PRN to
        /// byte before passing it on.
        /// </summary>
        public static SatelliteType GetSatelliteType(int prn)
        {
            if (prn >= SolraRel.General.clsGlobal.MIN_SVID_GPS && prn <= SolraRel.General.clsGlobal.MAX_SVID_GPS)
            {
                return SatelliteType.GPS;
            }
            else if (prn >= SolraRel.General.clsGlobal.MIN_SVID_SBAS && prn <= SolraRel.General.clsGlobal.MAX_SVID_SBAS)
            {
                return SatelliteType.SBAS;
            }
            else if (SolraRel.General.clsGlobal.IsPrnGlonass((byte)prn))
            {
                return SatelliteType.Glonass;
            }
            else if (SolraRel.General.clsGlobal.IsPrnGlonassFrequency((byte)prn))
            {
                return SatelliteType.Glonass;
            }
            else if (
                (prn >= SolraRel.General.clsGlobal.MIN_SVID_QZSS && prn <= SolraRel.General.clsGlobal.MAX_SVID_QZSS) ||
                (prn >= 173 && prn <= 182) ||
                (prn >= 183 && prn <= 187))
            {
                // Besides the QZSS constant range, PRNs 173 to 187 are also QZSS here. This branch
                // is tested before the BDS ones, so these numbers stay QZSS even if a BDS range
                // covers them.
                return SatelliteType.QZSS;
            }
            // Established that BDS BDS_GEOS PRN 150 - 154  Geostationary GEO
            else if ((prn >= SolraRel.General.clsGlobal.MIN_SVID_BDS_GEO && prn <= SolraRel.General.clsGlobal.MAX_SVID_BDS_GEO))
            {
                return SatelliteType.BDS_GEO;
            }
            else if ((prn >= SolraRel.General.clsGlobal.MIN_SVID_BDS_HR_MEOorIGSO && prn <= SolraRel.General.clsGlobal.MAX_SVID_BDS_HR_MEOorIGSO))
            {
                return SatelliteType.BDS_IGSO;
            }
            else if ((prn >= SolraRel.General.clsGlobal.MIN_SVID_BDS_LR_MEOorIGSO && prn <= SolraRel.General.clsGlobal.MAX_SVID_BDS_LR_MEOorIGSO))
            {
                return SatelliteType.BDS_MEO;
            }
            else if (SolraRel.General.clsGlobal.IsPrnGalileo((byte)prn))
            {
                return SatelliteType.Galileo;
            }
            else
            {
                // Any PRN outside every range, including 0 and negatives, ends here rather than
                // throwing.
                return SatelliteType.Unknown;
            }
        }
     
        /// <summary>
        /// Goes through GetSatelliteType, so it never throws: every type that method returns has a
        /// case below.
        /// </summary>
        public static SatelliteFamily GetSatelliteFamily(int prn)
        {
            SatelliteType type = GetSatelliteType(prn);
            return GetSatelliteFamily(type);
        }

        /// <summary>
        /// Folds the three BDS orbit types into one BDS family; every other type maps to the family
        /// of the same name.
        /// </summary>
        public static SatelliteFamily GetSatelliteFamily(SatelliteType type)
        {
            switch (type)
            {
                case SatelliteType.GPS:
                    return SatelliteFamily.GPS;
                case SatelliteType.SBAS:
                    return SatelliteFamily.SBAS;
                case SatelliteType.Glonass:
                    return SatelliteFamily.Glonass;
                case SatelliteType.QZSS:
                    return SatelliteFamily.QZSS;
                case SatelliteType.BDS_GEO:
                case SatelliteType.BDS_IGSO:
                case SatelliteType.BDS_MEO:
                    return SatelliteFamily.BDS;
                case SatelliteType.Galileo:
                    return SatelliteFamily.Galileo;
                case SatelliteType.Unknown:
                    return SatelliteFamily.Unknown;
                // Reached only by enum values outside the declared cases, such as an integer cast
                // to SatelliteType.
                default:
                    throw new System.ArgumentException("Unexpected Type " + type.ToString());
            }
        }

        /// <summary>
        /// Returns every PRN from firstPrn to lastPrn inclusive, in ascending order. Unknown has no
        /// range and throws.
        /// </summary>
        public static byte[] GetPrnNumbers(SatelliteType type)
        {
            byte firstPrn = 0;
            byte lastPrn = 0;
            switch (type)
            {
                case SatelliteType.GPS:
                    firstPrn = SolraRel.General.clsGlobal.MIN_SVID_GPS;
                    lastPrn = SolraRel.General.clsGlobal.MAX_SVID_GPS;
                    break;
                case SatelliteType.SBAS:
                    firstPrn = SolraRel.General.clsGlobal.MIN_SVID_SBAS;
                    lastPrn = SolraRel.General.clsGlobal.MAX_SVID_SBAS;
                    break;
                // Glonass bounds come from converting the first and last slot numbers to PRNs, so
                // the result covers the contiguous span between those two PRNs.
                case SatelliteType.Glonass:
                    firstPrn = SolraRel.General.clsGlobal.GlonassSlotToPrn(SolraRel.General.clsGlobal.MIN_SLOT_GLO);
                    lastPrn = SolraRel.General.clsGlobal.GlonassSlotToPrn(SolraRel.General.clsGlobal.MAX_SLOT_GLO);
                    break;
                case SatelliteType.QZSS:
                    firstPrn = SolraRel.General.clsGlobal.MIN_SVID_QZSS;
                    lastPrn = SolraRel.General.clsGlobal.MAX_SVID_QZSS;
                    break;
                case SatelliteType.BDS_GEO:
                    firstPrn = SolraRel.General.clsGlobal.MIN_SVID_BDS_GEO;
                    lastPrn = SolraRel.General.clsGlobal.MAX_SVID_BDS_GEO;
                    break;
                case SatelliteType.BDS_IGSO:
                    firstPrn = SolraRel.General.clsGlobal.MIN_SVID_BDS_HR_MEOorIGSO;
                    lastPrn = SolraRel.General.clsGlobal.MAX_SVID_BDS_HR_MEOorIGSO;
                    break;
                case SatelliteType.BDS_MEO:
                    firstPrn = SolraRel.General.clsGlobal.MIN_SVID_BDS_LR_MEOorIGSO;
                    lastPrn = SolraRel.General.clsGlobal.MAX_SVID_BDS_LR_MEOorIGSO;
                    break;
                // The Galileo range is written as numbers here instead of constants; it matches
                // the 205 to 254 pass-through in NmeaToMivomexPrn.
                case SatelliteType.Galileo:
                    firstPrn = 205;
                    lastPrn = 254;
                    break;
                default:
                    throw new System.ArgumentException("invalid type: " + type.ToString());
            }

            // Inclusive count: Galileo gives 254 - 205 + 1 = 50 entries, starting with 205.
            int svCnt = (lastPrn - firstPrn) + 1;
            byte[] prns = new byte[svCnt];
            for (byte i = 0; i < svCnt; i++)
            {
                prns[i] = (byte)(firstPrn + i);
            }
            return prns;
        }


        /// <summary>
        /// Families with one type delegate directly. Unknown, and any other value, reaches the
        /// default and throws.
        /// </summary>
        public static byte[] GetPrnNumbers(SatelliteFamily svFamily)
        {
            switch (svFamily)
            {
                case SatelliteFamily.GPS:
                    return GetPrnNumbers(SatelliteType.GPS);
                case SatelliteFamily.Glonass:
                    return GetPrnNumbers(SatelliteType.Glonass);
                case SatelliteFamily.SBAS:
                    return GetPrnNumbers(SatelliteType.SBAS);
                case SatelliteFamily.QZSS:
                    return GetPrnNumbers(SatelliteType.QZSS);
                case SatelliteFamily.BDS:
                    // The BDS list is MEO, then GEO, then IGSO, so callers should not expect it to
                    // be sorted.
                    byte[] prns = GetPrnNumbers(SatelliteType.BDS_MEO).Concat(GetPrnNumbers(SatelliteType.BDS_GEO)).Concat(GetPrnNumbers(SatelliteType.BDS_IGSO)).ToArray();
                        return prns;
                case SatelliteFamily.Galileo:
                    return GetPrnNumbers(SatelliteType.Galileo);
                default:
                        throw new System.ArgumentException(string.Format("Invalid SatelliteFamily: {0}", svFamily));
            }
        }

        /// <summary>
        /// Takes the 5-bit field in bits 8 to 12 of svInfo, giving 0 to 31.
        /// </summary>
        public static int GetFrequencyFromBinaryField(UInt16 svInfo)
        {
            int freq = (int)((svInfo & 0x1f00) >> 8);
            // 25 to 31 are read as negative offsets by subtracting 32, so 25 gives -7 and 31 gives
            // -1. For example, svInfo 0x1A00 gives 26, then -6. Values from 0 to 24 come back
            // unchanged.
            if (freq >= 25 && freq <= 31)
            {
                freq -= 32;
            }
            return freq;
        }

        /// <summary>
        /// Get supported frequencies of Glonass SVs
        /// </summary>
        public static int[] GetAllFrequencies()
        {
            // The fourteen offsets from -7 to 6. A new array is built on each call, so callers may
            // change it.
            return new int[] { -7, -6, -5, -4, -3, -2, -1, 0, 1, 2, 3, 4, 5, 6 };
        }

        // Split an NMEA message at commas.
        // Before we split, if there is an asterisk (checksum) remove it and all 
        // of the following text from the line.
        // parameter lineNMEA is the NMEA message/string
        // returns the individual fields of the NMEA message will end up in an array
        public static string[] SplitNmeaMessage(string lineNMEA)
        {
            // Only the first asterisk counts. The talker and sentence name stay as fields[0], and
            // empty fields between commas are kept. For example, "$GPGGA,1,,2*4F" gives "$GPGGA",
            // "1", "" and "2".
            string cleanLine = lineNMEA;
            int asterisk = cleanLine.IndexOf('*');
            if (asterisk >= 0)
            {// Found an asterisk.
                cleanLine = cleanLine.Substring(0, asterisk);
            }
            string[] fields = cleanLine.Split(',');
            return fields;
        }

        /// <summary>
        /// SBAS, QZSS and Unknown PRNs, as well as GPS, reach the final GP return.
        /// </summary>
        public static NmeaMessageType GetSatelliteNmeaType(int prn)
        {
            SatelliteFamily family = GetSatelliteFamily(prn);
            if (SatelliteFamily.Glonass == family)
            {
                return NmeaMessageType.GL;
            }

            if (SatelliteFamily.BDS == family)
            {
                return NmeaMessageType.GB;
            }
            if (SatelliteFamily.Galileo == family)
            {
                return NmeaMessageType.GA;
            }
            
            // All others come out as $GP messages
            return NmeaMessageType.GP; 
        }

        // This method will convert NMEA PRN to MivoMex PRN
        // in some cases SV number from $GP message is different from that from $GL, $GB messages
        public static byte NmeaToMivomexPrn(byte nmeaPrn, NmeaMessageType nmeaMessageType, byte gnssSystemId = 0)
        {
            // The range tests run in order, and the talker type and gnssSystemId decide the low
            // numbers. PRN 1 to 32 is kept only for GP, or for GN with system id 0 or 1. From GA,
            // or from GN with id 3, it reaches the Galileo branch near the end. From GL, GB or
            // another GN id it reaches the throw.
            int mivomexPrn = 0;
            if (nmeaPrn == 0)
            {
                // 0 won't be converted, sometime PRN in NMEA message is 0 while others fields are > 0, should be caused by SW defect
                mivomexPrn = nmeaPrn;
            }
            else
            {
                // GPS numbers pass through unchanged; 65 to 88, on the next branch, also pass
                // through.
                if (nmeaPrn >= 1 &&
                    nmeaPrn <= 32 &&
                    ((nmeaMessageType == NmeaMessageType.GP) ||
                    (nmeaMessageType == NmeaMessageType.GN && (gnssSystemId == 0 || gnssSystemId == 1))))
                {
                    mivomexPrn = nmeaPrn;
                }
                else if (nmeaPrn >= 65 && nmeaPrn <= 88)
                {
                    mivomexPrn = nmeaPrn;
                }
                else if (nmeaPrn >= 121 && nmeaPrn <= 130)
                {
                    // The first NMEA block is shifted to 150 to 159: 121 gives 150 and 130 gives
                    // 159.
                    mivomexPrn = nmeaPrn - 121 + 150;
                }
                else if (nmeaPrn >= 131 && nmeaPrn <= 157)
                {
                    // The second block is shifted to 38 to 64: 131 gives 38 and 157 gives 64.
                    mivomexPrn = nmeaPrn - 131 + 38;
                }
                else if (nmeaPrn >= 33 && nmeaPrn <= 51 &&
                    !(nmeaPrn <= 36 && (nmeaMessageType == NmeaMessageType.GA ||
                    (nmeaMessageType == NmeaMessageType.GN && gnssSystemId == 3))))
                {
                    // NMEA 33-51 become SBAS (33-36 only when not from a Galileo talker): 33 gives 120, 51 gives 138.
                    mivomexPrn = nmeaPrn - 32 + 119;
                }
                else if (nmeaPrn >= 52 && nmeaPrn <= 64)
                {
                    // This range returns 0 at once instead of throwing.
                    return 0;
                }
                else if ((nmeaPrn >= 173 && nmeaPrn <= 182) ||
                    (nmeaPrn >= 183 && nmeaPrn <= 187) ||
                    (nmeaPrn >= 193 && nmeaPrn <= 202))
                {
                    // QZSS numbers, and 193 to 202, are already in Mivomex numbering.
                    mivomexPrn = nmeaPrn;
                }
                else if (nmeaPrn >= 205 && nmeaPrn <= 254)
                {
                    mivomexPrn = nmeaPrn;
                }
                else if ((nmeaPrn >= 1 && nmeaPrn <= 36)
                    && (nmeaMessageType == NmeaMessageType.GA ||
                    (nmeaMessageType == NmeaMessageType.GN && gnssSystemId == 3)))
                {
                    // Galileo talker numbers 1 to 36 move to 205 to 240. For example, GA 5 gives
                    // 209 and GA 33 gives 237, because the SBAS branch above excludes 33 to 36 for
                    // a Galileo talker.
                    mivomexPrn = nmeaPrn - 1 + 205;
                }
                else
                {
                    // Gaps such as 89 to 120, 158 to 172 and 255 land here, as do low PRNs from
                    // talkers no branch accepts.
                    throw new System.ArgumentException("Invalid nmeaPrn " + nmeaPrn);
                }
            }
            return (byte)mivomexPrn;
        }

        // Converts MivomexPrn to NmeaPrn for BDS satellites when forNMEA is set
        public static byte GetPrnForGUI(byte prn, bool forNMEA)
        {
            // When forNMEA is false, the PRN is returned unchanged.
            if (forNMEA)
            {
                // The two ranges together cover 150 to 159, which become 1 to 10; for example, 152
                // gives 3.
                if ((prn >= 150 && prn <= 154) ||
                    (prn >= 155 && prn <= 159))
                {
                    return (byte)(prn - 150 + 1);
                }
                else if (prn >= 38 && prn <= 64)
                {
                    // 38 to 64 become 11 to 37, so 38 gives 11. This numbering differs from the
                    // 121 to 157 inputs of NmeaToMivomexPrn.
                    return (byte)(prn - 38 + 11);
                }
                else // qzss inline with nmea 
                {
                    return prn;
                }
            }

            return prn;
            
        }

        public static NmeaMessageType GetNmeaMessageType(string nmeaMessageName)
        {
            // The name must start with '$' and hold at least the two talker letters.
            if (nmeaMessageName.Length < 3 || nmeaMessageName[0] != '$')
            {
                throw new System.ArgumentException("Invalid NMEA message name " + nmeaMessageName);
            }
            // The talker letters are upper-cased, so "$gpgga" also gives GP. Any talker not tested
            // below throws.
            string nmeaMessagePrefix = nmeaMessageName.Substring(1, 2).ToUpper();
            if ("GP" == nmeaMessagePrefix)
            {
                return NmeaMessageType.GP;
            }
            else if ("GL" == nmeaMessagePrefix)
            {
                return NmeaMessageType.GL;
            }
            else if ("GB" == nmeaMessagePrefix)
            {
                return NmeaMessageType.GB;
            }
            else if ("GN" == nmeaMessagePrefix)
            {
                return NmeaMessageType.GN;
            }
            else if ("GA" == nmeaMessagePrefix)
            {
                return NmeaMessageType.GA;
            }
            else
            {
                throw new System.ArgumentException("Invalid NMEA message name prefix " + nmeaMessageName);
            }
        }

        public static DateTime getUTCFromGPSTime(int gpsweek, double tow, int utcoffset)
        {
            // Week 0 is treated as no time and gives a zero-tick DateTime.
            if (gpsweek == 0)
            {
                return new DateTime(0);
            }
            // GPS time epoch. The result has DateTimeKind Unspecified.
            DateTime d0 = new DateTime(1980,1,6,0,0,0);
            DateTime dw = d0.AddDays(gpsweek*7);
            // Leap seconds are removed by subtracting utcoffset from tow. For example, week 1, tow
            // 3600 and offset 18 give the epoch plus 7 days plus 3582 seconds.
            DateTime dutc = dw.AddSeconds(tow-utcoffset);
            return dutc;
        }

        public static int GetGlonassFreqOffsetFromSlot(int slotNum)
        {
            //the relationship of glonass slot number and channel frequency offset
            //Refer to GLONASS ICD
            int[] GlonassFreqOffset = { 1, -4, 5, 6, 1, -4, 5, 6, -2, -7, 0, -1, -2, -7, 0, -1, 4, -3, 3, 2, 4, -3, 3, 2 };
            // Slots run from 1 to 24 and index the table from zero.
            if (slotNum < 1 || slotNum > 24)
            {
                throw new System.ArgumentException("Invalid Glonass Slot Number " + slotNum);
            }
            
            
            // For example, slot 1 gives 1 and slot 10 gives -7.
            return GlonassFreqOffset[slotNum - 1];
        }

        /// <summary>
        /// The two GLONASS slots that share one frequency offset.
        /// </summary>
        public struct GlonassSlotPair
        {
            public GlonassSlotPair(byte first, byte second)
            {
                First = first;
                Second = second;
            }

            public byte First;
            public byte Second;
        }
        /// <summary>
        /// Each non-zero pair lists the two slots that the table in GetGlonassFreqOffsetFromSlot
        /// gives that offset. For example, -7 gives slots 10 and 14.
        /// </summary>
        public static GlonassSlotPair GetGlonassSlotFromFreqOffset(int freqOffset)
        {
            GlonassSlotPair slot;

            switch (freqOffset)
            {
                case -7:
                    slot = new GlonassSlotPair(10, 14);
                    return slot;
                case -6:
                    // -6 and -5 appear nowhere in that table, so they return the pair (0, 0)
                    // instead of throwing. Offsets outside -7 to 6 throw.
                    slot = new GlonassSlotPair(0, 0);
                    return slot;
                case -5:
                    slot = new GlonassSlotPair(0, 0);
                    return slot;
                case -4:
                    slot = new GlonassSlotPair(2, 6);
                    return slot;
                case -3:
                    slot = new GlonassSlotPair(18,22);
                    return slot;
                case -2:
                    slot = new GlonassSlotPair(9, 13);
                    return slot;
                case -1:
                    slot = new GlonassSlotPair(12, 16);
                    return slot;
                case 0:
                    slot = new GlonassSlotPair(11, 15);
                    return slot;
                case 1:
                    slot = new GlonassSlotPair(1, 5);
                    return slot;
                case 2:
                    slot = new GlonassSlotPair(20, 24);
                    return slot;
                case 3:
                    slot = new GlonassSlotPair(19, 23);
                    return slot;
                case 4:
                    slot = new GlonassSlotPair(17, 21);
                    return slot;
                case 5:
                    slot = new GlonassSlotPair(3, 7);
                    return slot;
                case 6:
                    slot = new GlonassSlotPair(4, 8);
                    return slot;
                default:
                    throw new System.ArgumentException("Invalid freqOffset " + freqOffset);
            }
        }


        public static byte ConvertPrnToGalileo(byte prn)
        {
            // Only a PRN that GetSatelliteType classes as GPS can be remapped; every other PRN
            // comes back unchanged.
            if (GetSatelliteFamily(prn) != SatelliteFamily.GPS)
            {
                return prn;
            }

            // GUI PRNs 1, 2, 3, 4 map to PRNs 11, 12, 19, 20.
            if (prn == 1)
            {
                return 11;
            }
            else if (prn == 2)
            {
                return 12;
            }
            else if (prn == 3)
            {
                return 19;
            }
            else if (prn == 4)
            {
                return 20;
            }
            else
            {
                return prn;
            }
        }

        /// <summary>
        /// Returns the satellite family of the PRN, treating GPS PRNs 1 to 10 as Galileo.
        /// </summary>
        public static SatelliteFamily ConvertPrnToGalileoFamily(byte prn)
        {
            // The family is taken twice from the same PRN. PRNs 1 to 10 become Galileo only when
            // GetSatelliteType already classes them as GPS.
            SatelliteFamily result = GetSatelliteFamily(prn);
            if (GetSatelliteFamily(prn) == SatelliteFamily.GPS)
            {
                if ((prn >= 1)&&
                    (prn <= 10))
                {
                    result = SatelliteFamily.Galileo;
                }
            }
            return result;
        }
    }
}
