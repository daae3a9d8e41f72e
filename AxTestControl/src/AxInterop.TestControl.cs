/*
 * Wraps an ActiveX control as a Windows Forms control, so .NET code can read and set its string
 * and short properties and call its methods. Every property accessor and method first checks the
 * private ocx reference. If it is null, the member throws InvalidActiveXStateException naming
 * itself and the kind of access; otherwise it forwards the call unchanged to the COM interface.
 * AttachInterfaces fills that reference once AxHost has created the control, then CreateSink
 * subscribes an event sink through a connection point, and DetachSink releases it. Until
 * AttachInterfaces succeeds, every member throws.
 */
namespace AxTestControl
{
    using System;

    /// <summary>
    /// The GUID in this attribute and the one passed to the base constructor are the same class; if
    /// one is changed the other must match.
    /// </summary>
    [System.Windows.Forms.AxHost.Clsid("{9ca7928b-e560-4809-adbd-b113524007ce}")]
    [System.ComponentModel.DesignTimeVisibleAttribute(true)]
    public class AxControlHW : System.Windows.Forms.AxHost
    {
        /// <summary>
        /// Typed COM interface to the live control. It is null until AttachInterfaces casts
        /// GetOcx() to it, and it stays null if that cast throws, since the exception is swallowed
        /// there.
        /// </summary>
        private TestControl._ControlHW ocx;

        /// <summary>
        /// Sink object built in CreateSink with a reference back to this wrapper, and registered
        /// with the control's connection point so the control's events reach it.
        /// </summary>
        private AxControlHWEventMulticaster eventMulticaster;

        /// <summary>
        /// Subscription handle from CreateSink, used by DetachSink to disconnect the sink; it
        /// remains null if creating the subscription threw.
        /// </summary>
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;

        /// <summary>
        /// The base constructor receives the CLSID string, which AxHost uses to create the
        /// underlying ActiveX object.
        /// </summary>
        public AxControlHW() : 
                base("9ca7928b-e560-4809-adbd-b113524007ce")
        {
        }

        /// <summary>
        /// Hidden keeps the Windows Forms designer from writing this property into generated code,
        /// and DispId gives the dispatch identifier the property is known by on the COM side; the
        /// five properties carry consecutive identifiers.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027076)]
        public virtual string HWPlatform
        {
            get
            {
                // Guards against use before the control is attached, for example right after
                // construction or after AttachInterfaces failed; the exception states the member
                // name and that this was a property read.
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("HWPlatform", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.HWPlatform;
            }
            set
            {
                // Same guard for writes; the PropertySet kind in the exception distinguishes a
                // failed assignment from a failed read of the same property.
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("HWPlatform", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.HWPlatform = value;
            }
        }
        
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027075)]
        public virtual short HWexecute
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("HWexecute", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.HWexecute;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("HWexecute", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.HWexecute = value;
            }
        }
        
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027074)]
        public virtual string Instrument
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Instrument", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Instrument;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Instrument", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Instrument = value;
            }
        }
        
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027073)]
        public virtual short GPIBaddress
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GPIBaddress", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.GPIBaddress;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GPIBaddress", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.GPIBaddress = value;
            }
        }
        
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(1745027072)]
        public virtual string HWstatus
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("HWstatus", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.HWstatus;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("HWstatus", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.HWstatus = value;
            }
        }

        /// <summary>UserControl_Initialize method</summary>
        public virtual void UserControl_Initialize()
        {
            if ((this.ocx == null))
            {
                // Methods report MethodInvoke in the exception, so the message identifies a call
                // rather than a property access.
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("UserControl_Initialize", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.UserControl_Initialize();
        }
        
        /// <summary>SetAddress method</summary>
        public virtual void SetAddress()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetAddress", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetAddress();
        }
        
        /// <summary>TogglePin method</summary>
        /// <param name="tPin" type="System.Int16" />
        public virtual void TogglePin(ref short tPin)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TogglePin", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Passed by ref, so any value the control assigns to tPin during the call is visible
            // in the caller's variable afterwards.
            this.ocx.TogglePin(ref tPin);
        }
        
        /// <summary>AllOff method</summary>
        public virtual void AllOff()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AllOff", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.AllOff();
        }
        
        /// <summary>Attenuation0 method</summary>
        public virtual void Attenuation0()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Attenuation0", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Attenuation0();
        }
        
        /// <summary>HWcontroll method</summary>
        /// <param name="platformHW" type="System.String" />
        /// <param name="executeHW" type="System.Int16" />
        public virtual string HWcontroll(ref string platformHW, ref short executeHW)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("HWcontroll", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Both arguments are by ref and may come back changed, in addition to the string the
            // control returns; the result is passed back as is, including null.
            string retVal = this.ocx.HWcontroll(ref platformHW, ref executeHW);
            return retVal;
        }
        
        /// <summary>InitInstr method</summary>
        public virtual void InitInstr()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("InitInstr", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.InitInstr();
        }
        
        /// <summary>SendCommand method</summary>
        /// <param name="commandStr" type="System.String" />
        public virtual void SendCommand(ref string commandStr)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SendCommand", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The command string is passed by ref, so a caller reading commandStr after the call
            // sees whatever value the control left in it.
            this.ocx.SendCommand(ref commandStr);
        }
        
        /// <summary>GetResponse method</summary>
        public virtual string GetResponse()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetResponse", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The string is returned exactly as the control produced it, with no trimming or null
            // substitution.
            string retVal = this.ocx.GetResponse();
            return retVal;
        }
        
        /// <summary>GPIBCleanup method</summary>
        /// <param name="msg" type="System.String" />
        public virtual void GPIBCleanup(ref string msg)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GPIBCleanup", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // msg is by ref as well, so the control can replace its contents before returning.
            this.ocx.GPIBCleanup(ref msg);
        }
        
        /// <summary>ResetGPIB method</summary>
        public virtual void ResetGPIB()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ResetGPIB", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ResetGPIB();
        }
        
        /// <summary>WaitFor_mS method</summary>
        /// <param name="timeSlice" type="System.Double" />
        public virtual void WaitFor_mS(ref double timeSlice)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("WaitFor_mS", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The double is handed over by ref; the caller's variable reflects any change the
            // control makes to it.
            this.ocx.WaitFor_mS(ref timeSlice);
        }
        
        /// <summary>PinDataOut method</summary>
        /// <param name="pin" type="System.Int16" />
        /// <param name="dataCheck" type="System.Boolean" />
        public virtual void PinDataOut(ref short pin, ref bool dataCheck)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PinDataOut", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Both pin and dataCheck are by ref, so either may be updated by the control when the
            // call returns.
            this.ocx.PinDataOut(ref pin, ref dataCheck);
        }

        /// <summary>
        /// Subscribes to the control's events. This needs ocx already set by AttachInterfaces,
        /// since that reference is the event source passed to the cookie.
        /// </summary>
        protected override void CreateSink()
        {
            try
            {
                this.eventMulticaster = new AxControlHWEventMulticaster(this);
                // The third argument names the event interface that the connection point is looked
                // up by. If this line throws, the exception is discarded, cookie stays null and no
                // events are delivered.
                this.cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(TestControl.__ControlHW));
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Releases the event subscription made in CreateSink.
        /// </summary>
        protected override void DetachSink()
        {
            try
            {
                // When CreateSink failed, cookie is null and this line raises
                // NullReferenceException, which the empty catch absorbs along with any disconnect
                // error.
                this.cookie.Disconnect();
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// AxHost calls this once the ActiveX object exists; it is the only place ocx is assigned.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                // The cast to the typed interface throws if the object does not implement it; the
                // catch then leaves ocx null, so every property and method afterwards throws
                // InvalidActiveXStateException.
                this.ocx = ((TestControl._ControlHW)(this.GetOcx()));
            }
            catch (System.Exception)
            {
            }
        }
    }
}
