/*
 * Opens the main window only when no other process with the same name is running. Otherwise it
 * restores and brings that process's window to the front, then returns. Before opening, it sets
 * Common.g_OsType from the UI culture.
 */
using System;

namespace SELNEFEN
{
    internal static class StartUp
    {
        private const int SW_NORMAL = 1;     // 元に戻して表示

        [STAThread]
        static void Main()
        {
            if (ShowPrevProcess() == false)
            {
                System.Globalization.CultureInfo ci = System.Threading.Thread.CurrentThread.CurrentUICulture;
                // Only the exact culture name ja-JP gives 0. Any other name gives 1, including the
                // neutral "ja".
                if (ci.Name == "ja-JP")
                {
                    Common.g_OsType = 0;
                }
                else
                {
                    Common.g_OsType = 1;
                }
                System.Windows.Forms.Application.EnableVisualStyles();
                System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
                System.Windows.Forms.Application.Run(new FrmMain());


            }
        }

        /// <summary>
        /// 同じプロセス名のウィンドウを表示し、アクティブにする。
        /// </summary>
        /// <returns>
        /// 起動中のプロセスが見つかった場合はtrue、見つからなかった場合はfalse を返します。
        /// </returns>
        public static bool ShowPrevProcess()
        {
            //自分自身のプロセスを取得する
            System.Diagnostics.Process thisProc = System.Diagnostics.Process.GetCurrentProcess();

            //自分自身のプロセスのIDを取得する
            int thisProcId = thisProc.Id;
            bool ret = false;

            //同じ名前のプロセスを取得する
            System.Diagnostics.Process[] procs =
                System.Diagnostics.Process.GetProcessesByName(
                thisProc.ProcessName);

            foreach (System.Diagnostics.Process p in procs)
            {
                // The current process is skipped. The first other process with the same name is
                // shown, then the loop stops, so at most one window is activated.
                if (p.Id != thisProcId)
                {
                    Win32Api.ShowWindow(p.MainWindowHandle, SW_NORMAL);
                    Win32Api.SetForegroundWindow(p.MainWindowHandle);
                    ret = true;
                    break;
                }
            }
            return ret;
        }
    }
}
