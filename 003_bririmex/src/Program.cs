/*
 * Starts the program: reads setup.xml from the program folder through msystem.Setup_Read, then
 * runs Form010 as the main window.
 */
using System;
using System.Windows.Forms;

namespace bririmex
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            msystem.Setup_Read(Application.StartupPath + "\\setup.xml");
            Application.Run(new Form010());
        }
    }
}
