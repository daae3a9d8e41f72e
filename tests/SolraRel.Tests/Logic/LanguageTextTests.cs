using System.Globalization;
using System.Resources;
using Logic.Common;
using Logic.Lang;
using Xunit;

namespace SolraRel.Tests.Logic
{
    public class LanguageTextTests
    {
        // Message and GpsMessage hold a WPF FlowDirection, so Mono can't load them; what runs here
        // is the texts they read: the two resource sets under the names the classes give, in any
        // language (English is the only one shipped), and SmsMessage's search headings.
        [Fact]
        public void TextsComeFromTheResourceSetsMessageAndGpsMessageName()
        {
            ResourceManager generic = new ResourceManager("Logic.Lang.GenericLang.Lang", typeof(VCardParser).Assembly);
            ResourceManager gps = new ResourceManager("Logic.Lang.LanguageGPS.GPSLang", typeof(VCardParser).Assembly);
            CultureInfo swedish = new CultureInfo("sv");

            Assert.Equal("OK", generic.GetString("Ok", swedish));
            Assert.Equal("Number of satellites", gps.GetString("NumberOfSattelites", swedish));
            Assert.Equal("Response", gps.GetString("Respons", new CultureInfo("en")));
            Assert.Equal("Contacts", SmsMessage.Instance().Contacts);
        }
    }
}
