namespace SolraRel.General
{
    /// <summary>
    /// A message trigger: when a message with id MSG_mid (and sub id MSG_sid, or any sub id when
    /// it is -1) arrives, the messages in the file MSG_path are sent.
    /// </summary>
    public class MSG_TRIG
    {
        public int MSG_mid;
        public int MSG_sid = -1;
        public string MSG_path = string.Empty;
    }
}
