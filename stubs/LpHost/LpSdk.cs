// Stand-in for the host program's LpSdk: the interface that an action plug-in implements, and the task's variables.
using System.Collections.Generic;
using System.Windows.Forms;
using LpAction;

namespace LpSdk.Enum
{
    public enum VariableType { String, Int, List }
}

namespace LpSdk
{
    public interface IActionPlugin
    {
        string PluginName { get; }

        bool SuportHTTP { get; }

        string CheckAction(List<VariableInfo> varInfo, PluginAction plugin);

        UserControl CreateUI(PluginAction plugin);

        string DoAction(IDocument doc, List<VariableInfo> varInfo, PluginAction plugin);
    }

    public interface IDocument
    {
    }

    public class VariableInfo
    {
        public string VariableName;
        public LpSdk.Enum.VariableType VariableType;
        public string VariableStr;
        public int VariableInt;
        public List<string> VariableList;
        public bool ReadOnly;
    }
}
