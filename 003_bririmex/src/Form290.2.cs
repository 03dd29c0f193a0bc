/*
 * Reads a construction-drawing text listing into a list view, and splits an order data file into
 * fixed-width records that it classifies, routes and writes out. Dalvabex_Open2 scans text lines
 * for a header block and for item lines containing "ＡＬＣ", and fills the form fields, data.Buken
 * and listView1. ETops_Open loads the data file (or its "data" sheet) as Shift_JIS lines and cuts
 * each record into fields by byte position. It sets a Flg and a G21 state on each record by
 * checking it against lookup tables fetched over HTTP, then writes the lines into dated TEMP
 * folders, a CSV and an Excel copy. ETops_DirNo supplies a directory number per record, and Db2Xls
 * writes the result table into a workbook.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Data;
using Spire.Xls;
using System.Linq;
using System.Net;
using System.Data.OleDb;
namespace bririmex {
    public partial class Form290 : Form {
        /// <summary>
        /// Walks lines once, index by index, and reads neighbouring lines at fixed offsets back and
        /// ahead of a trigger line; the caller must have filled lines before the call. It fills
        /// SashizuNo, BName and data.Buken from the header. For every item line it finds, it
        /// appends a ListViewItem with columns series, Doku and quantity to listView1. Items
        /// already in listView1 are kept.
        /// </summary>
        void Dalvabex_Open2()
        {
            // Each line is tested in two forms: the raw line for the header marker and chk1, the
            // same text with half-width spaces removed, for the ALC tests.
            string chk1 = "";

            string buken = "";
            string sashizuno = "";
            string ymd = "";
            string bcode = "";
            string kojyo = "";
            string atu = "";

            // Counts ALC lines that took the single-byte branch; only the first of them overwrites
            // the header fields.
            int cnt = 0;
            for (int i = 0; i < lines.Length; i++)
            {
                // スペースを除去
                chk1 = lines[i].Replace(" ", "");


                // Only a line that is exactly the full-width "１" with nothing else counts as the
                // header marker, and only when its index is between 21 and 29.
                if (lines[i] == "１")
                {
                    if (i > 20 && i < 30)
                    {
                        ymd = lines[i - 1];
                        kojyo = lines[i - 5];
                        sashizuno = msystem.Hankaku(lines[i - 6]).Replace(" ", "");
                        buken = lines[i - 7];
                        atu = lines[i - 8];
                        bcode = lines[i - 9];
                        // A part code longer than 8 characters means the block sits one line
                        // lower. The code is then taken from ten lines back, and the two lines in
                        // between are joined into atu.
                        if (bcode.Length > 8)
                        {
                            bcode = lines[i - 10];
                            atu = lines[i - 9] + lines[i - 8];
                        }
                        // The order number must be exactly 7 characters after msystem.Hankaku and
                        // space removal. Otherwise the whole scan stops at this point, so items
                        // already added to listView1 stay there and later lines are not read.
                        if (sashizuno.Length != 7)
                        {
                            MessageBox.Show("出荷指図番号が検出できませんでした。\n\n識別できない図面形式です。\n" + sashizuno, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        BName.Text = buken;
                        SashizuNo.Text = sashizuno;
                        data.Buken.Torikomimei = buken;
                        data.Buken.TorikomiNo = sashizuno;
                    }
                }
                // First item layout: the stripped line is longer than 5 characters and starts with
                // "ＡＬＣ". The series comes from two lines before and the Doku text from the line
                // just before.
                if (chk1.Length > 5)
                {
                    if (chk1.Substring(0, 3) == "ＡＬＣ")
                    {
                        string Series = msystem.IsNumeric(msystem.Hankaku(lines[i - 2])).ToString();
                        string Doku = msystem.Hankaku(lines[i - 1].Replace(" ", ""));
                        string DukuChk = lines[i - 1].Replace(" ", "");
                        int dukusu = Doku.Length;
                        // Compares the character count of the msystem.Hankaku result with the
                        // Shift_JIS byte count of the raw text. Shift_JIS counts a double-byte
                        // character as 2, so any mismatch means the quantity is read from two
                        // lines ahead instead of one.
                        int dukusu2 = System.Text.Encoding.GetEncoding("Shift_JIS").GetByteCount(DukuChk);
                        string Suuryou;
                        if (dukusu != dukusu2)
                        {
                            Suuryou = msystem.IsNumeric(msystem.Hankaku(lines[i + 2])).ToString();
                        }
                        else
                        {
                            Suuryou = msystem.IsNumeric(msystem.Hankaku(lines[i + 1])).ToString();
                            // When the counts agree and the text is 6 or more characters long, the
                            // last five characters of the raw text become Doku. Removing them from
                            // the raw text leaves the series, so for "XY12345", Doku is "12345"
                            // and Series is "XY".
                            if (dukusu >= 6)
                            {
                                Doku = msystem.Right(DukuChk, 5);
                                Series = DukuChk.Replace(Doku, "");
                            }

                            if (cnt == 0)
                            {
                                SashizuNo.Text = lines[i - 11].ToString().Trim();
                                BName.Text = lines[i - 13].ToString().Trim();
                                data.Buken.Torikomimei = BName.Text;
                                data.Buken.TorikomiNo = SashizuNo.Text;
                            }
                            cnt++;
                        }
                        // One list row is added for each ALC line, whichever branch chose the
                        // quantity.
                        ListViewItem l = new ListViewItem();
                        l.Text = Series;
                        l.SubItems.Add(Doku);
                        l.SubItems.Add(Suuryou);
                        listView1.Items.Add(l);
                    }
                }
                // Second item layout: "ＡＬＣ" sits at characters 5–7 of the stripped line, the first
                // five characters give Doku, and the quantity is two lines ahead. A line that fits
                // both layouts adds two rows.
                if (chk1.Length > 8)
                {
                    if (chk1.Substring(5, 3) == "ＡＬＣ")
                    {
                        string Series = msystem.IsNumeric(msystem.Hankaku(lines[i - 1])).ToString();
                        string Doku = msystem.Hankaku(chk1.Substring(0, 5));
                        string Suuryou = msystem.IsNumeric(msystem.Hankaku(lines[i + 2])).ToString();
                        ListViewItem l = new ListViewItem();
                        l.Text = Series;
                        l.SubItems.Add(Doku);
                        l.SubItems.Add(Suuryou);
                        listView1.Items.Add(l);
                    }
                }
            }
        }
        /// <summary>
        /// Creates the folder and returns its DirectoryInfo. If the folder already exists it does
        /// nothing and returns null, so callers here ignore the result and use it only to make sure
        /// the folder exists.
        /// </summary>
        public static DirectoryInfo SafeCreateDirectory(string path)
        {
            if (Directory.Exists(path))
            {
                return null;
            }
            return Directory.CreateDirectory(path);
        }
        /// <summary>
        /// Runs the whole order-file split for path, which may be an .xlsx workbook or an
        /// extensionless text file. The flow is: ensure the TEMP and master-template files exist,
        /// fetch the lookup table IDT, normalise the input into 512-byte records, parse each record
        /// into an OUTDT row, and settle the Flg and G21 states in three passes. Then it writes the
        /// routed files, the CSV and the Excel output, and hands the tables to Pana_EList. Any
        /// exception inside the main block is shown in a message box.
        /// </summary>
        private void ETops_Open(string path)
        {
            // All working files live under the user's Personal (Documents) folder in BELROVIK\TEMP
            // and BELROVIK\BRIRIMEX\Master.
            string drive = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);

            string TEMP = @drive + "\\BELROVIK\\TEMP\\";
            string MASTER = @drive + "\\BELROVIK\\BRIRIMEX\\Master\\ETOPS.xlsx";
            if (!Directory.Exists(TEMP))
            {
                Directory.CreateDirectory(TEMP);
            }
            // The ETOPS.xlsx template is downloaded only when it is missing locally. A failed
            // download is swallowed, so processing goes on, and only the later branch that copies
            // MASTER needs the file.
            if (!System.IO.File.Exists(MASTER))
            {
                string Url2 = "https://server.example/BelrovikWeb/XLS/EMVC/EMVC0064/ETOPS.xlsx";
                try
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(MASTER));
                    WebClient wc = new WebClient();
                    wc.DownloadFile(Url2, MASTER);
                    wc.Dispose();
                }
                catch
                {


                }
            }


            string Url = "https://server.example/Poscon/pos2dt.aspx?file=bririmex/etops&data1=";
            // IDT is the lookup table of Code, ID and HID values used both to decide whether
            // output folders are made and to classify each record.
            DataTable IDT = msystem.Url2Dt(Url);
            // OUTDT gets one string column per field. Db2Xls writes columns by position, so this
            // column order is also the cell order in the Excel output.
            DataTable OUTDT = new DataTable();
            OUTDT.Columns.Add("No", typeof(string));
            OUTDT.Columns.Add("Flg", typeof(string));
            OUTDT.Columns.Add("G21", typeof(string));
            OUTDT.Columns.Add("Code", typeof(string));
            OUTDT.Columns.Add("Kojyo", typeof(string));
            OUTDT.Columns.Add("Koji", typeof(string));
            OUTDT.Columns.Add("Bink", typeof(string));
            OUTDT.Columns.Add("InputYMD", typeof(string));
            OUTDT.Columns.Add("NounyuYMD", typeof(string));
            OUTDT.Columns.Add("G21_NounyuDay", typeof(string));
            OUTDT.Columns.Add("G21_NounyuTime", typeof(string));
            OUTDT.Columns.Add("BName", typeof(string));
            OUTDT.Columns.Add("Type", typeof(string));
            OUTDT.Columns.Add("Id", typeof(string));
            OUTDT.Columns.Add("Hachuno", typeof(string));
            OUTDT.Columns.Add("Kana", typeof(string));
            OUTDT.Columns.Add("Oem", typeof(string));
            OUTDT.Columns.Add("Seihinno", typeof(string));
            OUTDT.Columns.Add("Warifu", typeof(string));
            OUTDT.Columns.Add("SChk", typeof(string));
            OUTDT.Columns.Add("Su", typeof(string));
            OUTDT.Columns.Add("Tanka", typeof(string));
            OUTDT.Columns.Add("Kingaku", typeof(string));
            OUTDT.Columns.Add("G21_Kingaku", typeof(string));
            OUTDT.Columns.Add("Zip", typeof(string));
            OUTDT.Columns.Add("Basyo", typeof(string));
            OUTDT.Columns.Add("Line", typeof(string));
            OUTDT.Columns.Add("Stage", typeof(string));
            OUTDT.Columns.Add("DirNo", typeof(string));
            var defaultCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            try
            {

                string filePath = path;
                FileInfo info = new FileInfo(filePath);
                // The input file's last-write time is kept to stamp onto the split file, so its
                // timestamp follows the source and not the time of processing.
                DateTime dt = info.LastWriteTime;
                string ek = System.IO.Path.GetExtension(path);
                // For a workbook, the "データ" column of the "data" sheet is written one cell per
                // line into a TEMP file, and filePath is switched to that file. Every later step
                // reads that text file, so the rest of the flow is the same for both input kinds.
                if (ek.ToUpper().Equals(".XLSX"))

                {

                    Workbook wb = new Workbook();
                    wb.LoadFromFile(path);
                    Worksheet sheet = wb.Worksheets["data"];

                    DataTable dataTable = sheet.ExportDataTable();
                    filePath = TEMP + "PBPFL.N.SAMWORK.AN1.MOTO";
                    using (StreamWriter sw = new StreamWriter(filePath, false, Encoding.GetEncoding("shift_jis")))
                    {
                        foreach (DataRow dr in dataTable.Rows)
                        {
                            string we = dr["データ"].ToString();
                            sw.WriteLine(we);
                        }
                        sw.Close();
                    }
                }



                Encoding sjisEncoding = Encoding.GetEncoding("shift_jis");
                // From here on the records are handled as Shift_JIS text, and every length check
                // below counts Shift_JIS bytes, not characters.
                string[] lines = System.IO.File.ReadAllLines(@filePath, sjisEncoding);
                if (lines.Length > 0)
                {

                    int byteCount = Encoding.GetEncoding("Shift_JIS").GetByteCount((lines[0]));
                    // A 472-byte first line marks the short layout. Each line is rebuilt as its
                    // first 256 bytes, then its first 40 bytes again, then the 216 bytes from
                    // offset 256, so 256 + 40 + 216 = 512 bytes. byteCount is then measured again
                    // so the 512 test below sees the new length.
                    if (byteCount == 472)
                    {
                        for (int i = 0; i < lines.Length; i++)
                        {
                            string head = msystem.MidB(lines[i], 0, 40);
                            string front = msystem.MidB(lines[i], 0, 256);
                            string rest = msystem.MidB(lines[i], 256, 216);
                            lines[i] = front + head + rest;

                        }
                        byteCount = Encoding.GetEncoding("shift_jis").GetByteCount((lines[0]));
                    }

                    // A single line of 512 bytes or more is taken as all records joined together,
                    // so it is cut into 512-byte pieces and written to PBPFL.N.SAMWORK.AN1 next to
                    // the current file. A file that already has several lines is left as it is.
                    if (byteCount >= 512)
                    {
                        if (lines.Length == 1)
                        {

                            string oneline = lines[0];
                            lines = msystem.mbStrSplit(oneline, 512);
                            string motoFolder = Path.GetDirectoryName(filePath);
                            string outfile = motoFolder.ToString() + "\\PBPFL.N.SAMWORK.AN1";
                            using (StreamWriter sw = new StreamWriter(outfile, false, Encoding.GetEncoding("shift_jis")))
                            {
                                foreach (string ct2 in lines)
                                {
                                    sw.WriteLine(ct2);
                                }
                                sw.Close();
                            }
                            // The split file gets the input's creation and write times from dt.
                            File.SetCreationTime(outfile, dt);
                            File.SetLastWriteTime(outfile, dt);

                            filePath = outfile;
                        }
                    }
                }

                string MakeOutPath = "";


                List<IGrouping<object, DataRow>> query1 = IDT.AsEnumerable().GroupBy<DataRow, object>(c => c["Code"]).ToList();
                string dirpath = "";
                // The output folders are set up only when the lookup table has rows. If it is
                // empty, dirpath and MakeOutPath stay blank and the writes below fail, which the
                // outer catch reports.
                if (IDT.Rows.Count > 0)
                {
                    DateTime now = DateTime.Now;
                    // The output folder is named from today's date, for example 250314 for 14
                    // March 2025, so runs on the same day share one folder and overwrite files
                    // with the same name.
                    dirpath = @TEMP + now.ToString("yyMMdd") + "\\";
                    SafeCreateDirectory(dirpath);
                    string PBPName = Path.GetFileName(filePath);
                    MakeOutPath = dirpath + PBPName;
                    // The untouched input is kept alongside as NAME.MOTO. The plain NAME copy made
                    // next is later overwritten with the Flg 0 lines.
                    string copypath = MakeOutPath + ".MOTO";
                    System.IO.File.Copy(@filePath, copypath, true);
                    string testchk = Path.Combine(path, PBPName) + "_" + dt.ToString("yyyyMMdd_mmss") + ".bin";
                    System.IO.File.Copy(@filePath, MakeOutPath, true);
                }

                #region "  【差図分解】 場所の取得（Code,etopsId,hachuno,hinban） "
                // Parses each line into one OUTDT row. Field positions are passed to msystem.MidB
                // as offset and length, and the record type decides which positions are read.
                for (int i = 0; i < lines.Length; i++)
                {


                    // A row is created for every line, but only lines of 510 bytes or more are
                    // added to OUTDT. Shorter lines drop out of every later pass and every output
                    // file.
                    DataRow dr = OUTDT.NewRow();
                    string Flg = "1";
                    string G21 = "0";
                    string Suuryou = "0";
                    string Tanka = "0";
                    string Keikaku = "0";
                    string Code = "";
                    string Kojyo = "";
                    string Koji = "";
                    string InputYMD = "";
                    string NounyuYMD = "";
                    string NounyuTime = "1200";
                    string Bink = "";
                    string BName = "";
                    string Type = "";
                    string Id = "";
                    string Hachuno = "";
                    string Kana = "";
                    string Oem = "";
                    string Zip = "";
                    string Basyo = "";
                    string Stage = "";
                    string Line = "";
                    Line = lines[i];
                    int byteCount = Encoding.GetEncoding("Shift_JIS").GetByteCount((Line));
                    if (byteCount >= 510)
                    {
                        Code = msystem.MidB(Line, 11, 3);
                        Id = msystem.MidB(Line, 40, 2);
                        // Type is the first character of the two-character Id. Only "G" and "J"
                        // get type-specific fields; other types keep the defaults set above.
                        Type = msystem.MidB(Line, 40, 1);
                        Kana = msystem.MidB(Line, 61, 20).Trim();
                        Koji = msystem.MidB(Line, 207, 5).Trim();
                        Oem = msystem.MidB(Line, 121, 20).Trim();

                        // For G records the plant, quantity, price (the field divided by 100),
                        // plan amount, dates, order number, name and a one-byte stage flag are
                        // read, and then the stage is rewritten from the product code.
                        if (Type == "G")
                        {
                            Kojyo = msystem.MidB(Line, 445, 3).Trim();
                            Suuryou = msystem.IsNumeric(msystem.MidB(Line, 142, 11)).ToString();
                            Tanka = (msystem.IsNumeric(msystem.MidB(Line, 154, 11)) / 100).ToString();
                            Keikaku = (msystem.IsNumeric(msystem.MidB(Line, 165, 13)) / 1).ToString();
                            InputYMD = msystem.MidB(Line, 21, 8).Trim();
                            NounyuYMD = msystem.MidB(Line, 53, 8).Trim();
                            Bink = msystem.MidB(Line, 339, 3).Trim();
                            Hachuno = msystem.MidB(Line, 42, 10).Trim();
                            BName = msystem.MidB(Line, 217, 30).Trim();

                            Stage = msystem.MidB(Line, 361, 1).Trim();

                            string localAtusu = Stage;
                            // Kana is left-justified to 10 characters, so a short code still
                            // yields the two slices: hin1 from offset 0 (length 3) and hin2 from
                            // offset 3 (length 2).
                            string hin = string.Format("{0, -10}", Kana);
                            string hin1 = msystem.MidB(hin, 0, 3);
                            string hin2 = msystem.MidB(hin, 3, 2);

                            // Example: with Kana "EFA18…" and a blank stage byte, hin1 is "EFA"
                            // and hin2 is "18", so Stage becomes "_N_S", or "_N" if the byte was
                            // set. In the matched groups, a non-matching prefix leaves the stage
                            // byte unchanged.
                            if (hin2.Equals("18") || hin2.Equals("19") || hin2.Equals("20") || hin2.Equals("21"))
                            {
                                if (hin1.Equals("EFA") || hin1.Equals("EFB"))
                                {
                                    Stage = "_N";
                                    if (localAtusu.Length == 0)
                                    {
                                        Stage = Stage + "_S";
                                    }
                                }
                            }
                            else if (hin2.Equals("50") || hin2.Equals("51") || hin2.Equals("52") || hin2.Equals("53"))
                            {
                                if (hin1.Equals("EFA") || hin1.Equals("EFB"))
                                {
                                    Stage = "_Y";
                                    if (localAtusu.Length == 0)
                                    {
                                        Stage = Stage + "_S";
                                    }
                                }
                            }
                            else if (hin2.Equals("12") || hin2.Equals("13") || hin2.Equals("14") || hin2.Equals("15"))
                            {
                                if (hin1.Equals("EFD"))
                                {
                                    Stage = "_Y";
                                    if (localAtusu.Length == 0)
                                    {
                                        Stage = Stage + "_S";
                                    }
                                }
                            }
                            else
                            {
                                // For any other size code, the listed prefixes keep the stage byte
                                // and get "_S" only when it is blank, so a blank stage yields just
                                // "_S".
                                if (hin1.Equals("EFA") || hin1.Equals("EFB") || hin1.Equals("EDA") || hin1.Equals("EDB") || hin1.Equals("EFD") || hin1.Equals("EDC"))
                                {
                                    if (localAtusu.Length == 0)
                                    {
                                        Stage = Stage + "_S";
                                    }
                                }
                            }
                        }

                        // J records use a different layout: dates, delivery time, bin, job code,
                        // name, postal code and place come from their own positions. Kana, Oem and
                        // G21 are blanked, so these rows are never matched by the Oem-based
                        // lookups later.
                        if (Type == "J")
                        {
                            InputYMD = msystem.MidB(Line, 21, 8).Trim();
                            NounyuYMD = msystem.MidB(Line, 86, 8).Trim();
                            NounyuTime = msystem.MidB(Line, 94, 4).Trim();
                            Bink = msystem.MidB(Line, 72, 3).Trim();
                            Koji = msystem.MidB(Line, 59, 5).Trim();
                            BName = msystem.MidB(Line, 104, 30).Trim();
                            Zip = msystem.MidB(Line, 142, 7).Trim();
                            Basyo = msystem.MidB(Line, 149, 96).Trim();
                            Kana = "";
                            Oem = "";
                            G21 = "";
                            Hachuno = msystem.MidB(Line, 42, 10).Trim();
                        }
                        foreach (DataRow dr1 in IDT.Rows)
                        {
                            string Etopscode = dr1["Code"].ToString();
                            string EtopsID = dr1["ID"].ToString(); ;
                            string HID = dr1["HID"].ToString(); ;
                            // Rows are matched in table order and the first code hit wins. A code
                            // plus main ID match gives 99 and a code plus alternate ID match gives
                            // 2. The OEM-text and order-number tests do not check the code, so
                            // they set Flg 1 and go on to the later rows. If no row matches, Flg
                            // keeps its default of "1".
                            if (Code == Etopscode && Id == EtopsID)
                            {
                                Flg = "99";
                                break;
                            }
                            else if (Code == Etopscode && Id == HID)
                            {
                                Flg = "2";
                                break;
                            }
                            else if (msystem.HasString(Oem, "ﾕｶﾖｳALC ｲｯｼｷ"))
                            {
                                Flg = "1";
                            }
                            else if (Hachuno.Length > 8)
                            {
                                // The fifth character of the order number has to be "V" and the
                                // plant "340" for Flg 1, which a later code match still replaces.
                                string ss = Hachuno.Substring(4, 1);
                                if (ss.Equals("V") && Kojyo.Equals("340"))
                                {
                                    Flg = "1";
                                }
                            }
                        }
                        string s11 = BName;
                        int byteCount2 = 10;
                        Encoding encoding = Encoding.GetEncoding("Shift_JIS");
                        // Keeps leading characters while the Shift_JIS byte count of the prefix
                        // stays within 10. Five double-byte characters (10 bytes) are kept whole,
                        // while "AB" followed by five double-byte characters keeps "AB" and four
                        // of them (2 + 8 bytes).
                        BName = new string(s11.TakeWhile((c, j) =>
                                encoding.GetByteCount(s11.Substring(0, j + 1)) <= byteCount2).ToArray());
                        // No is the line index plus one, so numbers have gaps where short lines
                        // were skipped. Later passes sort on No and parse it back.
                        dr["No"] = (i + 1).ToString();
                        dr["Flg"] = Flg;
                        dr["G21"] = G21;
                        dr["Code"] = Code;
                        dr["Kojyo"] = Kojyo;
                        dr["Koji"] = Koji;
                        dr["InputYMD"] = InputYMD;
                        dr["NounyuYMD"] = NounyuYMD;
                        dr["G21_NounyuTime"] = NounyuTime;
                        dr["Bink"] = Bink;
                        dr["BName"] = BName;
                        dr["Type"] = Type;
                        dr["Id"] = Id;
                        dr["Hachuno"] = Hachuno;
                        // Kana and Oem are stored crossed: the Kana column gets the OEM text and
                        // the Oem column gets the product code. The later lookups read the "Oem"
                        // column, so they match on the product-code slice.
                        dr["Kana"] = Oem;
                        dr["Oem"] = Kana;
                        dr["Su"] = Suuryou;
                        dr["Tanka"] = Tanka;
                        dr["Kingaku"] = Keikaku;
                        dr["Zip"] = Zip;
                        dr["Basyo"] = Basyo;
                        dr["Stage"] = Stage;
                        dr["Line"] = Line;
                        // ETops_DirNo receives the record code, the plant and the product code in
                        // that order, and its result is later appended to the SChk value.
                        string dirno = ETops_DirNo(Code, Kojyo, Kana);
                        dr["DirNo"] = dirno;
                        OUTDT.Rows.Add(dr);
                    }
                }
                #endregion

                #region "  【差図分解】 工事CODE振り分け  "
                // OEMTB stays an empty table when no record reached Flg 99. The Flg 99 pass then
                // has no rows to look through.
                DataTable OEMTB = new DataTable();
                List<DataRow> Chkrows = OUTDT.AsEnumerable().Where(c => c["Flg"].ToString() == "99").ToList();
                if (Chkrows.Count > 0)
                {
                    DataTable OEM1 = OUTDT.AsEnumerable().Where(c => c["Flg"].ToString() == "99").CopyToDataTable();
                    OEMTB = WarifuChkDt(0, OEM1, "Oem", "55");
                }
                // OEMTB1 keeps this first lookup result, because OEMTB is replaced before the G21
                // pass and both tables are handed to Pana_EList.
                DataTable OEMTB1 = OEMTB;
                List<IGrouping<object, DataRow>> sime1 = OUTDT.AsEnumerable().GroupBy<DataRow, object>(c => c["Code"]).ToList();
                // One subfolder per distinct record code is made under the dated folder, and each
                // later receives that code's Flg 1 lines.
                foreach (IGrouping<object, DataRow> sime3 in sime1)
                {
                    string code = sime3.Key.ToString();
                    string dir = dirpath + code;
                    SafeCreateDirectory(dir);
                }


                // The job codes of Flg 99 rows, with blank job codes excluded, are captured before
                // any flag changes. The pass below demotes Flg 2 rows against this fixed list.
                List<DataRow> sime4 = OUTDT.AsEnumerable().Where(c => c["Koji"].ToString().Trim() != "" && c["Flg"].Equals("99")).ToList();

                // A Flg 2 row whose job code equals that of some Flg 99 row becomes Flg 0 and goes
                // into the main output. Other Flg 2 rows keep 2.
                foreach (DataRow dr3 in OUTDT.Rows)
                {
                    int kojyo2 = (int)msystem.IsNumeric(dr3["Flg"].ToString());
                    int No3 = ((int)msystem.IsNumeric(dr3["No"].ToString()) - 1);

                    if (kojyo2 == 2)
                    {
                        string Koji2 = dr3["Koji"].ToString();
                        List<DataRow> sime5 = sime4.Where(c => c["Koji"].ToString() == Koji2).ToList();
                        if (sime5.Count > 0)
                        {
                            dr3["Flg"] = "0";
                        }
                    }
                }

                // Resolves each Flg 99 row against OEMTB by comparing the space-stripped product
                // code with oemwarifu. A row with no match is marked G21 = 1 for the next pass.
                foreach (DataRow dr3 in OUTDT.Rows)
                {
                    int kojyo2 = (int)msystem.IsNumeric(dr3["Flg"].ToString());
                    int No3 = ((int)msystem.IsNumeric(dr3["No"].ToString()) - 1);
                    string stage = dr3["Stage"].ToString();
                    if (kojyo2 == 99)
                    {
                        string Oem4 = dr3["Oem"].ToString().Replace(" ", "");
                        string dirno = dr3["DirNo"].ToString().Replace(" ", "");
                        List<DataRow> sime5 = OEMTB.AsEnumerable().Where(c => c["oemwarifu"].ToString().Replace(" ", "") == Oem4).ToList();
                        if (sime5.Count == 0)
                        {
                            dr3["G21"] = "1";
                        }
                        else
                        {

                            // When several lookup rows match, they are narrowed by syukkono.
                            // Starting from data.Buken.KojoC, a value above 30 gives "30" and one
                            // below 30 gives "20", so "35" becomes "30" and "25" becomes "20". The
                            // combo box choice 名古屋 or 関東 then overrides this with "20" or "30".
                            if (sime5.Count > 1)
                            {
                                string kcode = "30";
                                kcode = data.Buken.KojoC;
                                if (msystem.IsNumeric(kcode) > 30)
                                    kcode = "30";
                                if (msystem.IsNumeric(kcode) < 30)
                                    kcode = "20";

                                if (comboBox1.Text == "名古屋")
                                    kcode = "20";
                                if (comboBox1.Text == "関東")
                                    kcode = "30";

                                sime5 = sime5.AsEnumerable().Where(r => r["syukkono"].ToString().Trim() == kcode).ToList();
                                // If the narrowing leaves nothing, all rows whose trimmed
                                // oemwarifu equals the code are used again, so a matched row still
                                // gets values.
                                if (sime5.Count == 0)
                                {
                                    sime5 = OEMTB.AsEnumerable().Where(c => c["oemwarifu"].ToString().Trim() == Oem4.Trim()).ToList();
                                }
                            }
                            // Each matching lookup row overwrites the same fields, so with several
                            // rows left the last one decides Warifu, SChk and Seihinno. A bukenno
                            // of "12" adds nothing to SChk.
                            foreach (DataRow sime6 in sime5)
                            {
                                string bukenno = sime6["bukenno"].ToString();
                                string warifu5 = sime6["warifu"].ToString();
                                string schk1 = sime6["schk1"].ToString();
                                // The "warifu", "schk" and "Seihinno" names resolve to the Warifu,
                                // SChk and Seihinno columns, because DataTable column lookup by
                                // name ignores case when there is no exact match.
                                dr3["warifu"] = warifu5;
                                if (bukenno == "12")
                                    bukenno = "";
                                dr3["schk"] = bukenno + schk1 + dirno;
                                dr3["Seihinno"] = sime6["seihinno"].ToString();
                            }

                        }
                        // Every Flg 99 row becomes Flg 0 whether or not it matched, so all of them
                        // go to the main output file.
                        dr3["Flg"] = "0";
                    }
                }

                // Rows left with G21 = 1 get a second lookup: WarifuChkDt is called with 0 for the
                // first pass and 1 for this one. OEMTB is replaced only when such rows exist,
                // otherwise the first lookup is reused.
                List<DataRow> ONETB = OUTDT.AsEnumerable().Where(c => c["G21"].ToString() == "1").ToList();
                if (ONETB.Count > 0)
                {
                    DataTable ONE1 = OUTDT.AsEnumerable().Where(c => c["G21"].ToString() == "1").CopyToDataTable();
                    OEMTB = WarifuChkDt(1, ONE1, "Oem", "55");
                }
                DataTable ONE2 = OEMTB;
                foreach (DataRow g21Row in OUTDT.Rows)
                {
                    int G21 = (int)msystem.IsNumeric(g21Row["G21"].ToString());
                    int No = ((int)msystem.IsNumeric(g21Row["No"].ToString()) - 1);
                    string stage = g21Row["Stage"].ToString();
                    string chk1 = "";
                    string chk2 = "12";
                    if (G21 == 1)
                    {
                        string Oem4 = g21Row["Oem"].ToString().Replace(" ", "");
                        string dirno = g21Row["DirNo"].ToString().Replace(" ", "");
                        // Here a lookup row matches when either its oemwarifu or its warifu equals
                        // the trimmed product code.
                        List<DataRow> sime5 = OEMTB.AsEnumerable().Where(c => c["oemwarifu"].ToString().Trim() == Oem4.Trim() || c["warifu"].ToString().Trim() == Oem4.Trim()).ToList();
                        if (sime5.Count == 0)
                        {
                            g21Row["G21"] = "1";
                        }
                        else
                        {
                            if (sime5.Count > 1)
                            {
                                string kcode = "30";
                                kcode = data.Buken.KojoC;
                                if (msystem.IsNumeric(kcode) > 30)
                                    kcode = "30";
                                if (msystem.IsNumeric(kcode) < 30)
                                    kcode = "20";

                                if (comboBox1.Text == "名古屋")
                                    kcode = "20";
                                if (comboBox1.Text == "関東")
                                    kcode = "30";
                                // Unlike the first pass, narrowing by syukkono has no fallback. If
                                // no row has the chosen code, nothing is copied, but SChk is still
                                // built from the defaults.
                                sime5 = sime5.AsEnumerable().Where(r => r["syukkono"].ToString().Trim() == kcode).ToList();
                            }
                            // Each remaining lookup row appends its schk1 to dirno, while Warifu,
                            // Seihinno, the "A"+atu part and bukenno come from the last row.
                            foreach (DataRow sime6 in sime5)
                            {
                                string warifu5 = sime6["warifu"].ToString();
                                string schk1 = sime6["schk1"].ToString();
                                g21Row["warifu"] = warifu5;
                                g21Row["Seihinno"] = sime6["seihinno"].ToString();
                                chk1 = "A" + sime6["atu"].ToString();
                                chk2 = sime6["bukenno"].ToString();
                                dirno = dirno + schk1;
                            }
                            // SChk is bukenno + "A"+atu + stage + dirno + schk1. With no rows
                            // left, the default bukenno "12" and an empty atu part give, for
                            // example, "12_N2005". G21 is then reset to 0.
                            g21Row["schk"] = chk2 + chk1 + stage + dirno;

                            g21Row["G21"] = "0";
                        }
                    }
                }
                #endregion



                // The main output takes the Flg 0 rows in ascending No order, which is file order.
                // Rows still at Flg 1 go to the per-code files, and any row still at Flg 2 is
                // written to neither.
                List<DataRow> sime66 = OUTDT.AsEnumerable().OrderBy(c => msystem.IsNumeric(c["No"].ToString())).Where(c => c["Flg"].ToString() == Convert.ToString("0")).ToList();
                // For each record code, the file with the same name in that code's subfolder is
                // rewritten with the original lines of its Flg 1 rows. A code with no Flg 1 rows
                // gets an empty file.
                foreach (IGrouping<object, DataRow> sime3 in sime1)
                {
                    string code = sime3.Key.ToString();
                    string dir = dirpath + code;

                    string Path2 = dir + "\\" + Path.GetFileName(@MakeOutPath);
                    using (StreamWriter wd = new StreamWriter(Path2, false, Encoding.GetEncoding("shift_jis")))
                    {
                        List<DataRow> xq = OUTDT.AsEnumerable().Where(c1 => c1["Flg"].ToString() == Convert.ToString("1") && c1["Code"].ToString() == code).ToList();
                        foreach (DataRow xh in xq)
                        {
                            wd.WriteLine(xh["Line"].ToString());
                        }
                        wd.Close();
                    }

                }
                // The copy in the dated folder is overwritten with only the Flg 0 lines.
                using (StreamWriter wd = new StreamWriter(MakeOutPath, false, Encoding.GetEncoding("shift_jis")))
                {
                    foreach (DataRow df in sime66)
                    {
                        wd.WriteLine(df["Line"].ToString());
                    }
                    wd.Close();
                }

                // The full OUTDT, with every flag and derived field, is saved as a CSV next to the
                // output, with any ".bin" removed from the name.
                new msystem().ConvertDataTableToCsv(OUTDT, @MakeOutPath.Replace(".bin", "") + ".csv", true);
                // An .xlsx input gets OUTDT written back into its own "data" sheet. An input
                // without an extension gets a new path.xlsx made from the ETOPS.xlsx template.
                if (msystem.HasString(path.ToUpper(), ".XLSX"))
                {
                    Db2Xls(OUTDT, path, path);
                }
                if (Path.GetExtension(path).Equals(""))
                {
                    string path2 = path + ".xlsx";
                    Db2Xls(OUTDT, MASTER, path2);
                }
                Cursor.Current = defaultCursor;
                Dispose();
                Pana_EList(OUTDT, OEMTB1, ONE2, IDT);
                data.SoftC_Save("ETOPS_");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "エラー");
            }
        }
        /// <summary>
        /// Gives a directory number from the three arguments: "340" gives 2000, "310" and "330"
        /// give 2005 with the exceptions below, and any other value gives 2005. Surrounding spaces
        /// are ignored in these tests.
        /// </summary>
        private string ETops_DirNo(string Nkojyo, string Nonyusaki, string NHinban)
        {
            string InternalDirNo = "2005";
            if (Nkojyo.Trim().Equals("340"))
            {
                InternalDirNo = "2000";
            }
            else
                if (Nkojyo.Trim().Equals("310") || Nkojyo.Trim().Equals("330"))
            {
                InternalDirNo = "2005";
                // For a third argument longer than 8 characters, one of the listed prefixes with a
                // ninth character other than "A" gives 2006. For example, "EDA12345B6" has "B" at
                // index 8 and gives 2006, while "EDA12345A6" stays 2005.
                if (NHinban.Length > 8)
                {
                    string prefix = NHinban.Substring(0, 3);
                    string suffix = NHinban.Substring(8, 1);
                    if (prefix.Equals("EDA") || prefix.Equals("EDB") || prefix.Equals("EFA") || prefix.Equals("EFB") || prefix.Equals("EFD") || prefix.Equals("EDC"))
                    {
                        if (!suffix.Equals("A"))
                        {
                            InternalDirNo = "2006";
                        }
                    }
                }
                // For "330" with second argument "331", the result is 7011. This check runs last,
                // so it overrides 2006.
                if (Nkojyo.Trim().Equals("330") && Nonyusaki.Trim().Equals("331"))
                {
                    InternalDirNo = "7011";
                }
            }
            return InternalDirNo;
        }
        /// <summary>
        /// Fills the "data" sheet of outFile with every row of dTable, in the order of the table's
        /// columns, and saves the file in Excel 2013 format. When inFile differs from outFile,
        /// inFile is first copied over outFile as a template. Any exception is passed on to the
        /// caller.
        /// </summary>
        public void Db2Xls(DataTable dTable, string inFile, string outFile)
        {

            string folderPath = Path.GetDirectoryName(outFile);
            try
            {
                if (inFile != outFile)
                {
                    File.Copy(@inFile, @outFile, true);
                }

                Workbook workbook = new Workbook();
                workbook.LoadFromFile(@outFile, ExcelVersion.Version2013);

                Worksheet sheet = workbook.Worksheets["data"];
                int outrow = 0;
                // Each cell is written as the column value's ToString() text, so numbers and dates
                // land in the sheet as strings.
                int outcol = dTable.Columns.Count;
                foreach (DataRow dr in dTable.Rows)
                {
                    for (int j = 0; j < outcol; j++)
                    {
                        string temp = dr[j].ToString();
                        // The HTML entity for an apostrophe is turned back into "'" before the
                        // cell is written.
                        temp = temp.Replace("&#39;", "'");
                        if (temp != "&nbsp;")
                        {
                            // Data starts on sheet row 2, leaving row 1 for the header. Cells
                            // holding only "&nbsp;" keep the template's value.
                            sheet.Range[outrow + 2, j + 1].Value = temp;
                        }
                    }
                    outrow++;
                }

                workbook.SaveToFile(@outFile, ExcelVersion.Version2013);

            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the table that msystem.Url2Dt builds from the select_tsukuba query URL. The
        /// DataTable created first is replaced by that result.
        /// </summary>
        public DataTable Tsukuba()
        {
            string Url = "https://server.example/g21con/ora2dt.aspx?file=bririmex/select_tsukuba&data1=";
            DataTable tbDataTable = new DataTable();
            tbDataTable = msystem.Url2Dt(Url);
            return tbDataTable;
        }



    }
}
