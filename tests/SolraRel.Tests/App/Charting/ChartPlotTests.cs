using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using SolraRel.GUI;
using Xunit;

namespace SolraRel.Tests.App.Charting
{
    /// <summary>
    /// The chart control draws what a window plots: the MPM plot window, as the MPM report drives
    /// it, puts each curve on its chart and writes the chart as a JPEG picture.
    /// </summary>
    public class ChartPlotTests : IDisposable
    {
        private readonly string _picture = Path.Combine(Path.GetTempPath(), "solrarel-chart-" + Guid.NewGuid().ToString("N") + ".jpeg");

        public void Dispose()
        {
            File.Delete(_picture);
        }

        /// <summary>The pixel row holding the most pixels of a colour, and how many it holds.</summary>
        private static int[] BusiestRow(Bitmap picture, Func<Color, bool> isColour)
        {
            int[] best = { -1, 0 };
            for (int y = 0; y < picture.Height; y++)
            {
                int count = 0;
                for (int x = 0; x < picture.Width; x++)
                {
                    if (isColour(picture.GetPixel(x, y)))
                        count++;
                }
                if (count > best[1])
                    best = new[] { y, count };
            }
            return best;
        }

        [Fact]
        public void MpmPlotWindowDrawsEachCurveIntoTheSavedPicture()
        {
            double[] tow = { 345600, 345700, 345800, 345900, 346000 };
            frmMPMStatsPlots plot = new frmMPMStatsPlots();
            plot.SetPlotData(tow, new double[] { 47, 47, 47, 47, 47 }, "SiRFaware Plot(s)", "On Time(s)", Color.Blue);
            plot.Show();
            plot.SetPlotData(tow, new double[] { 13, 13, 13, 13, 13 }, "SiRFaware Plot(s)", "Total SVs With BE", Color.Green);
            plot.AddCurveToPlot();
            plot.Width = 1000;
            plot.SavePlots(_picture);
            plot.Close();

            using (Bitmap picture = new Bitmap(_picture))
            {
                Assert.Equal(ImageFormat.Jpeg.Guid, picture.RawFormat.Guid);
                int[] blue = BusiestRow(picture, c => c.B - Math.Max(c.R, c.G) > 40);
                int[] green = BusiestRow(picture, c => c.G - Math.Max(c.R, c.B) > 40);
                // Each flat curve is a line across most of the plot; 47 is drawn above 13.
                Assert.True(blue[1] > picture.Width / 2, "blue curve: " + blue[1] + " pixels");
                Assert.True(green[1] > picture.Width / 2, "green curve: " + green[1] + " pixels");
                Assert.True(blue[0] < green[0]);
            }
        }
    }
}
