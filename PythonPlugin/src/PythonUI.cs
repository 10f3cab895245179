/*
 * Edits a Python action's settings: a drop-down of the .py files in the plugin folder and a list
 * of variable names. Every change is written back as JSON to the action's PluginTag. The
 * constructor fills the drop-down first, then loads any saved settings, and also stores the found
 * interpreter path in Python.PythonExePath. The settings object is static, so all open controls
 * share it, and a new action with no saved settings starts from the last one's values.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LitJson;
using LpAction;
using LpCore;

namespace PythonPlugin
{
    public partial class PythonUI : UserControl
    {
        private static Config config = new Config();
        private PluginAction _plugin;
        /// <summary>
        /// True while saved settings load, so the change events this fires do not save a
        /// half-filled config.
        /// </summary>
        private bool _loading;

        public PythonUI(PluginAction plugin)
        {
            InitializeComponent();
            // Runs before _plugin is set, so the SelectedIndexChanged fired by picking a first
            // file saves nothing.
            LoadPythonFilesList();
            _plugin = plugin;
            //获取数据
            if (plugin.PluginTag != "")
            {
                // Without this, setting SelectedItem would save before the list is filled and wipe
                // VarList.
                _loading = true;
                config = JsonMapper.ToObject<Config>(plugin.PluginTag);
                cbPluginName.SelectedItem = config.FileName;
                lbVarList.Items.Clear();
                foreach (string str in config.VarList)
                {
                    lbVarList.Items.Add(str);
                }
                _loading = false;
            }
        }


        /// <summary>
        /// Rewrites PluginTag from the combo box and the list. When the folder holds no .py files,
        /// nothing is selected and the file name is saved empty.
        /// </summary>
        private void SaveConfig()
        {
            if (_loading) return;

            config.FileName = Convert.ToString(this.cbPluginName.SelectedItem);

            // The list box is the source of truth; old names are dropped and re-read in display
            // order.
            config.VarList.Clear();
            foreach (object item in lbVarList.Items)
            {
                config.VarList.Add(item.ToString());
            }

            if (_plugin != null)
            {
                _plugin.PluginTag = JsonMapper.ToJson(config);
            }
        }

        private void LoadPythonFilesList()
        {
            cbPluginName.Items.Clear();
            foreach (string file in Directory.GetFiles(Common.PluginsDir, "*.py"))
            {
                this.cbPluginName.Items.Add(Path.GetFileNameWithoutExtension(file));
            }
            if (cbPluginName.Items.Count > 0)
            {
                // Reselects the file held in the shared config if it still exists, otherwise the
                // first file.
                if (cbPluginName.Items.Contains(config.FileName)) cbPluginName.Text = config.FileName;
                else cbPluginName.SelectedIndex = 0;
            }

            // Also sets the path DoAction runs with.
            lbPythonPathTips.Text = Python.PythonExePath = LoadPythonPath();
        }


        /// <summary>
        /// Returns the first Path entry that contains "python" in any case and holds python.exe, or
        /// "" if none does. The entry may end in a separator or not, e.g. "C:\Python" and "C:\Python\"
        /// both give "C:\Python\python.exe".
        /// </summary>
        private static string LoadPythonPath()
        {
            string envPath = System.Environment.GetEnvironmentVariable("Path");
            string[] envPaths = envPath.Split(';');
            List<string> plst = envPaths.Where(u => u.ToLower().Contains("python")).Select(u => u.TrimEnd('\\', '/') + System.IO.Path.DirectorySeparatorChar).ToList();
            foreach (string p in plst)
            {
                if (File.Exists(p + "python.exe"))
                {
                    return p + "python.exe";
                }
            }
            return "";
        }

        private void select1_Click(object sender, EventArgs e)
        {
            GetSelectVariableFrm frm = new GetSelectVariableFrm(true, true, true, true, false);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                foreach (string varName in frm.VarList)
                {
                    // Names already listed are not added twice.
                    if (!lbVarList.Items.Contains(varName))
                    {
                        lbVarList.Items.Add(varName);
                    }
                }
            }
            // Runs even when the dialog is cancelled, rewriting the config from the unchanged
            // controls.
            SaveConfig();
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            // With nothing selected no item is removed, but the config is still saved.
            if (lbVarList.SelectedItem != null)
            {
                lbVarList.Items.Remove(lbVarList.SelectedItem);
            }
            SaveConfig();
        }

        private void cbPluginName_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveConfig();
        }
    }
}
