using System.Threading;

namespace SolraRel.General
{
    /// <summary>
    /// A manual reset event the program sets to tell running work to stop (clsGlobal.AbortEvent).
    /// </summary>
    public class SolraRelEvent : EventWaitHandle
    {
        public SolraRelEvent()
            : base(false, EventResetMode.ManualReset)
        {
        }
    }
}
