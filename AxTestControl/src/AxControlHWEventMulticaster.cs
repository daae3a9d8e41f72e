namespace AxTestControl
{
    using System;

    /// <summary>
    /// The event sink AxControlHW hands to the control's connection point in CreateSink: it
    /// implements the control's source interface and passes each event on to its parent wrapper.
    /// The control declares no events, so there is nothing to pass on.
    /// </summary>
    public class AxControlHWEventMulticaster : TestControl.__ControlHW
    {
        private AxControlHW parent;

        public AxControlHWEventMulticaster(AxControlHW parent)
        {
            this.parent = parent;
        }
    }
}
