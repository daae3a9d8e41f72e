/*
 * Pairs one timestamp with an array of power readings taken at that time.
 */
using System;
using SolraRel.Data;
using System.Windows.Forms;
using SolraRel.Utilities;
using SolraRel.DeviceControl;

namespace SolraRel.Communication
{
    public struct PowerMeaStruct
    {
        public DateTime time;
        public double[] powerValues;
    }

}
