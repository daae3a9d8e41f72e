/*
 * Parses one "69,133" GPS log line into scaled numbers: seconds, degrees and metres. Fields not
 * set keep -9999 or 0 as their defaults.
 */
using System;

namespace SolraRel.Data
{
	public class InputDataMessage69_133
	{
		/// <summary>
		/// -9999 marks a value that was never parsed or was reported as unavailable.
		/// </summary>
		public double TimeSinceReset = -9999;
		public double Latitude = -9999;
		public double Longitude = -9999;
		public double Altitude = -9999;
		public ushort Altitude_M = 0;
		public ushort MajorLength = 0;
		public ushort MinorLength = 0;
		public ushort Theta = 0;
		public bool IsValid = false;

		public static InputDataMessage69_133 CreateFromGPSLine( string line )
		{
			string[] values = line.Split(',');
			// Both field 0 and field 1 must match, or an ArgumentException is thrown.
			if( int.Parse( (string)values[0]) != 69 || 
				int.Parse( (string)values[1]) != 133 
				)
			{ 
				throw new ArgumentException( "Invalid gps line for MSG 69,133: " + line ); 
			}
			InputDataMessage69_133 msg69 = new InputDataMessage69_133();

            // Milliseconds to seconds: 123456 becomes 123.456.
            msg69.TimeSinceReset = Convert.ToUInt32( values[2] )/1000.0;
			// Integer degrees scaled by 1e7: 374000000 becomes 37.4.
			msg69.Latitude =  (Convert.ToInt32( values[3] ) / (double)1e7);
			msg69.Longitude =  (Convert.ToInt32( values[4] ) / (double)1e7);
			msg69.Altitude = Convert.ToInt16( values[5] );
			// -32768, the smallest Int16, is the no-altitude value; otherwise the reading is in
			// hundredths, so 1234 becomes 12.34.
			if( msg69.Altitude == -32768 )
			{
				msg69.Altitude = -9999; // Invalid.
			} else {
				msg69.Altitude /= 100.0;
			}
			msg69.MajorLength = Convert.ToUInt16( values[6] );
			msg69.MinorLength = Convert.ToUInt16( values[7] );
			msg69.Theta = Convert.ToUInt16( values[8] );
			msg69.Altitude_M = Convert.ToUInt16( values[9] );
			// Valid only when field 11 is exactly "1".
			msg69.IsValid = ( "1" == values[11] );

			return( msg69 );
		}

		public InputDataMessage69_133()
		{
		}
	}
}
