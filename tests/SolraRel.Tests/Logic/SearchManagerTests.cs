/*
 * Builds a SearchManager over a small phone book, SMS list and group list, sets SearchString, and
 * reads the private m_result list by reflection. One test checks that a case-insensitive prefix
 * hits one SMS, one contact and one group, and checks the order of change notifications. The other
 * checks that a digit prefix hits one SMS and that an empty string clears the result.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Logic.Objects;
using Xunit;

namespace SolraRel.Tests.Logic
{
    public class SearchManagerTests
    {
        // SearchResult wraps the hits in a WPF CollectionViewSource, which Mono lacks, so the hits
        // are read from the list it wraps.
        static List<SearchResultObject> Hits(SearchManager manager)
        {
            return (List<SearchResultObject>)typeof(SearchManager).GetField("m_result", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(manager);
        }

        static SearchManager NewManager()
        {
            PhoneBookPostObject anna = new PhoneBookPostObject { Name = "Anna Larsson", MobileNumber = "0701234567" };
            PhoneBook phoneBook = new PhoneBook();
            phoneBook.ThePhoneBook.Add(anna);
            phoneBook.ThePhoneBook.Add(new PhoneBookPostObject { Name = "Bertil Ek" });

            SMSList smsList = new SMSList();
            SMSObject toAnna = new SMSObject { SMSStatusText = "Sent" };
            // Only this SMS has a receiver tied to the contact named Anna, and it is the SMS the
            // "ANN" test expects to find.
            toAnna.Recivers.TheRecivers.Add(new SMSReciverObject { PhoneNumber = "0701234567", PhoneBookPost = anna });
            SMSObject toNumber = new SMSObject { SMSStatusText = "Inbox" };
            toNumber.Recivers.TheRecivers.Add(new SMSReciverObject { PhoneNumber = "0812345" });
            smsList.SMSs.Add(toAnna);
            smsList.SMSs.Add(toNumber);

            ContactGroups groups = new ContactGroups();
            // The name starts with "Annans", so the group also matches the "ANN" prefix.
            groups.Groups.Add(new ContactGroupObject { Name = "Annans vänner" });

            return new SearchManager(smsList, phoneBook, groups);
        }

        [Fact]
        public void PrefixFindsSmsContactsAndGroupsIgnoringCase()
        {
            SearchManager manager = NewManager();
            List<string> changed = new List<string>();
            manager.PropertyChanged += (s, e) => changed.Add(e.PropertyName);

            manager.SearchString = "ANN";

            Assert.True(manager.HasResult);
            Assert.Equal(new[] { "SMS:Sent", "Contact:Contacts", "Group:Groups" }, Hits(manager).Select(h => h.ObjectType + ":" + h.Type));
            // Pins the notification order: SearchString first, then HasResult, then SearchResult.
            Assert.Equal(new[] { "SearchString", "HasResult", "SearchResult" }, changed);
        }

        [Fact]
        public void NumberPrefixFindsSmsOnlyAndEmptySearchFindsNothing()
        {
            SearchManager manager = NewManager();

            manager.SearchString = "081";
            // Single() demands exactly one hit. "081" prefixes only 0812345; it matches neither
            // 0701234567 nor any name.
            SMSObject hit = (SMSObject)Hits(manager).Single().Value;
            // Clearing the search after taking the hit shows that an empty string leaves no
            // result.
            manager.SearchString = "";

            Assert.Equal("Inbox", hit.SMSStatusText);
            Assert.False(manager.HasResult);
        }
    }
}
