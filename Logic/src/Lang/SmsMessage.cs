/*
 * Serves the texts of the contact and group views through one shared instance: each property looks
 * up its resource key in this assembly's Lang resources, using the current UI culture at the time
 * of the call.
 */
using System.Globalization;
using System.Reflection;
using System.Resources;

namespace Logic.Lang
{
    /// <summary>
    /// The texts of the SMS, contact and group views, read from the generic language resources in
    /// the user interface's language.
    /// </summary>
    public class SmsMessage
    {
        /// <summary>
        /// Built on the first call to Instance and reused for the rest of the run.
        /// </summary>
        private static SmsMessage m_instance = null;
        private ResourceManager m_resourceManager;

        public string Contacts
        {
            get { return getMessage("Contacts"); }
        }

        public string Groups
        {
            get { return getMessage("Groups"); }
        }

        protected SmsMessage()
        {
            m_resourceManager = new ResourceManager("Logic.Lang.GenericLang.Lang", Assembly.GetExecutingAssembly());
        }

        public static SmsMessage Instance()
        {
            if (m_instance == null)
            {
                m_instance = new SmsMessage();
            }
            return m_instance;
        }

        private string getMessage(string messageName)
        {
            try
            {
                return m_resourceManager.GetString(messageName, CultureInfo.CurrentUICulture);
            }
            catch
            {
            }
            // Only a lookup that throws lands here; GetString returns null for a key it can't
            // find.
            return "No Message";
        }
    }
}
