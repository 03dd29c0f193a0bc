/*
 * Builds order files for the current job and sends them by mail. MslCreate copies the open job
 * file into the Order folder and may append a CSV line, while MslData appends a header, numbered
 * records 01–21, one fixed-width detail line per table row and an end tag to masalnet.dat;
 * DiffData writes the same kind of detail lines to a per-id text file in Temp. MslSend checks the
 * agent and site codes before showing Form410 and returns data.Buken.Send afterwards. send and
 * mail attach order.db from the startup folder to a mail message. State is shared through
 * data.Buken, the No-indexed arrays of data.Bui and msystem.Mysetup, and the IsNumeric value of
 * AllSend selects one of two record dialects throughout.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using mail;

namespace bririmex
{
    /// <summary>
    /// Holds only static members, so callers use it without creating an instance, and the shared
    /// data it reads and writes lives in other classes.
    /// </summary>
    internal class order
    {
        /// <summary>
        /// Sets the length of the per-row fields buffer in DiffData and MslData; the highest index
        /// assigned is 50, so this must stay above 50 or those assignments throw
        /// IndexOutOfRangeException.
        /// </summary>
        private static int maxnum = 52;

        public static int Error = 0;

        /// <summary>
        /// Calls the public static Attachmail method of mail.MAPI through reflection, passing the
        /// attachment path, recipient, subject and body as four positional strings.
        /// </summary>
        public static void send()
        {
            string startupPath = System.Windows.Forms.Application.StartupPath;
            // LoadFrom below is given a bare file name, which resolves against the current
            // directory, so setting it to the startup folder here is what lets mail.dll and
            // order.db be found.
            Directory.SetCurrentDirectory(System.Windows.Forms.Application.StartupPath);
            MessageBox.Show(startupPath);
            System.Reflection.Assembly assembly = System.Reflection.Assembly.LoadFrom("mail.dll");
            Type mapiType = assembly.GetType("mail.MAPI");
            Type targetType = mapiType;
            string methodName = "Attachmail";
            // The target object passed to InvokeMember is null, so Static and Public are both
            // needed; if no matching Attachmail exists, InvokeMember throws
            // MissingMethodException.
            System.Reflection.BindingFlags invokeAttr = System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public;
            object result;
            // Despite the name these are positional arguments: a string[] held as object[] through
            // array covariance, so their count and order must match Attachmail's parameter list
            // exactly.
            object[] NamedParameters = new string[4]
            {
            Environment.CurrentDirectory + "\\order.db",
            "test@order.example",
            "testing",
            "body text"
            };
            result = targetType.InvokeMember(methodName, invokeAttr, null, null, NamedParameters);
            // The working directory is set before and after, because the DLL and the attachment
            // path are found from the current directory.
            Directory.SetCurrentDirectory(System.Windows.Forms.Application.StartupPath);
        }

        /// <summary>
        /// Sends the same attachment through a MAPI instance instead of reflection, ending with
        /// SendMailPopup given the subject and body text.
        /// </summary>
        public static void mail()
        {
            // The attachment path below is built from Environment.CurrentDirectory, so this step
            // ties it to the startup folder regardless of where the process was started.
            Directory.SetCurrentDirectory(System.Windows.Forms.Application.StartupPath);
            MAPI mapi = new MAPI();
            mapi.AddAttachment(Environment.CurrentDirectory + "\\order.db");
            // The recipient is added only when the trimmed PW setting is non-blank; otherwise
            // SendMailPopup is reached with no To address. A null PW would throw on Trim.
            if (msystem.Mysetup.PW.Trim() != "")
            {
                mapi.AddRecipientTo("test@order.example");
            }
            mapi.SendMailPopup("testing", "body text");
            Directory.SetCurrentDirectory(System.Windows.Forms.Application.StartupPath);
        }

        /// <summary>
        /// Returns false after an exclamation box when the agent code is blank, or when the site
        /// code is blank or has an IsNumeric value of zero. Otherwise it shows Form410 modally with
        /// CountL copied into its text box and returns whatever data.Buken.Send holds after the
        /// dialog closes.
        /// </summary>
        public static bool MslSend(string CountL)
        {
            // Clearing the flag first makes both error paths report false and stops a true left
            // over from an earlier order from being returned.
            data.Buken.Send = false;
            if (data.Buken.DairitenC.Trim() == "")
            {
                MessageBox.Show("代理店データが設定されていません！", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                // Both tests must pass: a code of only spaces fails the first, and a code whose
                // IsNumeric value is zero fails the second; either way control reaches the error
                // message below.
                if (!(data.Buken.JigoC.Trim() == "") && !(msystem.IsNumeric(data.Buken.JigoC) == 0.0))
                {
                    Form410 form = new Form410();
                    form.CountL.Text = CountL;
                    // ShowDialog blocks until the form closes, so the Send flag is read only after
                    // the user has finished with it.
                    form.ShowDialog();
                    return data.Buken.Send;
                }
                MessageBox.Show("事業場コードが設定されていません！", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            return data.Buken.Send;
        }

        /// <summary>
        /// Copies the open job file to Documents\BELROVIK\BRIRIMEX\Order\ under the agent code plus
        /// a twelve-digit year-month-day-hour-minute stamp, passes that copy to Create_SendData,
        /// then appends the Edish_Str line to masalnet.csv when it is not empty.
        /// </summary>
        public static void MslCreate(string[] iSID)
        {
            string folderPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            string orderDir = folderPath + "\\BELROVIK\\BRIRIMEX\\Order\\";
            string fileName = Path.GetFileNameWithoutExtension(msystem.Mysetup.OpenFileName);
            // The stamp has minute resolution, so two runs for the same agent within one minute
            // get the same name and the second copy overwrites the first, as overwrite is true
            // below.
            string stamp = string.Format("{0:yyyyMMddHHmm}", DateTime.Now);
            // The path is kept on data.Buken so it stays available after this method returns, and
            // it is the path Create_SendData receives below, not OpenFileName.
            data.Buken.SendMsl = orderDir + data.Buken.DairitenC + "_" + stamp + ".MSL";
            // This method never creates the Order folder; it must already exist, for example from
            // an earlier MslData call, or File.Copy throws DirectoryNotFoundException.
            File.Copy(msystem.Mysetup.OpenFileName, data.Buken.SendMsl, overwrite: true);
            data.Create_SendData(iSID, data.Buken.SendMsl);
            string edishLine = data.Edish_Str();
            // An empty line means nothing is written; otherwise the line is appended in Shift_JIS,
            // so masalnet.csv grows by one line per call across runs.
            if (!edishLine.Equals(""))
            {
                string csvPath = folderPath + "\\BELROVIK\\BRIRIMEX\\Order\\masalnet.csv";
                System.Text.Encoding encoding = System.Text.Encoding.GetEncoding("Shift_JIS");
                StreamWriter streamWriter = new StreamWriter(csvPath, append: true, encoding);
                streamWriter.WriteLine(edishLine);
                streamWriter.Close();
            }
        }

        /// <summary>
        /// Writes one fixed-width line per row of Dtl_STable(sid) to Temp\&lt;sid&gt;.txt,
        /// replacing any earlier content. No selects the part in data.Bui, and itype chooses the
        /// kind code. It returns true on every path that does not throw.
        /// </summary>
        public static bool DiffData(string sid, int No, int itype, int count)
        {
            string folderPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            string tempDir = folderPath + "\\BELROVIK\\BRIRIMEX\\Temp\\";
            string diffPath = tempDir + sid + ".txt";
            // The kind code stays four spaces unless itype is 0; it is set inside the loop and is
            // not reset between rows.
            string kindCode = "    ";
            string zumenNo = "0";
            string reserve = "0000";
            // The folder is made before the empty-sid test because File.Delete throws
            // DirectoryNotFoundException on a missing folder, while deleting a missing file in an
            // existing folder does not throw.
            if (!Directory.Exists(tempDir))
            {
                Directory.CreateDirectory(tempDir);
            }
            // An empty sid makes the path Temp\.txt; that file is deleted and no table is read.
            if (sid == "")
            {
                File.Delete(diffPath);
                return true;
            }
            DataTable table = new DataTable();
            table = data.Dtl_STable(sid);
            double rowCount = table.Rows.Count;
            string[] fields = new string[maxnum];
            // With no rows the writer is never opened, so any file already written for this sid is
            // left as it was.
            if (rowCount == 0.0)
            {
                return true;
            }
            // append is false, so each call rewrites the file for this sid from scratch in
            // Shift_JIS.
            using (StreamWriter streamWriter = new StreamWriter(diffPath, append: false, System.Text.Encoding.GetEncoding("shift_jis")))
            {
                for (int i = 0; i < rowCount; i++)
                {
                    // These defaults are reset on every row so values from one row never carry
                    // into the next; their widths (3, 4, 3, 4, 4, 3, 4, 4 and 2 characters) make
                    // the extended segment 60 characters when every number fits its width.
                    string drenKei1 = "000";
                    string drenKei2 = "000";
                    string drenKei3 = "000";
                    string drenLIchi1 = "0000";
                    string drenLIchi2 = "0000";
                    string drenLIchi3 = "0000";
                    string drenWIchi1 = "000";
                    string drenWIchi2 = "000";
                    string drenWIchi3 = "000";
                    string zaboriLkjn = "0000";
                    string zaboriLkhn = "0000";
                    string kiriType1 = "   ";
                    string kiriType2 = "   ";
                    string kiriType3 = "   ";
                    string kiriType4 = "   ";
                    string zaboriW1 = "0000";
                    string zaboriW2 = "0000";
                    string rimenKako = "00";
                    string extra = "";
                    string seihinNo = msystem.right_str(4, data.Bui.SeihinNo[No]);
                    string line = "";
                    // The W rule below keeps characters 1 to 4, so this value needs at least five
                    // characters or Substring throws; for example "A1234" becomes "W1234".
                    fields[0] = msystem.right_str(5, table.Rows[i][0].ToString());
                    // Product numbers 2 and 3 get the W prefix here on every row; MslData also
                    // requires SeihinNo not to be 71 before doing this.
                    if (msystem.IsNumeric(data.Bui.Shouhinno[No]) == 2.0 || msystem.IsNumeric(data.Bui.Shouhinno[No]) == 3.0)
                    {
                        fields[0] = "W" + fields[0].Substring(1, 4);
                    }
                    fields[0] = fields[0].ToUpper();
                    fields[1] = msystem.right_str(4, data.Bui.MSeikajyuN[No]);
                    fields[2] = msystem.right_str(4, data.Bui.MFukajyuN[No]);
                    fields[3] = msystem.right_str(4, table.Rows[i][3].ToString());
                    fields[4] = msystem.right_str(3, table.Rows[i][4].ToString());
                    fields[5] = msystem.right_str(4, table.Rows[i][5].ToString());
                    fields[6] = msystem.right_str(4, table.Rows[i][6].ToString());
                    fields[7] = msystem.right_str(4, table.Rows[i][7].ToString());
                    fields[8] = msystem.right_str(4, table.Rows[i][8].ToString());
                    fields[9] = msystem.right_str(2, table.Rows[i][9].ToString(), " ");
                    fields[10] = msystem.right_str(5, table.Rows[i][10].ToString());
                    fields[11] = msystem.right_str(4, table.Rows[i][11].ToString());
                    fields[12] = msystem.right_str(4, table.Rows[i][12].ToString());
                    fields[13] = msystem.right_str(4, table.Rows[i][13].ToString());
                    fields[14] = msystem.right_str(4, table.Rows[i][14].ToString());
                    fields[15] = msystem.right_str(4, table.Rows[i][15].ToString());
                    fields[16] = msystem.right_str(4, table.Rows[i][16].ToString());
                    fields[17] = table.Rows[i][17].ToString();
                    fields[18] = table.Rows[i][18].ToString();
                    fields[19] = table.Rows[i][19].ToString();
                    fields[20] = table.Rows[i][20].ToString();
                    fields[21] = table.Rows[i][21].ToString();
                    fields[22] = table.Rows[i][22].ToString();
                    fields[23] = table.Rows[i][23].ToString();
                    fields[24] = table.Rows[i][24].ToString();
                    fields[25] = table.Rows[i][25].ToString();
                    // These columns are looked up by name, so the table from Dtl_STable must
                    // contain every one of them or the indexer throws ArgumentException.
                    fields[28] = table.Rows[i]["MCHK_MC8"].ToString();
                    fields[29] = table.Rows[i]["OEMWARIFU_MC8"].ToString();
                    fields[30] = table.Rows[i]["HAIKIN_MC8"].ToString();
                    fields[31] = table.Rows[i]["RIMENKAKO_MC8"].ToString();
                    fields[32] = table.Rows[i]["SHUKN_MC8"].ToString();
                    fields[33] = table.Rows[i]["ZABORILKJN_MC8"].ToString();
                    fields[34] = table.Rows[i]["ZABORILKHN_MC8"].ToString();
                    fields[35] = table.Rows[i]["ZABORIW1_MC8"].ToString();
                    fields[36] = table.Rows[i]["ZABORIW2_MC8"].ToString();
                    fields[37] = table.Rows[i]["ZUMENNO_MC8"].ToString();
                    fields[38] = table.Rows[i]["KRIKTYP1_MC8"].ToString();
                    fields[39] = table.Rows[i]["KRIKTYP2_MC8"].ToString();
                    fields[40] = table.Rows[i]["KRIKTYP3_MC8"].ToString();
                    fields[41] = table.Rows[i]["KRIKTYP4_MC8"].ToString();
                    fields[42] = table.Rows[i]["DRENKEI1_MC8"].ToString();
                    fields[43] = table.Rows[i]["DRENKEI2_MC8"].ToString();
                    fields[44] = table.Rows[i]["DRENKEI3_MC8"].ToString();
                    fields[45] = table.Rows[i]["DRENLICHI1_MC8"].ToString();
                    fields[46] = table.Rows[i]["DRENLICHI2_MC8"].ToString();
                    fields[47] = table.Rows[i]["DRENLICHI3_MC8"].ToString();
                    fields[48] = table.Rows[i]["DRENWICHI1_MC8"].ToString();
                    fields[49] = table.Rows[i]["DRENWICHI2_MC8"].ToString();
                    fields[50] = table.Rows[i]["DRENWICHI3_MC8"].ToString();
                    // Only an IsNumeric value of exactly 1 gives "01" here; any other value keeps
                    // "00", unlike MslData, which pads any value from 1 to 99.
                    if (msystem.IsNumeric(fields[31]) == 1.0)
                    {
                        rimenKako = "01";
                    }
                    // For itype 0 the default is five characters with a leading space, but a
                    // non-zero SHUKN replaces it with its first four characters: "12" gives "12  "
                    // and "12345" gives "1234".
                    if (itype == 0)
                    {
                        kindCode = " ST  ";
                        if (!(msystem.IsNumeric(fields[32]) == 0.0))
                        {
                            kindCode = fields[32].Trim() + "    ";
                            kindCode = kindCode.Substring(0, 4);
                        }
                    }
                    // Column 3 is left out of the line, column 7 goes last after the fixed zumenNo
                    // "0" and reserve "0000", and fields[1] gets a leading space that MslData's
                    // detail line does not have.
                    line = string.Format("{0}{1}{2}{3}{4}{5}{6}{7}{8}{9}{10}{11}{12}{13}{14}{15}{16}{17}{18}", fields[0], " " + fields[1], fields[2], fields[4], fields[5], fields[8], fields[6], fields[9], fields[10], kindCode, fields[11], fields[12], fields[13], fields[14], fields[15], fields[16], zumenNo, reserve, fields[7]);
                    // The extended segment is added only in the dialect where the IsNumeric value
                    // of AllSend is above 1.
                    if (msystem.IsNumeric(data.Buken.AllSend) > 1.0)
                    {
                        // PadRight widens short values to three characters but never shortens
                        // longer ones, so a four-character value makes this line one character
                        // wider.
                        kiriType1 = fields[38].PadRight(3);
                        kiriType2 = fields[39].PadRight(3);
                        kiriType3 = fields[40].PadRight(3);
                        kiriType4 = fields[41].PadRight(3);
                        // The cast drops any fraction before zero-padding: "12.7" becomes 12 and
                        // then "012". A value of 1000 or more prints four digits and widens the
                        // line.
                        drenKei1 = string.Format("{0:D3}", (int)msystem.IsNumeric(fields[42]));
                        drenKei2 = string.Format("{0:D3}", (int)msystem.IsNumeric(fields[43]));
                        drenKei3 = string.Format("{0:D3}", (int)msystem.IsNumeric(fields[44]));
                        drenLIchi1 = string.Format("{0:D4}", (int)msystem.IsNumeric(fields[45]));
                        drenLIchi2 = string.Format("{0:D4}", (int)msystem.IsNumeric(fields[46]));
                        drenLIchi3 = string.Format("{0:D4}", (int)msystem.IsNumeric(fields[47]));
                        drenWIchi1 = string.Format("{0:D3}", (int)msystem.IsNumeric(fields[48]));
                        drenWIchi2 = string.Format("{0:D3}", (int)msystem.IsNumeric(fields[49]));
                        drenWIchi3 = string.Format("{0:D3}", (int)msystem.IsNumeric(fields[50]));
                        zaboriLkjn = string.Format("{0:D4}", (int)msystem.IsNumeric(fields[33]));
                        zaboriLkhn = string.Format("{0:D4}", (int)msystem.IsNumeric(fields[34]));
                        zaboriW1 = string.Format("{0:D4}", (int)msystem.IsNumeric(fields[35]));
                        zaboriW2 = string.Format("{0:D4}", (int)msystem.IsNumeric(fields[36]));
                        line += string.Format("{0}{1}{2}{3}{4}{5}{6}{7}{8}{9}{10}{11}{12}{13}{14}{15}{16}{17}{18}", drenKei1, drenKei2, drenKei3, drenLIchi1, drenLIchi2, drenLIchi3, drenWIchi1, drenWIchi2, drenWIchi3, zaboriLkjn, zaboriLkhn, kiriType1, kiriType2, kiriType3, kiriType4, zaboriW1, zaboriW2, rimenKako, extra);
                    }
                    streamWriter.WriteLine(line);
                }
                // Returning from inside the using block disposes the writer, which flushes and
                // closes the file before true is returned.
                return true;
            }
        }

        /// <summary>
        /// Appends one order block for part No to Order\masalnet.dat. It returns false when the
        /// user declines a prompt or a check fails; because the writer appends and is disposed on
        /// return, the lines written before that point stay in the file. count is printed in the
        /// header.
        /// </summary>
        public static bool MslData(string sid, int No, int itype, int count)
        {
            string folderPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            string orderDir = folderPath + "\\BELROVIK\\BRIRIMEX\\Order\\";
            string datPath = orderDir + "masalnet.dat";
            string kindCode = "    ";
            string zumenNo = "0";
            string reserve = "0000";
            string kikakuMsg = "          ";
            string orderName = "";
            string firstAtsumi = "";
            string firstMchk = "";
            string prevWarifu = "";
            // These are the defaults for the short dialect; an IsNumeric value of AllSend above 1
            // switches all four markers to the extended dialect, and each later line uses them.
            string headTag = "HDR";
            string linePrefix = "&";
            string detailPrefix = "$%&";
            string endTag = "END";
            // Raised by detail rows whose fields[5] is under 300 or at least 300; the check after
            // the end tag uses both together.
            int narrow = 0;
            int wide = 0;
            double hantenSum = 0.0;
            double hantenFree = 0.0;
            if (msystem.IsNumeric(data.Buken.AllSend) > 1.0)
            {
                headTag = "JST";
                linePrefix = "!";
                detailPrefix = "#$%";
                endTag = "FIN";
            }
            // The folder is created even when sid is empty, because File.Delete throws on a
            // missing folder.
            if (!Directory.Exists(orderDir))
            {
                Directory.CreateDirectory(orderDir);
            }
            // An empty sid clears the accumulated masalnet.dat instead of adding a block.
            if (sid == "")
            {
                File.Delete(datPath);
                return true;
            }
            DataTable table = new DataTable();
            table = data.Dtl_STable(sid);
            // Counts answered reversal warnings so the question below is asked at most once per
            // call, even when many rows qualify.
            int hantenWarned = 0;
            double rowCount = table.Rows.Count;
            string[] fields = new string[maxnum];
            // With no rows nothing is appended, not even the header line.
            if (rowCount == 0.0)
            {
                return true;
            }
            using (StreamWriter streamWriter = new StreamWriter(datPath, append: true, System.Text.Encoding.GetEncoding("shift_jis")))
            {
                string today = string.Format("{0:yyMMdd}", DateTime.Now);
                string nowTime = string.Format("{0:HHmm}", DateTime.Now);
                // DateTime.Parse uses the current culture and throws FormatException when
                // Teisyutsu cannot be read as a date.
                string teisyutsuDate = string.Format("{0:yyMMdd}", DateTime.Parse(data.Buken.Teisyutsu));
                string kibonyubi = data.Bui.Kibonyubi[No];
                string soshinkai = msystem.right_str(2, data.Bui.MSoshinkai[No]);
                // An eight-character date keeps its last six characters, so "12345678" becomes
                // "345678"; dates of any other length pass through unchanged.
                if (kibonyubi.Length == 8)
                {
                    kibonyubi = kibonyubi.Substring(2, 6);
                }
                string shashuNo = data.Bui.ShashuNo[No];
                // Characters 1 and 2 go in the first of two quoted fields when the number is three
                // characters long and starts with "1", and in the second field otherwise: "105"
                // gives "05" first, "205" gives "05" second. Fewer than three characters make
                // Substring(1, 2) throw.
                shashuNo = ((shashuNo.Length != 3 || !(shashuNo.Substring(0, 1) == "1")) ? ("\"\",\"" + shashuNo.Substring(1, 2) + "\",") : ("\"" + shashuNo.Substring(1, 2) + "\",\"\","));
                string productVersion = System.Windows.Forms.Application.ProductVersion;
                string seihinNo = msystem.right_str(4, data.Bui.SeihinNo[No]);
                // The volume is multiplied by 1000 before right_str, so "1.25" becomes "1250".
                string goukeiM3 = msystem.right_str(10, (msystem.IsNumeric(data.Bui.KJGoukeiM3[No]) * 1000.0).ToString());
                string sojiNo = data.Bui.SojiNo[No];
                string shouhinNo = msystem.right_str(2, data.Bui.Shouhinno[No]);
                string line = "";
                string id = msystem.Mysetup.ID;
                string sendCode = "C001";
                string kajyuN = data.Bui.MSKajyuN[No];
                string binku = data.Bui.Binku[No].Trim();
                string jigoC = data.Buken.JigoC;
                string dairitenC = data.Buken.DairitenC;
                string kojoC = data.Buken.KojoC;
                // A load value of "0" is sent as an empty field in record 20.
                if (kajyuN == "0")
                {
                    kajyuN = "";
                }
                if (data.Bui.MSend[No] != "0")
                {
                    sendCode = "T001";
                }
                if (id == "")
                {
                    id = "MNSTEST0";
                }
                // The height is rounded up and capped at 99, so 12.1 gives 13 and 150 gives 99; it
                // is printed only in the short dialect's record 19.
                double takasa = Math.Ceiling(msystem.IsNumeric(data.Buken.Takasa));
                if (takasa >= 100.0)
                {
                    takasa = 99.0;
                }
                // The header carries the dialect tag, date, time, user id and count, with count
                // passed through right_str at width 3 inside square brackets.
                streamWriter.WriteLine(headTag + " " + today + " " + nowTime + " " + id + "    [" + msystem.right_str(3, count.ToString()) + "]");
                if (msystem.IsNumeric(data.Buken.AllSend) > 1.0)
                {
                    // The extended record 01 carries AllSend and the job number. A part whose
                    // Jigyo value is above 80 also replaces the site code, and the agent code when
                    // Dirno has four characters, for records 04 and 12 and the agent test before
                    // record 20.
                    streamWriter.WriteLine(linePrefix + "01\"" + data.Buken.AllSend + "\",\"" + data.Bui.KojiNo[No] + "\",");
                    if (msystem.IsNumeric(data.Bui.Jigyo[No]) > 80.0)
                    {
                        jigoC = data.Bui.Jigyo[No];
                        if (data.Bui.Dirno[No].Length == 4)
                        {
                            dairitenC = data.Bui.Dirno[No];
                        }
                    }
                }
                else
                {
                    streamWriter.WriteLine(linePrefix + "01\"" + msystem.Dairiten.Teisyutsusaki + "\",\"" + msystem.right_str(2, data.Bui.MSend[No]) + "\",");
                }
                // The last field is the row count, which matches the number of detail lines
                // written below.
                streamWriter.WriteLine(linePrefix + "02\"" + teisyutsuDate + "\",\"0\",\"0\",\"" + soshinkai + "\",\"" + today + "\",\"" + sendCode + "\",\"" + msystem.right_str(6, data.Bui.KJGoukeisu[No]) + "\",\"" + msystem.right_str(3, rowCount.ToString()) + "\",");
                streamWriter.WriteLine(linePrefix + "03\"" + goukeiM3 + "\",\"" + data.Bui.KojiNo[No] + "\",");
                string seihinMei = "";
                seihinMei = msystem.Zenkaku(data.SeihinMei(itype.ToString(), seihinNo));
                int meiLength = seihinMei.Length;
                if (meiLength > 15)
                {
                    meiLength = 15;
                }
                seihinMei = seihinMei.Substring(0, meiLength);
                streamWriter.WriteLine(linePrefix + "04\"\",\"" + dairitenC + "\",");
                string bukenmsl = data.Buken.Bukenmei;
                // This writes back into the shared data.Buken, so later calls in the same session
                // see the filled kana name as well.
                if (data.Buken.BukenKana.Trim() == "")
                {
                    data.Buken.BukenKana = data.Buken.Bukenmei;
                }
                orderName = data.Buken.Bukenmei;
                // Record 05 wraps the name in double quotes and separates fields with commas, so
                // commas and double quotes inside the name are replaced first.
                orderName = orderName.Replace(",", ".");
                orderName = orderName.Replace("\"", "ﾞ");
                string aisyou = data.Bui.MAisyou[No];
                // SType 0 drops the nickname; SType 2 also drops it and switches both the display
                // name and the order name to the kana name.
                if (msystem.Mysetup.SType == 0)
                {
                    aisyou = "";
                }
                if (msystem.Mysetup.SType == 2)
                {
                    aisyou = "";
                    bukenmsl = data.Buken.BukenKana;
                    orderName = data.Buken.BukenKana;
                }
                if (msystem.IsNumeric(data.Buken.AllSend) > 1.0)
                {
                    string allSend = data.Buken.AllSend;
                    string mSKajyuN = data.Bui.MSKajyuN[No];
                    string mSWarifu = data.Bui.MSWarifu[No];
                    // When part 0 of the Clionj result is non-empty, part 1 goes before the name
                    // and part 2 after it. MidB first limits the combined text to 32, then limits
                    // it again to 32 minus part 2's StrByte size, which leaves room for part 2 to
                    // be appended.
                    string[] importParts = DataImport.Clionj(allSend, mSKajyuN, mSWarifu, aisyou);
                    int kanaBytes = msystem.StrByte(data.Buken.BukenKana);
                    int prefixBytes = msystem.StrByte(importParts[1]);
                    int suffixBytes = msystem.StrByte(importParts[2]);
                    int totalBytes = msystem.StrByte(importParts[1] + data.Buken.BukenKana + importParts[2]);
                    if (importParts[0] != "")
                    {
                        orderName = importParts[1] + bukenmsl;
                        orderName = msystem.MidB(importParts[1] + bukenmsl, 0, 32);
                        orderName = msystem.MidB(orderName, 0, 32 - msystem.StrByte(importParts[2]));
                        orderName += importParts[2];
                    }
                    else
                    {
                        orderName = bukenmsl + aisyou;
                        orderName = msystem.MidB(orderName, 0, 32);
                    }
                    // A non-empty per-part name replaces the display name. It also rebuilds the
                    // order name when AllSend is 13, with the nickname first or after the name for
                    // PHC_, or when AllSend is 11 or 14, with a space between; other values keep
                    // the name built above.
                    if (data.Bui.Bukenmei[No].ToString().Trim() != "")
                    {
                        bukenmsl = data.Bui.Bukenmei[No].ToString().Trim();
                        if (msystem.IsNumeric(data.Buken.AllSend) == 13.0)
                        {
                            orderName = aisyou + data.Bui.Bukenmei[No].ToString().Trim();
                            if (data.Buken.SakuseiSoftC.Equals("PHC_"))
                            {
                                orderName = data.Bui.Bukenmei[No].ToString().Trim() + aisyou;
                            }
                            orderName = msystem.MidB(orderName, 0, 32);
                        }
                        else if (msystem.IsNumeric(data.Buken.AllSend) == 11.0 || msystem.IsNumeric(data.Buken.AllSend) == 14.0)
                        {
                            orderName = data.Bui.Bukenmei[No].ToString().Trim() + " " + aisyou;
                            orderName = msystem.MidB(orderName, 0, 32);
                        }
                    }
                    // The size is measured on the name shown in the question. The user is asked
                    // only when it exceeds 32 bytes, and a No answer abandons the order partway.
                    if (msystem.StrByte(importParts[1] + bukenmsl + importParts[2]) > 32 && MessageBox.Show("注文物件名（愛称①＋②）が32byte以上にな～る～よ。自動調整しますか？\n\n\n" + importParts[1] + bukenmsl + importParts[2] + "\n\u3000↓\u3000↓\u3000↓\u3000↓\u3000↓\n" + orderName, "物件名の自動調整", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                    {
                        return false;
                    }
                }
                else
                {
                    // originalName keeps the uncut name for the prompt, since orderName is trimmed
                    // below before the user is asked.
                    string originalName = orderName;
                    // A non-zero product number adds a label to the nickname: one set of labels
                    // for SeihinNo other than 71 and another set for 71, each chosen by Shouhinno
                    // 1, 2 or 3.
                    if (!(msystem.IsNumeric(data.Bui.Shouhinno[No]) == 0.0))
                    {
                        if (msystem.IsNumeric(data.Bui.SeihinNo[No]) != 71.0)
                        {
                            if (msystem.IsNumeric(data.Bui.Shouhinno[No]) == 1.0)
                            {
                                aisyou += " OS長辺";
                            }
                            else if (msystem.IsNumeric(data.Bui.Shouhinno[No]) == 2.0)
                            {
                                aisyou += " OS腰壁";
                            }
                            else if (msystem.IsNumeric(data.Bui.Shouhinno[No]) == 3.0)
                            {
                                aisyou += " OSﾏｸﾞｻ";
                            }
                        }
                        else if (msystem.IsNumeric(data.Bui.Shouhinno[No]) == 1.0)
                        {
                            aisyou += " 下ｲﾝﾋﾞｼﾞのみ";
                        }
                        else if (msystem.IsNumeric(data.Bui.Shouhinno[No]) == 2.0)
                        {
                            aisyou += " 下ｲﾝﾋﾞｼﾞ";
                        }
                        else if (msystem.IsNumeric(data.Bui.Shouhinno[No]) == 3.0)
                        {
                            aisyou += " 上下ｲﾝﾋﾞｼﾞ";
                        }
                    }
                    // The size is measured before cutting. The name is limited to 32 minus the
                    // nickname's StrByte size and the nickname is appended, so a 28-byte name with
                    // an 8-byte nickname totals 36, is cut to 24 and triggers the question.
                    int nameBytes = msystem.StrByte(orderName + aisyou);
                    orderName = msystem.MidB(orderName, 0, 32 - msystem.StrByte(aisyou));
                    orderName += aisyou;
                    if (nameBytes > 32)
                    {
                        string confirmMsg = "注文物件名（愛称①＋②）が半角32文字以上になります。自動調整し処理を続けますか？";
                        // Only the question text changes with SType 2; the cut name shown is the
                        // same.
                        if (msystem.Mysetup.SType == 2)
                        {
                            confirmMsg = "注文物件名（愛称①＋OSパネル条件）が半角32文字以上になります。自動調整し処理を続けますか？";
                        }
                        if (MessageBox.Show(confirmMsg + "\n\n\n" + originalName + aisyou + "\n\u3000↓\u3000↓\u3000↓\u3000↓\u3000↓\n" + orderName, "物件名の自動調整", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                        {
                            return false;
                        }
                    }
                }
                // The name is written after any confirmation, so a No answer above leaves the
                // block ending at record 04.
                streamWriter.WriteLine(linePrefix + "05\"" + orderName + "\",");
                streamWriter.WriteLine(linePrefix + "06\"" + kibonyubi + "\",\"" + msystem.right_str(4, data.Bui.Nounyutime[No]) + "\"," + shashuNo + "\"" + sojiNo + "\",\"" + msystem.right_str(2, data.Bui.HantenNo[No]) + "\",\"" + data.Bui.Nioroshi[No] + data.Bui.SangiNo[No] + "\",\"" + data.Buken.Kozo + "\",\"" + data.Buken.Yoto + "\",\"" + data.Buken.Taika + "\",");
                streamWriter.WriteLine(linePrefix + "07\"" + data.Buken.DairiName + "\",");
                streamWriter.WriteLine(linePrefix + "08\"" + msystem.right_str(2, data.Bui.Bukenjyokn[No]) + "\",\"" + data.Bui.FukuorsiNo[No] + "\",\"\",\"" + data.Buken.ToriName + "\",");
                streamWriter.WriteLine(linePrefix + "09\"" + seihinNo + "\",\"" + data.Buken.SekeiC + "\",\"" + data.Buken.MotoC + "\",\"" + msystem.right_str(5, data.Buken.KojitenC.Trim()) + "\",");
                streamWriter.WriteLine(linePrefix + "10\"" + data.Buken.TantosyaKana + "\",");
                streamWriter.WriteLine(linePrefix + "11\"" + data.Buken.Sakuseisya + "\",");
                string tel = data.Buken.Tel;
                string tantosya = data.Buken.Tantosya;
                string bukenNo = data.Buken.BukenNo;
                string yubinNo = data.Buken.YubinC;
                string basyo = data.Buken.Todoufuken + data.Buken.Basyo;
                // The extended dialect prefers per-part values over job values for phone, contact,
                // job number, postal code and location, each only when it is non-blank after
                // trimming.
                if (msystem.IsNumeric(data.Buken.AllSend) > 1.0)
                {
                    if (binku.Length != 0)
                    {
                        tel = binku;
                    }
                    if (data.Bui.Tanto[No].Length > 0 && !data.Bui.Tanto[No].Trim().Equals(""))
                    {
                        tantosya = data.Bui.Tanto[No];
                    }
                    if (data.Bui.BukenNo[No].ToString().Trim() != "")
                    {
                        bukenNo = data.Bui.BukenNo[No].ToString().Trim();
                    }
                    if (data.Bui.YubinNo[No].ToString().Trim() != "")
                    {
                        yubinNo = data.Bui.YubinNo[No].ToString();
                        // A seven-character postal code is split three and four with a hyphen, so
                        // "1234567" becomes "123-4567"; other lengths are sent unchanged.
                        if (yubinNo.Length == 7)
                        {
                            string yubinHead = yubinNo.Substring(0, 3);
                            string yubinTail = yubinNo.Substring(3, 4);
                            yubinNo = yubinHead + "-" + yubinTail;
                        }
                    }
                    if (data.Bui.Basyo[No].ToString().Trim() != "")
                    {
                        basyo = data.Bui.Basyo[No].ToString();
                    }
                }
                streamWriter.WriteLine(linePrefix + "12\"" + jigoC + "\",\"" + yubinNo + "\",\"" + tel + "\",");
                streamWriter.WriteLine(linePrefix + "13\"" + tantosya + "\",");
                streamWriter.WriteLine(linePrefix + "14\"" + bukenNo + "\",");
                streamWriter.WriteLine(linePrefix + "15\"" + basyo + "\",");
                streamWriter.WriteLine(linePrefix + "16\"" + data.Buken.Sekei + "\",");
                streamWriter.WriteLine(linePrefix + "17\"" + data.Bui.MType01[No] + "\",\"" + data.Buken.FaxC + "\",");
                streamWriter.WriteLine(linePrefix + "18\"" + data.Buken.Moto + "\",");
                // A trailing digit on these four type codes is moved into zumenNo and removed from
                // the code, so "S01-BC2" is sent as "S01-BC" with drawing number "2" in every
                // detail line unless a row overrides it.
                string mType02 = data.Bui.MType02[No];
                if (mType02 == "S01-BC2")
                {
                    mType02 = "S01-BC";
                    zumenNo = "2";
                }
                if (mType02 == "S01-BC3")
                {
                    mType02 = "S01-BC";
                    zumenNo = "3";
                }
                if (mType02 == "S01-BT4")
                {
                    mType02 = "S01-BT";
                    zumenNo = "4";
                }
                if (mType02 == "S01-BT5")
                {
                    mType02 = "S01-BT";
                    zumenNo = "5";
                }
                if (msystem.IsNumeric(data.Buken.AllSend) > 1.0)
                {
                    // The height is multiplied by 1000 and zero-padded to six characters, so "1.5"
                    // becomes "001500"; PadLeft never shortens, so longer values pass through
                    // whole.
                    string toriTakasa = (msystem.IsNumeric(data.Bui.ToriTakasa[No]) * 1000.0).ToString();
                    string tatekai = data.Bui.Tatekai[No];
                    string yuskaiNo = data.Bui.YuskaiNo[No];
                    string kChumonNo = data.Bui.KChumonNo[No];
                    string kijyunVo = data.Buken.KijyunVo;
                    string nRiyu = data.Bui.NRiyu[No];
                    toriTakasa = toriTakasa.PadLeft(6, '0');
                    tatekai = tatekai.PadLeft(2, '0');
                    yuskaiNo = yuskaiNo.PadLeft(2, '0');
                    string kojoCode = "00";
                    // The factory code is sent only when AllSend is 14, and "00" otherwise.
                    // AllSend 11 replaces the reference value with NRiyu padded to two digits and
                    // forces the tatekai field to "00" when NRiyu's IsNumeric value is zero.
                    if (msystem.IsNumeric(data.Buken.AllSend) == 14.0)
                    {
                        kojoCode = kojoC;
                    }
                    if (msystem.IsNumeric(data.Buken.AllSend) == 11.0)
                    {
                        kijyunVo = nRiyu.PadLeft(2, '0');
                        if (msystem.IsNumeric(nRiyu) == 0.0)
                        {
                            tatekai = "00";
                        }
                    }
                    streamWriter.WriteLine(linePrefix + "19\"" + mType02 + "\",\"" + toriTakasa + "\",\"" + tatekai + "\",\"" + data.Buken.Sodokubun + "\",\"" + kijyunVo + "\",\"" + kojoCode + "\",\"" + yuskaiNo + "\",\"" + kChumonNo + "\",");
                }
                else
                {
                    // The short dialect sends the right_str width-6 height and the rounded, capped
                    // takasa in place of the extended fields.
                    streamWriter.WriteLine(linePrefix + "19\"" + mType02 + "\",\"" + msystem.right_str(6, data.Bui.ToriTakasa[No]) + "\",\"" + takasa + "\",\"" + data.Buken.Sodokubun + "\",\"" + data.Buken.KijyunVo + "\",");
                }
                // dairitenC may already have been replaced from Dirno above, so this agent test
                // uses the same code that record 04 printed.
                if (dairitenC == "2001")
                {
                    shouhinNo = "71";
                }
                streamWriter.WriteLine(linePrefix + "20\"" + data.Buken.Kojiten + "\",\"" + kajyuN + "\",\"" + shouhinNo + "\",");
                string softCode = data.Buken.SakuseiSoftC.Trim();
                if (softCode.Length == 0)
                {
                    softCode = "MSL";
                }
                // The order id must have at least six characters, or the Substring taking its last
                // six throws ArgumentOutOfRangeException.
                streamWriter.WriteLine(linePrefix + "21\"" + softCode + productVersion + "\",\"" + data.Buken.BukenID + "\",\"" + data.Bui.MJuchuID[No].Substring(data.Bui.MJuchuID[No].Length - 6) + "\",\"" + soshinkai + "\",");
                // Each pass builds one detail line; zumenNo, kindCode and kikakuMsg live outside
                // the loop, so a value set on one row carries into later rows unless it is
                // reassigned.
                for (int j = 0; j < rowCount; j++)
                {
                    string drenKei1 = "000";
                    string drenKei2 = "000";
                    string drenKei3 = "000";
                    string drenLIchi1 = "0000";
                    string drenLIchi2 = "0000";
                    string drenLIchi3 = "0000";
                    string drenWIchi1 = "000";
                    string drenWIchi2 = "000";
                    string drenWIchi3 = "000";
                    string zaboriLkjn = "0000";
                    string zaboriLkhn = "0000";
                    string kiriType1 = "   ";
                    string kiriType2 = "   ";
                    string kiriType3 = "   ";
                    string kiriType4 = "   ";
                    string zaboriW1 = "0000";
                    string zaboriW2 = "0000";
                    string rimenKako = "00";
                    // Alignment formatting of an empty string gives ten spaces, appended near the
                    // end of every extended detail line.
                    string blank10 = string.Format("{0, 10}", "");
                    string minusMark = " ";
                    string oemWarifu = "";
                    fields[0] = msystem.right_str(5, table.Rows[j][0].ToString());
                    // The W prefix applies only when SeihinNo is not 71 and Shouhinno is 2 or 3,
                    // and this line is not upper-cased as in DiffData.
                    if (msystem.IsNumeric(data.Bui.SeihinNo[No]) != 71.0 && (msystem.IsNumeric(data.Bui.Shouhinno[No]) == 2.0 || msystem.IsNumeric(data.Bui.Shouhinno[No]) == 3.0))
                    {
                        fields[0] = "W" + fields[0].Substring(1, 4);
                    }
                    fields[1] = msystem.right_str(4, data.Bui.MSeikajyuN[No]);
                    fields[2] = msystem.right_str(4, data.Bui.MFukajyuN[No]);
                    fields[3] = msystem.right_str(4, table.Rows[j][3].ToString());
                    fields[4] = msystem.right_str(3, table.Rows[j][4].ToString());
                    fields[5] = msystem.right_str(4, table.Rows[j][5].ToString());
                    fields[6] = msystem.right_str(4, table.Rows[j][6].ToString());
                    fields[7] = msystem.right_str(4, table.Rows[j][7].ToString());
                    fields[8] = msystem.right_str(4, table.Rows[j][8].ToString());
                    fields[9] = msystem.right_str(2, table.Rows[j][9].ToString(), " ");
                    fields[10] = msystem.right_str(5, table.Rows[j][10].ToString());
                    fields[11] = msystem.right_str(4, table.Rows[j][11].ToString());
                    fields[12] = msystem.right_str(4, table.Rows[j][12].ToString());
                    string dim13 = table.Rows[j][13].ToString();
                    string dim14 = table.Rows[j][14].ToString();
                    // When AllSend is above 10, a zero fields[1] is replaced by column 3 for
                    // AllSend 11 or by the zero-padded load value otherwise, and dimensions 13 and
                    // 14 are multiplied by ten, so "12.5" becomes "125".
                    if (msystem.IsNumeric(data.Buken.AllSend) > 10.0)
                    {
                        double seikajyu = msystem.IsNumeric(fields[1]);
                        if (seikajyu == 0.0)
                        {
                            fields[1] = ((msystem.IsNumeric(data.Buken.AllSend) != 11.0) ? kajyuN.PadLeft(4, '0') : fields[3]);
                        }
                        dim13 = (msystem.IsNumeric(dim13) * 10.0).ToString();
                        dim14 = (msystem.IsNumeric(dim14) * 10.0).ToString();
                    }
                    fields[13] = msystem.right_str(4, dim13);
                    fields[14] = msystem.right_str(4, dim14);
                    fields[15] = msystem.right_str(4, table.Rows[j][15].ToString());
                    fields[16] = msystem.right_str(4, table.Rows[j][16].ToString());
                    string hanten1 = table.Rows[j][15].ToString();
                    string hanten2 = table.Rows[j][16].ToString();
                    double rowValue6 = msystem.IsNumeric(table.Rows[j][6].ToString());
                    hantenSum = msystem.IsNumeric(hanten1) + msystem.IsNumeric(hanten2);
                    // The last character of the product number decides this once: 3, 4 or 5 set
                    // the flag, which then stays set for every later row.
                    if (hantenFree == 0.0)
                    {
                        string lastDigit = msystem.Right(seihinNo, 1);
                        if ((lastDigit.Equals("3") || lastDigit.Equals("4")) | lastDigit.Equals("5"))
                        {
                            hantenFree = 1.0;
                        }
                    }
                    double hantenNo = msystem.IsNumeric(data.Bui.HantenNo[No]);
                    // The question appears when the part has no reversal number, the product is
                    // not exempt and columns 15 and 16 add up to more than zero; after a Yes the
                    // counter stops it from being asked again.
                    if (hantenNo == 0.0 && hantenFree == 0.0 && hantenSum > 0.0)
                    {
                        string hantenMsg = "反転指定していない部位があります。発注処理を続けますか？";
                        if (hantenWarned == 0 && MessageBox.Show(hantenMsg + "\n\n\nいいえ(N)：中断", "発注処理の確認", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                        {
                            return false;
                        }
                        hantenWarned++;
                    }
                    fields[17] = table.Rows[j][17].ToString();
                    fields[18] = table.Rows[j][18].ToString();
                    fields[19] = table.Rows[j][19].ToString();
                    fields[20] = table.Rows[j][20].ToString();
                    fields[21] = table.Rows[j][21].ToString();
                    fields[22] = table.Rows[j][22].ToString();
                    fields[23] = table.Rows[j][23].ToString();
                    fields[24] = table.Rows[j][24].ToString();
                    fields[25] = table.Rows[j][25].ToString();
                    fields[28] = table.Rows[j]["MCHK_MC8"].ToString();
                    fields[29] = table.Rows[j]["OEMWARIFU_MC8"].ToString();
                    fields[30] = table.Rows[j]["HAIKIN_MC8"].ToString();
                    fields[31] = table.Rows[j]["RIMENKAKO_MC8"].ToString();
                    fields[32] = table.Rows[j]["SHUKN_MC8"].ToString();
                    fields[33] = table.Rows[j]["ZABORILKJN_MC8"].ToString();
                    fields[34] = table.Rows[j]["ZABORILKHN_MC8"].ToString();
                    fields[35] = table.Rows[j]["ZABORIW1_MC8"].ToString();
                    fields[36] = table.Rows[j]["ZABORIW2_MC8"].ToString();
                    fields[37] = table.Rows[j]["ZUMENNO_MC8"].ToString();
                    fields[38] = table.Rows[j]["KRIKTYP1_MC8"].ToString();
                    fields[39] = table.Rows[j]["KRIKTYP2_MC8"].ToString();
                    fields[40] = table.Rows[j]["KRIKTYP3_MC8"].ToString();
                    fields[41] = table.Rows[j]["KRIKTYP4_MC8"].ToString();
                    fields[42] = table.Rows[j]["DRENKEI1_MC8"].ToString();
                    fields[43] = table.Rows[j]["DRENKEI2_MC8"].ToString();
                    fields[44] = table.Rows[j]["DRENKEI3_MC8"].ToString();
                    fields[45] = table.Rows[j]["DRENLICHI1_MC8"].ToString();
                    fields[46] = table.Rows[j]["DRENLICHI2_MC8"].ToString();
                    fields[47] = table.Rows[j]["DRENLICHI3_MC8"].ToString();
                    fields[48] = table.Rows[j]["DRENWICHI1_MC8"].ToString();
                    fields[49] = table.Rows[j]["DRENWICHI2_MC8"].ToString();
                    fields[50] = table.Rows[j]["DRENWICHI3_MC8"].ToString();
                    // A non-zero drawing number in the row replaces zumenNo for parts whose
                    // Bukenjyokn value is 10 or more, and that value stays for later rows.
                    if (msystem.IsNumeric(data.Bui.Bukenjyokn[No]) >= 10.0 && msystem.IsNumeric(fields[37]) != 0.0)
                    {
                        zumenNo = fields[37];
                    }
                    // Values from 1 to 99 are zero-padded, so "5" becomes "05"; anything else
                    // keeps "00".
                    if (msystem.IsNumeric(fields[31]) > 0.0 && msystem.IsNumeric(fields[31]) < 100.0)
                    {
                        rimenKako = fields[31].PadLeft(2, '0');
                    }
                    // int.Parse throws FormatException unless fields[5] holds an integer; rows
                    // under 300 mark narrow and others mark wide.
                    if (int.Parse(fields[5]) < 300)
                    {
                        narrow = 1;
                    }
                    else
                    {
                        wide = 1;
                    }
                    // The default here is four characters with no leading space, and a non-zero
                    // SHUKN gives its first four characters exactly as in DiffData.
                    if (itype == 0)
                    {
                        kindCode = "ST  ";
                        if (!(msystem.IsNumeric(fields[32]) == 0.0))
                        {
                            kindCode = fields[32].Trim() + "    ";
                            kindCode = kindCode.Substring(0, 4);
                        }
                    }
                    // In the short dialect with itype 1 or 3, Msg_str3 is cleared and Joubi runs
                    // before Kikakuhin_Chk, so the text read afterwards comes from this row's
                    // check. That text is put in front of ten spaces and cut to ten, so "ABC"
                    // becomes "ABC" plus seven spaces.
                    if ((itype == 1 || itype == 3) && !(msystem.IsNumeric(data.Buken.AllSend) > 1.0))
                    {
                        kikakuMsg = "          ";
                        panelChk.pdata.Msg_str3 = "";
                        stddata.Joubi(itype, seihinNo);
                        if (panelChk.Kikakuhin_Chk(seihinNo, fields[0], 0))
                        {
                            kikakuMsg = panelChk.pdata.Msg_str3 + kikakuMsg;
                            kikakuMsg = kikakuMsg.Substring(0, 10);
                        }
                    }
                    else
                    {
                        kikakuMsg = "          ";
                        // Parts with a Bukenjyokn value of 10 or more must pass these checks, and
                        // each failure returns false at once with the lines written so far left in
                        // the file.
                        if (msystem.IsNumeric(data.Bui.Bukenjyokn[No]) >= 10.0)
                        {
                            if (fields[0].Trim().ToUpper() == "XXXXX")
                            {
                                MessageBox.Show("送信できない割符が存在します！\n\nXXXXX", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return false;
                            }
                            if (fields[29].Trim() == "" && msystem.IsNumeric(data.Bui.Bukenjyokn[No]) == 12.0)
                            {
                                MessageBox.Show("OEM割符が設定されていません！", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return false;
                            }
                            // The first row fixes the thickness and MCHK values; a later row with
                            // a different value stops the order, so one block carries only one
                            // thickness and one MCHK value.
                            if (j == 0)
                            {
                                firstAtsumi = fields[4].Trim();
                                firstMchk = fields[28].Trim();
                            }
                            if (fields[4].Trim() != firstAtsumi)
                            {
                                MessageBox.Show("厚み毎に注文書を分ける必要があります！", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return false;
                            }
                            // Negative quantities are refused except when AllSend is the exact
                            // string "11" and ObteroChk is false; then each "-" becomes "0", so
                            // "-12" becomes "012", and the line is marked with "*".
                            if (msystem.HasString(fields[10], "-"))
                            {
                                if (data.Buken.AllSend == "11" && msystem.ObteroChk())
                                {
                                    MessageBox.Show("マイナス枚数を含んでいます。\n\n■変更データの発注はできません！", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    return false;
                                }
                                if (data.Buken.AllSend == "11")
                                {
                                    fields[10] = fields[10].Replace("-", "0");
                                    minusMark = "*";
                                }
                                else
                                {
                                    MessageBox.Show("マイナス枚数を含んでいます。\n\n■変更データの発注はできません！", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    return false;
                                }
                            }
                            if (fields[28].Trim() != firstMchk)
                            {
                                MessageBox.Show("注文書を分ける必要がある部位が存在します！", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return false;
                            }
                            // Sixteen spaces are prefixed with the OEM code when Bukenjyokn is 12
                            // or AllSend is above 10, then limited to 16 by MidB; parts below 10
                            // skip this block and leave the field empty, so their extended line is
                            // 16 characters shorter.
                            oemWarifu = "                ";
                            if (msystem.IsNumeric(data.Bui.Bukenjyokn[No]) == 12.0)
                            {
                                oemWarifu = fields[29] + oemWarifu;
                            }
                            else if (msystem.IsNumeric(data.Buken.AllSend) > 10.0)
                            {
                                oemWarifu = fields[29] + oemWarifu;
                            }
                            oemWarifu = msystem.MidB(oemWarifu, 0, 16);
                        }
                    }
                    // The order matches DiffData's line: column 3 omitted, column 7 last after
                    // zumenNo and reserve. It differs in using the dialect prefix and no space
                    // before fields[1].
                    line = detailPrefix + string.Format("{0}{1}{2}{3}{4}{5}{6}{7}{8}{9}{10}{11}{12}{13}{14}{15}{16}{17}{18}", fields[0], fields[1], fields[2], fields[4], fields[5], fields[8], fields[6], fields[9], fields[10], kindCode, fields[11], fields[12], fields[13], fields[14], fields[15], fields[16], zumenNo, reserve, fields[7]);
                    if (msystem.IsNumeric(data.Buken.AllSend) > 1.0)
                    {
                        // Unlike DiffData, a cut type is taken only when it is exactly three
                        // characters after trimming; anything else keeps three spaces.
                        if (fields[38].Trim().Length == 3)
                        {
                            kiriType1 = fields[38].PadRight(3);
                        }
                        if (fields[39].Trim().Length == 3)
                        {
                            kiriType2 = fields[39].PadRight(3);
                        }
                        if (fields[40].Trim().Length == 3)
                        {
                            kiriType3 = fields[40].PadRight(3);
                        }
                        if (fields[41].Trim().Length == 3)
                        {
                            kiriType4 = fields[41].PadRight(3);
                        }
                        drenKei1 = string.Format("{0:D3}", (int)msystem.IsNumeric(fields[42]));
                        drenKei2 = string.Format("{0:D3}", (int)msystem.IsNumeric(fields[43]));
                        drenKei3 = string.Format("{0:D3}", (int)msystem.IsNumeric(fields[44]));
                        drenLIchi1 = string.Format("{0:D4}", (int)msystem.IsNumeric(fields[45]));
                        drenLIchi2 = string.Format("{0:D4}", (int)msystem.IsNumeric(fields[46]));
                        drenLIchi3 = string.Format("{0:D4}", (int)msystem.IsNumeric(fields[47]));
                        drenWIchi1 = string.Format("{0:D3}", (int)msystem.IsNumeric(fields[48]));
                        drenWIchi2 = string.Format("{0:D3}", (int)msystem.IsNumeric(fields[49]));
                        drenWIchi3 = string.Format("{0:D3}", (int)msystem.IsNumeric(fields[50]));
                        zaboriLkjn = string.Format("{0:D4}", (int)msystem.IsNumeric(fields[33]));
                        zaboriLkhn = string.Format("{0:D4}", (int)msystem.IsNumeric(fields[34]));
                        zaboriW1 = string.Format("{0:D4}", (int)msystem.IsNumeric(fields[35]));
                        zaboriW2 = string.Format("{0:D4}", (int)msystem.IsNumeric(fields[36]));
                        // The extended segment adds 60 characters of numbers and cut types, then
                        // the OEM code, ten spaces and the minus marker, which is "*" only for a
                        // converted negative quantity.
                        line += string.Format("{0}{1}{2}{3}{4}{5}{6}{7}{8}{9}{10}{11}{12}{13}{14}{15}{16}{17}{18}{19}{20}", drenKei1, drenKei2, drenKei3, drenLIchi1, drenLIchi2, drenLIchi3, drenWIchi1, drenWIchi2, drenWIchi3, zaboriLkjn, zaboriLkhn, kiriType1, kiriType2, kiriType3, kiriType4, zaboriW1, zaboriW2, rimenKako, oemWarifu, blank10, minusMark);
                    }
                    else
                    {
                        // The short dialect appends the ten-character standard-product message,
                        // which is blank unless the check above set it.
                        line += kikakuMsg;
                    }
                    // The line is written before the duplicate test below, so a repeated code is
                    // already in the file when false is returned.
                    streamWriter.WriteLine(line);
                    // Each code is compared only with the row just before it, and only when
                    // AllSend is below 10, so repeats that are not adjacent in the table's row
                    // order go through.
                    if (fields[0].Trim() == prevWarifu && msystem.IsNumeric(data.Buken.AllSend) < 10.0)
                    {
                        MessageBox.Show("仕様が異なる同一割符が存在します。割符を確認して下さい！", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return false;
                    }
                    prevWarifu = fields[0].Trim();
                }
                // The end tag closes the block; the narrow-and-wide check below runs after it, so
                // a false return there leaves a complete block in the file.
                streamWriter.WriteLine(endTag + "     ");
                // Factory 30 orders that mix rows under 300 with rows of 300 or more are refused
                // unless AllSend is 12 or 13.
                if (msystem.IsNumeric(data.Buken.KojoC) == 30.0 && narrow == 1 && wide == 1 && msystem.IsNumeric(data.Buken.AllSend) != 12.0 && !(msystem.IsNumeric(data.Buken.AllSend) == 13.0))
                {
                    MessageBox.Show(data.Bui.MSWarifu[No] + " ： 小巾は注文書を分ける必要があります！", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
                return true;
            }
        }
    }
}
