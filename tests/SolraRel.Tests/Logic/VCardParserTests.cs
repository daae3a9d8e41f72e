/*
 * Feeds vCard text to ParseVCard, which returns a phone book post and reports success through its
 * ref flag. The tests cover version 2.1 and 3.0 cards, quoted-printable names, and text lacking
 * the BEGIN:VCARD line.
 */
using Logic.Common;
using Logic.Objects;
using Xunit;

namespace SolraRel.Tests.Logic
{
    public class VCardParserTests
    {
        [Fact]
        public void Version21CardGivesNameAndNumbersByType()
        {
            // The untyped TEL:099999 must not land in the mobile, work or home number. The name
            // from N, Larsson;Anna, is expected in given-then-family order.
            string card = "BEGIN:VCARD\nVERSION:2.1\nN:Larsson;Anna\nTEL;CELL:0701234567\nTEL;WORK:081234567\nTEL:099999\nTEL;HOME:087654321\nEND:VCARD\n";
            bool ok = false;

            PhoneBookPostObject post = VCardParser.ParseVCard(card, ref ok);

            Assert.True(VCardParser.IsVCard(card));
            Assert.True(ok);
            Assert.Equal("Anna Larsson", post.Name);
            Assert.Equal("0701234567", post.MobileNumber);
            Assert.Equal("081234567", post.WorkNumber);
            Assert.Equal("087654321", post.HomeNumber);
        }

        [Fact]
        public void Version3CardReadsTheTypeParameterAndFullName()
        {
            string card = "BEGIN:VCARD\nVERSION:3.0\nFN:Anna Larsson\nTEL;TYPE=CELL,VOICE:0701234567\nTEL;TYPE=PREF:0812345\nEND:VCARD\n";
            bool ok = false;

            PhoneBookPostObject post = VCardParser.ParseVCard(card, ref ok);

            Assert.True(ok);
            Assert.Equal("Anna Larsson", post.Name);
            Assert.Equal("0701234567", post.MobileNumber);
            // TYPE=PREF names no mobile, work or home kind, so the test expects this number in
            // OtherNumber.
            Assert.Equal("0812345", post.OtherNumber);
        }

        [Fact]
        public void QuotedPrintableNameIsDecoded()
        {
            string card = "BEGIN:VCARD\nVERSION:2.1\nFN;ENCODING=QUOTED-PRINTABLE:Anna=20L=E5rsson\nEND:VCARD\n";
            bool ok = false;

            PhoneBookPostObject post = VCardParser.ParseVCard(card, ref ok);

            Assert.True(ok);
            // The single byte =E5 must decode to å here. The next test's =C3=A5 pair must give the
            // same letter when read as UTF-8.
            Assert.Equal("Anna L\u00e5rsson", post.Name);
        }

        [Fact]
        public void QuotedPrintableUtf8NameIsDecoded()
        {
            string card = "BEGIN:VCARD\nVERSION:2.1\nFN;ENCODING=QUOTED-PRINTABLE:Anna=20L=C3=A5rsson\nEND:VCARD\n";
            bool ok = false;

            PhoneBookPostObject post = VCardParser.ParseVCard(card, ref ok);

            Assert.True(ok);
            Assert.Equal("Anna L\u00e5rsson", post.Name);
        }

        [Fact]
        public void TextWithoutTheVCardFramingIsRejected()
        {
            string text = "VERSION:2.1\nN:Larsson;Anna\nEND:VCARD\n";
            // ok starts true, so the assertion below shows that ParseVCard sets it false on
            // rejection; the returned post then has an empty name.
            bool ok = true;

            PhoneBookPostObject post = VCardParser.ParseVCard(text, ref ok);

            Assert.False(VCardParser.IsVCard(text));
            Assert.False(ok);
            Assert.Equal(string.Empty, post.Name);
        }
    }
}
