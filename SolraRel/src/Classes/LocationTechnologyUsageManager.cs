/*
 * Builds and sends a location technology usage status request over a CommunicationManager, and
 * parses a comma-separated reply line into two sets of technology flags. A request's fields become
 * a "222,17,..." text line, which the global protocol converter turns into raw data that is then
 * written to the channel. The parser checks the line's first two fields and reads fields 5 and 6
 * as 16-bit masks. Each technology in a set is then set from its bit mask. Nothing in this class
 * assigns LastResponse.
 */
using System;
using System.Collections.Specialized;
using SolraRel.Communication;
using SolraRel.Data;

namespace SolraRel.Classes
{
    /// <summary>
    /// Query MID 17 and then parse the corresponding quad responses into a LocationTechnologyStatusResponse.
    /// </summary>
    public class LocationTechnologyUsageManager
    {
        CommunicationManager m_comm;
        public LocationTechnologyStatusResponse LastResponse { get; set;}
        public LocationTechnologyUsageManager(CommunicationManager comm)
        { 
            m_comm = comm;
        }
        
        public void SendRequest()
        {
            LocationTechnologyStatusRequest request = new LocationTechnologyStatusRequest();
            // All three request fields keep their zero defaults in this overload.
            SendRequest(request);
        }
        public void SendRequest(byte pos_req_id, ushort meas_gps_week, uint meas_gps_seconds)
        {
            LocationTechnologyStatusRequest request = new LocationTechnologyStatusRequest()
                {POS_REQ_ID = pos_req_id, MEAS_GPS_WEEK = meas_gps_week, MEAS_GPS_SECONDS = meas_gps_seconds};
            SendRequest(request);            
        }
        private void SendRequest(LocationTechnologyStatusRequest request)
        {
            string rawdata = request.ToRawString(m_comm);        
            m_comm.WriteData(rawdata);
        }
        public class LocationTechnologyStatusRequest
        {
            public byte   POS_REQ_ID;
            public ushort MEAS_GPS_WEEK; 
            public uint   MEAS_GPS_SECONDS;
    
            public string ToGPS()
            {
                // Fields appear in declaration order, so POS_REQ_ID 3, week 2100 and seconds 5000
                // give "222,17,3,2100,5000".
                string gpsString = string.Format("222,17,{0},{1},{2}", POS_REQ_ID, MEAS_GPS_WEEK, MEAS_GPS_SECONDS);
                return gpsString;
            }
            public string ToRawString(CommunicationManager comm)
            {
                string rawString = General.clsGlobal.g_Protocols.ConvertFieldsToRaw(ToGPS(), "Location Technology Usage Status Request", "OSP");
                return rawString;
            }   
        }
    }

    public class LocationTechnologyStatusResponse
    {
        public LocationTechnologySet LocationTechnologySet1;
        public LocationTechnologySet LocationTechnologySet2;

        /// <summary>
        /// Both sets start empty and non-null; CreateFromGPSLine replaces them with parsed sets.
        /// </summary>
        public LocationTechnologyStatusResponse()
        {
            LocationTechnologySet1 = new LocationTechnologySet();
            LocationTechnologySet2 = new LocationTechnologySet();
        }

        public static LocationTechnologyStatusResponse CreateFromGPSLine(string line)
        {
            string[] fields = line.Split(new char[] { ',' });
            // Int32.Parse throws FormatException on a non-numeric field, and a line with too few
            // fields throws IndexOutOfRangeException here or when fields 5 and 6 are read.
            if (Int32.Parse(fields[0]) != 78 || Int32.Parse(fields[1]) != 17)
            { 
                throw new ArgumentException("Invalid gps line for MSG 78,17: " + line);
            }
            LocationTechnologyStatusResponse response = new LocationTechnologyStatusResponse();
            // Convert.ToUInt16 throws OverflowException for values above 65535.
            ushort locationTechnologySet1 = Convert.ToUInt16(fields[5]);
            ushort locationTechnologySet2 = Convert.ToUInt16(fields[6]);
            
            // The BitVector32 mask indexer is true only when every bit of the mask is set, so
            // value 5 (binary 101) gives true for mask 4 and false for mask 2.
            BitVector32 locationTechnologySet1_bitvector = new BitVector32(locationTechnologySet1);
            ushort locationTechnologySet2_bitvector = locationTechnologySet2;
            
            LocationTechnologySet s = new LocationTechnologySet();            
            
            foreach (LocationTechnology tech in LocationTechnology.ListForSet1)
            {
                s[tech] = locationTechnologySet1_bitvector[tech.BitMask];                 
            }
            response.LocationTechnologySet1 = s;

            BitVector32 bits = new BitVector32(locationTechnologySet2_bitvector);
            // A new set is created so the second half does not overwrite the set already stored in
            // LocationTechnologySet1.
            s = new LocationTechnologySet();
            foreach (LocationTechnology tech in LocationTechnology.ListForSet2)
            {
                s[tech] = bits[tech.BitMask];
            }
            response.LocationTechnologySet2 = s;
            
            return response;
        }
    }
}
