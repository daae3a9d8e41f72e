/*
 * Defines the columns of a reset report: each public field is a typed report column built with a
 * header label, and the double-valued ones also get a second string argument such as "F1" or "F6".
 * GetFields returns these same field objects to the base class, listing all 37 fields once each in
 * declaration order. A new column needs both a field and an entry in that array, because a field
 * left out of the array is not among those GetFields returns.
 */
using System;

namespace SolraRel.Reporting
{
    public class EEResetFields : ReportFields
    {
        public DoubleReportField Time = new DoubleReportField("Time", "");
        public IntReportField Reset = new IntReportField("Reset#");
		public StringReportField ResetType = new StringReportField("Reset Type");
		public DoubleReportField TTFFReport = new DoubleReportField("TTFF Report", "F1");
        public DoubleReportField TTFFSolraRel = new DoubleReportField("TTFF SolraRel", "F1");
        public IntReportField TTFF4SVInFix = new IntReportField("TTFF >=4SV Fix");
        public DoubleReportField TTFFReset = new DoubleReportField("TTFF Reset", "F1");
        public DoubleReportField TTFFAided = new DoubleReportField("TTFF Aided", "F1");
        public DoubleReportField TTFFFirstNav = new DoubleReportField("TTFF First Nav", "F1");
        public DoubleReportField Accuracy2D = new DoubleReportField("2D Accuracy", "F2");
        public DoubleReportField VertAccuracy = new DoubleReportField("Vert. Accuracy", "F2");
        public DoubleReportField MeasLat = new DoubleReportField("Meas Lat", "F6");
        public DoubleReportField MeasLon = new DoubleReportField("Meas Lon", "F6");
        public DoubleReportField MeasAlt = new DoubleReportField("Meas Alt", "F6");
        public DoubleReportField RefLat = new DoubleReportField("Ref Lat", "F6");
        public DoubleReportField RefLon = new DoubleReportField("Ref Lon", "F6");
        public DoubleReportField RefAlt = new DoubleReportField("Ref Alt", "F6");
        public StringReportField TimeError = new StringReportField("Time Error");
        public StringReportField TimeUnc = new StringReportField("Time Unc");
        public StringReportField FreqError = new StringReportField("Freq Error");
        public StringReportField FreqUnc = new StringReportField("Freq Unc");
        /// <summary>
        /// CNo is the only column built with no arguments, so no header label is passed from here.
        /// </summary>
        public CNoReportField CNo = new CNoReportField();
        public DoubleReportField AvgCNo = new DoubleReportField("Avg CNo", "F3");
        public IntReportField SVInFix = new IntReportField("#SV in Fix");
        public StringReportField Flag = new StringReportField("Flag");
        public DoubleReportField TOW = new DoubleReportField("TOW", "F0");
        public StringReportField EEStatus = new StringReportField("EE Status");

		/// <summary>
		/// Per-system counts kept beside the overall SVInFix column; each is its own field, so
		/// filling one does not change SVInFix.
		/// </summary>
		public IntReportField GPS_SVInFix = new IntReportField("#GPS-SV in Fix");
		public IntReportField GLO_SVInFix = new IntReportField("#GLO-SV in Fix");
		public IntReportField SBAS_SVInFix = new IntReportField("#SBAS-SV in Fix");
		
		public IntReportField BDS_SVInFix = new IntReportField("#BDS-SV in Fix");
		public IntReportField GAL_SVInFix = new IntReportField("#GAL-SV in Fix");

        public DoubleReportField HDOP = new DoubleReportField("HDOP", "F2");
        public DoubleReportField EHPE = new DoubleReportField("EHPE", "F2");
		/// <summary>
		/// These three use SDoubleReportField rather than DoubleReportField, so they are a
		/// different column type from the other double columns.
		/// </summary>
		public SDoubleReportField VAUX = new SDoubleReportField("VAUX", "F6");
		public SDoubleReportField VMAIN = new SDoubleReportField("VMAIN", "F6");
		public SDoubleReportField VIO = new SDoubleReportField("VIO", "F6");

        /// <summary>
        /// Builds a fresh array on every call holding references to the field instances above, so
        /// values stored in those fields are seen through the returned array.
        /// </summary>
        protected override ReportField[] GetFields()
        {
            // The array order is independent of declaration order; here they match one to one, and
            // the trailing comma after EEStatus is legal C# initializer syntax.
            ReportField[] f =
            {
                Time,
                Reset,
				ResetType,
                TTFFReport,
                TTFFSolraRel,
                TTFF4SVInFix,
                TTFFReset,
                TTFFAided,
                TTFFFirstNav,
                Accuracy2D,
                VertAccuracy,
                MeasLat,
                MeasLon,
                MeasAlt,
                RefLat,
                RefLon,
                RefAlt,
                TimeError,
                TimeUnc,
                FreqError,
                FreqUnc,
                CNo,
                AvgCNo,
                SVInFix,
                Flag,
                TOW,
                EEStatus,
            
				GPS_SVInFix,
				GLO_SVInFix,
				SBAS_SVInFix,
				
				BDS_SVInFix,
				GAL_SVInFix,

                HDOP,
                EHPE,
				VAUX,
				VMAIN,
				VIO
            };

            // A caller that reorders or replaces entries in this array does not affect later
            // calls, which each get a new array.
            return f;
        }
    }
}
