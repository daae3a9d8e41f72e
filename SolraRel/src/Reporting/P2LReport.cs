/*
 * Computes one velocity scaling factor per reference line segment. For each segment it collects
 * the positions whose time of week lies within the segment's start and stop times, sums their
 * speeds, and divides the segment's endpoint-to-endpoint 2D distance by that sum.
 */
namespace SolraRel.Reporting
{
    using System.Collections.Generic;
    using Analysis;
    using Common;
    using MessageHandling;
    using Utilities;

    public partial class P2LReport : Report
    {

        /// <summary>
        /// The result has one entry per element of refFileData, in the same order.
        /// </summary>
        private List<double> ComputeSegmentTruthVelScaling(List<PositionInfo.PositionStruct> positionList, 
            List<LineVectorClass> refFileData)
        {
            List<double> velScalingList = new List<double>();
            List<PositionInfo.PositionStruct> psList = new List<PositionInfo.PositionStruct>();
            foreach (LineVectorClass ls in refFileData)
            {
                double segmentStartTime = ls.StartTimeStamp;
                double segmentStopTime = ls.StopTimeStamp;
                for (int j = 0; j < positionList.Count; j++)
                {
                    PositionInfo.PositionStruct pos = positionList[j];
                    // Both bounds are inclusive, so a position exactly on a boundary shared by two
                    // segments is counted in both.
                    if ((pos.TOW >= segmentStartTime) && (pos.TOW <= segmentStopTime))
                    {
                        psList.Add(pos);
                    }
                }
                double segmentVelScaling = ComputeSingleSegmentTruthVelScaling(ls, psList);
                velScalingList.Add(segmentVelScaling);
                // The collection list is reused across segments, so it must be emptied before the
                // next segment's positions are gathered.
                psList.Clear();
            }
            return velScalingList;
        }

        private double ComputeSingleSegmentTruthVelScaling(LineVectorClass ls, List<PositionInfo.PositionStruct> positionList)
        {
            double velSum = 0;
            for (int i = 0; i < positionList.Count; i++)
            {
                velSum += positionList[i].Speed;
            }
            double dist = PositionErrorCalc.Get2DPositionErrorInMeters(ls.P1.Lat, ls.P1.Lon, ls.P2.Lat, ls.P2.Lon);
            double velScaling = 1;
            // A zero speed sum, including a segment with no positions in its time window, leaves
            // the factor at 1 and avoids dividing by zero.
            if (velSum != 0)
            {
                // For example, a 100 m segment with speeds 10, 10 and 5 gives 100 / 25 = 4.
                velScaling = dist / velSum;
            }
            return velScaling;
        }
    }
}
