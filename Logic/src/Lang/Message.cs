/*
 * Serves localized interface texts for a GPS application from embedded resource sets, exposing
 * each text as a string property and also giving the reading direction and help-file paths for the
 * chosen culture. Message picks a culture once in its constructor: a stored language setting wins;
 * otherwise it tries the UI culture, then its parent, then a Chinese remap, then English. It reads
 * common texts from a generic resource set. GpsMessage adds GPS texts from a second resource set
 * and is reached through one lazily created shared instance. Each class has a private getMessage
 * that tries the current culture, then English, then a fixed text, and each property calls its own
 * class's version. SetLanguage stores the choice, swaps the culture and flow direction, raises
 * LanguageChanged, then sends a change notification for every property so bound views re-read
 * their text.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;

using System.Reflection;

using Logic.Enums;
using System.Windows;
using System.Globalization;
using System.Resources;
using System.ComponentModel;
using Logic.DataSource;
using Logic.Common;
using Logic.Objects;

namespace Logic.Lang
{
	/// <summary>
	/// Handlers take no arguments, so a listener learns only that the language changed and must
	/// read the new texts, language or FlowDirection back from the message object.
	/// </summary>
	public delegate void LanguageChangedEventHandler();
    /// <summary>
    /// This class collects all messages for the GPS application.
    /// </summary>
    public class Message : BindableObject
    {
        /// <summary>
        /// Culture used for every text lookup and for the help-file paths; chosen in the
        /// constructor and replaced only by SetLanguage. It is protected because
        /// GpsMessage.getMessage reads it for its own resource set.
        /// </summary>
        protected CultureInfo m_cultureInfo;
        /// <summary>
        /// Resource set for the texts shared by all messages; GpsMessage properties never go
        /// through it, since they call GpsMessage's own getMessage.
        /// </summary>
        private ResourceManager m_baseResourceManager;
        protected Customizations m_customisation;
        /// <summary>
        /// Derived from the culture's TextInfo.IsRightToLeft each time the culture is set, e.g.
        /// "ar" gives RightToLeft and "de" gives LeftToRight.
        /// </summary>
        private FlowDirection m_flowDirection;
        /// <summary>
        /// Maps each offered language to a culture name; the values are distinct, so a culture name
        /// matches at most one language. NoLanguageSet has no entry.
        /// </summary>
        private Dictionary<SupportedLanguages, string> m_languageLookUp;

        #region High usage Properties
        /// <summary>
        /// The properties from here to the end of Message read through Message.getMessage, so their
        /// keys must exist in the generic resource set, not the GPS one.
        /// </summary>
        public string Apply
        {
            get { return getMessage("Apply"); }
        }

        public string Cancel
        {
            get { return getMessage("Cancel"); }
        }

        public string Clear
        {
            get { return getMessage("Clear"); }
        }

        public string Close
        {
            get { return getMessage("Close"); }
        }

        public string Delete
        {
            get { return getMessage("Delete"); }
        }

        public string Default
        {
            get { return getMessage("Default"); }
        }

        public string Edit
        {
            get { return getMessage("Edit"); }
        }

        public string Change
        {
            get { return getMessage("Change"); }
        }

        public string Exit
        {
            get { return getMessage("Exit"); }
        }

        public string New
        {
            get { return getMessage("New"); }
        }

        public string No
        {
            get { return getMessage("No"); }
        }

        public string Off
        {
            get { return getMessage("Off"); }
        }

        public string Ok
        {
            get { return getMessage("Ok"); }
        }

        public string On
        {
            get { return getMessage("On"); }
        }

        public string Reset
        {
            get { return getMessage("Reset"); }
        }

        public string Save
        {
            get { return getMessage("Save"); }
        }

        public string Yes
        {
            get { return getMessage("Yes"); }
        }

        public string AdvancedSettings
        {
            get { return getMessage("AdvancedSettings"); }
        }

        public string PIN
        {
            get { return getMessage("PIN"); }
        }

        public string SettingsButtonAdvanced
        {
            get { return getMessage("SettingsButtonAdvanced"); }
        }

        public string WMMenuHelp
        {
            get { return getMessage("WMMenuHelp"); }
        }

        public string ToolTipWMWindowHelpButton
        {
            get { return getMessage("ToolTipWMWindowHelpButton"); }
        }

        public string AccessPointName
        {
            get { return getMessage("AccessPointName"); }
        }
        #endregion


        public string Settings
        {
            get { return getMessage("Settings"); }
        }
        public string Connection
        {
            get { return getMessage("Connection"); }
        }
        /// <summary>
        /// GetSupportedLanguages also reads this key in each language's own culture to name that
        /// language in the list.
        /// </summary>
        public string LanguageName
        {
            get { return getMessage("LanguageName"); }
        }
        /// <summary>
        /// A message saying the the application is reconfiguring the internal GPS and might take ~30 seconds
        /// </summary>
        public string ProvisioningMessage
        {
            get { return getMessage("ProvisioningMessage"); }
        }

        /// <summary>
        /// A Title for the ProvisioningMessage
        /// </summary>
        public string ProvisioningMessageTitle
        {
            get { return getMessage("ProvisioningMessageTitle"); }
        }

        /// <summary>
        /// "Do not show this warning again."
        /// </summary>
        public string DoNotShowThisWarningAgain
        {
            get { return getMessage("DoNotShowThisWarningAgain"); }
        }

        /// <summary>
        /// "Initializing"
        /// </summary>
        public string Initializing
        {
            get { return getMessage("Initializing"); }
        }

        /// <summary>
        /// Gets or sets the current FlowDirection. The normal one would be Left to Right, but it all depends on the language.
        /// </summary>
        public FlowDirection FlowDirection
        {
            get
            {
                return m_flowDirection;
            }
            set
            {
                // Comparing first keeps a repeated assignment of the same direction from raising a
                // change notification.
                if (m_flowDirection != value)
                {
                    m_flowDirection = value;
                    // The string must match the property name exactly, or bindings on
                    // FlowDirection will not refresh.
                    OnPropertyChanged("FlowDirection");
                }
            }
        }

        /// <summary>
        ///  Gets the URL for the help file based on the current language settings, falling back to the English one.
        /// </summary>
        public string HelpFileURL
        {
            get
            {
                // The parts are joined by plain concatenation, so ApplicationPath must end with a
                // separator; for culture "de" this gives ApplicationPath + "de" + separator +
                // "Manual.de.chm".
                string helpFile = GlobalProperties.ApplicationPath + m_cultureInfo.Name + Path.DirectorySeparatorChar + "Manual." + m_cultureInfo.Name + ".chm";
                if (!File.Exists(helpFile))
                {
                    // The English path is returned without checking that this file exists.
                    helpFile = GlobalProperties.ApplicationPath + "en" + Path.DirectorySeparatorChar + "Manual.en.chm";
                }
                return helpFile;
            }
        }

        /// <summary>
        ///  Gets the URL for the GPS help file based on the current language settings, falling back to the English one.
        /// </summary>
        public string GpsHelpFileURL
        {
            get
            {
                // Same scheme as HelpFileURL with the "ManualGPS." prefix, e.g. for "pt-BR" the
                // file is "ManualGPS.pt-BR.chm" inside the "pt-BR" folder.
                string helpFile = GlobalProperties.ApplicationPath + m_cultureInfo.Name + Path.DirectorySeparatorChar + "ManualGPS." + m_cultureInfo.Name + ".chm";
                if (!File.Exists(helpFile))
                {
                    helpFile = GlobalProperties.ApplicationPath + "en" + Path.DirectorySeparatorChar + "ManualGPS.en.chm";
                }
                return helpFile;
            }
        }


        private event LanguageChangedEventHandler OnLanguageChangedEvent;
        /// <summary>
        /// Handlers are kept on the private event, which is raised only from SetLanguage, before
        /// the per-property notifications.
        /// </summary>
        public event LanguageChangedEventHandler LanguageChanged { add { OnLanguageChangedEvent += value; } remove { OnLanguageChangedEvent -= value; } }
        /// <summary>
        /// With no subscribers the backing delegate is null, so the check keeps the call from
        /// throwing NullReferenceException.
        /// </summary>
        private void OnLanguageChanged() { if (OnLanguageChangedEvent != null) { OnLanguageChangedEvent(); } }
        /// <summary>
        /// Constructor
        /// </summary>
        public Message(Customizations customization)
        {
            // The table must be filled first, because the culture checks and culture lookups below
            // read it.
            initLookUp();

            m_cultureInfo = CultureInfo.CurrentUICulture;
            // A stored language wins over the UI culture; the system culture is consulted only
            // when nothing was stored.
            SupportedLanguages storedLanguage = WMConfigurationXmlDataSource.GetLanguage();
            if (storedLanguage == SupportedLanguages.NoLanguageSet)
            {
                // A culture passes only when its name matches a table value exactly, so "pt-BR"
                // passes here while "en-US" does not.
                if (!isSupportedCulture(m_cultureInfo))
                {
                    // Moves one level up to the parent culture, e.g. "en-US" becomes "en" and
                    // "fr-CA" becomes "fr", both of which the table holds.
                    m_cultureInfo = m_cultureInfo.Parent;
                    if (!isSupportedCulture(m_cultureInfo))
                    {
                        // Chinese parent names in this style are not table values, so they are
                        // mapped by hand to the "zh-Hans" or "zh-Hant" entries; any other
                        // unmatched culture ends in English.
                        if (m_cultureInfo.Name.Equals("zh-CHS"))
                        {
                            m_cultureInfo = new CultureInfo(m_languageLookUp[SupportedLanguages.ChineseSimplified]);
                        }
                        else if (m_cultureInfo.Name.Equals("zh-CHT"))
                        {
                            m_cultureInfo = new CultureInfo(m_languageLookUp[SupportedLanguages.ChineseTraditional]);
                        }
                        else if (m_cultureInfo.Name.Equals("zh"))
                        {
                            m_cultureInfo = new CultureInfo(m_languageLookUp[SupportedLanguages.ChineseSimplified]);
                        }
                        else
                        {
                            m_cultureInfo = new CultureInfo(m_languageLookUp[SupportedLanguages.English]);
                        }
                    }
                }
            }
            else
            {
                // The stored language needs a table entry; an enum value without one makes this
                // lookup throw KeyNotFoundException.
                m_cultureInfo = new CultureInfo(m_languageLookUp[storedLanguage]);
            }
            // Written to the field directly, so no change notification is raised during
            // construction.
            m_flowDirection = m_cultureInfo.TextInfo.IsRightToLeft ? FlowDirection.RightToLeft : FlowDirection.LeftToRight;
            m_customisation = customization;
            // Loaded from the executing assembly by base name; no culture is fixed here, because
            // each GetString call passes m_cultureInfo.
            m_baseResourceManager = new ResourceManager("Logic.Lang.GenericLang.Lang", Assembly.GetExecutingAssembly());
        }

        /// <summary>
        /// Compares names only, with no parent or alias handling, which is why the constructor
        /// walks to the parent culture itself.
        /// </summary>
        private bool isSupportedCulture(CultureInfo p_cultureInfo)
        {
            return m_languageLookUp.Values.Contains(p_cultureInfo.Name);
        }

        /// <summary>
        /// Dictionary.Add throws ArgumentException on a repeated key, so each language can be given
        /// only one culture name.
        /// </summary>
        private void initLookUp()
        {
            m_languageLookUp = new Dictionary<SupportedLanguages, string>();
            m_languageLookUp.Add(SupportedLanguages.Arabic, "ar");
            m_languageLookUp.Add(SupportedLanguages.ChineseTraditional, "zh-Hant");
            m_languageLookUp.Add(SupportedLanguages.ChineseSimplified, "zh-Hans");
            m_languageLookUp.Add(SupportedLanguages.Czech, "cs");
            m_languageLookUp.Add(SupportedLanguages.German, "de");
            m_languageLookUp.Add(SupportedLanguages.Danish, "da");
            m_languageLookUp.Add(SupportedLanguages.English, "en");
            m_languageLookUp.Add(SupportedLanguages.Spanish, "es");
            m_languageLookUp.Add(SupportedLanguages.Finnish, "fi");
            m_languageLookUp.Add(SupportedLanguages.French, "fr");
            m_languageLookUp.Add(SupportedLanguages.Greece, "el");
            m_languageLookUp.Add(SupportedLanguages.Croatian, "hr");
            m_languageLookUp.Add(SupportedLanguages.Hungarian, "hu");
            m_languageLookUp.Add(SupportedLanguages.Italian, "it");
            m_languageLookUp.Add(SupportedLanguages.Japanese, "ja");
            m_languageLookUp.Add(SupportedLanguages.Korean, "ko");
            m_languageLookUp.Add(SupportedLanguages.Netherlands, "nl");
            m_languageLookUp.Add(SupportedLanguages.Norwegian, "no");
            m_languageLookUp.Add(SupportedLanguages.PortugueseBrazil, "pt-BR");
            m_languageLookUp.Add(SupportedLanguages.Polish, "pl");
            m_languageLookUp.Add(SupportedLanguages.Portuguese, "pt");
            m_languageLookUp.Add(SupportedLanguages.Rumanian, "ro");
            m_languageLookUp.Add(SupportedLanguages.Russian, "ru");
            m_languageLookUp.Add(SupportedLanguages.Slovakian, "sk");
            m_languageLookUp.Add(SupportedLanguages.Swedish, "sv");
            m_languageLookUp.Add(SupportedLanguages.Thai, "th");
            m_languageLookUp.Add(SupportedLanguages.Turkish, "tr");
        }

        /// <summary>
        /// Will get all the available languages.
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, SupportedLanguages> GetSupportedLanguages()
        {
            // Keys are display names and values the languages, so a caller can show the names and
            // map the picked name back to a language.
            Dictionary<string, SupportedLanguages> retVal = new Dictionary<string, SupportedLanguages>();

            foreach (SupportedLanguages language in SupportedLanguages.GetValues(typeof(SupportedLanguages)))
            {
                // NoLanguageSet has no table entry: it marks that no language was chosen, so it is
                // not offered.
                if (!m_languageLookUp.ContainsKey(language))
                {
                    continue;
                }
                string languageName = language.ToString();
                try
                {
                    // A culture or text that cannot be had falls back to the enum name instead of
                    // stopping the listing.
                    languageName = m_baseResourceManager.GetString("LanguageName", new System.Globalization.CultureInfo(m_languageLookUp[language])); // try to find language in it's own language
                }
                catch { }
                // Dictionary.Add throws ArgumentException for a repeated key, so the LanguageName
                // texts of all offered languages must differ from each other.
                retVal.Add(languageName, language);
            }

            return retVal;
        }

        /// <summary>
        /// Will get the current language.
        /// </summary>
        /// <returns></returns>
        public SupportedLanguages GetCurrentLanguage()
        {
            // English is returned when the culture name matches no table value; because table
            // values are distinct, at most one language matches in the loop.
            SupportedLanguages retVal = SupportedLanguages.English;
            foreach (SupportedLanguages language in SupportedLanguages.GetValues(typeof(SupportedLanguages)))
            {
                if (m_languageLookUp.ContainsKey(language) && m_languageLookUp[language].Equals(m_cultureInfo.Name))
                {
                    retVal = language;
                }
            }
            return retVal;
        }


        /// <summary>
        /// Will change the language (this takes affect after a restart).
        /// </summary>
        /// <param name="p_lang"></param>
        public void SetLanguage(SupportedLanguages p_lang)
        {
            // The choice is stored first, and the culture and flow direction in memory are swapped
            // right away, so texts read after this call already come in the new language.
            WMConfigurationXmlDataSource.SetLanguage(p_lang);
            // p_lang needs a table entry; NoLanguageSet has none and makes this lookup throw
            // KeyNotFoundException.
            m_cultureInfo = new CultureInfo(m_languageLookUp[p_lang]);
            m_flowDirection = m_cultureInfo.TextInfo.IsRightToLeft ? FlowDirection.RightToLeft : FlowDirection.LeftToRight;
            // Listeners run before any property notification, so they see the new culture while
            // bindings still show the old texts.
            OnLanguageChanged();
            // TypeDescriptor lists the properties of the runtime type, so a GpsMessage also
            // notifies its GPS texts; DisplayName equals the property name unless a
            // DisplayNameAttribute is set. FlowDirection is notified here as well, since its field
            // was set without the setter.
            IEnumerable<string> propertyNames = TypeDescriptor.GetProperties(this).Cast<PropertyDescriptor>().Select(property => property.DisplayName);
            foreach (string propertyName in propertyNames)
            {
                OnPropertyChanged(propertyName);
            }
        }

        /// <summary>
        /// This method will look in the local language resource and retrive the desired message.
        /// If not found - then it will look in the generic language resource.
        /// </summary>
        /// <param name="messageName"></param>
        /// <returns></returns>
        private string getMessage(string messageName)
        {
            // GetString applies the resource manager's own culture fallback and returns null for a
            // name it lacks, so null can come back from here; the catch only handles thrown errors
            // such as a missing resource set.
            try
            {
                return m_baseResourceManager.GetString(messageName, m_cultureInfo);
            }
            catch
            {
            }

            try
            {
                // Reached only when the first read threw; the same key is retried in English.
                return m_baseResourceManager.GetString(messageName, new CultureInfo("en"));
            }
            catch { }

            // Returned only when both reads threw.
            return "No Message";
        }
    }

    /// <summary>
    /// This class collects all messages for the Service.
    /// </summary>
    public class GpsMessage : Message
    {
        /// <summary>
        /// GPS resource set, read only by GpsMessage.getMessage.
        /// </summary>
        private ResourceManager m_appResourceManager;
        /// <summary>
        /// Shared instance that Instance() creates on first use and then reuses.
        /// </summary>
        private static GpsMessage m_instance = null;

        /// <summary>
        /// These properties call GpsMessage's private getMessage, because the base one is private
        /// and not reachable here, so their keys are looked up only in the GPS resource set.
        /// </summary>
        public string StartStop
        {
            get { return getMessage("StartStop"); }
        }
        public string GpsStatus
        {
            get { return getMessage("GpsStatus"); }
        }
        public string GpsMode
        {
            get { return getMessage("GpsMode"); }
        }
        public string FixInterval
        {
            get { return getMessage("FixInterval"); }
        }
        public string GpsPort
        {
            get { return getMessage("GpsPort"); }
        }


		public string EnableSUPL
		{
			get { return getMessage("EnableSUPL"); }
		}

        public string SLPAddress
        {
            get { return getMessage("SLPAddress"); }
        }

		public string SLPAddressAutoConfig
		{
            get { return getMessage("SLPAddressAutoConfig"); }
		}

		public string Username
		{
			get { return getMessage("Username"); }
		}

		public string Password
		{
			get { return getMessage("Password"); }
		}

		public string Authentication
		{
			get { return getMessage("Authentication"); }
		}

        public string AllowNetworkInitiatedSupl
        {
            get { return getMessage("AllowNetworkInitiatedSupl"); }
        }


       

        public string Position
        {
            get { return getMessage("Position"); }
        }
        public string Longitude
        {
            get { return getMessage("Longitude"); }
        }
        public string Latitude
        {
            get { return getMessage("Latitude"); }
        }
        public string Altitude
        {
            get { return getMessage("Altitude"); }
        }
        public string Speed
        {
            get { return getMessage("Speed"); }
        }
        public string Course
        {
            get { return getMessage("Course"); }
        }
        public string GPSTime
        {
            get { return getMessage("GPSTime"); }
        }
        public string NumberOfSatellites
        {
            // Reads the key spelled "NumberOfSattelites", so the resource entry must keep that
            // spelling even though the property name differs.
            get { return getMessage("NumberOfSattelites"); }
        }
        public string HorizontalDilutionOfPrecision
        {
            get { return getMessage("HorizontalDilutionOfPrecision"); }
        }
        public string NmeaLog
        {
            get { return getMessage("NmeaLog"); }
        }

        public string Disabled
        {
            get { return getMessage("Disabled"); }
        }

        public string Standalone
        {
            get { return getMessage("Standalone"); }
        }

        public string Assisted
        {
            get { return getMessage("Assisted"); }
        }

        public string LTO
        {
            get { return getMessage("LTO"); }
        }

        public string SUPL
        {
            get { return getMessage("SUPL"); }
        }

        public string OffOverheated
        {
            get { return getMessage("OffOverheated"); }
        }

        public string Searching
        {
            get { return getMessage("Searching"); }
        }

        public string LockedAndTracking
        {
            get { return getMessage("LockedAndTracking"); }
        }

        public string BtnStart
        {
            get { return getMessage("BtnStart"); }
        }

        public string BtnStop
        {
            get { return getMessage("BtnStop"); }
        }

        /// <summary>
        /// "Module lost"
        /// </summary>
        public string ModuleLost
        {
            get { return getMessage("ModuleLost"); }
        }

        public string GpsUnsupported
        {
            get { return getMessage("GpsUnsupported"); }
        }
        public string Status
        {
            get { return getMessage("Status"); }
        }

        public string SingleShot
        {
            get { return getMessage("SingleShot"); }
        }
        
        public string AuthNone
        {
            get { return getMessage("AuthNone"); }
        }

        public string AuthPap
        {
            get { return getMessage("AuthPap"); }
        }

		public string AuthChap
		{
            get { return getMessage("AuthChap"); }
		}

		public string AuthMsChap
		{
			get { return getMessage("AuthMsChap"); }
		}

		public string AuthMsChapv2
		{
            get { return getMessage("AuthMsChapv2"); }
		}

		public string GpsTurnedOff
		{
            get { return getMessage("GpsTurnedOff"); }
		}

		public string NoFix
		{
			get { return getMessage("NoFix"); }
		}

        public string AllowLTOWhenRoaming
        {
            get { return getMessage("AllowLTOWhenRoaming"); }
        }

        public string MessageBoxDotNetText
        {
            get { return getMessage("MessageBoxDotNetText"); }
        }

        public string MandatoryAttributeMissing
        {
            get { return getMessage("MandatoryAttributeMissing"); }
        }

        public string SaveNMEALogFilter
        {
            get { return getMessage("SaveNMEALogFilter"); }
        }

        public string Error
        {
            get { return getMessage("Error"); }
        }

        public string ErrorSavingGpsSuplConfig
        {
            get { return getMessage("ErrorSavingGpsSuplConfig"); }
        }


        public string History
        {
            get { return getMessage("History"); }
        }

        public string Event
        {
            get { return getMessage("Event"); }
        }

        public string Response
        {
            // Reads the key "Respons", not a key equal to the property name, so the resource entry
            // must use that spelling.
            get { return getMessage("Respons"); }
        }

        public string AllowServiceToUseCurrentPosition
        {
            get { return getMessage("AllowServiceToUseCurrentPosition"); }
        }

        public string ServiceUsingCurrentPosition
        {
            get { return getMessage("ServiceUsingCurrentPosition"); }
        }

        public string Requester
        {
            get { return getMessage("Requester"); }
        }

        public string ClientName
        {
            get { return getMessage("ClientName"); }
        }

        public string VerificationAllowedOnNoAnswer
        {
            get { return getMessage("VerificationAllowedOnNoAnswer"); }
        }

        public string VerificationDeniedOnNoAnswer
        {
            get { return getMessage("VerificationDeniedOnNoAnswer"); }
        }

        public string SuplServerNotCertified
        {
            get { return getMessage("SuplServerNotCertified"); }
        }

        public string SaveCert
        {
            get { return getMessage("SaveCert"); }
        }

        public string Com
        {
            get { return getMessage("Com"); }
        }

        public string SuplServerNotCertifiedTitle
        {
            get { return getMessage("SuplServerNotCertifiedTitle"); }
        }

        public string SuplEvent
        {
            get { return getMessage("SuplEvent"); }
        }

        public string SuplInternalFailureText
        {
            get { return getMessage("SuplInternalFailureText"); }
        }

        public string SuplConnectionFailureText
        {
            get { return getMessage("SuplConnectionFailureText"); }
        }


        public string SuplCommunicationFailureText
        {
            get { return getMessage("SuplCommunicationFailureText"); }
        }

        public string SuplTlsFailureText
        {
            get { return getMessage("SuplTlsFailureText"); }
        }

        public string SuplCertFailureText
        {
            get { return getMessage("SuplCertFailureText"); }
        }

        public string SuplProtocolFailureText
        {
            get { return getMessage("SuplProtocolFailureText"); }
        }

        public string SuplPositionFailureText
        {
            get { return getMessage("SuplPositionFailureText"); }
        }

        public string LtoInternalFailureText
		{
            get { return getMessage("LtoInternalFailureText"); }
		}

        public string LtoInternetFailureText
		{
			get { return getMessage("LtoInternetFailureText"); }
		}

        public string LtoModuleFailureText
		{
			get { return getMessage("LtoModuleFailureText"); }
		}

        public string PositioningData
		{
			get { return getMessage("PositioningData"); }
		}

        public string SaveAs
		{
			get { return getMessage("SaveAs"); }
		}
        

        public string StandaloneText
        {
            get { return getMessage("StandaloneText"); }
        }

        public string AssistedText
        {
            get { return getMessage("AssistedText"); }
        }

        public string SearchForFix
        {
            get { return getMessage("SearchForFix"); }
        }

        public string SettingsButtonText
        {
            get { return getMessage("SettingsButtonText"); }
        }

        public string AssistedSettings
        {
            get { return getMessage("AssistedSettings"); }
        }

		public string NetworkAssistedProfile
		{
			get { return getMessage("NetworkAssistedProfile"); }
		}

		public string AutoSuplConfig
		{
			get { return getMessage("AutoSuplConfig"); }
		}
		

        public string FixInterval1
        {
            get { return getMessage("FixInterval1"); }
        }

        public string FixInterval2
        {
            get { return getMessage("FixInterval2"); }
        }

        public string FixInterval10
        {
            get { return getMessage("FixInterval10"); }
        }

        public string FixInterval20
        {
            get { return getMessage("FixInterval20"); }
        }

        public string FixInterval40
        {
            get { return getMessage("FixInterval40"); }
        }

        public string FixInterval60
        {
            get { return getMessage("FixInterval60"); }
        }

        public string AssistedHeader
        {
            get { return getMessage("AssistedHeader"); }
        }

        public string StandaloneHeader
        {
            get { return getMessage("StandaloneHeader"); }
        }

        public string Startup
        {
            get { return getMessage("Startup"); }
        }

        public string EnableAutosensing
        {
            get { return getMessage("EnableAutosensing"); }
        }

        public string EnableAutosensingText
        {
            get { return getMessage("EnableAutosensingText"); }
        }

        public string StartGpsAtStartup
        {
            get { return getMessage("StartGpsAtStartup"); }
        }
        public string Accept
        {
            get { return getMessage("Accept"); }
        }

        public string Decline
        {
            get { return getMessage("Decline"); }
        }

        public string LicenseAgreement
        {
            get { return getMessage("LicenseAgreement"); }
        }

        public string LicenseAgreementLink
        {
            get { return getMessage("LicenseAgreementLink"); }
        }

        public string EndUserLicenseAgreement
        {
            get { return getMessage("EndUserLicenseAgreement"); }
        }

        public string LicenseAgreementInfoText
        {
            get { return getMessage("LicenseAgreementInfoText"); }
        }

        public string ToolTipLTOLicenseAgreementLink
        {
            get { return getMessage("ToolTipLTOLicenseAgreementLink"); }
        }

        /// <summary>
        /// Will return a title for the message telling the user that no fix is available.
        /// </summary>
        public string NoFixMessageTitle
        {
            get { return getMessage("NoFixMessageTitle"); }
        }
        
        /// <summary>
        /// Will return a message saying that the current GPS settings is NOT possible to achieve a fix ac. (pin code needed, but might need SUPL settings too).
        /// </summary>
        public string NoFixMessage
        {
            get { return getMessage("NoFixMessage"); }
        }

        /// <summary>
        /// The base constructor runs first and picks the culture, so m_cultureInfo is already set
        /// when the GPS resource set is created; being protected, the constructor leaves Instance()
        /// as the way in for outside code.
        /// </summary>
        protected GpsMessage(Customizations customization)
            : base(customization)
        {
            m_appResourceManager = new ResourceManager("Logic.Lang.LanguageGPS.GPSLang", Assembly.GetExecutingAssembly());
        }

        /// <summary>
        /// Builds the instance with Customizations.Generic on the first call and returns the same
        /// object afterwards, so every caller shares one culture and one list of LanguageChanged
        /// listeners.
        /// </summary>
        public static GpsMessage Instance()
        {
            if (m_instance == null)
            {
                m_instance = new GpsMessage(Customizations.Generic);
            }
            return m_instance;
        }

        /// <summary>
        /// This method will look in the local language resource and retrive the desired message.
        /// If not found - then it will look in the generic language resource.
        /// </summary>
        /// <param name="messageName"></param>
        /// <returns></returns>
        private string getMessage(string messageName)
        {
            // Same order as the base lookup but against the GPS resource set: current culture,
            // then English if the first read threw, then the fixed text. The generic set is never
            // consulted, so a key missing here does not fall through to it.
            try
            {
                return m_appResourceManager.GetString(messageName, m_cultureInfo);
            }
            catch
            {
            }

            try
            {
                return m_appResourceManager.GetString(messageName, new CultureInfo("en"));
            }
            catch { }

            return "No Message";
        }
    }

   
}
