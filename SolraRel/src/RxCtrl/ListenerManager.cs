using System.Collections;
using System.Collections.Generic;
using CommonClassLibrary;
using SolraRel.Communication;

namespace SolraRel.Utilities
{
    /// <summary>
    /// One listener: the messages it waits for (channel, message id and sub id; zero or less
    /// matches any) from one source, whether it is listening, and what it caught. The receive
    /// path keeps the last matching text and time, and queues binary matches in QueueData.
    /// </summary>
    public class ListenerContent
    {
        public int Chan;
        public int MsgId;
        public int SubId;
        /// <summary>
        /// (int)MessageSource.Rx for binary messages, (int)Listening.LogSection.NMEA for NMEA
        /// sentences.
        /// </summary>
        public int Source;
        public bool State;
        public string MessageText = string.Empty;
        public string MessageTime = string.Empty;
        public Queue<MessageQData> QueueData = new Queue<MessageQData>();
    }

    /// <summary>
    /// Sources a listener can listen to.
    /// </summary>
    public static class Listening
    {
        public enum LogSection
        {
            NMEA = 0,
        }
    }

    /// <summary>
    /// The listeners of one port, by name. The receive path walks ListenerList under ListenerLock.
    /// </summary>
    public class ListenerManager
    {
        public readonly object ListenerLock = new object();
        public Hashtable ListenerList = new Hashtable();
        public string AidingProtocol = string.Empty;
        public CommunicationManager.ReceiverType RxType;
    }

    /// <summary>Listeners of an OSP port.</summary>
    public class OSPListnerManager : ListenerManager
    {
    }

    /// <summary>Listeners of an NMEA port.</summary>
    public class NMEAListnerManager : ListenerManager
    {
    }
}
