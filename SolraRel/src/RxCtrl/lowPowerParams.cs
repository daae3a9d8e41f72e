namespace SolraRel.Communication
{
    /// <summary>
    /// Low power settings of a port (CommunicationManager.LowPowerParams) sent by
    /// Receiver.SetPowerMode as a power mode request (218): the mode is the sub id, then the
    /// update interval in seconds, the power setting (quality of position) and the ACT power
    /// control.
    /// </summary>
    public class lowPowerParams
    {
        public byte Mode;
        public int Msg218Sid8Interval = 10;
        public byte Msg218Sid8PowSet;
        public byte ACTPowerControl;
    }
}
