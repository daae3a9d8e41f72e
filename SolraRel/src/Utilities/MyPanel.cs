/*
 * Panel with double buffering on, to reduce flicker when it repaints.
 */
using System.Windows.Forms;

namespace SolraRel.Utilities
{
    public class MyPanel : Panel
    {
        public MyPanel()
        {
            DoubleBuffered = true;
        }
    }
}
