using System;
using System.Windows.Forms;
using SolraRel.General;
using System.Drawing;		// for color

namespace SolraRel.TruthData
{
    /// <summary>
    /// Broadcast ephemeris and clock parameters for one satellite. Units follow the per-field
    /// comments, and fields without a comment have no unit given here.
    /// </summary>
    public class RinexEph
    {
        // The parameters (have to be public)
        public byte svid;
        public byte ura_ind;
        public double iode;     // Issue of Data (Ephemeris)
        public double af0;    //bias coefficient
        public double m0;  //mean anomaly at reference time
        public double ecc; //eccentricity
        public double sqrta; //Square root of the semi-major axis (square meters)
        public double omega0; //Longitude of the ascending mode (Earth-fixed) at weekly epoch
        public double i0;  //Inclination angle
        public double omega; //Argument of Perigee
        public double omegaDot; //Rate of right ascension
        public double tgd; //Delta for L1 to L2(meter)
        public double af2; //Frequency drift
        public double af1;
        public double Crs;   //Amplitude of the Sine Harmonic Correction Term to Orbit Radius (meter)
        public double deltan; //mean motion difference(rad/s)
        public double Cuc;  //Amplitude of the Cosine Harmonic Correction Term to the Argument of Latitude
        public double Cus;  //Amplitude of the sine Harmonic Correction Term to the Argument of Latitude (rad)
        public double Cic; //Amplitude of the Cosine Harmonic Correction Term to the Angle of Inclination
        public double Cis; //Amplitude of the Sine Harmonic Correction Term to the Angle of Inclination
        public double Crc;   //Amplitude of the Cosine Harmonic Correction Term to Orbit Radius (meter)
        public double idot;   // /* Rate of inclination angle (rad/s) */
        public double toc;     // Seconds of week for clock
        public double toe;			// epoch time in secs within week = SFRBII Start of Week (all in secs)
        public UInt32 wnZCount;    /* 29; transmission time of end of week number */
        /// <summary>
        /// This is the full week with rollover included, so times built from weekNo and toe/toc do
        /// not wrap every 1024 weeks.
        /// </summary>
        public double weekNo;       // full GPS week number (includes rollover) == GPS_week

        /// <summary>
        /// This is signed, so a negative value can be stored.
        /// </summary>
        public sbyte fitint;	    // fit interval - not expressly defined in ICD200

        public double accuracy;	/* 4;    s_vSV_accuracy   (satellite accuracy) */
        public byte age;			/* 6;                                        */
        public byte status;
        public double iodc;			// int 
    }
}
