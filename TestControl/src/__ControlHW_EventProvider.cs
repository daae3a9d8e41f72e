/*
 * Wraps a COM connection point container that arrives as a plain object. The constructor only
 * stores the container; Init must run before the connection point or sink list is used, since it
 * looks up one connection point by a fixed interface GUID and creates the empty helper list.
 */
namespace TestControl
{
    internal sealed partial class __ControlHW_EventProvider : __ControlHW_Event, global::System.IDisposable
    {
        private void Init()
        {
            global::System.Runtime.InteropServices.ComTypes.IConnectionPoint pPoint = null;
            global::System.Guid g = new global::System.Guid(new byte[]
            {
                0x75, 0xA5, 0x20, 0x94, 0x88, 0x1F, 0xF8, 0x4A,
                0x98, 0xF4, 0x24, 0x83, 0x7A, 0xD0, 0x95, 0xEA
            });
            this.m_ConnectionPointContainer.FindConnectionPoint(ref g, out pPoint);
            this.m_ConnectionPoint = ((global::System.Runtime.InteropServices.ComTypes.IConnectionPoint)(pPoint));
            // Each call to Init replaces the list with a new empty one, so earlier helper entries
            // are dropped.
            this.m_aEventSinkHelpers = new global::System.Collections.ArrayList();
        }

        public __ControlHW_EventProvider(object pContainer)
        {
            // The cast throws InvalidCastException when pContainer does not implement
            // IConnectionPointContainer.
            this.m_ConnectionPointContainer = (global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)pContainer;
        }

        public void Dispose()
        {
            // Runs the finalize logic directly through reflection; the next line then stops the
            // garbage collector from finalizing again.
            typeof(object).GetMethod("Finalize", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            global::System.GC.SuppressFinalize(this);
        }

        private global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        private global::System.Collections.ArrayList m_aEventSinkHelpers;
        private global::System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
    }
}
