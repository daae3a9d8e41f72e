using SolraRel.Analysis;
using Xunit;

namespace SolraRel.Tests.App.Analysis
{
    public class StatsTests
    {
        private static Stats OneToTen()
        {
            Stats stats = new Stats();
            // Samples go in descending order, so the percentiles show the set is sorted rather
            // than read in insertion order.
            for (int i = 10; i >= 1; i--)
            {
                stats.InsertSample(i);
            }
            return stats;
        }

        [Fact]
        public void KnownSetGivesMeanExtremesAndPercentiles()
        {
            Stats stats = OneToTen();

            Assert.Equal(10, stats.Samples);
            Assert.Equal(5.5, stats.Stats_Mean());
            Assert.Equal(10, stats.Stats_Max());
            Assert.Equal(1, stats.Stats_Min());
            Assert.Equal(55, stats.GetSum());
            // Over 1..10 the percentile is the value at rank ceil(p/100 × 10): rank 5 for 50, 7
            // for 68 and 10 for 95.
            Assert.Equal(5, stats.GetPercentile(50, -9999));
            Assert.Equal(7, stats.GetPercentile(68, -9999));
            Assert.Equal(10, stats.GetPercentile(95, -9999));
        }

        [Fact]
        public void EmptySetGivesTheNoValueAnswer()
        {
            Stats stats = new Stats();

            Assert.Equal(0, stats.Samples);
            // On an empty set, each of these answers -9999. An explicit argument of 0.0 makes the
            // mean answer 0.0 instead.
            Assert.Equal(-9999, stats.Stats_Mean());
            Assert.Equal(-9999, stats.Stats_Max(false));
            Assert.Equal(-9999, stats.Stats_Min(false));
            Assert.Equal(-9999, stats.GetPercentile(95, -9999));
            Assert.Equal(0.0, stats.Stats_Mean(0.0));
        }

        [Fact]
        public void ExcludedValueIsLeftOutOfTheStatisticsButCounted()
        {
            Stats stats = new Stats();
            stats.InsertSample(3);
            stats.InsertSample(-9999);
            stats.InsertSample(5);

            // Samples counts the -9999 entry, but the mean (3 + 5) / 2 = 4, the minimum and the
            // percentile leave it out.
            Assert.Equal(3, stats.Samples);
            Assert.Equal(4, stats.Stats_Mean(-9999));
            Assert.Equal(3, stats.Stats_Min(-9999));
            Assert.Equal(5, stats.GetPercentile(95, -9999));
        }

        [Fact]
        public void CountsGoByValue()
        {
            Stats stats = new Stats();
            foreach (double d in new double[] { 0, 12.5, -1, 30, 1, 1 })
            {
                stats.InsertSample(d);
            }

            // Four of the six values count: the 0 and the -1 do not. GetCount, by contrast,
            // matches exact values only.
            Assert.Equal(4, stats.ValidCount(0));
            Assert.Equal(2, stats.GetCount(1));
            Assert.Equal(1, stats.GetCount(-1));
        }
    }
}
