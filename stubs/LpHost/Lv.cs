// Stand-in for the host program's Lv library: file and process helpers, and its small clickable picker control.
using System.Diagnostics;
using System.Text;
using System.Windows.Forms;

namespace Lv
{
    public static class IO
    {
        public static void SaveFile(string path, string text, Encoding encoding)
        {
            System.IO.File.WriteAllText(path, text, encoding);
        }
    }

    public static class Process
    {
        /// <summary>
        /// Runs the program and waits for it. Returns its standard output followed by its standard error.
        /// </summary>
        public static string StartProcess(string exe, string workDir, string arguments, ProcessWindowStyle windowStyle, Encoding encoding)
        {
            ProcessStartInfo info = new ProcessStartInfo(exe, arguments)
            {
                WorkingDirectory = workDir,
                WindowStyle = windowStyle,
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                StandardOutputEncoding = encoding,
                StandardErrorEncoding = encoding
            };
            using (System.Diagnostics.Process process = System.Diagnostics.Process.Start(info))
            {
                var error = process.StandardError.ReadToEndAsync();
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output + error.Result;
            }
        }
    }
}

namespace Lv.UI
{
    public class Select : Control
    {
    }
}
