/*
 * One window's TOW bounds, sample counts, two flags and violation TOWs.
 */
using System;
using System.Collections.Generic;

namespace SolraRel.Utilities
{
    public struct TimeWindow
    {
        public Double windowEndTOW;
        public Double windowStartTOW;
        public Double NoRxSample;
        public Double NoTruthSample;
        public Boolean IsForbidden;
        public Boolean Isignore;
        /// <summary>
        /// Null until assigned; copies of the struct share one list.
        /// </summary>
        public List<Double> TowOfViolations;
    }
}
