/*
 * Defines one report layout of 28 typed, labelled columns covering time of week, TTFF timings,
 * measured and reference position, time and frequency error, signal strength, satellite counts and
 * HDOP. Each column is a public field so callers can set values by name, and the GetFields
 * override hands the same instances to the ReportFields base as an ordered array.
 */
using System;

namespace SolraRel.Reporting
{
    public class PTFFields : ReportFields
    {
        /// <summary>
        /// Returns the very instances held in the fields below, in their declaration order, so a
        /// value set through a named field is seen by the base. A new field must also be added
        /// here, or the base never receives it.
        /// </summary>
        protected override ReportField[] GetFields()
        {
            return new ReportField[] { Tow, PowerType, TTFFReport, TTFFSolraRel, TTFFReset, TTFFAided, TTFFFirstNav, Accuracy2D, AccuracyVertical, MeasLat, 
                MeasLon, MeasAlt, RefLat, RefLon, RefAlt, TimeError, TimeUnc, FreqError, FreqUnc, CNo, AvgCNo, SvInFix, AidingFlag, EEStatus, 
                GPSInFix, GLOInFix, SBASInFix, HDop};
        }


            public TOWReportField Tow = new TOWReportField();
            public StringReportField PowerType = new StringReportField("Power Type");
            /// <summary>
            /// The second argument reads as a .NET fixed-point format string. "F1" would render
            /// 12.345 as "12.3".
            /// </summary>
            public DoubleReportField TTFFReport = new DoubleReportField("TTFF Report", "F1");
            public DoubleReportField TTFFSolraRel = new DoubleReportField("TTFF SolraRel", "F1");
            public DoubleReportField TTFFReset = new DoubleReportField("TTFF Reset", "F1");
            public DoubleReportField TTFFAided = new DoubleReportField("TTFF Aided", "F1");
            public DoubleReportField TTFFFirstNav = new DoubleReportField("TTFF First Nav", "F1");
            public DoubleReportField Accuracy2D = new DoubleReportField("2D Accuracy", "F2");
            public DoubleReportField AccuracyVertical = new DoubleReportField("Vert. Accuracy", "F2");
            /// <summary>
            /// Latitude and longitude keep six decimals ("F6"), while altitudes use "F2".
            /// </summary>
            public DoubleReportField MeasLat = new DoubleReportField("Meas Lat", "F6");
            public DoubleReportField MeasLon = new DoubleReportField("Meas Lon", "F6");
            public DoubleReportField MeasAlt = new DoubleReportField("Meas Alt", "F2");
            public DoubleReportField RefLat = new DoubleReportField("Ref Lat", "F6");
            public DoubleReportField RefLon = new DoubleReportField("Ref Lon", "F6");
            public DoubleReportField RefAlt = new DoubleReportField("Ref Alt", "F2");
            /// <summary>
            /// Time and frequency error and uncertainty are held as strings, so this class applies
            /// no numeric format to them.
            /// </summary>
            public StringReportField TimeError = new StringReportField("Time Error");
            public StringReportField TimeUnc = new StringReportField("Time Unc");
            public StringReportField FreqError = new StringReportField("Freq Error");
            public StringReportField FreqUnc = new StringReportField("Freq Unc");
            /// <summary>
            /// CNo and Tow use dedicated field types constructed without a label argument.
            /// </summary>
            public CNoReportField CNo = new CNoReportField();
            public DoubleReportField AvgCNo = new DoubleReportField("Avg CNo", "F1");
            /// <summary>
            /// The integer satellite-count fields take only a label and no format.
            /// </summary>
            public IntReportField SvInFix = new IntReportField("#SV in Fix");
            public StringReportField AidingFlag = new StringReportField("Flag");
            public StringReportField EEStatus = new StringReportField("EE Status");
            public IntReportField GPSInFix = new IntReportField("#GPS-SV in Fix");
            public IntReportField GLOInFix = new IntReportField("#GLO-SV in Fix");
            public IntReportField SBASInFix = new IntReportField("#SBAS-SV in Fix"); 
            public DoubleReportField HDop = new DoubleReportField("HDOP", "F2");

    }
}
