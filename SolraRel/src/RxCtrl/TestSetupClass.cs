namespace SolraRel.Communication
{
    /// <summary>
    /// The station a receiver (DUT) is tested on: its port and speed, serial number, product
    /// family and protocol. One per CommunicationManager (m_TestSetup), shared with its receiver
    /// and reset controls (DutStationSetup).
    /// </summary>
    public class TestSetupClass
    {
        /// <summary>Port and baud joined by an underscore, e.g. "COM3_115200".</summary>
        public string RXCommIntf = string.Empty;
        public string RxSN = string.Empty;
        public string RXProductType = string.Empty;
        public string MessageProtocol = string.Empty;
    }
}
