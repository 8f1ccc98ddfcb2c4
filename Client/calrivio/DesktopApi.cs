/*
 * Desktop helpers in which only StartProcess does real work. The window handle, window text and
 * message box calls return fixed values (IntPtr.Zero, -1) or do nothing.
 */
using System;
using UnityEngine;

namespace calrivio
{
    [FixedField]
    public static class DesktopApi
    {
        public static IntPtr GetActiveWindowHandle()
        {
            return IntPtr.Zero;
        }

        public static void SetWindowText(IntPtr hWnd, string text)
        {
            
        }

        public static bool StartProcess(string exeFile, string cmdLine)
        {
            try
            {
                calrivioLogUtil.GLog("StartProcess( {0} , {1} )", exeFile, cmdLine);
                System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo(exeFile, cmdLine);
                // With UseShellExecute false, exeFile runs directly with cmdLine as its arguments
                // rather than through the shell.
                startInfo.UseShellExecute = false;
                var process = System.Diagnostics.Process.Start(startInfo);
                return process != null;
            }
            catch (Exception ex)
            {
                // Any exception is logged and reported as false, the same result as a null
                // Process.
                calrivioLogUtil.SException(ex, "StartProcess failed : ");
                return false;
            }
        }

        public static int ShowWin32MessageBox(string message, string title, int type)
        {
            return -1;
        }
    }
}
