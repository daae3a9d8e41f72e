/*
 * Report field holding a bool that may be unset, parsed from and written back to text.
 */
using System;

namespace SolraRel.Reporting
{
    public class BooleanReportField : ReportField
    {
        private Nullable<bool> _value = null;
        public BooleanReportField(string caption)
            : base(caption)
        {
        }

        public virtual Nullable<bool> Value
        {
            set { _value = value; }
            get { return _value; }
        }

        public override bool HasValue
        {
            get
            {
                return _value.HasValue;
            }
        }
        /// <summary>
        /// Any text bool.TryParse rejects, including null or empty, clears the value instead of
        /// keeping the old one.
        /// </summary>
        public override void FromString(string str)
        {
            bool val;
            if (bool.TryParse(str, out val))
                _value = val;
            else
                _value = null;
        }


        /// <summary>
        /// Unset prints "NULL"; otherwise "True" or "False".
        /// </summary>
        public override string ToString()
        {
            if (_value == null)
                return "NULL";
            else
                return _value.ToString();
        }
    }
}
