using System.Globalization;
using System.IO;

namespace SolraRel.GUI.General
{
    /// <summary>
    /// The program's version as shown in titles, logs and reports. ChangeNum and DateTime are
    /// written as source control keywords ("$Change: n $"); clsGlobal strips the dollar signs.
    /// </summary>
    public static class SolraRelVersion
    {
        public static readonly string VersionNum = "1.0.0";
        public static readonly string ChangeNum = "$Change: 1 $";
        /// <summary>When the program was built, read from its file.</summary>
        public static readonly string DateTime = "$DateTime: " + buildTime() + " $";

        private static string buildTime()
        {
            try
            {
                return File.GetLastWriteTime(typeof(SolraRelVersion).Assembly.Location).ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture);
            }
            catch (System.Exception)
            {
                return string.Empty;
            }
        }
    }
}
