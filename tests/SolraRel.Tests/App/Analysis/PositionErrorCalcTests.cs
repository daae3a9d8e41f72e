using SolraRel.Analysis;
using Xunit;

namespace SolraRel.Tests.App.Analysis
{
    public class PositionErrorCalcTests
    {
        [Fact]
        public void OneThousandthDegreeEastOnTheEquatorIs111Metres()
        {
            // Longitude is the fourth argument. 0.001 degree on the equator is 111.32 m.
            Assert.Equal(111.32, PositionErrorCalc.Get2DPositionErrorInMeters(0, 0, 0, 0.001), 2);
        }

        [Fact]
        public void FixNorthAndAboveTheReferenceGivesHorizontalVerticalAnd3DErrors()
        {
            PositionErrorCalc calc = new PositionErrorCalc();

            // 0.001 degree of latitude is 110.57 m, shorter than the same step in longitude at the
            // equator. The vertical error is 20 - 15 = 5, and the 3D error is sqrt(110.57² + 5²) ≈
            // 110.69.
            calc.GetPositionErrorsInMeter(0.001, 0, 20, 0, 0, 15);

            Assert.Equal(110.57, calc.HorizontalError, 2);
            Assert.Equal(5, calc.VerticalErrorInMeter, 6);
            Assert.Equal(110.69, calc.Position3DError, 2);
        }
    }
}
