/*
 * Holds one GPS message 41 as raw strings, filled either from a hashtable of decoded fields or
 * straight from a comma-separated log line. No value is converted to a number; each field keeps
 * the text it was given.
 */
using System;
using SolraRel.MessageHandling;
using System.Collections;


namespace SolraRel.Data
{
	public class InputDataMessage41
	{
		public String NavValid;
		public String NavType;
		public String GPSWeek;
		public String TOW;
		public String CalendarDate;
		public String UTCYear;
		public String UTCMonth;
		public String UTCDay;
		public String UTCHour;
		public String UTCMinute;
		public String UTCSecond;
		public String SatelliteID;
		public String Heading;
		public String HDOP;
		public String EHPE;
		public String Latitude;
		public String Longitude;
		public String Altitude;
		public String NumSVsInFix;
		public String SOG;

		/// <summary>
		/// Looks up a decoded field by its display name; when the key is absent the target is left
		/// as it was, which for a new object is null.
		/// </summary>
		private static void ReadValue( Hashtable msgH, string name, ref string value )
		{
			if( msgH.ContainsKey( name ) == true ) 
			{ value = ((OutputMsg)msgH[name]).decodeValue; }
		}

		/// <summary>
		/// Keys must match these display names exactly; any missing key leaves its field null.
		/// CalendarDate is read as its own key here rather than built from the UTC parts.
		/// </summary>
		public static InputDataMessage41 CreateFromHashtable( Hashtable msgH )
		{
			InputDataMessage41 msg41 = new InputDataMessage41();
			ReadValue( msgH, "Nav Valid",    ref msg41.NavValid );
			ReadValue( msgH, "NAV Type",     ref msg41.NavType );
			ReadValue( msgH, "Extended Week Number",     ref msg41.GPSWeek );
			ReadValue( msgH, "TOW",          ref msg41.TOW );
			ReadValue( msgH, "CalendarDate",          ref msg41.CalendarDate );
			ReadValue( msgH, "Course Over Ground (COG True)",    ref msg41.Heading );
			ReadValue( msgH, "HDOP",         ref msg41.HDOP );
			ReadValue( msgH, "Estimated Horizontal Position Error",     ref msg41.EHPE );
			ReadValue( msgH, "Latitude",     ref msg41.Latitude );
			ReadValue( msgH, "Longitude",    ref msg41.Longitude );
			ReadValue( msgH, "Altitude from Ellipsoid",     ref msg41.Altitude );
			ReadValue( msgH, "Number of SVs in Fix",  ref msg41.NumSVsInFix );
			ReadValue( msgH, "UTC Year",         ref msg41.UTCYear );
			ReadValue( msgH, "UTC Month",     ref msg41.UTCMonth );
			ReadValue( msgH, "UTC Day",     ref msg41.UTCDay );
			ReadValue( msgH, "UTC Hour",     ref msg41.UTCHour );
			ReadValue( msgH, "UTC Minute",     ref msg41.UTCMinute );
			ReadValue( msgH, "UTC Second",     ref msg41.UTCSecond );
			ReadValue( msgH, "Speed Over Ground (SOG)",     ref msg41.SOG );

			return( msg41 );
		}

		public static InputDataMessage41 CreateFromGPSLine( string rs_msg41 )
		{
			string[] values = (rs_msg41.Split(','));
			// Field 0 must parse as 41, otherwise an ArgumentException is thrown; a non-numeric
			// field 0 makes int.Parse throw first.
			if( int.Parse( (string)values[0]) != 41 ) { throw new ArgumentException( "Invalid gps line for MSG 69,133: " + rs_msg41 ); }
			// The fixed indices below need at least 35 fields; HDOP at index 34 is the highest
			// read.
			InputDataMessage41 msg41 = new InputDataMessage41();

			msg41.NavValid = (string)values[1];
			msg41.NavType = (string)values[2];
			msg41.GPSWeek = (string)values[3];
			msg41.TOW = (string)values[4];
			msg41.UTCYear = (string)values[5];
			msg41.UTCMonth = (string)values[6];
			msg41.UTCDay = (string)values[7];
			msg41.UTCHour = (string)values[8];
			msg41.UTCMinute = (string)values[9];
			msg41.UTCSecond = (string)values[10];
			// Built in day-month-year order from fields 7, 6 and 5, joined by hyphens, so year
			// "Y", month "M", day "D" give "D-M-Y".
			msg41.CalendarDate = ((string)values[7]+ "-" + (string)values[6]+ "-" + (string)values[5]);
			msg41.Latitude = (string)values[12];
			msg41.Longitude =(string)values[13];
			msg41.Altitude = (string)values[14];
			msg41.Heading = (string)values[18];
			msg41.EHPE = (string)values[22];
			msg41.HDOP = (string)values[34];
			msg41.NumSVsInFix = (string)values[33];
			msg41.SOG = (string)values[17];
			return( msg41 );
		}
	}
}
