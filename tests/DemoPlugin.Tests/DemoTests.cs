/*
 * Tests the Demo plug-in through IActionPlugin: runs with and without an HTML page, and the
 * settings form feeding the next run. Config is static and in memory, so values one test stores
 * stay for the tests after it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LpSdk;
using LpSdk.Enum;
using Xunit;

namespace DemoPlugin.Tests
{
    public class DemoTests
    {
        /// <summary>
        /// Two links, so the tests can see that only the first href is rewritten.
        /// </summary>
        private const string TwoLinks = "<a href='http://a/1'>1</a><a href='http://a/2'>2</a>";

        /// <summary>
        /// A fresh list each call, since DoAction changes the variables in place; r is read-only.
        /// </summary>
        private static List<VariableInfo> Vars()
        {
            return new List<VariableInfo>
            {
                new VariableInfo { VariableName = "s", VariableType = VariableType.VST_STRING, VariableStr = "abc" },
                new VariableInfo { VariableName = "n", VariableType = VariableType.VST_INTEGER, VariableInt = 5 },
                new VariableInfo { VariableName = "r", VariableType = VariableType.VST_STRING, VariableStr = "keep", ReadOnly = true },
            };
        }

        /// <summary>
        /// Console output goes to the given writer or is discarded, and Console.Out is restored
        /// even if DoAction throws.
        /// </summary>
        private static string Run(IDocument doc, List<VariableInfo> vars, string args, StringWriter console = null)
        {
            IActionPlugin plugin = new Demo();
            TextWriter old = Console.Out;
            Console.SetOut(console ?? new StringWriter());
            try { return plugin.DoAction(doc, vars, new List<DatabaseConfig>(), new List<RecognzeConfig>(), args); }
            finally { Console.SetOut(old); }
        }

        [Fact]
        public void RunChangesWritableVariablesReplacesArgsAndRewritesFirstLink()
        {
            Config.SetStrConfig("demo", "txt", "pre-");
            Config.SetIntConfig("demo", "int", 3);
            var vars = Vars();
            var doc = new HtmlPageDocument(TwoLinks);
            var console = new StringWriter();

            string result = Run(doc, vars, "值[s]和[n]", console);

            // Traced: s becomes "pre-" + "abc", n becomes 5 + 3 = 8, read-only r keeps "keep", and
            // n's string stays null.
            Assert.Equal(new[] { "pre-abc", null, "keep" }, vars.Select(u => u.VariableStr));
            Assert.Equal(8, vars[1].VariableInt);
            // The args are printed after [s] and [n] are replaced with the updated values.
            Assert.EndsWith("已经替换过变量:值pre-abc和8", console.ToString());
            Assert.EndsWith("共获取到链接数2,第一个是http://a/1", result);
            Assert.Equal(new List<string> { "http://www.zhihu.com", "http://a/2" }, doc.GetElementsValue("//a", "href"));
        }

        [Fact]
        public void SettingsSavedWithOkAreUsedByTheNextRun()
        {
            Form form = new Demo().GetSettingForm(Vars());
            // The edits and the click run once the dialog is up, so ShowDialog returns OK after
            // the handler saves and closes.
            form.Shown += (s, e) =>
            {
                form.Controls.OfType<TextBox>().Single().Text = "设-";
                form.Controls.OfType<NumericUpDown>().Single().Value = 10;
                form.Controls.OfType<Button>().Single().PerformClick();
            };
            Assert.Equal(DialogResult.OK, form.ShowDialog());

            var vars = Vars();
            Run(null, vars, "");
            Assert.Equal("设-abc", vars[0].VariableStr);
            // The saved "设-" prefixes "abc", and 5 plus the saved 10 gives 15.
            Assert.Equal(15, vars[1].VariableInt);
        }

        [Fact]
        public void RunWithoutPageAndPageWithOneLink()
        {
            Assert.EndsWith("Http内核需要处理字符获取链接", Run(null, Vars(), ""));

            var doc = new HtmlPageDocument("<a href='http://a/1'>1</a>");
            Assert.EndsWith("共获取到链接数1,第一个是http://a/1", Run(doc, Vars(), ""));
            // A page with one link keeps its href.
            Assert.Equal(new List<string> { "http://a/1" }, doc.GetElementsValue("//a", "href"));
        }
    }
}
