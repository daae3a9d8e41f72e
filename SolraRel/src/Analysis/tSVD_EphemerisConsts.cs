/*
 * Plain container of double-precision ephemeris constants. It has public fields only and no
 * behavior or checks of its own. Every field starts at zero until other code fills it, so readers
 * get zeros for anything not yet set.
 */
namespace SolraRel.Analysis
{
    public class tSVD_EphemerisConsts
    {
        public double sqrta_2; 
        public double ntcn;
        public double ntcs1; 
        public double ntcs2; 
        public double ntcs3; 
        public double ntcs4; 
        public double ntcs5; 
        public double ntcs6; 
        public double ntcs7; 
        public double ntcc2; 
        public double ntcc3; 
        public double ntcc4; 
        public double ntcc5; 
        public double ntcc6; 
        public double ntcc7; 
        public double ntc1e2; 
        public double ntcrx; 
        public double ntck; 
        public double ntck2; 
        public double ntcsw;
        public double ntccw;
        public double ntcl; 
        public double ntcld; 
        public double ntcl2; 
        public double ntecos;
    }
}
