using System;
using System.Linq;

namespace SolraRel.Analysis
{
    // Computes tropospheric delay
    public class computeTropo
    {
        /// <summary>
        /// Returns delay in metres; elev is in radians because it goes to Math.Sin.
        /// </summary>
        public double NL_ComputeTropo(double alt,double elev)	// Altitude of pseudolite	(meters, above MSL)
        {
            double lHM, lSinEl, lDelta;

            lSinEl = Math.Sin(elev);
            // Above 20 km the result is always zero whatever the elevation.
            if (alt > 20000.0) // roughly the top of the troposphere
            {
                lDelta = 0.0;
                return lDelta;
            }

            if (alt > -500.0) // Factor to account for the Altitude (90% attenuation at 13 Km)
            {
                // Exponential altitude scale: at 6000 m the factor is e^-1, about 0.37.
                lHM = Math.Exp(-(alt / 6000.0));
            }
            else
            {
                // Don't want too much delay when below sea level
                lHM = 1.0870000123977661;
            }

            // Below this sine the elevation is under roughly 1.5 degrees, where 2.208/sin would
            // blow up; 2.208/.0264055 is about 83.62, so both branches meet.
            if (lSinEl < .0264055) // Low elevation is handled differently
            {
                lDelta = 83.618958 * lHM;
            }
            else
            {
                lDelta = 2.208 / Math.Min(lSinEl, 1.0) * lHM;

            }

            return lDelta;
        }
    }
}
