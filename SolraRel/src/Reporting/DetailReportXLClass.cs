/*
 * Defines report column types that each copy one quantity from a NavigationAnalysisData record
 * into a typed field, with a caption and, for double fields, a numeric format string. Many classes
 * override ReadFromData to pick a property or compute a value. Some classes only fix the caption
 * and format, so their values are assigned by whatever code holds them. CNoReportField carries
 * eighteen doubles at once and round-trips them through comma-separated text. SIntReportField adds
 * a summary mode: once CollectStats has been called, it gathers samples from other per-record
 * fields into a Stats object and rejects direct Value and HasValue access.
 */
using System;
using System.Text;

using System.Windows.Forms;
using System.Runtime.InteropServices;


namespace SolraRel.Reporting
{
    /// <summary>
    /// Copies the TTFFReportDR time from the record's TTFFData and prints it with one decimal. The
    /// other TTFF fields below work the same way, each reading a different TTFFData property.
    /// </summary>
    public class TTFFReportDRReportField : SDoubleReportField
    {
        public TTFFReportDRReportField()
            : base("TTFF >=4SV Fix", "F1") { }

        public override void ReadFromData(NavigationAnalysisData data)
        {
            this.Value = data.TTFFData.TTFFReportDR;
        }
    }
    public class TTFFResetReportField : SDoubleReportField
    {
        public TTFFResetReportField()
            : base("TTFF Reset", "F1") { }

        public override void ReadFromData(NavigationAnalysisData data)
        {
            this.Value = data.TTFFData.TTFFReset;
        }
    }

    public class TTFFAidedReportField : SDoubleReportField
    {
        public TTFFAidedReportField()
            : base("TTFF Aided", "F1") { }

        public override void ReadFromData(NavigationAnalysisData data)
        {
            this.Value = data.TTFFData.TTFFAided;
        }
    }

    public class TTFFFirstNavReportField : SDoubleReportField
    {
        public TTFFFirstNavReportField()
            : base("TTFF First Nav", "F1") { }

        public override void ReadFromData(NavigationAnalysisData data)
        {
            this.Value = data.TTFFData.TTFFFirstNav;
        }
    }

    /// <summary>
    /// Sets only the caption and a two-decimal format. The three accuracy fields read nothing from
    /// NavigationAnalysisData in this class.
    /// </summary>
    public class PositionError2DReportField : SDoubleReportField
    {
        public PositionError2DReportField()
            : base("2D Accuracy", "F2")
        {
        }
    }

    public class PositionError3DReportField : SDoubleReportField
    {
        public PositionError3DReportField()
            : base("3D Accuracy", "F2")
        {
        }
    }

    public class PositionErrorVerticalReportField : SDoubleReportField
    {
        public PositionErrorVerticalReportField()
            : base("Vert. Accuracy", "F2")
        {
        }
    }

    /// <summary>
    /// Measured and reference latitude, longitude and altitude all print with seven decimals (F7)
    /// and are copied unchanged, with no unit conversion.
    /// </summary>
    public class MeasLatReportField : DoubleReportField
    {
        public MeasLatReportField()
            : base("Meas Lat", "F7")
        {
        }

        public override void ReadFromData(NavigationAnalysisData data)
        {
            this.Value = data.MeasLat;
        }
    }
    public class MeasLonReportField : DoubleReportField
    {
        public MeasLonReportField()
            : base("Meas Lon", "F7")
        {
        }

        public override void ReadFromData(NavigationAnalysisData data)
        {
            this.Value = data.MeasLon;
        }
    }
    public class MeasAltReportField : DoubleReportField
    {
        public MeasAltReportField()
            : base("Meas Alt", "F7")
        {
        }

        public override void ReadFromData(NavigationAnalysisData data)
        {
            this.Value = data.MeasAlt;
        }
    }

    public class RefLatReportField : DoubleReportField
    {
        public RefLatReportField()
            : base("Ref Lat", "F7")
        {
        }

        public override void ReadFromData(NavigationAnalysisData data)
        {
            this.Value = data.RefLat;
        }
    }
    public class RefLonReportField : DoubleReportField
    {
        public RefLonReportField()
            : base("Ref Lon", "F7")
        {
        }

        public override void ReadFromData(NavigationAnalysisData data)
        {
            this.Value = data.RefLon;
        }
    }
    public class RefAltReportField : DoubleReportField
    {
        public RefAltReportField()
            : base("Ref Alt", "F7")
        {
        }

        public override void ReadFromData(NavigationAnalysisData data)
        {
            this.Value = data.RefAlt;
        }
    }

    /// <summary>
    /// Speed over ground also uses F7, the same format as the coordinate fields.
    /// </summary>
    public class MeasSOGReportField : DoubleReportField
    {
        public MeasSOGReportField()
            : base("Meas SOG", "F7")
        {
        }

        public override void ReadFromData(NavigationAnalysisData data)
        {
            this.Value = data.MeasSOG;
        }
    }

    /// <summary>
    /// String fields pass TTFFData text through as is. TTFFDataClass starts these values at
    /// "-9999", so a record whose time and frequency values were never assigned reports that text.
    /// </summary>
    public class TimeErrReportField : StringReportField
    {
        public TimeErrReportField()
            : base("Time Error")
        {
        }

        public override void ReadFromData(NavigationAnalysisData data)
        {
            this.Value = data.TTFFData.TimeErr;
        }
    }
    public class TimeUncerReportField : StringReportField
    {
        public TimeUncerReportField()
            : base("Time Unc")
        {
        }

        public override void ReadFromData(NavigationAnalysisData data)
        {
            this.Value = data.TTFFData.TimeUncer;
        }
    }
    public class FreqErrReportField : StringReportField
    {
        public FreqErrReportField()
            : base("Freq Error")
        {
        }

        public override void ReadFromData(NavigationAnalysisData data)
        {
            this.Value = data.TTFFData.FreqErr;
        }
    }
    public class FreqUncerReportField : StringReportField
    {
        public FreqUncerReportField()
            : base("Freq Unc")
        {
        }

        public override void ReadFromData(NavigationAnalysisData data)
        {
            this.Value = data.TTFFData.FreqUncer;
        }
    }

    /// <summary>
    /// Holds a fixed block of eighteen C/N0 numbers instead of a single value, parsed from and
    /// written to comma-separated text.
    /// </summary>
    public class CNoReportField : ReportField
    {
        /// <summary>
        /// Fixes the array size; the Values setter, both parsers and ToString all depend on it.
        /// </summary>
        const int VALUES_COUNT = 18; 
        
        double[] _values = new double[VALUES_COUNT];

        /// <summary>
        /// The caption contains commas after CNo, like the comma-joined value text that ToString
        /// produces.
        /// </summary>
        public CNoReportField()
            : base("CNo,,,,,,,,,,,,,,,,,") { this.Clear(); }

        /// <summary>
        /// The getter hands out the live array, so callers that write into it change this field
        /// directly.
        /// </summary>
        public double[] Values
        {
            get { return _values; }
            set
            {
                if (value.Length != VALUES_COUNT)
                {
                    throw new System.ArgumentException("value.Length != VALUES_COUNT");
                }
                // Keeps the caller's array by reference, so later Clear or parse calls zero and
                // overwrite that caller's array too. A null value throws NullReferenceException at
                // value.Length, before the length check.
                _values = value;
            }
        }

        public void Clear()
        {
            for (int i = 0; i < _values.Length; i++)
            {
                _values[i] = 0;
            }
        }

        public override int FromValueArray(string[] strValues, int fromIndexFirst)
        {
            // Clearing first means slots the loop never reaches hold 0, not numbers left over from
            // a previous row.
            this.Clear();
            int i = fromIndexFirst;

            // Stops at eighteen values or at the end of strValues, whichever comes first.
            for (int j = 0; j < _values.Length && i < strValues.Length; i++, j++)
            {
                double dValue;
                // Text that does not parse becomes 0 instead of throwing. TryParse follows the
                // current culture's number format.
                if (double.TryParse(strValues[i], out dValue))
                {
                    _values[j] = dValue;
                }
                else
                {
                    _values[j] = 0;
                }
            }

            // Returns how many strings were consumed, so the caller can advance its index. For
            // example, 10 strings read from index 4 fill slots 0 to 5, return 6, and leave slots 6
            // to 17 at 0.
            return i - fromIndexFirst;
        }
        public override void FromString(string str)
        {
            this.Clear();

            // An empty string splits into one empty item, which fails to parse, so every value
            // ends up 0. Items beyond the eighteenth are ignored.
            string[] arr = str.Split(',');

            for (int i = 0; i < _values.Length && i < arr.Length; i++)
            {
                double dValue;
                if (double.TryParse(arr[i], out dValue))
                {
                    _values[i] = dValue;
                }
                else
                {
                    _values[i] = 0;
                }
            }
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            for (int i = 0; i < _values.Length; i++)
            {
                // Each value is written with one decimal, for example 38 becomes "38.0" and 42.26
                // becomes "42.3".
                sb.Append(_values[i].ToString("F1"));

                if (i != _values.Length - 1)
                {
                    sb.Append(",");
                }
            }

            return sb.ToString();
        }
    }

    /// <summary>
    /// Copies AvgCNoValue unchanged and prints it with one decimal.
    /// </summary>
    public class AverageCNoReportField : DoubleReportField
    {
        public AverageCNoReportField()
            : base("Avg CNo", "F1") { }

        public override void ReadFromData(NavigationAnalysisData data)
        {
            this.Value = data.AvgCNoValue;
        }
    }

    public class NumSVsInFixReportField : IntReportField
    {
        public NumSVsInFixReportField()
            : base("#SV in Fix") { }

        public override void ReadFromData(NavigationAnalysisData data)
        {
            this.Value = data.NumSVsInFix;
        }
    }

    public class AidingFlagsReportField : StringReportField
    {
        public AidingFlagsReportField()
            : base("Flag") { }

        public override void ReadFromData(NavigationAnalysisData data)
        {
            this.Value = data.TTFFData.AidingFlags;
        }
    }
    /// <summary>
    /// Uses an empty format string, unlike the F1 and F7 fields, so how it prints is left to
    /// DoubleReportField.
    /// </summary>
    public class FirstFixTOWReportField : DoubleReportField
    {
        public FirstFixTOWReportField()
            : base("First Fix TOW", "") { }

        public override void ReadFromData(NavigationAnalysisData data)
        {
            this.Value = data.FirstFixTOW;
        }
    }

    public class EphStatusReportField : StringReportField
    {
        public EphStatusReportField()
            : base("EE Status")
        {
        }
    }

    /// <summary>
    /// Each per-constellation CnoValues_ property is copied into its own SDoubleReportField and
    /// printed with one decimal.
    /// </summary>
    public class AvrCnoGPSInFixReportField : SDoubleReportField
    {
        public AvrCnoGPSInFixReportField()
            : base("Cno Gps In Fix", "F1")
        {
        }
        

        public override void ReadFromData(NavigationAnalysisData data)
        {
            this.Value = data.CnoValues_GPS;
        }
    }

    public class AvrCnoGlonassInFixReportField : SDoubleReportField
    {
        public AvrCnoGlonassInFixReportField()
            : base("Cno Glonass In Fix", "F1")
        {
        }
        

        public override void ReadFromData(NavigationAnalysisData data)
        {
            this.Value = data.CnoValues_Glonass;
        }
    }

    public class AvrCnoBDSInFixReportField : SDoubleReportField
    {
        public AvrCnoBDSInFixReportField()
            : base("Cno BDS In Fix", "F1")
        {
        }


        public override void ReadFromData(NavigationAnalysisData data)
        {
            this.Value = data.CnoValues_BDS;
        }
    }

    public class AvrCnoGALInFixReportField : SDoubleReportField
    {
        public AvrCnoGALInFixReportField()
            : base("Cno GAL In Fix", "F1")
        {
        }


        public override void ReadFromData(NavigationAnalysisData data)
        {
            this.Value = data.CnoValues_GAL;
        }
    }

    /// <summary>
    /// The in-track C/N0 fields only set caption and format and do not read from
    /// NavigationAnalysisData here.
    /// </summary>
    public class AvrCnoBDSInTrackReportField : SDoubleReportField
    {
        public AvrCnoBDSInTrackReportField()
            : base("Cno BDS In Track", "F1")
        {
        }
    }

    public class AvrCnoGALInTrackReportField : SDoubleReportField
    {
        public AvrCnoGALInTrackReportField()
            : base("Cno GAL In Track", "F1")
        {
        }

        
    }

    /// <summary>
    /// An int field that has two modes. In per-record mode it holds a Value and serves as a sample
    /// source. After CollectStats is first called it becomes a summary field that holds only Stats.
    /// </summary>
    public class SIntReportField : IntReportField, IStatisticated
    {
        /// <summary>
        /// Null means per-record mode; once it is set, nothing in this class sets it back to null.
        /// </summary>
        SolraRel.Analysis.Stats _stats = null;
        public SolraRel.Analysis.Stats Stats { get { return _stats; } }

        public SIntReportField(string caption)
            : base(caption)
        { }

        /// <summary>
        /// Both accessors throw InvalidOperationException once stats exist, so summary fields can
        /// only be read through Stats.
        /// </summary>
        public override int Value
        {
            get
            {
                if (_stats != null)
                {
                    throw new InvalidOperationException(
                        "This is summry field with has Stats. " +
                        "Use stats and not value.");
                }

                return base.Value;
            }
            set
            {
                if (_stats != null)
                {
                    throw new InvalidOperationException(
                        "This is summry field with has Stats. " +
                        "Use stats and not value.");
                }

                base.Value = value;
            }
        }

        /// <summary>
        /// Guarded like Value, so even checking HasValue on a summary field throws.
        /// </summary>
        public override bool HasValue
        {
            get
            {
                if (_stats != null)
                {
                    throw new InvalidOperationException(
                        "This is summry field with has Stats. " +
                        "Use stats and not value.");
                }

                return base.HasValue;
            }
        }
        /// <summary>
        /// Goes through Value, so it throws if this field has already collected stats. Only
        /// per-record fields can act as sample sources.
        /// </summary>
        public double GetValueForStats()
        {
            return this.Value;
        }

        public void CollectStats(IStatisticated field)
        {
            // Stats is created on the first call. Calling with null only switches the field to
            // summary mode and adds no sample.
            if (_stats == null)
            {
                _stats = new SolraRel.Analysis.Stats();
            }

            if (field != null)
            {
                // Each call adds one sample. Feeding three record fields holding 5, 7 and 9 leaves
                // three samples in Stats.
                _stats.InsertSample(field.GetValueForStats());
            }
        }
    }

    public class NumGPSInFixReportField : SIntReportField
    {
        public NumGPSInFixReportField()
            : base("#Gps in Fix")
        {
        }

        /// <summary>
        /// Writes through the guarded Value setter, so calling ReadFromData on a summary instance
        /// of these subclasses throws.
        /// </summary>
        public override void ReadFromData(NavigationAnalysisData data)
        {
            this.Value = data.NumGPSSVsInFix_Msg67;
            
        }
    }

    public class NumGlonassInFixReportField : SIntReportField
    {
        public NumGlonassInFixReportField()
            : base("#Glonass in Fix")
        {
        }

        public override void ReadFromData(NavigationAnalysisData data)
        {
            this.Value = data.NumSVsInFix_Glonass;

        }
    }

    public class NumSBASInFixReportField : SIntReportField
    {
        public NumSBASInFixReportField()
            : base("#SBAS in Fix")
        {
        }

        public override void ReadFromData(NavigationAnalysisData data)
        {
            this.Value = data.NumSVsInFix_SBAS;

        }
    }

    public class NumQZSSInFixReportField : SIntReportField
    {
        public NumQZSSInFixReportField()
            : base("#QZSS in Fix")
        {
        }

        public override void ReadFromData(NavigationAnalysisData data)
        {
            this.Value = data.NumQZSSSVsInFix_Msg2;

        }
    }

    public class NumBDSInFixReportField : SIntReportField
    {
        public NumBDSInFixReportField()
            : base("#BDS in Fix")
        {
        }

        public override void ReadFromData(NavigationAnalysisData data)
        {
            this.Value = data.NumBDSSVsInFix;

        }
    }

    public class NumGALInFixReportField : SIntReportField
    {
        public NumGALInFixReportField()
            : base("#GAL in Fix")
        {
        }

        public override void ReadFromData(NavigationAnalysisData data)
        {
            this.Value = data.NumGALSVsInFix;

        }
    }



	#region Debug Fields
    /// <summary>
    /// The fields in this region copy navigation type, validity, heading, HDOP and estimated
    /// horizontal error straight from the record.
    /// </summary>
    public class NavTypeReportField : IntReportField
    {
        public NavTypeReportField()
            : base("Nav Type") { }

        public override void ReadFromData(NavigationAnalysisData data)
        {
            this.Value = data.NavType;
        }
    }

    public class NavValidReportField : IntReportField
    {
        public NavValidReportField()
            : base("Nav Valid") { }

        public override void ReadFromData(NavigationAnalysisData data)
        {
            this.Value = data.NavValid;
        }
    }
    public class HeadingReportField : DoubleReportField
    {
        public HeadingReportField()
            : base("Heading", "") { }

        public override void ReadFromData(NavigationAnalysisData data)
        {
            this.Value = data.Heading;
        }
    }
    public class HDOPReportField : DoubleReportField
    {
        public HDOPReportField()
            : base("HDOP", "F2") { }

        public override void ReadFromData(NavigationAnalysisData data)
        {
            // Divides the stored HDOP by 5 before reporting, so a raw value of 10 prints as 2.00.
            this.Value = data.HDOP / 5;
        }
    }

    public class EHPEReportField : DoubleReportField
    {
        public EHPEReportField()
            : base("EHPE", "F2") { }

        public override void ReadFromData(NavigationAnalysisData data)
        {
            this.Value = data.EstHrzError;
        }
    }

    #endregion

	/// <summary>
	/// The in-track counts only set a caption. Because they are SIntReportField, they can still act
	/// as summary fields through CollectStats.
	/// </summary>
	public class NumGPSInTrackReportField : SIntReportField
    {
        public NumGPSInTrackReportField()
            : base("#Gps in Track")
        {
        }
    }

    public class NumGlonassInTrackReportField : SIntReportField
    {
        public NumGlonassInTrackReportField()
            : base("#Glonass in Track")
        {
        }

    }

    public class NumSBASInTrackReportField : SIntReportField
    {
        public NumSBASInTrackReportField()
            : base("#SBAS in Track")
        {
        }
    }

    public class NumQZSSInTrackReportField : SIntReportField
    {
        public NumQZSSInTrackReportField()
            : base("#QZSS in Track")
        {
        }
    }

    public class NumBDSInTrackReportField : SIntReportField
    {
        public NumBDSInTrackReportField()
            : base("#BDS in Track")
        {
        }
    }

    public class NumGALInTrackReportField : SIntReportField
    {
        public NumGALInTrackReportField()
            : base("#GAL in Track")
        {
        }
    }

    /// <summary>
    /// Double fields with one-decimal format and no ReadFromData override in this class.
    /// </summary>
    public class TTFFWithBDSReportField : DoubleReportField
    {
        public TTFFWithBDSReportField()
            : base("TTFF with BDS", "F1") { }
            
    }

    public class TTFFWithGALReportField : DoubleReportField
    {
        public TTFFWithGALReportField()
            : base("TTFF with GAL", "F1") { }
        
    }

    public class AvrBDSCNoWithBDSReportField : DoubleReportField
    {
        public AvrBDSCNoWithBDSReportField()
            : base("Avg BDS CNo with BDS", "F1") { }
        
    }
    public class AvrGALCNoWithGALReportField : DoubleReportField
    {
        public AvrGALCNoWithGALReportField()
            : base("Avg GAL CNo with GAL", "F1") { }
        
    }

        /// <summary>
        /// Reads the record's TOW, not FirstFixTOW, so the value is taken from whichever record
        /// this field is read from.
        /// </summary>
        public class LossOfFixTOWReportField : DoubleReportField
    {
        public LossOfFixTOWReportField()
            : base("Loss Of Fix TOW", "") { }

        public override void ReadFromData(NavigationAnalysisData data)
        {
            this.Value = data.TOW;
        }
    }
}
