using System;
using System.IO;

namespace Logic.Common
{
    public static class GlobalProperties
    {
        /// <summary>
        /// The folder the application runs from, ending with a path separator, so file names can
        /// be appended to it directly.
        /// </summary>
        public static string ApplicationPath
        {
            get
            {
                string path = AppDomain.CurrentDomain.BaseDirectory;
                return path.EndsWith(Path.DirectorySeparatorChar.ToString()) ? path : path + Path.DirectorySeparatorChar;
            }
        }
    }
}
