/*
 * Builds a per-satellite signal-strength (C/No) statistics table grouped by satellite family and
 * writes it into a WinForms grid. SvStatsTable creates one SvStatsGroup per family in its
 * constructor, CollectData passes each SatelliteData record to every group, and each group keeps
 * only records of its own family, bucketed by SatelliteId. GetFullStatsView turns each group, in
 * creation order, into a header row, one row per expected satellite and a totals row, and
 * FillDataGrid copies those rows into named grid columns. Collected records accumulate across
 * calls and are never cleared.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SolraRel.Data;

namespace SolraRel.Classes
{
    public class SvStatsTable
    {
        /// <summary>
        /// Groups in display order; filled once by the constructor and never changed afterwards.
        /// </summary>
        private IList<SvStatsGroup> m_groupList;

        public SvStatsTable()
        {
            m_groupList = new List<SvStatsGroup>();
            CreateGroups(m_groupList);
        }

        public void CollectData(SatelliteData data)
        {
            foreach (var group in m_groupList)
            {
                group.AddData(data);
            }
        }

        public void FillDataGrid(DataGridView dataGrid)
        {
            IList<SvStatsView> statsList = GetFullStatsView();

            // Grows the grid to at least one row more than the view list. For example, 20 view
            // rows on a 5-row grid adds 16 rows; rows beyond the list keep their existing values.
            int rowCountExcess = statsList.Count - dataGrid.Rows.Count + 1;
            if (rowCountExcess > 0)
            {
                dataGrid.Rows.Add(rowCountExcess);
            }

            int rowNumber = 0;
            foreach (var svView in statsList)
            {
                SvViewToDataGridRow(svView, dataGrid.Rows[rowNumber++]);
            }
        }

        /// <summary>
        /// Each group adds its collected rows plus two more, a dotted header and a totals row named
        /// by the group's Summary, so six groups with 10 satellites each give 72 rows.
        /// </summary>
        public IList<SvStatsView> GetFullStatsView()
        {
            var list = new List<SvStatsView>();

            foreach (var group in m_groupList)
            {
                list.Add(GetHeader(group.Header));
                var collectedStats = group.GetCollectedStatisics();

                foreach (var svStats in collectedStats)
                {
                    list.Add(SvStatsView.FromSvStats(svStats));
                }

                var totals = SvStatsView.FromSvStats(group.CalculateTotals(collectedStats));
                totals.Name = group.Summary;
                list.Add(totals);
            }

            return list;
        }

        /// <summary>
        /// The order of the groups here sets the order of the sections in the grid.
        /// </summary>
        private void CreateGroups(IList<SvStatsGroup> groupList)
        {
            SvStatsGroup group = new SvStatsGroup(SatelliteFamily.GPS);
            group.Header = "GPS (SV ID)";
            group.Summary = "GPS Totals & Avg";
            groupList.Add(group);

            group = new SvStatsGroup(SatelliteFamily.Glonass);
            group.Header = "GLO (Slot/Freq)";
            group.Summary = "GLO Totals & Avg";
            groupList.Add(group);

            group = new SvStatsGroup(SatelliteFamily.SBAS);
            group.Header = "SBAS (SV ID)";
            group.Summary = "SBAS Totals & Avg";
            groupList.Add(group);

            group = new SvStatsGroup(SatelliteFamily.QZSS);
            group.Header = "QZSS (SV ID)";
            group.Summary = "QZSS Totals & Avg";
            groupList.Add(group);

            group = new SvStatsGroup(SatelliteFamily.BDS);
            group.Header = "BDS (SV ID)";
            group.Summary = "BDS Totals & Avg";
            groupList.Add(group);

            group = new SvStatsGroup(SatelliteFamily.Galileo);
            group.Header = "GAL (SV ID)";
            group.Summary = "GAL Totals & Avg";
            groupList.Add(group);
        }

        /// <summary>
        /// Writes one group starting at startFromRow and returns the index of its totals row, not
        /// the next free row: starting at 0 with 3 satellites fills rows 0 to 4 and returns 4.
        /// </summary>
        private int AddGroupToDataGrid(SvStatsGroup group, DataGridView dataGrid, int startFromRow)
        {
            var collectedStats = group.GetCollectedStatisics();
            int rowsCount = collectedStats.Count + 2;
            int rowCountExcess = startFromRow + rowsCount - dataGrid.Rows.Count + 1;
            int rowNumber = startFromRow;

            if (rowCountExcess > 0)
            {
                dataGrid.Rows.Add(rowCountExcess);
            }

            IList<SvStatsView> statsList = this.GetFullStatsView();

            SvStatsView header = GetHeader(group.Header);
            SvViewToDataGridRow(header, dataGrid.Rows[rowNumber++]);

            foreach (var svStats in collectedStats)
            {
                var view = SvStatsView.FromSvStats(svStats);
                SvViewToDataGridRow(view, dataGrid.Rows[rowNumber]);
                rowNumber++;
            }

            var totals = SvStatsView.FromSvStats(group.CalculateTotals(collectedStats));
            totals.Name = group.Summary;
            SvViewToDataGridRow(totals, dataGrid.Rows[rowNumber]);

            return rowNumber;
        }        

        /// <summary>
        /// Header row: the group title in the name column and a dotted filler in every statistic
        /// column, acting as a visual separator.
        /// </summary>
        private SvStatsView GetHeader(string str)
        {
            string title = "................................................";
            return new SvStatsTable.SvStatsView
            {
                Name = str,
                AvgCNo = title,
                StandartDeviation = title,
                MaxCNo = title,
                MinCNo = title,
                Range = title,
                DataPoints = title,
                Rejected = title
            };
        }

        /// <summary>
        /// The grid must define columns with exactly these names for the cell lookups to resolve.
        /// </summary>
        private void SvViewToDataGridRow(SvStatsView svView, DataGridViewRow row)
        {
            DataGridViewCellCollection cells = row.Cells;

            cells["SatelliteIDColumn"].Value = svView.Name;
            cells["AvgCNoColumn"].Value = svView.AvgCNo;
            cells["StdDevColumn"].Value = svView.StandartDeviation;
            cells["MaxCNoColumn"].Value = svView.MaxCNo;
            cells["MinCNoColumn"].Value = svView.MinCNo;
            cells["RangeColumn"].Value = svView.Range;
            cells["DataPointsColumn"].Value = svView.DataPoints;
            cells["RejectedColumn"].Value = svView.Rejected;
        }

        /// <summary>
        /// Display form of SvStats with every value already formatted as text.
        /// </summary>
        public class SvStatsView
        {
            public string Name;
            public string AvgCNo;
            public string StandartDeviation;
            public string MaxCNo;
            public string MinCNo;
            public string Range;
            public string DataPoints;
            public string Rejected;

            /// <summary>
            /// A satellite with no accepted samples shows "-" in every statistic column; otherwise
            /// doubles use two decimals, so a Max of 45.3 and a Min of 38.1 give a Range of "7.20".
            /// </summary>
            public static SvStatsView FromSvStats(SvStats sv)
            {
                SvStatsView view = new SvStatsView()
                {
                    Name = sv.Name
                };

                if (sv.SamplesCount == 0)
                {
                    view.AvgCNo = "-";
                    view.StandartDeviation = "-";
                    view.MaxCNo = "-";
                    view.MinCNo = "-";
                    view.Range = "-";
                    view.DataPoints = "-";
                    view.Rejected = "-";
                }
                else
                {
                    view.AvgCNo = sv.AvgCNo.ToString("F2");
                    view.StandartDeviation = sv.StandardDeviation.ToString("F2");
                    view.MaxCNo = sv.MaxCNo.ToString("F2");
                    view.MinCNo = sv.MinCNo.ToString("F2");
                    view.Range = sv.Range.ToString("F2");
                    view.DataPoints = sv.SamplesCount.ToString();
                    view.Rejected = sv.RejectedCount.ToString();
                }

                return view;
            }
        }

        /// <summary>
        /// Holds the records of one satellite family, keyed by SatelliteId, and derives
        /// per-satellite and group totals from them.
        /// </summary>
        private class SvStatsGroup
        {
            /// <summary>
            /// Keyed by the Prn/Frequency pair taken from each record; a record is shown only when
            /// both fields equal one of the ids from GetSatelliteIds.
            /// </summary>
            private IDictionary<SatelliteId, List<SatelliteData>> m_SatellitesList;
            public readonly SatelliteFamily SatellitesFamily;
            public string Header;
            public string Summary;            

            public SvStatsGroup(SatelliteFamily svFamily)
            {
                this.SatellitesFamily = svFamily;
                m_SatellitesList = new Dictionary<SatelliteId, List<SatelliteData>>();
            }

            /// <summary>
            /// Records of other families are ignored, which is what lets CollectData hand every
            /// record to every group.
            /// </summary>
            public void AddData(SatelliteData data)
            {
                if (data.Family == this.SatellitesFamily)
                {
                    SatelliteId svId = SatelliteId.CreateBy(data);
                    var satList = this.GetSatellitesList(svId);
                    satList.Add(data);
                }
            }

            /// <summary>
            /// Produces one entry per expected satellite id, including satellites with no data, in
            /// the order GetSatelliteIds returns.
            /// </summary>
            public IList<SvStats> GetCollectedStatisics()
            {
                SatelliteId[] svIds = GetSatelliteIds(this.SatellitesFamily);
                var statsList = new List<SvStats>();

                foreach (var id in svIds)
                {
                    SvStats sv = GetSvStats(id);
                    statsList.Add(sv);
                }

                return statsList;
            }            

            /// <summary>
            /// Only satellites with more than one accepted sample contribute. The average is the
            /// unweighted mean of per-satellite averages, so satellites averaging 40 and 44 give 42
            /// whatever their sample counts. If no satellite qualifies, SamplesCount stays 0 and
            /// the totals row displays as "-".
            /// </summary>
            public SvStats CalculateTotals(IList<SvStats> svStatsList)
            {
                var totals = new SvStats();
                totals.MinCNo = Double.MaxValue;
                totals.MaxCNo = Double.MinValue;
                int totalCount = 0;

                foreach (SvStats stats in svStatsList)
                {
                    if (stats.SamplesCount > 1)
                    {
                        if (totals.MinCNo > stats.MinCNo) totals.MinCNo = stats.MinCNo;
                        if (totals.MaxCNo < stats.MaxCNo) totals.MaxCNo = stats.MaxCNo;
                        totals.AvgCNo += stats.AvgCNo;
                        totals.SamplesCount += stats.SamplesCount;
                        totals.RejectedCount += stats.RejectedCount;
                        totalCount++;
                    }
                }

                if (totalCount > 0)
                {
                    totals.AvgCNo /= totalCount;
                }

                totals.StandardDeviation = this.CalculateTotalStandartDeviation(svStatsList, totals.AvgCNo, totalCount);

                return totals;
            }

            /// <summary>
            /// Sample standard deviation of the per-satellite averages around avgCNo, dividing by
            /// totalCount - 1: averages 40 and 44 around 42 give sqrt(8 / 1) ≈ 2.83. With a single
            /// qualifying satellite the sum is 0, so the result is 0.
            /// </summary>
            private double CalculateTotalStandartDeviation(IList<SvStats> svStatsList, double avgCNo, int totalCount)
            {
                double std = 0;
                double variance = 0;

                foreach (SvStats stats in svStatsList)
                {
                    if (stats.SamplesCount > 1)
                    {
                        std += Math.Pow(stats.AvgCNo - avgCNo, 2);
                    }
                }

                if (totalCount > 1)
                {
                    variance = std / (totalCount - 1);
                }
                else { variance = std; }

                return Math.Sqrt(variance);
            }

            /// <summary>
            /// Creates and stores an empty list on first lookup, so asking for an id also adds it
            /// to the dictionary.
            /// </summary>
            private List<SatelliteData> GetSatellitesList(SatelliteId svId)
            {
                List<SatelliteData> list;
                if (!m_SatellitesList.TryGetValue(svId, out list))
                {
                    list = new List<SatelliteData>();
                    m_SatellitesList.Add(svId, list);
                }
                return list;
            }

            private SvStats GetSvStats(SatelliteId svId)
            {
                IList<SatelliteData> svList = this.GetSatellitesList(svId);
                SvStats statistics;
                // An id with no records yields a default SvStats with zero samples, which
                // FromSvStats renders as dashes.
                if (svList.Count < 1) { statistics = new SvStats(); }
                else { statistics = SvStats.GetStats(svList); }

                statistics.Name = this.GetSatelliteName(svId);

                return statistics;
            }

            private string GetSatelliteName(SatelliteId svId)
            {
                // Frequency-only ids (Prn 0, a real frequency) are named "../freq"; GLONASS PRNs
                // become a right-aligned two-wide slot followed by "/freq"; any other id shows
                // just its PRN.
                if (svId.Prn == 0 && svId.Frequency != -9999)
                {
                    return String.Format("../{0}", svId.Frequency);
                }
                else
                {
                    if (General.clsGlobal.IsPrnGlonass(svId.Prn))
                    {
                        int freqSlot = General.clsGlobal.GlonassPrnToSlot(svId.Prn);
                        return string.Format("{0,2}/{1}", freqSlot, svId.Frequency);
                    }
                    return svId.Prn.ToString();
                }
            }

            /// <summary>
            /// For GLONASS, frequency-only ids are placed before the PRN ids, so those rows come
            /// first in the section.
            /// </summary>
            private SatelliteId[] GetSatelliteIds(SatelliteFamily family)
            {
                var prns = Data.Common.GetPrnNumbers(family);
                var result = prns.Select(prn => SatelliteId.CreateByPrn(prn));

                if (family == SatelliteFamily.Glonass)
                {
                    var freqOffsets = Data.Common.GetAllFrequencies().Select(freq => SatelliteId.CreateByFrequency(freq));
                    result = freqOffsets.Concat(result);
                }

                return result.ToArray();
            }
        }
    }

    /// <summary>
    /// Statistics for one satellite or, through CalculateTotals, for a whole group.
    /// </summary>
    public class SvStats
    {
        public string Name { get; set; }
        public int SamplesCount { get; set; }
        public int RejectedCount { get; set; }
        public double MaxCNo { get; set; }
        public double MinCNo { get; set; }
        public double AvgCNo { get; set; }
        public double StandardDeviation { get; set; }

        /// <summary>
        /// Derived on each read from the current Max and Min; with no samples both are 0, so Range
        /// is 0.
        /// </summary>
        public double Range 
        {
            get { return MaxCNo - MinCNo; }
        }

        /// <summary>
        /// Population standard deviation, dividing by the count, of the values not equal to
        /// exclussionValue; sorting does not change the result. Values 40, 42 and 44 give sqrt(8 /
        /// 3) ≈ 1.63, and an empty filtered list returns 0.
        /// </summary>
        public static double CalculateStandardDeviation(IList<double> cno, double exclussionValue)
        {
            var list = cno.Where(c => c != exclussionValue).ToList();
            list.Sort();

            if (list.Count < 1) return 0;

            double avg = list.Average();

            double sum = list.Aggregate(0.0, (total, nextVal) => total + Math.Pow(nextVal - avg, 2));

            return Math.Sqrt(sum / list.Count);
        }

        /// <summary>
        /// C/No values of 1 or less are treated as rejected rather than as samples: averages 0, 30,
        /// 0, 35 and 40 give 3 samples and 2 rejected, Min 30, Max 40 and Avg 35. Since every kept
        /// value is above 1, the -1 exclusion passed below never removes anything.
        /// </summary>
        public static SvStats GetStats(IList<SatelliteData> satellites)
        {
            var cno = satellites.Select(s => s.AverageCNo).Where(cn => cn > 1).ToList();
            var svStats = new SvStats();
            svStats.SamplesCount = cno.Count;
            svStats.RejectedCount = satellites.Count - cno.Count;

            if (cno.Count > 0)
            {
                svStats.MaxCNo = cno.Max();
                svStats.MinCNo = cno.Min();
                svStats.AvgCNo = cno.Average();
                svStats.StandardDeviation = CalculateStandardDeviation(cno, -1);
            }

            return svStats;
        }
    }

    /// <summary>
    /// Identifies a satellite by PRN and frequency; as a struct it compares by both fields when
    /// used as a dictionary key.
    /// </summary>
    public struct SatelliteId
    {
        public byte Prn;
        public int Frequency;

        /// <summary>
        /// Copies the record's PRN and frequency channel unchanged, so stored keys carry whatever
        /// frequency the record reported.
        /// </summary>
        public static SatelliteId CreateBy(SatelliteData sv)
        {
            SatelliteId svId = new SatelliteId();
            svId.Prn = sv.Prn;
            svId.Frequency = sv.FrequencyChannel;

            return svId;
        }

        /// <summary>
        /// -9999 marks an id with no frequency; GLONASS PRNs instead get the frequency offset
        /// derived from their slot.
        /// </summary>
        public static SatelliteId CreateByPrn(byte prn)
        {
            var satelliteId = new SatelliteId();
            satelliteId.Prn = prn;
            satelliteId.Frequency = -9999;

            if (General.clsGlobal.IsPrnGlonass(prn))
            {
                byte slot = General.clsGlobal.GlonassPrnToSlot(prn);
                satelliteId.Frequency = Utilities.HelperFunctions.GetFreqOffsetFromSlot(slot);
            }

            return satelliteId;
        }

        /// <summary>
        /// Prn 0 marks an id defined only by frequency, which GetSatelliteName displays as
        /// "../freq".
        /// </summary>
        public static SatelliteId CreateByFrequency(int freq)
        {
            SatelliteId svId = new SatelliteId();
            svId.Prn = 0;
            svId.Frequency = freq;

            return svId;
        }

        public override string ToString()
        {
            return string.Format("{0}, {1}", this.Prn, this.Frequency);
        }
    }

}
