namespace TestControl
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Coclass interface of the control: what `new ControlHW()` creates is a ControlHWClass.
    /// </summary>
    [ComImport()]
    [Guid("B08DE0CA-641A-449F-A599-CD5FECC88F69")]
    [CoClass(typeof(ControlHWClass))]
    public interface ControlHW : _ControlHW, __ControlHW_Event
    {
    }
    
    /// <summary>
    /// The control's source (event) dispinterface; its IID is the one __ControlHW_EventProvider
    /// asks the connection point container for. The control declares no events.
    /// </summary>
    [ComImport()]
    [Guid("9420A575-1F88-4AF8-98F4-24837AD095EA")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface __ControlHW
    {
    }
    
    /// <summary>
    /// Managed event interface over __ControlHW; its events are wired through
    /// __ControlHW_EventProvider.
    /// </summary>
    [ComEventInterface(typeof(__ControlHW), typeof(__ControlHW_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface __ControlHW_Event
    {
    }
}
