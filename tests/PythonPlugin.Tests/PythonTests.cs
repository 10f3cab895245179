/*
 * Tests the Python plug-in through IActionPlugin: configuring its UI, checking an action, and
 * running a script on the task's variables. The constructor puts a folder holding python.exe on
 * Path and writes two scripts into the plug-in folder; an action's tag is JSON naming a script and
 * the variables passed to it. CheckAction fills the static Python.PythonExePath, and the run tests
 * call it before DoAction.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LpAction;
using LpCore;
using LpSdk;
using LpSdk.Enum;
using Xunit;

namespace PythonPlugin.Tests
{
    public class PythonTests
    {
        // Changes every value, so that only the value of the variable's own type is taken. A file path in
        // argv[1] comes back as the string value.
        private const string RunScript = @"import sys, os, json, urllib.parse as u
a = sys.argv[1]
f = os.path.isfile(a)
v = json.loads(u.unquote_plus(open(a, encoding='utf-8-sig').read() if f else a))
for x in v:
    x['VariableStr'] = a if f else (x['VariableStr'] or '').upper()
    x['VariableInt'] += 1
    x['VariableList'] = (x['VariableList'] or [])[::-1]
    if x['VariableName'] == 't': x['VariableType'] = 0
print(json.dumps(v))
";
        /// <summary>
        /// Resolves ../../../../../stubs/python from the test's base directory; the constructor
        /// puts it on Path.
        /// </summary>
        private static readonly string PythonDir = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/python/"));
        private readonly IActionPlugin plugin = new Python();

        /// <summary>
        /// xUnit makes a new instance for every test, so Path is reset and both scripts are
        /// rewritten, even ones a previous test deleted.
        /// </summary>
        public PythonTests()
        {
            Environment.SetEnvironmentVariable("Path", "/usr/bin;" + PythonDir);
            Directory.CreateDirectory(Common.PluginsDir);
            File.WriteAllText(Common.PluginsDir + "run.py", RunScript);
            File.WriteAllText(Common.PluginsDir + "other.py", "");
        }

        private static PluginAction Action(string fileName, params string[] varList)
        {
            // Action("run", "x", "y") gives {"FileName":"run","VarList":["x","y"],"FileType":0};
            // the name has no .py, which the plug-in adds.
            return new PluginAction { PluginTag = "{\"FileName\":\"" + fileName + "\",\"VarList\":[\"" + string.Join("\",\"", varList) + "\"],\"FileType\":0}" };
        }

        private static VariableInfo Var(string name, VariableType type, bool readOnly = false)
        {
            // All variables start with the same three values, so any field that changes was taken
            // from the script's output.
            return new VariableInfo { VariableName = name, VariableType = type, VariableStr = "abc", VariableInt = 5, VariableList = new List<string> { "a", "b" }, ReadOnly = readOnly };
        }

        [Fact]
        public void ConfigureShowsTheSavedTagAndRewritesIt()
        {
            PluginAction action = Action("run", "x", "y");
            Form form = new Form();
            form.Controls.Add(plugin.CreateUI(action));
            form.Show();
            Control ui = form.Controls[0];
            var cb = (ComboBox)ui.Controls["cbPluginName"];
            var list = (ListBox)ui.Controls["lbVarList"];
            // The UI selects the saved script, lists the saved variables and shows the python.exe
            // path it found.
            Assert.Equal("run", cb.SelectedItem);
            Assert.Equal(new[] { "x", "y" }, list.Items.Cast<string>());
            Assert.Equal(PythonDir + "python.exe", ui.Controls["lbPythonPathTips"].Text);

            list.SelectedIndex = 0;
            ((Button)ui.Controls["btnRemove"]).PerformClick();
            // Each edit rewrites action.PluginTag at once, with no save step.
            Assert.Equal(Action("run", "y").PluginTag, action.PluginTag);
            cb.SelectedItem = "other";
            Assert.Equal(Action("other", "y").PluginTag, action.PluginTag);
            form.Close();

            // With no scripts in the folder nothing is selected, and the name is saved empty.
            foreach (string file in Directory.GetFiles(Common.PluginsDir, "*.py")) File.Delete(file);
            action = new PluginAction { PluginTag = "" };
            form = new Form();
            form.Controls.Add(plugin.CreateUI(action));
            form.Show();
            ((Button)form.Controls[0].Controls["btnRemove"]).PerformClick();
            // With nothing to select or remove, the click still saves an empty name and no
            // variables.
            Assert.Equal("{\"FileName\":\"\",\"VarList\":[],\"FileType\":0}", action.PluginTag);
            form.Close();
        }

        [Fact]
        public void CheckGivesEachMessageAndNullWhenReady()
        {
            var vars = new List<VariableInfo>();
            // An empty tag, or one without FileType, asks for configuration; a missing script is
            // named by its full path.
            Assert.Equal("请先完成Python插件配置", plugin.CheckAction(vars, new PluginAction()));
            Assert.Equal("找不到插件:" + Common.PluginsDir + "none.py", plugin.CheckAction(vars, Action("none", "x")));
            Assert.Equal("请先完成Python插件配置", plugin.CheckAction(vars, new PluginAction { PluginTag = "{\"FileName\":\"run\",\"VarList\":[]}" }));
            Assert.Null(plugin.CheckAction(vars, Action("run", "x")));

            Environment.SetEnvironmentVariable("Path", "/usr/bin;/opt/python/");
            // Clearing PythonExePath makes CheckAction search Path again, and with no python.exe
            // there it reports Python missing.
            Python.PythonExePath = "";
            Assert.Equal("本机未安装Python环境或未配置Python 系统环境变量！", plugin.CheckAction(vars, Action("run", "x")));

            // An entry without a closing separator finds python.exe too.
            Environment.SetEnvironmentVariable("Path", "/usr/bin;" + PythonDir.TrimEnd('/'));
            Assert.Null(plugin.CheckAction(vars, Action("run", "x")));
            Assert.Equal(PythonDir + "python.exe", Python.PythonExePath);
        }

        [Fact]
        public void RunUpdatesWritableVariablesOfTheSameType()
        {
            var vars = new List<VariableInfo> { Var("s", VariableType.String), Var("n", VariableType.Int), Var("l", VariableType.List), Var("r", VariableType.String, true), Var("t", VariableType.Int) };
            plugin.CheckAction(vars, Action("run", "s", "n", "l", "r", "t"));

            Assert.Equal("Python插件:run执行成功！", plugin.DoAction(null, vars, Action("run", "s", "n", "l", "r", "t")));
            // s takes the uppercase string and n the incremented int; read-only r is untouched,
            // and t, which the script returns as type 0 (String), keeps its old values, so a
            // variable whose type changes is not updated.
            Assert.Equal(new[] { "ABC", "abc", "abc", "abc", "abc" }, vars.Select(u => u.VariableStr));
            Assert.Equal(new[] { 5, 6, 5, 5, 5 }, vars.Select(u => u.VariableInt));
            Assert.Equal(new[] { "b", "a" }, vars[2].VariableList);
            // s is a String, so its reversed list is not taken.
            Assert.Equal(new[] { "a", "b" }, vars[0].VariableList);
        }

        [Fact]
        public void LongDataGoesThroughATempFileThatIsRemoved()
        {
            var vars = new List<VariableInfo> { Var("s", VariableType.String) };
            // With 30000 characters the data goes to the script in a temp file, whose path the
            // script returns as the string; the file is deleted after the run.
            vars[0].VariableStr = new string('x', 30000);
            plugin.CheckAction(vars, Action("run", "s"));

            plugin.DoAction(null, vars, Action("run", "s"));
            Assert.StartsWith(Path.GetTempPath(), vars[0].VariableStr);
            Assert.False(File.Exists(vars[0].VariableStr));
        }

        [Fact]
        public void EmptyOrNonJsonOutputIsAnError()
        {
            var vars = new List<VariableInfo> { Var("s", VariableType.String) };
            File.WriteAllText(Common.PluginsDir + "bad.py", "print('oops')");
            plugin.CheckAction(vars, Action("other", "s"));

            // The empty other.py prints nothing and bad.py prints text that is not JSON; both make
            // DoAction throw, the second with the script's output in its message.
            Assert.StartsWith("Python脚本错误", Assert.Throws<Exception>(() => plugin.DoAction(null, vars, Action("other", "s"))).Message);
            Assert.Equal("您使用的Python插件存在语法或其它问题:oops", Assert.Throws<Exception>(() => plugin.DoAction(null, vars, Action("bad", "s"))).Message);
        }
    }
}
