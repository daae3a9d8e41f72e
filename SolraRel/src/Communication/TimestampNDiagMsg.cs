/*
 * Pairs the raw bytes of a diagnostic message with a timestamp and a flag marking it as an event.
 */
namespace SolraRel.Communication
{
    public class TimestampNDiagMsg
    {
        public double Timestamp;
        public byte[] DiagMsg = null;
        public bool IsEvent = false;
    }
}
