using System;
using System.Collections.ObjectModel;

namespace Logic.Objects
{
    /// <summary>
    /// One receiver of an SMS: its number and, when the number is in the phone book, that contact.
    /// </summary>
    public class SMSReciverObject
    {
        public string PhoneNumber { get; set; } = String.Empty;
        public PhoneBookPostObject PhoneBookPost { get; set; }
    }

    /// <summary>
    /// The receivers of an SMS.
    /// </summary>
    public class SMSRecivers
    {
        private ObservableCollection<SMSReciverObject> m_recivers = new ObservableCollection<SMSReciverObject>();

        public ObservableCollection<SMSReciverObject> TheRecivers
        {
            get { return m_recivers; }
        }
    }

    /// <summary>
    /// One SMS. SMSStatusText is the shown name of the folder it is in (received, sent, draft ...).
    /// </summary>
    public class SMSObject
    {
        private SMSRecivers m_recivers = new SMSRecivers();

        public string SMSStatusText { get; set; } = String.Empty;

        public SMSRecivers Recivers
        {
            get { return m_recivers; }
        }
    }

    /// <summary>
    /// The user's SMS messages.
    /// </summary>
    public class SMSList
    {
        private ObservableCollection<SMSObject> m_smss = new ObservableCollection<SMSObject>();

        public ObservableCollection<SMSObject> SMSs
        {
            get { return m_smss; }
        }
    }
}
