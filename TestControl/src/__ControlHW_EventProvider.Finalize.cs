/*
 * Under the provider's monitor, it unadvises each stored sink by its cookie, then drops the list
 * and releases the COM connection point. Any exception is swallowed, and the monitor is always
 * exited.
 */
namespace TestControl
{
    internal sealed partial class __ControlHW_EventProvider
    {
        /// <summary>
        /// Unadvises every sink helper still connected and releases the connection point; Dispose
        /// reaches this through Object.Finalize.
        /// </summary>
        ~__ControlHW_EventProvider()
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                // The point is nulled at the end, so a repeated run does nothing; if an Unadvise
                // throws, the later sinks stay advised and the point is not released.
                if (this.m_ConnectionPoint != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        __ControlHW_SinkHelper sink = (__ControlHW_SinkHelper)this.m_aEventSinkHelpers[i];
                        this.m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                    }
                    this.m_aEventSinkHelpers = null;
                    global::System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                }
            }
            catch (global::System.Exception)
            {
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }
    }
}
