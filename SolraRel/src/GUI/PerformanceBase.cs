/*
 * Defines the entries of a selectable plot list and the numeric series they carry. A PlotItem
 * shows its series' plot name in a WinForms ListBox and falls back to ItemName when it has no
 * series. OnSelected receives the list and the index that just changed, so an entry can adjust
 * other rows. A family entry selects or clears every satellite row of its family, and clearing a
 * satellite row clears its family entry. PlotData pairs X and Y arrays with a satellite number and
 * reduces an X interval to statistics.
 */
using SolraRel.Communication;
using SolraRel.MessageHandling;
using SolraRel.Reporting;
using SolraRel.Data;
using System.Windows.Forms;

namespace SolraRel.GUI
{
    #region Plot item base
    class PlotItem
    {
        public PlotData Data { get; set; }
        public string ItemName { get; set; }
        
        /// <summary>
        /// The default does nothing; subclasses override it to change the selection of other rows.
        /// </summary>
        public virtual void OnSelected(ListBox svList, int currentIndex)
        {
        }

        public override string ToString()
        {
            if (Data != null)
            {
                return Data.PlotName;
            }

            return ItemName;
        }
    }
    #endregion

    #region Plot items factory
    class SvAllParentPlotItem : PlotItem
    {
        public readonly SatelliteFamily SvFamily;

        public SvAllParentPlotItem(SatelliteFamily svFamily)
        {
            SvFamily = svFamily;
        }

        /// <summary>
        /// Copies the clicked row's new state to each row whose PlotData has a nonzero SvPrn in
        /// SvFamily; rows without data or with SvPrn 0 keep their state.
        /// </summary>
        public override void OnSelected(ListBox svList, int currentIndex)
        {
            bool select = svList.GetSelected(currentIndex);

            for (int i = 0; i < svList.Items.Count; i++)
            {
                PlotData data = ((PlotItem)svList.Items[i]).Data;

                if ((data != null) &&
                    (data.SvPrn != 0))
                {
                    if (SolraRel.Data.Common.GetSatelliteFamily((int)data.SvPrn) == SvFamily)
                    {
                        svList.SetSelected(i, select);
                    }
                }
            }
        }
    }
    #endregion

    #region Plot items factory
    class SvAllChildPlotItem : PlotItem
    {
        public override void OnSelected(ListBox svList, int currentIndex)
        {
            // If unselecting, then make sure all parent stuff is unselected
            bool select = svList.GetSelected(currentIndex);
            if (!select)
            {
                for (int i = 0; i < svList.Items.Count; i++)
                {
                    SvAllParentPlotItem data = svList.Items[i] as SvAllParentPlotItem;

                    if ((data != null) &&
                        (Data.SvPrn != 0))
                    {
                        // Only family rows matching this satellite's own family are cleared; an
                        // SvPrn of 0 on this item leaves every row as it is.
                        if (SolraRel.Data.Common.GetSatelliteFamily((int)Data.SvPrn) == data.SvFamily)
                        {
                            svList.SetSelected(i, false);
                        }
                    }
                }
            }
        }
    }
    #endregion

    class PlotData
    {
        public string PlotName { get; set; }

        /// <summary>
        /// An SvPrn of 0 marks a series that the selection handlers skip.
        /// </summary>
        public byte SvPrn;
        public readonly double[] XData;
        public readonly double[] YData;

        public PlotData(double[] xData, double[] yData)
        {
            this.XData = xData;
            this.YData = yData;
        }

        /// <summary>
        /// Scans forward for the first X at or above startInterval and backward for the last X at
        /// or below endInterval, so XData must ascend for this to pick one contiguous range. With
        /// XData {0,1,2,3,4} and an interval of 1.5 to 3.2, iStart is 2 and iEnd is 3, so YData[2]
        /// and YData[3] are sampled.
        /// </summary>
        public Analysis.Stats GetStats(double startInterval, double endInterval)
        {
            int length = XData.Length;

            // Find first and last indices for the subset
            int iStart = 0;
            while (iStart < length)
            {
                if (startInterval <= XData[iStart])
                {
                    break;
                }
                iStart++;
            }
            int iEnd = length - 1;
            // The loop stops at 0 without testing XData[0], so an end before the first X still
            // leaves iEnd at 0.
            while (iEnd > 0)
            {
                if (endInterval >= XData[iEnd])
                {
                    break;
                }
                iEnd--;
            }

            // Check for valid interval
            if ( ((iStart == 0) && (iEnd == 0)) ||
                 (iStart >= length) || (iEnd >= length) )
            {
                // Null when XData is empty, when no X reaches startInterval, or when both scans
                // stop at index 0.
                return null;
            }

            // Get stats
            SolraRel.Analysis.Stats stats = new SolraRel.Analysis.Stats();
            // If the interval lies between two samples, iEnd falls below iStart and no sample is
            // added. For example, 2.5 to 2.6 on the data above gives iStart 3 and iEnd 2, so count
            // is 0 and empty stats are returned.
            int count = (iEnd - iStart) + 1;
            for(int i = 0; i < count; i++)
            {
                stats.InsertSample(YData[iStart + i]);
            }
            return stats;
        }
    }

}
