namespace CommonClassLibrary
{
    /// <summary>
    /// One message on its way to the views and the log: its text, identity, time and where it
    /// came from. -1 in the channel, id and sub id means the message has none.
    /// </summary>
    public class MessageQData
    {
        public string MessageText = string.Empty;
        public int MessageId = -1;
        public int MessageSubId = -1;
        public int MessageChanId = -1;
        public string MessageTime = string.Empty;
        public CommonClass.MessageSource MessageSource = CommonClass.MessageSource.Rx;
        public CommonClass.MessageType MessageType = CommonClass.MessageType.Normal;
        /// <summary>The payload bytes of a binary message.</summary>
        public byte[] BinaryMessage = null;
        /// <summary>The port name of the CommunicationManager the message came through.</summary>
        public string MessageCommMgr = string.Empty;
    }
}
