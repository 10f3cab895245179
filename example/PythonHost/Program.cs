// Example host: does the host program's part for the Python plug-in, and no more.
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using LitJson;
using LpAction;
using LpSdk;

namespace PythonHost
{
    static class Program
    {
        /// <summary>
        /// PythonHost.exe [--ui] TAG.json VARS.json
        /// </summary>
        [STAThread]
        static int Main(string[] args)
        {
            // i is 1 after --ui and shifts both file paths by one.
            int i = args.Length > 0 && args[0] == "--ui" ? 1 : 0;
            if (args.Length < i + 2)
            {
                Console.WriteLine("用法: PythonHost.exe [--ui] TAG.json VARS.json");
                return 1;
            }
            IActionPlugin plugin = new PythonPlugin.Python();
            // A missing TAG.json gives an empty tag instead of an error, so --ui can create the
            // file.
            PluginAction action = new PluginAction { PluginTag = File.Exists(args[i]) ? File.ReadAllText(args[i]) : "" };
            if (i == 1)
            {
                UserControl ui = plugin.CreateUI(action);
                Form form = new Form { Text = plugin.PluginName, ClientSize = ui.Size };
                form.Controls.Add(ui);
                form.ShowDialog();
                // The UI rewrites action.PluginTag as it is edited, so whatever it holds when the
                // dialog closes, by any button, is saved.
                File.WriteAllText(args[i], action.PluginTag);
            }
            List<VariableInfo> vars = JsonMapper.ToObject<List<VariableInfo>>(File.ReadAllText(args[i + 1]));

            // A non-null message means the action cannot run yet; it is printed and DoAction is
            // never called.
            string message = plugin.CheckAction(vars, action);
            if (message != null)
            {
                Console.WriteLine(message);
                return 1;
            }
            try
            {
                // The document is null here, and an exception from the run is reported by its
                // message alone with exit code 1.
                Console.WriteLine(plugin.DoAction(null, vars, action));
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return 1;
            }
            Console.WriteLine(JsonMapper.ToJson(vars));
            return 0;
        }
    }
}
