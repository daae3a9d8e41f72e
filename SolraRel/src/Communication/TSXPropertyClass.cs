/*
 * Holds TSX clock readings and model terms as integers: temperature, frequency values, predicted
 * frequency, the coefficients C0prime through C3prime, DRT values and several uncertainty figures.
 * Index is the only double.
 */
using System;

namespace SolraRel.Communication
{
    public class TSXPropertyClass
    {
        public int temp = 0;
        public int dFreq = 0;
        public int ClockDriftLog = 0;
        public int PredictedFreq = 0;
        public int C3prime =0;
        public int C2prime = 0;
        public int C1prime = 0;
        public int C0prime = 0;
        public int DRTAmb = 0;
        public int DRT = 0;
        public double Index = 0;
        public int Freq = 0;
        public int FreqUncNom = 0;
        public int TSXFreqUnc = 0;
        public int MeasUncNom = 0;
        public int AgeUncNom =0;
        public int FreqUncFull = 0;
        public int FreqRaw = 0;
        public int FreqUncRaw =0;
    }
}
