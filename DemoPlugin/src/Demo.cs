using System;
using System.Collections.Generic;
using System.Linq;
using LpSdk;

namespace DemoPlugin
{
    /// <summary>
    /// Plugin entry class whose static RunCount is shared by every instance, so the run number
    /// counts calls across all instances in the process rather than per object.
    /// </summary>
    public class Demo : LpSdk.IActionPlugin
    {
        //静态变量用来统计插件运行次数，这样可以知道有几个线程共用了这个插件
        static int RunCount;
        /// <summary>
        /// 这是主函数，就是帮插件运行产生结果
        /// </summary>
        /// <param name="doc">IDocument是注入进来的，可以调用这个参数对文档进行操作，只有HttpSession浏览器内核，这个参数才不为null</param>
        /// <param name="varInfo">全局变量的列表</param>
        /// <param name="databaseConfigs">全局变量的数据库配置</param>
        /// <param name="recognzeConfigs">全局变量的字库配置</param>
        /// <param name="args">传入的参数字符串</param>
        public string DoAction(LpSdk.IDocument doc, List<VariableInfo> varInfo, List<DatabaseConfig> databaseConfigs, List<RecognzeConfig> recognzeConfigs, string args)
        {
            //在运行的时候次数加+1
            System.Threading.Interlocked.Increment(ref RunCount);
            //从SDK的DLL里读出插件框架存的值,名称跟你们在插件界面上看到的一样
            string TestStr = LpSdk.Config.GetStrConfig("demo", "txt");
            // Both config values are read once per call and applied to every writable variable in
            // the loop below.
            int TestInt = LpSdk.Config.GetIntConfig("demo", "int");

            //场景1：你的插件需要遍历所有全局变量，修改它们再注入软件内核，那就这样写。
            //在方案的配置界面“导出数据”的子界面上可以对变量的可见性进行勾选  
            foreach (var item in varInfo)
            {
                //根据导出的类型来区分变量值变量
                if (item.ReadOnly == false)
                {
                    // A variable has one VariableType, so it enters at most one of these two
                    // branches; other types are left unchanged.
                    if (item.VariableType == LpSdk.Enum.VariableType.VST_STRING)
                    {
                        //给字符变量追加字符
                        varInfo.SetVarStr(item.VariableName, TestStr + item.VariableStr);
                    }

                    // For example, an integer variable holding 5 with TestInt 3 is set to 8.
                    if (item.VariableType == LpSdk.Enum.VariableType.VST_INTEGER)
                    {
                        //给整形变量加上数值
                        varInfo.SetVarInt(item.VariableName, item.VariableInt + TestInt);
                    }
                }
            }

            //场景2：约定侵入式扩展里传一段字符串进来args，需要替换原来的字符里面的变量，框架提供这个函数
            string demo_args = varInfo.ReplaceVar(args);

            // Console.Write adds no newline, so output from consecutive runs runs together on one
            // line.
            Console.Write("这是传的字符，已经替换过变量:" + demo_args);
            //场景3：Http内核需要对源码数据进行提取数据，你可以直接调用IElement的相关函数，可以参考SDK开发者文档
            string rtstr = "Http内核需要处理字符获取链接";
            if (doc != null)
            {
                // hrefs holds one href value per anchor matched by the XPath "//a", in document
                // order; when the page has no links it is empty and rtstr keeps its default text.
                var hrefs = doc.GetElementsValue("//a", "href");
                // With three links, rtstr reports a count of 3 and the first href.
                if (hrefs.Count > 0)
                {
                    rtstr = String.Format("共获取到链接数{0},第一个是{1}", hrefs.Count, hrefs[0]);
                }

                // This needs at least two links, so a page with one link gets the count message
                // but no rewrite.
                if (hrefs.Count>1)
                {
                    // In XPath, "//a[1]" matches every anchor that is the first anchor among its
                    // siblings, so more than one element can match.
                    doc.SetElementValue("//a[1]", "href", "http://www.zhihu.com");
                }
            }

            // On the third call, the result starts with 第3次运行.
            return String.Format("第{0}次运行，{1}", RunCount, rtstr);
        }
        /// <summary>
        /// 用于为插件弹出自定义设置窗口，由于插件界面采用SDK界面，就暴露了这个接口给插件，可以自定义复杂的界面
        /// </summary>
        /// <param name="varInfo">这里的varInfo作用是插件设计者要显示全局变量导出界面，需要用到它，若不需要显示变量导出界面则无需使用该参数，仅用于显示</param>
        public System.Windows.Forms.Form GetSettingForm(List<VariableInfo> varInfo)
        {
            // A new form is built on every call, so no state carries over between openings.
            return new Form1();
        }
    }
}
