/*
 * Keeps one ephemeris flag per satellite, keyed by the byte PRN, filled by parsing lines of
 * message type 30 and read back when formatting satellites in a fix. Messages must be parsed
 * before formatting, since satellites with no stored state are left out of the string.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace SolraRel.Data
{
    class SatellitesStateData
    {
        public class SatelliteState
        {
            public byte EphemerisFlag;
        }

        /// <summary>
        /// Entries are only added or updated, never removed, so a flag persists until a later
        /// message for the same PRN replaces it.
        /// </summary>
        private Dictionary<byte, SatelliteState> _statuses = new Dictionary<byte, SatelliteState>();
        /// <summary>
        /// Returns null rather than throwing when no message for this PRN has been parsed yet.
        /// </summary>
        public SatelliteState this[byte prnWithFreq]
        {
            get 
            {
                SatelliteState s;
                if (_statuses.TryGetValue(prnWithFreq, out s))
                    return s;
                else
                    return null;
            }
        }

        /// <summary>
        /// Walks PRNs from 0 up to MAX_PRN, keeping those flagged in SatellitesFreq that also have
        /// stored state. Output is space-separated "prn_flag" pairs, e.g. PRNs 3 and 7 with flags 1
        /// and 0 give "3_1 7_0"; an empty string if none match.
        /// </summary>
        public string GetStatusStringForSatellitesInFix(SatellitesInFixData satellitesInFix)
        {
            var sb = new StringBuilder();
            for(byte i = 0; i < SatellitesInFixData.MAX_PRN; i++)
            {
                if (satellitesInFix.SatellitesFreq[i])
                {
                    SatelliteState s = this[i];
                    if ((s != null) && satellitesInFix.SatellitesFreq[i])
                    {
                        if (sb.Length > 0)
                            sb.Append(" ");
                        sb.Append(i.ToString());
                        sb.Append("_");
                        sb.Append(s.EphemerisFlag.ToString());
                    }
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Fields are comma-separated: field 0 must trim to "30", field 1 is the PRN and field 11
        /// the ephemeris flag; byte.Parse throws on non-numeric or over-255 values.
        /// </summary>
        public void UpdateStatusFromMessage30(string gps30Line)
        {
            string[] items = gps30Line.Split(',');

            //  Check that the line is valid

            if (items.Length < 12)
                throw new ArgumentException("Unexpected gps line: " + gps30Line);

            if (items[0].Trim() != "30")
                throw new ArgumentException("Unexpected gps line: " + gps30Line);

            //  Update the dictionary

            byte prn = byte.Parse(items[1]);
            byte ephemerisFlag = byte.Parse(items[11]);
            SatelliteState s;
            // An existing entry is changed in place, so objects already returned by the indexer
            // see the new flag.
            if (_statuses.TryGetValue(prn, out s))
            {
                s.EphemerisFlag = ephemerisFlag;
            }
            else
            {
                _statuses.Add(prn, new SatelliteState { EphemerisFlag = ephemerisFlag });
            }
        }
    }
}
