/*
 * Holds one set of power-rail readings parsed from a converted text line containing "Current
 * Measure", with -9999 marking any rail that is absent or unparsable.
 */
using System;
using System.Linq;

namespace SolraRel.Data
{
    /// <summary>
    /// Power Rail Measurements Current Voltage
    /// </summary>
    public class PowerMeasurementData
    {
        /// <summary>
        /// -9999 is both the default and the value kept when a rail is not found in the line.
        /// </summary>
        public double VAUX = -9999;
        public double VMAIN = -9999;
        public double VIO = -9999;
        public double VMEMS_IO = -9999;
        public double VMEMS_ANA = -9999;
        public double VACC_3V3 = -9999;
        public double VBIU_IO = -9999;
        public double CAL = -9999;

        public static PowerMeasurementData CreateFromGPSLine(string gpsLine)
        {
            // Any other line is rejected with ArgumentException rather than returning all-default
            // readings.
            if (!gpsLine.Contains("Current Measure"))
            {
                throw new ArgumentException("Invalid gps line for Current Measure: " + gpsLine);
            }
            PowerMeasurementData pmd = new PowerMeasurementData();
            pmd.VAUX     = GetValue(gpsLine,"VAUX");
            pmd.VMAIN    = GetValue(gpsLine,"VMAIN");
            pmd.VIO      = GetValue(gpsLine,"VIO");
            pmd.VMEMS_IO = GetValue(gpsLine,"VMEMS_IO");
            pmd.VMEMS_ANA= GetValue(gpsLine,"VMEMS_ANA");
            pmd.VACC_3V3 = GetValue(gpsLine,"VACC_3V3");
            pmd.VBIU_IO  = GetValue(gpsLine,"VBIU_IO");
            pmd.CAL      = GetValue(gpsLine,"CAL");
            return pmd;
        }

        private static double GetValue(string gpsLine, string name)
        {
            name += " = ";
            // Takes the first match of "NAME = ". For example, in "VAUX = 1.82 VMAIN = ..." the
            // text from after "= " up to the next space, "1.82", is parsed.
            int index = gpsLine.IndexOf(name);
            if (index < 0)
            {
                return -9999;
            }
            int start = index + name.Length;
            int end = gpsLine.IndexOf(' ', start);
            double dValue = -9999;
            // double.TryParse without a format provider uses the current culture; a failed parse
            // yields -9999.
            if (!double.TryParse(gpsLine.Substring(start ,end - start), out dValue))
            {
                dValue = -9999;
            }
            return dValue;
        }

    }
}
