/*
 * Runs a setup sequence that shows a start message, then copies the System.Data.SQLite.DLL
 * matching the process bitness from the inst folder into the current directory. In a 64-bit
 * process it also runs the Access database engine installer and waits for it to exit. If this step
 * fails, Main stops without launching anything. Otherwise it shows a completion message, pauses
 * and starts bririmex.exe. All paths are built from the current directory, so that directory must
 * contain inst.
 */
using System;
using System.IO;

namespace DbSet
{
    class Program
    {
        public static string stCurrentDir;
        static void Main(string[] args)
        {
            stCurrentDir = Directory.GetCurrentDirectory();
            // The Form1 instance only owns the message box and is disposed once the box is closed.
            using (Form1 hForm = new Form1())
            {
                System.Windows.Forms.MessageBox.Show(hForm, "DBツール（AccessDatabaseEngine）のインストール開始・・・・", "DB更新", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }

            // DB_Set shows its own error message, so a false result here just ends the run.
            if (!DB_Set()) return;

            using (Form1 hForm = new Form1())
            {
                System.Windows.Forms.MessageBox.Show(hForm, "インストールが完了しました！\n\nMASALが自動で起動されるまでお待ち下さい！！", "DB更新完了", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }

            System.Threading.Thread.Sleep(5000);
            System.Diagnostics.Process.Start(Directory.GetCurrentDirectory() + @"\bririmex.exe");
            System.Windows.Forms.Application.Exit();
        }

        public static bool DB_Set()
        {

            // ffile starts as the x86 source and is reassigned in each bitness branch; ffile2 is
            // the copy target.
            var ffile = Directory.GetCurrentDirectory() + @"\inst\x86\System.Data.SQLite.DLL";
            var ffile2 = Directory.GetCurrentDirectory() + @"\System.Data.SQLite.DLL";

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            System.Threading.Thread.Sleep(7000);
            try
            {

                // Pointer size is 4 in a 32-bit process and 8 in a 64-bit one; with any other
                // size, nothing is copied and the method still returns true.
                if (System.IntPtr.Size == 4)
                {
                    //Trueなら、32bit アプリケーション上で実行されている
                    ffile = Directory.GetCurrentDirectory() + @"\inst\x86\System.Data.SQLite.DLL";
                    // Overwrite is true, so an existing DLL is replaced; a missing source throws
                    // into the catch.
                    System.IO.File.Copy(ffile, ffile2, true);
                    System.Threading.Thread.Sleep(5000);


                }
                if (System.IntPtr.Size == 8)
                {
                    //64bit アプリケーション上で実行されている
                    ffile = Directory.GetCurrentDirectory() + @"\inst\System.Data.SQLite.DLL";
                    System.IO.File.Copy(ffile, ffile2, true);
                    System.Threading.Thread.Sleep(5000);
                    // The engine installer runs only in a 64-bit process, and the wait blocks
                    // until it exits; a failure to start it ends the setup.
                    if (!WaitForExit(Directory.GetCurrentDirectory() + @"\inst\AccessDatabaseEngine_X64.exe", null)) return false;


                }
                // The cursor is reset only on success; a failed copy or start leaves through the
                // return above or the catch below.
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;


            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "エラー");
                return false;
            }
            return true;

        }

        /// <summary>
        /// 指定したexeを起動し、終了するまで待機する。
        /// </summary>
        /// <param name="s">インストールするexeの場所指定</param>
        /// <param name="arg">必要なら引数、ゼロでも良い</param>
        /// <returns>待機終了でTrue、その他False</returns>
        public static bool WaitForExit(string s, string arg)
        {
            try
            {
                System.Diagnostics.Process p = new System.Diagnostics.Process();

                p.StartInfo.FileName = s;
                p.StartInfo.Arguments = arg;

                //直接起動
                p.Start();
               
                // Blocks until the installer exits; its exit code is not checked, so any exit
                // returns true.
                p.WaitForExit();
                p.Dispose();

                return true;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "エラー");
                return false;
            }
        }
    }
}
