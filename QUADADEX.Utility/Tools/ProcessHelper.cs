/*
 * Kills every running process with the given name that has an empty main window title. The finally
 * block releases all the process handles even when a Kill throws. The name is matched as
 * Process.GetProcessesByName expects, without the .exe extension.
 */
using System.Diagnostics;

namespace QUADADEX.Utility.Tools
{
    internal class ProcessHelper
    {
        public static void KillProcess(string processName)
        {
            Process[] myproc = Process.GetProcessesByName(processName);
            try
            {
                foreach (Process item in myproc)
                {
                    if (item.MainWindowTitle == "")
                    {
                        item.Kill();
                    }
                }
            }
            finally
            {
                foreach (Process item in myproc)
                    item.Dispose();
            }
        }
    }
}
