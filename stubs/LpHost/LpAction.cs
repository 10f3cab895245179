// Stand-in for the host program's LpAction: an action's saved settings, and the host's variable picker as a
// plain dialog where the user types variable names, one to a line.
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace LpAction
{
    public class PluginAction
    {
        public string PluginTag = "";
    }

    public class GetSelectVariableFrm : Form
    {
        private readonly TextBox txtNames = new TextBox { Multiline = true, AcceptsReturn = true, Dock = DockStyle.Fill };

        // The flags say what kinds of variables the host offers; the stand-in offers any name typed.
        public GetSelectVariableFrm(bool a, bool b, bool c, bool d, bool e)
        {
            Text = "选择变量";
            Button btnOK = new Button { Text = "确定", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            Button btnCancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel, Dock = DockStyle.Bottom };
            Controls.AddRange(new Control[] { txtNames, btnOK, btnCancel });
            CancelButton = btnCancel;
        }

        public List<string> VarList
        {
            get { return txtNames.Lines.Where(u => u.Trim() != "").ToList(); }
        }
    }
}
