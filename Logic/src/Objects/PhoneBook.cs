using System;
using System.Collections.ObjectModel;

namespace Logic.Objects
{
    /// <summary>
    /// One contact of the phone book.
    /// </summary>
    public class PhoneBookPostObject
    {
        public string Name { get; set; } = String.Empty;
        public string MobileNumber { get; set; } = String.Empty;
        public string WorkNumber { get; set; } = String.Empty;
        public string HomeNumber { get; set; } = String.Empty;
        public string OtherNumber { get; set; } = String.Empty;
    }

    /// <summary>
    /// The user's contacts.
    /// </summary>
    public class PhoneBook
    {
        private ObservableCollection<PhoneBookPostObject> m_phoneBook = new ObservableCollection<PhoneBookPostObject>();

        public ObservableCollection<PhoneBookPostObject> ThePhoneBook
        {
            get { return m_phoneBook; }
        }
    }

    /// <summary>
    /// A named group of contacts.
    /// </summary>
    public class ContactGroupObject
    {
        public string Name { get; set; } = String.Empty;
    }

    /// <summary>
    /// The user's contact groups.
    /// </summary>
    public class ContactGroups
    {
        private ObservableCollection<ContactGroupObject> m_groups = new ObservableCollection<ContactGroupObject>();

        public ObservableCollection<ContactGroupObject> Groups
        {
            get { return m_groups; }
        }
    }
}
