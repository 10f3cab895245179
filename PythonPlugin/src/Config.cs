/*
 * Holds the settings PythonUI saves as JSON and Python reads back.
 */
using System.Collections.Generic;

namespace PythonPlugin
{
    public class Config
    {
        public string FileName = "";

        //传出参数
        public List<string> VarList = new List<string>();

        public int FileType = 0;
    }

}
