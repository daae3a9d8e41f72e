/*
 * Declares the event sink helper, which implements the __ControlHW event interface and carries a
 * connection cookie, and the appearance enum whose two values cross the COM boundary.
 */
namespace TestControl
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class __ControlHW_SinkHelper : __ControlHW
    {
        
        /// <summary>
        /// Starts at zero and is public, so code that connects this sink can store the cookie and
        /// read it back.
        /// </summary>
        public int m_dwCookie;
        
        internal __ControlHW_SinkHelper()
        {
            m_dwCookie = 0;
        }
    }
    
    [Guid("60A194C3-79C5-4AC9-BB0B-EC2BF3C633D2")]
    public enum AppearanceConstants
    {
        
        acFlat = 0,
        
        ac3D = 1,
    }
}
