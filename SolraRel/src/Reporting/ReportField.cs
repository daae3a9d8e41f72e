/*
 * Defines typed report columns: an abstract base that holds a caption, and double, int and string
 * fields that keep an optional value, read it from CSV text with FromString or FromValueArray, and
 * print it with ToString. Each concrete column fixes its caption and, for doubles, the print
 * format. The TOW, TTFF and week columns fill themselves from NavigationAnalysisData in
 * ReadFromData, while the others wait for the report code to set Value. HasValue tells a stored
 * value apart from the -9999 that the Value getters return when nothing is stored.
 */
using System;

namespace SolraRel.Reporting
{
    /// <summary>
    /// One column of a report row (@see ReportFields). A field knows its caption, prints its value
    /// for the CSV and reads it back. A numeric field that was never set reads as -9999 and prints
    /// as "-9999", the value the reports use for "no value".
    /// </summary>
    public abstract class ReportField
    {
        /// <summary>
        /// Shared by every numeric subclass; IntReportField casts it to int, so both numeric kinds
        /// read as -9999 when unset.
        /// </summary>
        public const double NoValue = -9999;

        private string _caption;

        protected ReportField(string caption)
        {
            _caption = caption;
        }

        public string Caption
        {
            get { return _caption; }
        }

        /// <summary>
        /// The base class stores nothing, so it reports false; each subclass that keeps a value
        /// overrides this.
        /// </summary>
        public virtual bool HasValue
        {
            get { return false; }
        }

        /// <summary>
        /// The base does nothing, so a field that does not override this ignores its column but
        /// still uses it up through FromValueArray.
        /// </summary>
        public virtual void FromString(string str)
        {
        }

        /// <summary>
        /// Reads the field from strValues at fromIndexFirst and returns the number of columns used.
        /// </summary>
        public virtual int FromValueArray(string[] strValues, int fromIndexFirst)
        {
            // Does no bounds check, so an index past the end of strValues throws
            // IndexOutOfRangeException; the return of 1 means one column was used.
            FromString(strValues[fromIndexFirst]);
            return 1;
        }

        /// <summary>
        /// Fields with a source in NavigationAnalysisData override this; the others are set by
        /// the report code.
        /// </summary>
        public virtual void ReadFromData(NavigationAnalysisData data)
        {
        }
    }

    public class DoubleReportField : ReportField
    {
        /// <summary>
        /// Null means the value was never set or the last parse failed.
        /// </summary>
        private double? _value = null;
        private string _format;

        public DoubleReportField(string caption, string format)
            : base(caption)
        {
            _format = format;
        }

        public virtual double Value
        {
            get { return _value.HasValue ? _value.Value : NoValue; }
            set { _value = value; }
        }

        public override bool HasValue
        {
            get { return _value.HasValue; }
        }

        public override void FromString(string str)
        {
            double val;
            // Parses with the current culture after trimming; a failed parse, such as "abc" or "",
            // clears any value held before.
            if (str != null && double.TryParse(str.Trim(), out val))
                _value = val;
            else
                _value = null;
        }

        public override string ToString()
        {
            if (!_value.HasValue)
                return NoValue.ToString();
            // With format "F3", 12.34567 prints as "12.346"; an empty format uses the default
            // double text.
            return string.IsNullOrEmpty(_format) ? _value.Value.ToString() : _value.Value.ToString(_format);
        }
    }

    public class IntReportField : ReportField
    {
        private int? _value = null;

        public IntReportField(string caption)
            : base(caption)
        {
        }

        public virtual int Value
        {
            get { return _value.HasValue ? _value.Value : (int)NoValue; }
            set { _value = value; }
        }

        public override bool HasValue
        {
            get { return _value.HasValue; }
        }

        /// <summary>
        /// "12" parses directly; "12.7" fails the int parse, then the double parse gives 12.7 and
        /// the cast truncates toward zero to 12, so "-3.9" becomes -3.
        /// </summary>
        public override void FromString(string str)
        {
            int val;
            double dVal;
            if (str == null)
                _value = null;
            else if (int.TryParse(str.Trim(), out val))
                _value = val;
            else if (double.TryParse(str.Trim(), out dVal))
                _value = (int)dVal;
            else
                _value = null;
        }

        public override string ToString()
        {
            // An unset value goes through the Value getter and prints "-9999".
            return Value.ToString();
        }
    }

    public class StringReportField : ReportField
    {
        private string _value = null;

        public StringReportField(string caption)
            : base(caption)
        {
        }

        public virtual string Value
        {
            // An unset field reads and prints as an empty string, not -9999; HasValue is the only
            // way to tell an unset field from one set to "".
            get { return _value ?? string.Empty; }
            set { _value = value; }
        }

        public override bool HasValue
        {
            get { return _value != null; }
        }

        public override void FromString(string str)
        {
            // Stored as given, without the trimming the numeric fields apply; null clears the
            // field.
            _value = str;
        }

        public override string ToString()
        {
            return Value;
        }
    }

    public class TOWReportField : DoubleReportField
    {
        public TOWReportField()
            : base("TOW", "F3") { }

        public override void ReadFromData(NavigationAnalysisData data)
        {
            this.Value = data.TOW;
        }
    }

    public class ResetNumberReportField : IntReportField
    {
        public ResetNumberReportField()
            : base("Reset#") { }
    }

    public class ResetTypeReportField : StringReportField
    {
        public ResetTypeReportField()
            : base("Reset Type") { }
    }

    public class TTFFReportReportField : SDoubleReportField
    {
        public TTFFReportReportField()
            : base("TTFF Report", "F1") { }

        public override void ReadFromData(NavigationAnalysisData data)
        {
            this.Value = data.TTFFData.TTFFReport;
        }
    }

    public class TTFFSolraRelReportField : SDoubleReportField
    {
        public TTFFSolraRelReportField()
            : base("TTFF SolraRel", "F1") { }

        public override void ReadFromData(NavigationAnalysisData data)
        {
            this.Value = data.TTFFData.TTFFSolraRel;
        }
    }

    public class TimeSourceReportField : StringReportField
    {
        public TimeSourceReportField()
            : base("Time Source") { }
    }

    /// <summary>
    /// month/day/year hr:min:sec AM/PM; a date never set prints as -9999.
    /// </summary>
    public class CalendarDateReportField : StringReportField
    {
        public CalendarDateReportField()
            : base("Calendar Date") { }

        public override string ToString()
        {
            // Prints -9999 for an unset or empty date, so it matches the numeric columns instead
            // of leaving the cell blank.
            return string.IsNullOrEmpty(Value) ? NoValue.ToString() : Value;
        }
    }

    public class GPSWeekReportField : DoubleReportField
    {
        /// <summary>
        /// Format "F0" prints the week with no decimals.
        /// </summary>
        public GPSWeekReportField()
            : base("Extended Week Number", "F0") { }

        public override void ReadFromData(NavigationAnalysisData data)
        {
            this.Value = data.WeekNumber;
        }
    }
}
