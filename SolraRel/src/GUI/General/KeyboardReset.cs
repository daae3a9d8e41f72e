/*
 * Two reset kinds: HOT is 0 and COLD follows as 1.
 */
using System.Windows.Forms;

namespace SolraRel.GUI.General
{
    public enum KeyboardReset
    {
        HOT = 0,
        COLD
    }
}
