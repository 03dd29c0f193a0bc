/*
 * Opens a region calendar text file at a fixed web address. The region comes from a factory code
 * and an agent code, taken from the global setup or, when a file is open, from the loaded property
 * data. Any failure shows a warning dialog.
 */
using System.Data.SqlClient;
using System.Net.NetworkInformation;
using System.Windows.Forms;

namespace bririmex
{
    class calendar
    {
        public static void Cal_Show()
        {
            try
            {
                string filepass = "https://calendar.example/web/tmp/";
                string factory = msystem.Mysetup.Factory.ToString();
                string jigo = msystem.Dairiten.JigoNo;
                // A non-empty open file name makes the property's codes override the setup values.
                if (msystem.Mysetup.OpenFileName != "")
                {
                    factory = data.Buken.KojoC;
                    jigo = data.Buken.JigoC;
                }

                string sa = "kantou";
                if (factory == "20" || factory == "25" || factory == "26")
                    sa = "nagoya";

                if (factory == "35")
                    factory = "30";
                if (factory == "25")
                    factory = "20";

                if (factory == "20" || factory == "25" || factory == "26")
                {
                    sa = "nagoya";
                    // For example, factory 26 with agent 74 gives qshuu, and with agent 10 gives
                    // nsiten; other factories keep kantou.
                    if(jigo == "71"|| jigo == "72" || jigo == "73" || jigo == "74")
                    {
                        sa = "ositen";
                        factory = "71";
                        if(jigo=="74")
                        {
                            sa = "qshuu";
                        }
                    }
                    else
                    {
                        sa = "nsiten";
                        factory = "61";
                    }
                }

                // For example, .../tmp/kantou.txt, which is passed to the process launcher.
                string filename = System.IO.Path.Combine(filepass, sa + ".txt");
                msystem.ProcessStart(filename, "");
            }
            catch
            {
                // Every exception from the block ends here, so callers never see it.
                System.Windows.Forms.MessageBox.Show("カレンダーの表示に失敗しました！！",
                    "確認", System.Windows.Forms.MessageBoxButtons.OK,
                System.Windows.Forms.MessageBoxIcon.Warning);
                return;
            }
        }
    }
}
