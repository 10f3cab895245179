// Stand-in for the host program's plug-in SDK: the values that the host keeps for a plug-in, here in memory.
using System.Collections.Generic;

namespace LpSdk
{
    public static class Config
    {
        private static readonly Dictionary<string, string> Values = new Dictionary<string, string>();

        public static string GetStrConfig(string section, string key)
        {
            string value;
            return Values.TryGetValue(section + "/" + key, out value) ? value : "";
        }

        public static int GetIntConfig(string section, string key)
        {
            int value;
            return int.TryParse(GetStrConfig(section, key), out value) ? value : 0;
        }

        public static void SetStrConfig(string section, string key, string value)
        {
            Values[section + "/" + key] = value;
        }

        public static void SetIntConfig(string section, string key, int value)
        {
            SetStrConfig(section, key, value.ToString());
        }
    }
}
