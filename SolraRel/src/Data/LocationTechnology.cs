/*
 * Models the Location Technology Constraints request. LocationTechnologyConstraintsData holds two
 * technology sets, some scalar settings and a list of use cases. ToGPS writes these as
 * comma-separated text that begins with 222,16. ToRawString passes that text to the global
 * protocol manager to build the raw message. LocationTechnology pairs a single-bit mask with a
 * display name, and LocationTechnologySet maps technologies to on or off and ORs the enabled masks
 * into one 16-bit value. Set 1 and set 2 reuse the same bit positions, so a mask means something
 * only inside the set it is added to.
 */
using System;
using System.Collections.Generic;
using SolraRel.Communication;
using SolraRel.Reporting;
using SolraRel.General;



namespace SolraRel.Data
{
    /// <summary>
    /// Field values are written out in the order fixed by ToGPS.
    /// </summary>
    public class LocationTechnologyConstraintsData
    {
        public LocationTechnologySet LocationTechnologySet1 = new LocationTechnologySet();
        public LocationTechnologySet LocationTechnologySet2 = new LocationTechnologySet();
        /// <summary>
        /// Derived from UserCases and cast to byte, so it reflects the list size only up to 255.
        /// </summary>
        public byte NumTechSpecUseCases { get { return (byte)UserCases.Count; } }

        public class TechSpecUserCase
        {
            public byte PTAType;
            public ushort PTASubTypeAndMode;
            public byte PTAContextID;
        }
        /// <summary>
        /// The list reference is readonly, but callers add and remove entries directly.
        /// </summary>
        public readonly List<TechSpecUserCase> UserCases = new List<TechSpecUserCase>();

        public byte ScopingMode;
        public ushort PosReqId;
        public byte DefaultOverride;
        public ushort PwrDrainConst;
        public byte TimeAccPriority;


        public string ToGPS()
        {
            // Example: with all scalars at 0, only GPS enabled in set 1, and no use cases, this
            // gives "222,16,0,0,0,1,0,0,0,0".
            string result = string.Format("{0},{1},{2},{3},{4},{5},{6},{7},{8},{9}",
                                                           222,
                                                           16,
                                                           ScopingMode,
                                                           PosReqId,
                                                           DefaultOverride,
                                                           LocationTechnologySet1.ToUInt16(),
                                                           LocationTechnologySet2.ToUInt16(),
                                                           PwrDrainConst,
                                                           TimeAccPriority,
                                                           NumTechSpecUseCases
                                                           );

            // Each use case appends ",type,subtype,context". The three-field groups therefore
            // follow the count field, which comes from the same list.
            foreach (TechSpecUserCase userCase in UserCases)
            {
                result += string.Format(",{0},{1},{2}", userCase.PTAType, userCase.PTASubTypeAndMode, userCase.PTAContextID);
            }

            return result;
        }

   
        /// <summary>
        /// Builds from ToGPS and converts through clsGlobal.g_Protocols under the message name
        /// "Location Technology Constraints Request" and protocol "OSP".
        /// </summary>
        public string ToRawString(CommunicationManager comm)
        {
            //use protocolmanager's conversion method to build the message
            string tmpMsg = clsGlobal.g_Protocols.ConvertFieldsToRaw(this.ToGPS(), "Location Technology Constraints Request", "OSP");
            return tmpMsg;
        }
    
    }

    /// <summary>
    /// Has no Equals or GetHashCode override, so dictionaries compare instances by reference; two
    /// instances with the same mask count as different keys.
    /// </summary>
    public class LocationTechnology
    {
        public readonly UInt16 BitMask;
        public readonly string Name;

        public LocationTechnology(UInt16 bitMask, string name)
        {
            BitMask = bitMask;
            Name = name;
        }

        /// <summary>
        /// Returns Name, so anything that displays the object shows its label.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Example: 2^15 = 32768. Only indexes 0 to 15 fit in UInt16.
        /// </summary>
        static UInt16 GetBitMask(byte bitIndex)
        {
            return (UInt16)Math.Pow(2, bitIndex);
        }

        /// <summary>
        /// Set 1 uses bits 0 to 8 and bit 15.
        /// </summary>
        public static readonly LocationTechnology Set1_GPS = new LocationTechnology(GetBitMask(0), "GPS");
        public static readonly LocationTechnology Set1_Glonass = new LocationTechnology(GetBitMask(1), "GLONASS");
        public static readonly LocationTechnology Set1_Galileo = new LocationTechnology(GetBitMask(2), "Galileo");
        public static readonly LocationTechnology Set1_BDS_II = new LocationTechnology(GetBitMask(3), "BDS-II");
        public static readonly LocationTechnology Set1_SBAS = new LocationTechnology(GetBitMask(4), "SBAS(WAAS, EGNOS, MSAS, GAGAN)");
        public static readonly LocationTechnology Set1_QZSS = new LocationTechnology(GetBitMask(5), "QZSS");
        public static readonly LocationTechnology Set1_QZSS_IMES = new LocationTechnology(GetBitMask(6), "QZSS IMES");
        public static readonly LocationTechnology Set1_GPS_L1C = new LocationTechnology(GetBitMask(7), "GPS L1C");
        public static readonly LocationTechnology Set1_BDS_III = new LocationTechnology(GetBitMask(8), "BDS-III");
        public static readonly LocationTechnology Set1_GNSS_EXT = new LocationTechnology(GetBitMask(15), "GNSS EXT");

        /// <summary>
        /// Set 2 reuses the same bits, so Set2_MEMS and Set1_GPS both have mask 1.
        /// </summary>
        public static readonly LocationTechnology Set2_MEMS = new LocationTechnology(GetBitMask(0), "MEMS");
        public static readonly LocationTechnology Set2_MEMS_EXT = new LocationTechnology(GetBitMask(1), "MEMS EXT");
        public static readonly LocationTechnology Set2_WIFI = new LocationTechnology(GetBitMask(2), "WIFI");
        public static readonly LocationTechnology Set2_WIFI_EXT = new LocationTechnology(GetBitMask(3), "WIFI EXT");
        public static readonly LocationTechnology Set2_BLE = new LocationTechnology(GetBitMask(4), "BLE");
        public static readonly LocationTechnology Set2_BLE_EXT = new LocationTechnology(GetBitMask(5), "BLE EXT");
        public static readonly LocationTechnology Set2_CELLULAR = new LocationTechnology(GetBitMask(6), "CELLULAR");
        public static readonly LocationTechnology Set2_CELLULAR_EXT = new LocationTechnology(GetBitMask(7), "CELLULAR EXT");
        public static readonly LocationTechnology Set2_EOTD = new LocationTechnology(GetBitMask(8), "EOTD");
        public static readonly LocationTechnology Set2_MEMS_GATEWAY = new LocationTechnology(GetBitMask(15), "MEMS GATEWAY");

        /// <summary>
        /// Listed in ascending bit order.
        /// </summary>
        public static readonly LocationTechnology[] ListForSet1 = new LocationTechnology[]{
                                                                                            LocationTechnology.Set1_GPS,
                                                                                            LocationTechnology.Set1_Glonass,
                                                                                            LocationTechnology.Set1_Galileo,
                                                                                            LocationTechnology.Set1_BDS_II,
                                                                                            LocationTechnology.Set1_SBAS,
                                                                                            LocationTechnology.Set1_QZSS,
                                                                                            LocationTechnology.Set1_QZSS_IMES,
                                                                                            LocationTechnology.Set1_GPS_L1C,
                                                                                            LocationTechnology.Set1_BDS_III,
                                                                                            LocationTechnology.Set1_GNSS_EXT
                                                                                        };

        public static readonly LocationTechnology[] ListForSet2 = new LocationTechnology[]{
                                                                                            LocationTechnology.Set2_MEMS,
                                                                                            LocationTechnology.Set2_MEMS_EXT,
                                                                                            LocationTechnology.Set2_WIFI,
                                                                                            LocationTechnology.Set2_WIFI_EXT,
                                                                                            LocationTechnology.Set2_BLE,
                                                                                            LocationTechnology.Set2_BLE_EXT,
                                                                                            LocationTechnology.Set2_CELLULAR,
                                                                                            LocationTechnology.Set2_CELLULAR_EXT,
                                                                                            LocationTechnology.Set2_EOTD,
                                                                                            LocationTechnology.Set2_MEMS_GATEWAY
                                                                                            };
    }

    public class LocationTechnologySet
    {
        /// <summary>
        /// Only technologies that were read or written through the indexer are present.
        /// </summary>
        readonly Dictionary<LocationTechnology, bool> m_Technologies;
        public LocationTechnologySet()
        {
            m_Technologies = new Dictionary<LocationTechnology, bool>();
        }

        /// <summary>
        /// Even a read adds an entry set to false, so looking up a technology changes the key set
        /// but not the ToUInt16 result.
        /// </summary>
        public bool this[LocationTechnology technology]
        {
            get
            {
                AddIfNotExists(technology);
                return m_Technologies[technology];
            }
            set
            {
                AddIfNotExists(technology);
                m_Technologies[technology] = value;
            }
        }

        public UInt16 ToUInt16()
        {
            UInt16 result = 0;
            // Example: GPS (1), Galileo (4) and GNSS EXT (32768) turned on give 32773. Disabled
            // entries add nothing.
            foreach (LocationTechnology tech in m_Technologies.Keys)
            {
                if (m_Technologies[tech])
                {
                    result |= tech.BitMask;
                }
            }
            return result;
        }

        /// <summary>
        /// Example: 32773 becomes "1000 0000 0000 0101", padded to 16 digits and split into groups
        /// of four.
        /// </summary>
        public string ToBinaryString()
        {
            UInt16 val = ToUInt16();
            int charLen = 16;
            string s1 = Convert.ToString(val, 2).PadLeft(charLen, '0');
            // The space is inserted in the loop step before the next test. Inserts at 4, 9 and 14
            // lengthen the string to 19, which ends the loop after three spaces.
            for (int i = 4; i < s1.Length; s1 = s1.Insert(i, " "), i += 5) ;
            return s1;
        }

        void AddIfNotExists(LocationTechnology technology)
        {
            if (!m_Technologies.ContainsKey(technology))
            {
                m_Technologies.Add(technology, false);
            }
        }
    }
}
