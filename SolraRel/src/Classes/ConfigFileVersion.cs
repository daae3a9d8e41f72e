/*
 * Keeps one shared instance whose version string is stamped from the local clock by
 * CreateVersionInfo; until that runs, GetVersionInfo returns an empty string.
 */
using System;

namespace SolraRel.Classes
{
    public class ConfigFileVersion
    {
        private static volatile ConfigFileVersion singleObject;
        private static object lockingObject = new object();
        private string strVersionInfo = string.Empty;

        private ConfigFileVersion()
        {
        }

        public static ConfigFileVersion GetInstance()
        {
            if (singleObject == null)
            {
                lock (lockingObject)
                {
                    // This second check, inside the lock, stops two threads that both passed the
                    // first check from each creating an instance.
                    if (singleObject == null)
                    {
                        singleObject = new ConfigFileVersion();
                    }
                }
            }

            return singleObject;
        }

        public string CreateVersionInfo()
        {
            DateTime datetime = DateTime.Now;
            // The leading space stays in the result, which is month, day, four-digit year and
            // 24-hour time, split by underscores.
            string formatString = " MMddyyyy_HH_mm_ss";
            strVersionInfo = datetime.ToString(formatString);
            return strVersionInfo;
        }

        public string GetVersionInfo()
        {
            return strVersionInfo;
        }
    }
}
