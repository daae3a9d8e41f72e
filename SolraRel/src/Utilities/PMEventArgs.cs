/*
 * Event arguments carrying a single _rxEventType value in Message.
 */
using System;

namespace SolraRel.Utilities
{
    public class PMEventArgs : EventArgs
    {
        public _rxEventType Message;
    }
}
