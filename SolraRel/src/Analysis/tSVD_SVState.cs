/*
 * Mutable per-satellite state record with public fields only. It mixes double, float and integer
 * clock, ephemeris and kinematic values, and no field is checked or updated here.
 */
namespace SolraRel.Analysis
{
    public class tSVD_SVState
    {
        public double af0;
        public double af1;
        public double af2;
        public float tcr;
        public float rcd;
        public float posVar;
        public float clkVar;
        public double tgd;
        public double gct;
        public int tow;
        public int cct;
        public short wno;
        public short gcw;
        public byte iode;
        public int dataAvail;
        public sbyte slw;
        public byte svid;
        public double clockBias;
        public double clockDrift;
        public byte ephAge;
        public float ionoDelayStd;
        /// <summary>
        /// Each instance allocates its own three-element vectors. Position and velocity are
        /// doubles, while acceleration and jerk are floats.
        /// </summary>
        public double[] pos = new double[3];
        public double[] vel = new double[3];
        public float[] acc = new float[3];
        public float[] jrk = new float[3];
    }
}
