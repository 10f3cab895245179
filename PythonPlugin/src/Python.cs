/*
 * Runs a chosen Python script as an action step. CheckAction looks up python.exe on the Path and
 * checks the saved settings. DoAction sends the selected variables to the script and copies its
 * answer into matching writable variables. Variables go out as URL-encoded JSON in one argument,
 * or in a temp file when long, and come back as a JSON list in the text the process call returns.
 * DoAction does not look up the interpreter itself but uses the static PythonExePath last set by
 * CheckAction or the settings control.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Web;
using System.Windows.Forms;
using Lv;
using LitJson;
using LpAction;
using LpCore;
using LpSdk;
using LpSdk.Enum;

namespace PythonPlugin
{
    public class Python : IActionPlugin
    {
        public static string PythonExePath = "";

        #region IActionPlugin 成员

        string IActionPlugin.PluginName
        {
            get { return "Python插件"; }
        }

        bool IActionPlugin.SuportHTTP
        {
            get { return false; }
        }

        string IActionPlugin.CheckAction(List<VariableInfo> varInfo, PluginAction plugin)
        {
            // Refreshes the interpreter path on each check, so a changed Path is picked up.
            LoadPythonPath();
            if (PythonExePath == "")
                return "本机未安装Python环境或未配置Python 系统环境变量！";
            if (string.IsNullOrEmpty(plugin.PluginTag)) return "请先完成Python插件配置";

            Config c = JsonMapper.ToObject<Config>(plugin.PluginTag);
            string pyfile = Common.PluginsDir + c.FileName + ".py";
            if (!System.IO.File.Exists(pyfile)) return "找不到插件:" + pyfile;
            // Settings that name a file but pass no variables still count as incomplete.
            if (c.VarList.Count <= 0) return "请先完成Python插件配置";
            return null;
        }

        UserControl IActionPlugin.CreateUI(PluginAction plugin)
        {
            return new PythonUI(plugin);
        }

        string IActionPlugin.DoAction(IDocument doc, List<VariableInfo> varInfo, PluginAction plugin)
        {
            Config c = JsonMapper.ToObject<Config>(plugin.PluginTag);
            List<VariableInfo> setVarInfo = new List<VariableInfo>();

            foreach (string item in c.VarList)
            {
                // Names with no matching variable are dropped; the rest keep VarList order.
                VariableInfo vi = varInfo.FirstOrDefault(u => u.VariableName == item);
                if (vi != null)
                {
                    setVarInfo.Add(vi);
                }
            }

            // The full list goes in so the answer can set any writable variable, not only those
            // sent.
            DoPyPlugin(varInfo, setVarInfo, Common.PluginsDir + c.FileName + ".py");
            return "Python插件:" + c.FileName + "执行成功！";
        }

        private static void DoPyPlugin(List<VariableInfo> varInfo, List<VariableInfo> setVarInfo, string pyfile)
        {
            //参数由json序列化成字符串
            string param = JsonMapper.ToJson(setVarInfo);
            // Encoding turns quotes and spaces into escapes, so the JSON stays one quoted
            // argument.
            param = HttpUtility.UrlEncode(param, Encoding.UTF8);

            //组合命令行执行参数
            string argument = string.Format("\"{0}\"", pyfile);

            string tmpParamFile = null;
            // Past 30000 characters the script instead gets the path of a temp file that holds the
            // encoded JSON.
            if (argument.Length + param.Length > 30000)
            {
                tmpParamFile = System.IO.Path.GetTempFileName();
                IO.SaveFile(tmpParamFile, param, Encoding.UTF8);
                argument = argument + " \"" + tmpParamFile + "\"";
            }
            else
            {
                argument = argument + " \"" + param + "\"";
            }

            //调用系统命令执行进程
            param = Lv.Process.StartProcess(PythonExePath, "", argument, ProcessWindowStyle.Hidden, Encoding.UTF8);
            try
            {
                // A failed delete is ignored so it cannot mask the script's result.
                if (tmpParamFile != null && System.IO.File.Exists(tmpParamFile)) System.IO.File.Delete(tmpParamFile);
            }
            catch { }

            if (param == "")
            {
                throw new Exception("Python脚本错误" + PythonExePath + "\" " + argument);
            }

            try
            {
                List<VariableInfo> retVarInfo = JsonMapper.ToObject<List<VariableInfo>>(param);
                foreach (VariableInfo vi in varInfo)
                {
                    // The substring test only filters; e.g. a returned "ab" passes it for a local
                    // "a", but the exact match below finds nothing and "a" stays unchanged.
                    if (vi.ReadOnly || !retVarInfo.Any(u => u.VariableName.Contains(vi.VariableName))) continue;
                    VariableInfo jvi = retVarInfo.FirstOrDefault(u => u.VariableName == vi.VariableName && u.VariableType == vi.VariableType);
                    if (jvi != null)
                    {
                        // Only String, Int and List values are copied; other types are left alone.
                        switch (vi.VariableType)
                        {
                            case VariableType.String:
                                vi.VariableStr = jvi.VariableStr;
                                break;
                            case VariableType.Int:
                                vi.VariableInt = jvi.VariableInt;
                                break;
                            case VariableType.List:
                                vi.VariableList = jvi.VariableList;
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Null output rethrows the original error; otherwise the message carries the
                // script's trimmed output.
                if (string.IsNullOrEmpty(param))
                {
                    throw ex;
                }
                throw new Exception("您使用的Python插件存在语法或其它问题:" + param.Trim());
            }
        }

        /// <summary>
        /// 把pythonList型变量转成文本
        /// </summary>
        /// <param name="lst"></param>
        /// <returns></returns>
        static string ListToString(List<string> lst)
        {
            // Uses the first character found in no item, returning "^~", that character, then the
            // items joined by it; e.g. ["a|b","c"] gives "^~,a|b,c", and an empty list gives
            // "^~|".
            char[] splitChars = new char[] { '|', ',', ':', ';', '~', '@', '#', '$', '%', '^', '&', '*', '/', '<', '>', '.', '-', '+', ')', '(', '=' };
            foreach (char c in splitChars)
            {
                bool ok = false;
                foreach (string s in lst)
                {
                    if (s.Contains(c)) { ok = true; break; }
                }
                if (!ok)
                {
                    return "^~" + c + string.Join(c.ToString(), lst);
                }
            }
            // Reached only when every listed character occurs in some item.
            throw new Exception("列表变量解析成文本失败");
        }

        /// <summary>
        /// With several matching entries the last one holding python.exe wins; with none,
        /// PythonExePath keeps its old value.
        /// </summary>
        private static void LoadPythonPath()
        {
            string envPath = System.Environment.GetEnvironmentVariable("Path");
            string[] envPaths = envPath.Split(';');
            List<string> plst = envPaths.Where(u => u.ToLower().Contains("python")).Select(u => u.TrimEnd('\\', '/') + System.IO.Path.DirectorySeparatorChar).ToList();
            foreach (string p in plst)
            {
                if (System.IO.File.Exists(p + "python.exe"))
                {
                    PythonExePath = p + "python.exe";
                }
            }
        }
        #endregion
    }
}
