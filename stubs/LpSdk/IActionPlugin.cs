// Stand-in for the host program's plug-in SDK: the interface that an action plug-in implements.
using System.Collections.Generic;
using System.Windows.Forms;

namespace LpSdk
{
    public interface IActionPlugin
    {
        string DoAction(IDocument doc, List<VariableInfo> varInfo, List<DatabaseConfig> databaseConfigs, List<RecognzeConfig> recognzeConfigs, string args);

        Form GetSettingForm(List<VariableInfo> varInfo);
    }
}
