using System.Collections.Generic;
using System.Drawing;

namespace SolraRel.Utilities
{
    /// <summary>
    /// Holds one series of a stacked vertical bar graph; the X and Y lists are read index by index.
    /// </summary>
    public class StackedBarClass
    {
        // This class is mean to hold the data for a stacked vertical bar grpah in the C1N0 report
        public List<double> xAxisList = new List<double>();// This will always contain the same number of indices as yAxisList.  The indices correspond
        public List<double> yxisList = new List<double>();// This is the value of the Y axis at the corresponding index for the X axis
        public Color BarColor = Color.Blue;// Color to paint the bar
        public string Name = string.Empty;// This is the Text Description of the item
    }
}
