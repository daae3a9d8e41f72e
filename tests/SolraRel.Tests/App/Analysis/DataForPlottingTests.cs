using SolraRel.Communication;
using Xunit;

namespace SolraRel.Tests.App.Analysis
{
    public class DataForPlottingTests
    {
        [Fact]
        public void CNoOfASatelliteIsKeptPerSampleTimeWithZeroWhereItWasMissing()
        {
            DataForPlotting plot = new DataForPlotting();

            plot.InsertTOW(100);
            plot.InsertCNo(5, 30);
            plot.InsertTOW(101);
            plot.InsertTOW(102);
            plot.InsertCNo(5, 40);
            plot.InsertCNo(5, 41);
            plot.InsertCNo(7, 20);

            // SV 5 has no reading at TOW 101, so it gets 0 there, and its second reading at 102
            // replaces the first. SV 7, first seen at 102, gets zeros for the earlier samples.
            Assert.Equal(3, plot.GetNumSamplesTrackVsTimePlot());
            Assert.Equal(2, plot.GetNumTrackedSVs());
            Assert.Equal(new double[] { 30, 0, 41 }, plot.cnos[plot.SVTrkr.getIdx(5)].ToArray());
            Assert.Equal(new double[] { 0, 0, 20 }, plot.cnos[plot.SVTrkr.getIdx(7)].ToArray());
        }

        [Fact]
        public void SkyCellAveragesItsReadings()
        {
            DataForPlotting plot = new DataForPlotting();

            plot.UpdateAvgCNoTable(85, 10, 40);
            plot.UpdateAvgCNoTable(89, 44, 44);
            plot.UpdateAvgCNoTable(5, 350, 30);
            plot.UpdateAvgCNoTable(5, 350, 0);

            // Readings at 85/10 and 89/44 share cell [8,0], giving (40 + 44) / 2 = 42. The 0
            // reading leaves cell [0,7] at 30.
            Assert.Equal(42, plot.Avg_CNo[8, 0]);
            Assert.Equal(30, plot.Avg_CNo[0, 7]);
        }
    }
}
