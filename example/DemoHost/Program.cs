// Example host: does the host program's part for the Demo plug-in, and no more.
using System;
using System.Collections.Generic;
using System.IO;
using LitJson;
using LpSdk;

namespace DemoHost
{
    static class Program
    {
        /// <summary>
        /// DemoHost.exe [--settings] VARS.json ARGS [PAGE.html]
        /// </summary>
        [STAThread]
        static int Main(string[] args)
        {
            // i is 1 after --settings and shifts every later argument by one, so VARS.json and
            // ARGS must both follow it.
            int i = args.Length > 0 && args[0] == "--settings" ? 1 : 0;
            if (args.Length < i + 2)
            {
                Console.WriteLine("用法: DemoHost.exe [--settings] VARS.json ARGS [PAGE.html]");
                return 1;
            }
            IActionPlugin plugin = new DemoPlugin.Demo();
            List<VariableInfo> vars = JsonMapper.ToObject<List<VariableInfo>>(File.ReadAllText(args[i]));
            // The settings dialog runs before the action, so values saved there with OK are used
            // by this run.
            if (i == 1) plugin.GetSettingForm(vars).ShowDialog();
            // Without PAGE.html the plug-in gets a null document, and no links are printed.
            IDocument doc = args.Length > i + 2 ? new HtmlPageDocument(File.ReadAllText(args[i + 2])) : null;

            string result = plugin.DoAction(doc, vars, new List<DatabaseConfig>(), new List<RecognzeConfig>(), args[i + 1]);
            Console.WriteLine();
            Console.WriteLine(result);
            // The variables are printed after the run because DoAction changes them in place.
            Console.WriteLine(JsonMapper.ToJson(vars));
            if (doc != null) Console.WriteLine(string.Join(" ", doc.GetElementsValue("//a", "href")));
            return 0;
        }
    }
}
