/*
 * Keeps a search string and, on each change, rebuilds one list of matching SMS messages, phone
 * book contacts and contact groups, exposed as a grouped view for data binding. Setting
 * SearchString runs UpdateSearchResult, which clears the shared result list and refills it. Change
 * notifications are raised after the rebuild.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Windows.Data;
using Logic.Lang;

namespace Logic.Objects
{
    public class SearchManager : INotifyPropertyChanged
    {
        private SMSList m_smsList;
        private PhoneBook m_contacts;
        private ContactGroups m_groups;

        public bool HasResult
        {
            get {
                return m_result.Count > 0;
            }
        }
        public String SearchString
        {
            get
            {
                return m_searchString;
            }
            set
            {
                // Assigning the current value rebuilds nothing and raises no notifications. The
                // check is ordinal and case-sensitive, so changing only letter case still triggers
                // a rebuild.
                if (!m_searchString.Equals(value))
                {
                    m_searchString = value;
                    OnPropertyChanged("SearchString");
                    // The rebuild runs before HasResult and SearchResult are announced, so
                    // bindings that re-read them get the new list.
                    UpdateSearchResult();
                    OnPropertyChanged("HasResult");
                    OnPropertyChanged("SearchResult");
                }
            }
        }
        public System.Windows.Data.CollectionViewSource SearchResult
        {
            get
            {   
                // A new view is built on every read. The plain List raises no collection-change
                // events, so bound controls only see new results when the SearchResult
                // notification makes them fetch this fresh view, grouped by each item's Type text.
                CollectionViewSource view = new CollectionViewSource();
                view.Source = m_result;
                PropertyGroupDescription groupDescription = new PropertyGroupDescription("Type");
                view.GroupDescriptions.Add(groupDescription);
                return view;
            }
        }

        private String m_searchString = String.Empty;

        private List<SearchResultObject> m_result = new List<SearchResultObject>();

        public  SearchManager(SMSList sms, PhoneBook contacts, ContactGroups groups)
        {
            m_smsList = sms;
            m_contacts = contacts;
            m_groups = groups;
        }

        private void UpdateSearchResult()
        {
            //Filtrera sms
            m_result.Clear();
                // Messages are filtered even for an empty search, but isSMSInFilter rejects every
                // one, so an empty string gives no results at all. Results are added in order:
                // messages, then contacts, then groups.
                var smsIE = m_smsList.SMSs.Where(sms => isSMSInFilter(sms));

                foreach (var sms in smsIE)
                {
                    var s = new SearchResultObject
                    {
                        Type = sms.SMSStatusText,
                        Value = sms,
                        ObjectType = SearchResultObjectType.SMS.ToString()
                    };
                    m_result.Add(s);
                }

            // Contacts and groups match when their name begins with the search text, ignoring case
            // under the current culture. For example, "an" matches "Anna".
            if (!m_searchString.Equals(String.Empty))
            {
                //Filtrera contacter
                var contactIE = m_contacts.ThePhoneBook.Where(post => post.Name.StartsWith(m_searchString, StringComparison.CurrentCultureIgnoreCase));
                foreach (var contact in contactIE)
                {
                    var c = new SearchResultObject 
                    { 
                        Type = SmsMessage.Instance().Contacts, 
                        Value = contact,
                        ObjectType = SearchResultObjectType.Contact.ToString()
                    };
                    m_result.Add(c);
                }
            }
            if (!m_searchString.Equals(String.Empty))
            {
                //Filtrera grupper
                var groupsIE = m_groups.Groups.Where(groups => groups.Name.StartsWith(m_searchString, StringComparison.CurrentCultureIgnoreCase));
                foreach (var group in groupsIE)
                {
                    var g = new SearchResultObject
                    {
                        Type = SmsMessage.Instance().Groups,
                        Value = group,
                        ObjectType = SearchResultObjectType.Group.ToString()
                    };
                    m_result.Add(g);
                }
            }
        }

        /// <summary>
        /// Returns true on the first receiver whose phone number or phone book name starts with the
        /// search text. For example, "070" matches the number "0701234567". Receivers without a
        /// PhoneBookPost are tested on their number only.
        /// </summary>
        private bool isSMSInFilter(SMSObject sms)
        {
            if (m_searchString.Equals(""))
            {
                return false;
            }
            foreach (SMSReciverObject reciver in sms.Recivers.TheRecivers)
            {
                //Kolla på sökningen
                if (!m_searchString.Equals("") && reciver.PhoneNumber.StartsWith(m_searchString, StringComparison.CurrentCultureIgnoreCase))
                {
                    return true;
                }
                //Kolla på sökningen
                if (!m_searchString.Equals("") && reciver.PhoneBookPost != null && reciver.PhoneBookPost.Name.StartsWith(m_searchString, StringComparison.CurrentCultureIgnoreCase))
                {
                    return true;
                }
            }

            return false;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        void OnPropertyChanged(string name)
        {
            // Copying the delegate first means a listener that unsubscribes between the null check
            // and the call cannot cause a null invocation.
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(name));
            }
        }
    }
}
