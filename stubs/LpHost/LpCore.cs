// Stand-in for the host program's LpCore: where the host keeps its plug-ins and their scripts.
using System;
using System.IO;

namespace LpCore
{
    public static class Common
    {
        /// <summary>
        /// The folder "Plugins" beside the running program, ending with a separator.
        /// </summary>
        public static string PluginsDir
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Plugins") + Path.DirectorySeparatorChar; }
        }
    }
}
