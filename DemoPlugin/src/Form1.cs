/*
 * Shows the saved demo string and integer from Config, and saves the edits back and closes with OK
 * only when OK is clicked.
 */
using System;
using System.Windows.Forms;

namespace DemoPlugin
{
    /// <summary>
    /// 插件的设置窗口，编辑Demo运行时读取的两个值
    /// </summary>
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
            txtStr.Text = LpSdk.Config.GetStrConfig("demo", "txt");
            numInt.Value = LpSdk.Config.GetIntConfig("demo", "int");
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            LpSdk.Config.SetStrConfig("demo", "txt", txtStr.Text);
            // numInt's designer range is the full int range, so the cast cannot overflow.
            LpSdk.Config.SetIntConfig("demo", "int", (int)numInt.Value);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
