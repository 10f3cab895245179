// Stand-in for the host program's plug-in SDK: the task's variables, the configs that the host passes
// through, and the helpers that it offers on the variable list.
using System.Collections.Generic;

namespace LpSdk.Enum
{
    public enum VariableType { VST_STRING, VST_INTEGER }
}

namespace LpSdk
{
    public class VariableInfo
    {
        public string VariableName;
        public LpSdk.Enum.VariableType VariableType;
        public string VariableStr;
        public int VariableInt;
        public bool ReadOnly;
    }

    public class DatabaseConfig
    {
    }

    public class RecognzeConfig
    {
    }

    public static class VariableList
    {
        // The variable is changed in place, so a caller may set values while it enumerates the list.
        public static void SetVarStr(this List<VariableInfo> varInfo, string name, string value)
        {
            VariableInfo vi = varInfo.Find(u => u.VariableName == name);
            if (vi != null) vi.VariableStr = value;
        }

        public static void SetVarInt(this List<VariableInfo> varInfo, string name, int value)
        {
            VariableInfo vi = varInfo.Find(u => u.VariableName == name);
            if (vi != null) vi.VariableInt = value;
        }

        // Replaces each [name] with that variable's value.
        public static string ReplaceVar(this List<VariableInfo> varInfo, string text)
        {
            foreach (VariableInfo vi in varInfo)
            {
                string value = vi.VariableType == LpSdk.Enum.VariableType.VST_INTEGER ? vi.VariableInt.ToString() : vi.VariableStr;
                text = text.Replace("[" + vi.VariableName + "]", value);
            }
            return text;
        }
    }
}
