/*
 * Holds either one plain numeric value or, after collecting from other fields, a running set of
 * statistics. The two modes exclude each other: once CollectStats has run, Value and HasValue
 * throw and callers read Stats instead. Samples come from each supplied field's GetValueForStats.
 */
using System;
using SolraRel.Analysis;

namespace SolraRel.Reporting
{
    /// <summary>
    /// This field represents some numeric value with basic statistics within.
    /// </summary>
    public class SDoubleReportField: DoubleReportField, IStatisticated
    {
        #region Constractors
        public SDoubleReportField(string caption, string format):
            base(caption, format)
         {
         }
        #endregion

        #region Properties
        /// <summary>
        /// Stays null until the first CollectStats call; being non-null is what marks the field as
        /// a summary.
        /// </summary>
        private Stats _stats = null;
        public Stats Stats
        {
            get
            {
                return _stats;
            }
        }
        #endregion

        #region Base class's methods
        /// <summary>
        /// This is a single value
        /// </summary>
        public override double Value
        {
            get
            {
                if (_stats != null)
                {
                    throw new InvalidOperationException("This is summry field with has Stats. Use stats and not value.");
                }
                return base.Value;
            }
            set
            {
                if (_stats != null)
                {
                    throw new InvalidOperationException("This is summry field with has Stats. Use stats and not value.");
                }
                base.Value = value;
            }
        }

        /// <summary>
        /// This is a single value
        /// </summary>
        public override bool HasValue
        {
            get
            {
                if (_stats != null)
                {
                    throw new InvalidOperationException("This is summry field with has Stats. Use stats and not value.");
                }
                return base.HasValue;
            }
        }
        #endregion

        /// <summary>
        /// Reads through Value, so a summary field used as a source throws instead of supplying a
        /// sample.
        /// </summary>
        public double GetValueForStats()
        {
            return Value;
        }

        public void CollectStats(IStatisticated field)
        {
            if (_stats == null)
            {
                // Created even when field is null, so CollectStats(null) switches this field to
                // summary mode with no samples.
                _stats = new Stats();
            }
            if (field != null)
            {
                _stats.InsertSample(field.GetValueForStats());
            }
        }
    }
}
