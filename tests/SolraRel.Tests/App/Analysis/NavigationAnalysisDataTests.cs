using System.IO;
using SolraRel.Data;
using SolraRel.Reporting;
using Xunit;

namespace SolraRel.Tests.App.Analysis
{
    public class NavigationAnalysisDataTests
    {
        [Fact]
        public void ReferenceLocationsAreReadAndTheNewDefaultIsStored()
        {
            // The test works on a temporary copy because SetDefaultReferencePosition writes back
            // to the file it was read from.
            string file = Path.GetTempFileName();
            File.Copy(MsgFactoryTests.ProtocolFile("ReferenceLocation.xml"), file, true);
            try
            {
                NavigationAnalysisData navData = new NavigationAnalysisData(file);
                PositionInLatLonAlt position = navData.GetReferencePosition("Default");

                Assert.Equal("Default", navData.RefLocationName);
                Assert.Contains("Default", navData.GetReferenceLocationName().ToArray());
                Assert.Equal(37.42198, position.latitude, 6);
                // An unknown name returns a position named "Error" instead of throwing.
                Assert.Equal("Error", navData.GetReferencePosition("Nowhere").name);
                Assert.False(navData.ValidatePosition);

                navData.SetDefaultReferencePosition("Lab", "1.5", "2.5", "3", true);
                // A second instance reads the file again, so the asserts after it show the new
                // default was stored, not only held in memory.
                NavigationAnalysisData reread = new NavigationAnalysisData(file);

                Assert.True(navData.ValidatePosition);
                Assert.Equal("Lab", reread.RefLocationName);
                Assert.Equal(2.5, reread.GetReferencePosition("Lab").longitude, 6);
                // The existing "Default" entry must survive the write of the new one.
                Assert.Equal(37.42198, reread.GetReferencePosition("Default").latitude, 6);
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
