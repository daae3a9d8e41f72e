using System;
using System.Collections.Generic;
using System.Linq;

namespace SolraRel.Analysis
{
    /// <summary>
    /// Collects samples of one quantity and gives their count, sum, mean, extremes and
    /// percentiles. -9999 is the "no value" answer: the queries without an argument return it when
    /// there is no sample. The queries taking a double use that value both as the sample value to
    /// leave out (callers insert -9999, or 0, for a missing reading) and as the answer when no
    /// sample is left.
    /// </summary>
    public class Stats : IDisposable
    {
        public const double NO_VALUE = -9999;

        private List<double> _dataList = new List<double>();
        private List<double> _rawList = new List<double>();

        /// <summary>
        /// The samples in the order they were inserted.
        /// </summary>
        public List<double> DataList
        {
            get { return _dataList; }
        }

        /// <summary>
        /// A second, independent list kept beside the samples; it takes no part in the statistics.
        /// </summary>
        public List<double> RawList
        {
            get { return _rawList; }
        }

        /// <summary>
        /// Number of samples inserted, whatever their value.
        /// </summary>
        public int Samples
        {
            get { return _dataList.Count; }
        }

        public void InsertSample(double sample)
        {
            _dataList.Add(sample);
        }

        public void InsertDataList(double sample)
        {
            _dataList.Add(sample);
        }

        public void InsertRawList(double value)
        {
            _rawList.Add(value);
        }

        /// <summary>
        /// Number of samples equal to value, e.g. how often a calibration state was reported.
        /// </summary>
        public int GetCount(int value)
        {
            int count = 0;
            foreach (double d in _dataList)
            {
                if (d == value)
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// Number of samples above threshold; with 0, the samples that hold a real (positive)
        /// reading.
        /// </summary>
        public int ValidCount(int threshold)
        {
            int count = 0;
            foreach (double d in _dataList)
            {
                if (d > threshold)
                {
                    count++;
                }
            }
            return count;
        }

        public double GetSum()
        {
            double sum = 0;
            foreach (double d in _dataList)
            {
                sum += d;
            }
            return sum;
        }

        public double Stats_Sum()
        {
            return GetSum();
        }

        public double Stats_Mean()
        {
            return Mean(_dataList, NO_VALUE);
        }

        public double Stats_Mean(double exclude)
        {
            return Mean(Valid(exclude), exclude);
        }

        /// <summary>
        /// Mean of the given values; the collected samples are not touched. An empty array gives
        /// -9999.
        /// </summary>
        public double Stats_Mean(double[] values)
        {
            return Mean(values == null ? new List<double>() : values.ToList(), NO_VALUE);
        }

        public double Stats_Max()
        {
            return _dataList.Count == 0 ? NO_VALUE : _dataList.Max();
        }

        /// <summary>
        /// With excludeZero set, zero samples are left out.
        /// </summary>
        public double Stats_Max(bool excludeZero)
        {
            List<double> list = excludeZero ? Valid(0) : _dataList;
            return list.Count == 0 ? NO_VALUE : list.Max();
        }

        public double Stats_Max(double exclude)
        {
            List<double> list = Valid(exclude);
            return list.Count == 0 ? exclude : list.Max();
        }

        public double Stats_Min()
        {
            return _dataList.Count == 0 ? NO_VALUE : _dataList.Min();
        }

        public double Stats_Min(bool excludeZero)
        {
            List<double> list = excludeZero ? Valid(0) : _dataList;
            return list.Count == 0 ? NO_VALUE : list.Min();
        }

        public double Stats_Min(double exclude)
        {
            List<double> list = Valid(exclude);
            return list.Count == 0 ? exclude : list.Min();
        }

        public double Stats_Median(double exclude)
        {
            return GetPercentile(50, exclude);
        }

        /// <summary>
        /// The nearest-rank percentile of the samples: the smallest sample with at least
        /// percentile % of the samples at or below it. For example, the 50th percentile of
        /// 1..10 is 5 and the 95th is 10.
        /// </summary>
        public double GetPercentile(double percentile, double exclude)
        {
            List<double> list = Valid(exclude);
            if (list.Count == 0)
            {
                return exclude;
            }
            return Percentile(list, percentile);
        }

        /// <summary>
        /// Percentile of the given values; the collected samples are not touched. An empty array
        /// gives -9999.
        /// </summary>
        public double GetPercentile(double[] values, double percentile)
        {
            if (values == null || values.Length == 0)
            {
                return NO_VALUE;
            }
            return Percentile(values.ToList(), percentile);
        }

        /// <summary>
        /// Sorts the first count values of values in place, smallest first (for CDF plots).
        /// </summary>
        public void SortArray(int count, double[] values)
        {
            System.Array.Sort(values, 0, count);
        }

        public void Clear()
        {
            _dataList.Clear();
        }

        public void ClearAllData()
        {
            _dataList.Clear();
            _rawList.Clear();
        }

        public void Dispose()
        {
            ClearAllData();
        }

        private List<double> Valid(double exclude)
        {
            List<double> list = new List<double>(_dataList.Count);
            foreach (double d in _dataList)
            {
                if (d != exclude)
                {
                    list.Add(d);
                }
            }
            return list;
        }

        private static double Mean(List<double> list, double empty)
        {
            if (list.Count == 0)
            {
                return empty;
            }
            double sum = 0;
            foreach (double d in list)
            {
                sum += d;
            }
            return sum / list.Count;
        }

        private static double Percentile(List<double> list, double percentile)
        {
            List<double> sorted = new List<double>(list);
            sorted.Sort();
            int rank = (int)Math.Ceiling(percentile / 100.0 * sorted.Count);
            if (rank < 1)
            {
                rank = 1;
            }
            if (rank > sorted.Count)
            {
                rank = sorted.Count;
            }
            return sorted[rank - 1];
        }
    }
}
