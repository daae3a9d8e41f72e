/*
 * Declares the COM-imported hardware control class and its dual interface _ControlHW, through
 * which managed code reaches instrument addressing, command sending, response reading, pin
 * operations and timed waits. Every member is extern with InternalCall, so the runtime forwards
 * each call to the COM object registered under the class Guid and no member has a managed body.
 * The class and the interface give each member the same DispId, so a call reaches the same
 * dispatch entry whether it goes through the class or the interface. ComSourceInterfaces names
 * __ControlHW as the event source, and the class also implements __ControlHW_Event.
 */
namespace TestControl
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// With ComImport and ClassInterfaceType.None, creating an instance asks COM for the object
    /// with this Guid, and the class exposes only the interfaces it lists.
    /// </summary>
    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FControl)]
    [ComSourceInterfaces("TestControl.__ControlHW\0\0")]
    [Guid("9CA7928B-E560-4809-ADBD-B113524007CE")]
    public class ControlHWClass : _ControlHW, ControlHW, __ControlHW_Event
    {
        
        /// <summary>
        /// The getter turns the returned BSTR into a managed string; the setter argument is In
        /// only, so it is copied to the COM side and not read back.
        /// </summary>
        [DispId(1745027072)]
        public virtual extern string HWstatus
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// A 16-bit short, so only values from -32768 to 32767 can be passed in either direction.
        /// </summary>
        [DispId(1745027073)]
        public virtual extern short GPIBaddress
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        
        [DispId(1745027074)]
        public virtual extern string Instrument
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Held as a short like GPIBaddress, so values outside the 16-bit range cannot be passed.
        /// </summary>
        [DispId(1745027075)]
        public virtual extern short HWexecute
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        
        [DispId(1745027076)]
        public virtual extern string HWPlatform
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Exposed on the interface, so callers can invoke it directly like any other member.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809349)]
        public virtual extern void UserControl_Initialize();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809352)]
        public virtual extern void SetAddress();
        
        /// <summary>
        /// The In/Out ref short is copied in and copied back, so any change the COM side makes to
        /// TPin is visible to the caller after the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809353)]
        public virtual extern void TogglePin([In] [Out] ref short TPin);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809354)]
        public virtual extern void AllOff();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809355)]
        public virtual extern void Attenuation0();
        
        /// <summary>
        /// Both arguments are sent and copied back, so PlatformHW and ExecuteHW may hold new values
        /// after the call; the result arrives as a BSTR and becomes a managed string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809356)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string HWcontroll([In] [Out] [MarshalAs(UnmanagedType.BStr)] ref string PlatformHW, [In] [Out] ref short ExecuteHW);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809357)]
        public virtual extern void InitInstr();
        
        /// <summary>
        /// CommandStr is passed by reference as a BSTR, so the caller's variable may be replaced by
        /// whatever string the COM side leaves in it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809358)]
        public virtual extern void SendCommand([In] [Out] [MarshalAs(UnmanagedType.BStr)] ref string CommandStr);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809359)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetResponse();
        
        /// <summary>
        /// msg is In/Out like CommandStr, so it carries a string in and may carry a different
        /// string back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809360)]
        public virtual extern void GPIBCleanup([In] [Out] [MarshalAs(UnmanagedType.BStr)] ref string msg);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809361)]
        public virtual extern void ResetGPIB();
        
        /// <summary>
        /// TimeSlice is a double passed In/Out, so the caller's variable may be changed when the
        /// call returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809362)]
        public virtual extern void WaitFor_mS([In] [Out] ref double TimeSlice);
        
        /// <summary>
        /// Both arguments are copied back after the call; in COM interop a bool marshals by default
        /// as VARIANT_BOOL, so DataCheck reaches the caller as true or false.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809363)]
        public virtual extern void PinDataOut([In] [Out] ref short Pin, [In] [Out] ref bool DataCheck);
    }
    
    /// <summary>
    /// FDual with FDispatchable allows calls both through the vtable and through IDispatch by
    /// DispId; FNonExtensible fixes the member set, and FHidden keeps the interface out of object
    /// browsers.
    /// </summary>
    [ComImport()]
    [Guid("B08DE0CA-641A-449F-A599-CD5FECC88F69")]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface _ControlHW
    {
        
        /// <summary>
        /// DispIds here must stay equal to those on ControlHWClass, or late-bound calls reach a
        /// different member than early-bound ones.
        /// </summary>
        [DispId(1745027072)]
        string HWstatus
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispId(1745027073)]
        short GPIBaddress
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        
        [DispId(1745027074)]
        string Instrument
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispId(1745027075)]
        short HWexecute
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        
        [DispId(1745027076)]
        string HWPlatform
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In, MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// For a ComImport interface the declaration order fixes the vtable slots, so reordering or
        /// inserting members breaks calls made through the vtable.
        /// </summary>
        [DispId(1610809349)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void UserControl_Initialize();
        
        [DispId(1610809352)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetAddress();
        
        [DispId(1610809353)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void TogglePin([In, Out] ref short TPin);
        
        [DispId(1610809354)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void AllOff();
        
        [DispId(1610809355)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Attenuation0();
        
        [DispId(1610809356)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string HWcontroll([In, Out, MarshalAs(UnmanagedType.BStr)] ref string PlatformHW, [In, Out] ref short ExecuteHW);
        
        [DispId(1610809357)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void InitInstr();
        
        [DispId(1610809358)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SendCommand([In, Out, MarshalAs(UnmanagedType.BStr)] ref string CommandStr);
        
        [DispId(1610809359)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetResponse();
        
        [DispId(1610809360)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GPIBCleanup([In, Out, MarshalAs(UnmanagedType.BStr)] ref string msg);
        
        [DispId(1610809361)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ResetGPIB();
        
        [DispId(1610809362)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void WaitFor_mS([In, Out] ref double TimeSlice);
        
        [DispId(1610809363)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void PinDataOut([In, Out] ref short Pin, [In, Out] ref bool DataCheck);
    }
}
