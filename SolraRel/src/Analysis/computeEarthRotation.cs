using GPSUtils;

namespace SolraRel.Analysis
{
    public class computeEarthRotation
    {
        // given expected sat position and expected recvr position and 
        // velocity, find the Earth rotation correction for pseudorange

        public static double earthRotationCorrection(double[] svPos, double[] navPos, double[] svVel)
        {
            // dist must be nonzero, since the unit look vector below divides by it; equal
            // positions give NaN.
            double dist = GPSUtilsClass.getDistance(svPos, navPos);
            double[] look = new double[3];
            look[0] = (svPos[0] - navPos[0]) / dist;
            look[1] = (svPos[1] - navPos[1]) / dist;
            look[2] = (svPos[2] - navPos[2]) / dist;

            // v dot l
            // add vel cross product term ant x (Rotation rate cross position)
            double[] svVelRel = new double[3];
            // Adds the Earth-rotation term, rotation rate cross receiver position, giving x -=
            // y*rate and y += x*rate, with z unchanged.
            svVelRel[0] = (svVel[0]) - (navPos[1] * ComputeSVPos.NLERTE);
            svVelRel[1] = (svVel[1]) + (navPos[0] * ComputeSVPos.NLERTE);
            svVelRel[2] = svVel[2];
            // Scales range by one minus the relative line-of-sight speed over NLC; a 500 m/s
            // closing rate against roughly 3e8 m/s shortens range by about 1.7 parts per million.
            dist = dist * (1.0 - (GPSUtilsClass.DOTPROD(look, svVelRel)) / ComputeSVPos.NLC);
            return dist;
        }
    }
}
