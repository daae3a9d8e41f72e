/*
 * Two SIM types numbered 0 and 1, with -1 for unknown.
 */
using SolraRel.Communication;

namespace SolraRel.DeviceControl
{
   public enum E_SimType
    {
        SIM_4500,
        SIM_6700,
        SIM_UNKNOWN = -1
    }
}
