namespace SolraRel.Communication
{
    /// <summary>
    /// Result of the protocol and baud search (CommunicationManager.searchforProtocolAndBaud_comm).
    /// </summary>
    public enum DetectedProtocol
    {
        DetectionFail = 0,
        RightProtocolAndBaud,
        WrongProtocol,
        LastProtocol
    }

    /// <summary>Sub IDs of the MEMS sensor message (MID 72) the CSV path decodes.</summary>
    public enum RxMessageID72_SubID
    {
        MEMS_SENSOR_READINGS = 1,
        MEMS_FACTORY_CALIBRATED_PARMATERS = 2,
        MEMS_RECEIVER_STATE = 3,
        MEMS_HEADING_DATA = 4,
        MEMS_COMPASS_DATA = 7,
        MEMS_PTA = 9
    }

    /// <summary>Sub IDs of the DR message (MID 48) the CSV path decodes.</summary>
    public enum RxMessageID48_SubID
    {
        DR_STATUS = 1,
        DR_NAV_STATUS = 2,
        DR_NAV_SUBSYSTEM_DATA = 3,
        MULTI_RX_DR_STATE = 0x14,
        DR_GNSS_ODO_INFO = 0x15
    }

    /// <summary>DR sensor input (MID 172) sub ID 9.</summary>
    public enum RxMessageID_48_9SubID
    {
        INPUT_CAR_BUS_DATA = 0x09
    }

    /// <summary>DR sensor input (MID 172) sub ID 19.</summary>
    public enum RxMessageID_48_19SubID
    {
        DR_ALGO_SENSOR_DATA = 0x13
    }

    /// <summary>
    /// The tracker IC settings the receiver reports (MID 178, sub IDs 0x0A and 0x10), filled by
    /// CommunicationManager.PollICTrackerSettings.
    /// </summary>
    public class TrackerICClass
    {
        public uint RefFreq;
        public ushort StartupDelay;
        public uint RefClkUncertainty;
        public double RefClkOffset;
        public byte LNASelect;
        public byte IOPinConfigEnable;
        public ushort[] IOPinConfigs = new ushort[14];
        public byte UARTPreambleMax;
        public byte UARTWakeupDelay;
        public uint UARTBaud;
        public byte UARTFlowControlEnable;
        public ushort I2CMasterAddress;
        public ushort I2CSlaveAddress;
        public byte I2CRate;
        public byte I2CMode;
        public ushort I2CMaxMsgLength;
        public byte PwrCtrlOnOff;
        public byte LDOModeEnabled;
        public byte MessageWakeupDelay;
        public bool HostWakeupEnable;
        public byte MessageWakeupPolarity;
        public byte TCXOControl;
        public byte SnifferEnable;
        public byte VoltageControl;
        public byte PowerControl;
        public ushort MessageWaitingControl;
        public byte TemperatureControl;
        public byte ReservedByte2;
        public ushort PinSWFunctions;
    }
}
