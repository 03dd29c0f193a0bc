/*
 * Turns pasted clipboard text into rows of listView1 or into order records, with the parsing
 * chosen by data.Buken.AllSend. LPaste_Click sends formats "11", "13", "15" and "17" to their own
 * handlers and parses the other formats as tab-separated lines. If that leaves listView1 empty, it
 * falls back to QualalinCAD_LPaste for format "12" or to Clipboard2Dt and Selrozo_List for format
 * "14". Selrozo_List and Dalvabex_List look up each pasted name in the table from msystem.WarifuDt
 * and let a matching master row override the pasted values. They write headers through
 * data.Bui_Insert2 or data.Bui_Insert and details through data.Dtl_Set, then call data.Dtl_Table
 * and data.GokeiM3M2 for each header. After a successful write, pointer.InData is set to 1 and the
 * form is disposed; the form fields iStart, _Noki, _Ntime and _Shouhinno carry values between
 * these steps.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Data;
using System.Data.SQLite;

namespace bririmex
{
    public partial class Form290 : Form
    {
        /// <summary>
        /// Handles a paste: formats "11", "13", "15" and "17" go whole to their own handlers and
        /// return at once, and every other format is parsed here into listView1, with fallbacks for
        /// "12" and "14" when the list stays empty.
        /// </summary>
        private void LPaste_Click(object sender, EventArgs e)
        {
            // For format "11" SoftC_Save runs before the paste handler, whereas for "13" it runs
            // after Pana_LPaste.
            if (data.Buken.AllSend.Equals("11"))
            {
                data.SoftC_Save("SH_");
                Dalvabex_LPaste();
                return;
            }
             
            if (data.Buken.AllSend.Equals("13"))
            {
                // iStart, iWarifu, i2F and iRF are zeroed before the handler runs; iStart, for
                // example, is only assigned by the paste handlers while it is 0, so a value left
                // from an earlier paste would otherwise persist.
                iStart = 0;
                iWarifu = 0;
                i2F = 0;
                iRF = 0;
                Pana_LPaste();
                data.SoftC_Save("PHC_");
                return;
            }

            if (data.Buken.AllSend.Equals("15"))
            {
                data.SoftC_Save("MH_");
                Tortemex_LPaste();
                return; 
            }

            if (data.Buken.AllSend.Equals("17"))
            {
                // Same reset as for format "13", done here before SoftC_Save and Cel_LPaste.
                iStart = 0;
                iWarifu = 0;
                i2F = 0;
                iRF = 0;
                data.SoftC_Save("CC_");
                Cel_LPaste();
                return;
            }

            // Lines are split on tabs only, so spaces inside a cell stay part of that cell.
            string text = Clipboard.GetText();
            StringReader stringReader = new StringReader(text);
            char[] chrArray = new char[] { '\t' };
            // nof numbers the list rows starting at 1. num records which column layout format "14"
            // uses: 0 means not yet decided, 1 means 35 to 49 columns, 2 means more than 50
            // columns.
            int nof = 1;
            int num = 0;

            // dt only collects part codes for format "12"; each entry carries quantity 1 and is
            // totalled by code afterwards.
            DataTable dt = new DataTable();
            dt.Columns.Add("Code", typeof(string));
            dt.Columns.Add("Su", typeof(int));

            while (stringReader.Peek() > -1)
            {
                // String.Split always returns at least one element, so the length check below
                // never skips a line; a blank line becomes a single empty cell.
                string[] reading = stringReader.ReadLine().Split(chrArray);
                if ((int)reading.Length != 0)
                {
                    if ((int)reading.Length == 1)
                    {
                        // A single cell longer than 20 characters that contains "現場" is replaced
                        // by the fields QualalinOrder_List returns, and that array then meets the
                        // column checks below, so it reaches listView1 if it has two or more
                        // fields. Otherwise, for format "12", a non-empty cell under 12 characters
                        // is kept if it is shorter than 7 characters or starts with "#": "AB12"
                        // and "#1234567" are kept, "ABC12345" is not.
                        if (msystem.HasString(reading[0], "現場") && reading[0].Length > 20)
                        {
                            reading = QualalinOrder_List(reading[0]);
                        }
                        else if (reading[0] != "" && reading[0].Length < 12 && data.Buken.AllSend.Equals("12"))
                        {
                            //ﾊﾟｰﾂ №の場合...
                            if (reading[0].Length < 7 || reading[0].Substring(0, 1) == "#")
                            {
                                // For format "12", a short part code counts as one piece per
                                // occurrence. Repeated codes are summed later in
                                // QualalinCAD_LPaste.
                                DataRow dr = dt.NewRow();
                                dr["Code"] = reading[0];
                                dr["Su"] = 1;
                                dt.Rows.Add(dr);
                            }
                        }
                    }
                    // Column 0 becomes the code, upper-cased and passed through msystem.Hankaku,
                    // and column 1 the quantity through msystem.IsNumeric; later columns are
                    // ignored. Format "14" is left out because its quantity sits in another
                    // column.
                    if ((int)reading.Length >= 2 && !data.Buken.AllSend.Equals("14"))
                    {
                        ListViewItem listViewItem = new ListViewItem()
                        {
                            Text = nof.ToString()
                        };
                        listViewItem.SubItems.Add(msystem.Hankaku(reading[0].ToUpper()));
                        listViewItem.SubItems.Add(msystem.IsNumeric(msystem.Hankaku(reading[1])).ToString());
                        this.listView1.Items.Add(listViewItem);
                        // nof only advances when a row is added, so these list numbers run without
                        // gaps.
                        nof++;
                    }
                    if (data.Buken.AllSend.Equals("14"))
                    {
                        // The layout is fixed by the first line with 35 to 49 columns or more than
                        // 50, and later lines never change it; lines in the wider layout are not
                        // added to listView1.
                        if (num == 0)
                        {
                            if ((int)reading.Length >= 35 && (int)reading.Length < 50)
                            {
                                num = 1;
                            }
                            else if ((int)reading.Length > 50)
                            {
                                num = 2;
                            }
                        }
                        // In the 35 to 49 column layout, the quantity is read from column index
                        // 34, not from the second cell.
                        if ((int)reading.Length >= 35 && (int)reading.Length < 50 && num == 1)
                        {
                            ListViewItem listViewItem1 = new ListViewItem()
                            {
                                Text = nof.ToString()
                            };
                            listViewItem1.SubItems.Add(msystem.Hankaku(reading[0].ToUpper()));
                            listViewItem1.SubItems.Add(msystem.IsNumeric(msystem.Hankaku(reading[34])).ToString());
                            this.listView1.Items.Add(listViewItem1);
                        }
                        // In format "14" nof advances for every line read, including lines that
                        // are not shown, so row numbers follow line positions and can have gaps.
                        nof++;
                    }
                }
            }

            // The format "12" totals are shown only when no line with two or more columns was
            // pasted; once listView1 has a row, the collected part codes are not used.
            if (data.Buken.AllSend == "12" && this.listView1.Items.Count == 0)
            {
                if (dt.Rows.Count > 0) QualalinCAD_LPaste(dt);
            }
            // When the line-by-line parse gives nothing for format "14", the clipboard is reparsed
            // as a table with a header row. The orders are then written directly and, unless that
            // fails, the form is closed. InData = 1 tells the caller that data was created.
            if (data.Buken.AllSend.Equals("14") && this.listView1.Items.Count == 0)
            {
                DataTable dt1 = Clipboard2Dt();
                // A false result from Selrozo_List comes after its error message and leaves the
                // form open with InData unchanged.
                if (!Selrozo_List(dt1, 0)) return;
                pointer.InData = 1;
                base.Dispose();
                return;
            }
        }

        /// <summary>
        /// Rebuilds the clipboard text as a DataTable in which the first line supplies the column
        /// names and each later line becomes a row of strings.
        /// </summary>
        private DataTable Clipboard2Dt()
        {
            DataTable dataTable = new DataTable();
            dataTable.TableName = "ImportedTable";

            // Splitting on '\n' leaves a trailing empty piece when the text ends with a newline;
            // that piece is dropped below so that no blank row is added.
            List<string> list = new List<string>(Clipboard.GetText().Split(new char[] { '\n' }));
            bool isFirstLine = true;

            if (list.Count > 0 && string.IsNullOrWhiteSpace(list[list.Count - 1]))
            {
                list.RemoveAt(list.Count - 1);
            }

            foreach (string item in list)
            {
                string inputLine = item;
                if (inputLine.EndsWith("\r"))
                {
                    // Strips the CR of a CRLF line end; the split below also breaks on any other
                    // CR left inside the line.
                    inputLine = inputLine.Substring(0, inputLine.Length - "\r".Length);
                }

                string[] array = inputLine.Split("\r\t".ToCharArray());
                DataRow dataRow = dataTable.NewRow();

                if (isFirstLine)
                {
                    // Header cells get unique names: a blank cell becomes [BLANKx] and a repeated
                    // name becomes "Column x", where x is the cell position. For example, the
                    // header A, blank, A gives the columns A, [BLANK1] and Column 2.
                    int x = 0;
                    foreach (string str in array)
                    {
                        if (string.IsNullOrWhiteSpace(str))
                        {
                            dataTable.Columns.Add($"[BLANK{x}]");
                        }
                        else if (!dataTable.Columns.Contains(str))
                        {
                            dataTable.Columns.Add(str);
                        }
                        else
                        {
                            dataTable.Columns.Add($"Column {x}");
                        }
                        x++;
                    }

                    isFirstLine = false;
                }
                else
                {
                    // Cells beyond the header width are dropped and a short line leaves its
                    // remaining columns null, so positions stay aligned with the header.
                    for (int i = 0; i < array.Length; i++)
                    {
                        if (i >= dataTable.Columns.Count)
                        {
                            break;
                        }

                        dataRow[i] = array[i];
                    }

                    dataTable.Rows.Add(dataRow);
                }
            }

            return dataTable;
        }

        /// <summary>
        /// Shows one listView1 row per distinct Code with the sum of its Su values, numbered from
        /// 1; for example, codes A, B and A with Su 1 each give A 2 and B 1.
        /// </summary>
        private void QualalinCAD_LPaste(DataTable dt)
       {
            //Dの合計を求めたテーブルを作る
            DataView dataView = new DataView(dt);
            DataTable dataTable4 = dataView.ToTable("DistinctTable", true, new string[] { "Code" });
            dataTable4.Columns.Add("sumSu");
            foreach (DataRow row in dataTable4.Rows)
            {
                // Single quotes in the code are doubled so that the Compute filter stays a valid
                // expression; for example, A'1 is matched as 'A''1'.
                row["sumSu"] = dt.Compute("SUM(Su)", "Code = '" + row["Code"]?.ToString().Replace("'", "''") + "'");
            }

            int num = 1;

            foreach (DataRow row in dataTable4.Rows)
            {
                ListViewItem listViewItem2 = new ListViewItem()
                {
                    Text = num.ToString()
                };
                listViewItem2.SubItems.Add(row["Code"].ToString());
                listViewItem2.SubItems.Add(row["sumSu"].ToString());
                this.listView1.Items.Add(listViewItem2);
                num++;
            }
        }

        /// <summary>
        /// Reads the clipboard as lines separated by spaces or tabs into a Name/Su table. After the
        /// user confirms, it hands the table to Dalvabex_List to create the orders. Only Name and
        /// Su are filled, so the other columns stay null.
        /// </summary>
        private void Dalvabex_LPaste()
        {
            DataTable dataTable = new DataTable();
            dataTable.Columns.Add("Name", typeof(string));
            dataTable.Columns.Add("Su", typeof(string));
            dataTable.Columns.Add("Unit", typeof(string));
            dataTable.Columns.Add("Ndate", typeof(string));
            dataTable.Columns.Add("Atsu", typeof(string));
            dataTable.Columns.Add("Haba", typeof(string));
            dataTable.Columns.Add("Naga", typeof(string));
            dataTable.Columns.Add("Koji", typeof(string));
            dataTable.Columns.Add("BName", typeof(string));

            string text2 = Clipboard.GetText();
            StringReader stringReader = new StringReader(text2);
            char[] chrArray = new char[] { ' ', '\t' };

            // num is the index of the field holding the quantity and str is the current name. Both
            // persist across lines, so a name set by one line is reused on the following lines
            // until another two-field line or ALC line replaces it.
            int num = 1;
            int nn = 1;
            int nof = 1;
            string[] strArrays = new string[] { "", "", "", "", "", "" };
            string str = "";
            string str1 = "";

            while (stringReader.Peek() > -1)
            {
                str1 = stringReader.ReadLine();
                string[] strArray = str1.Split(chrArray);
                // A line of exactly two fields sets the name from field 0 and the quantity index
                // to 1. Because str is then non-empty, it also adds its own row; for example,
                // "P100 5" gives P100 with quantity 5.
                if ((int)strArray.Length == 2)
                {
                    str = strArray[0];
                    num = 1;
                }
                // A line with fewer than two fields, such as an empty line, ends the method at
                // once, so no order is created from the rows already read.
                if ((int)strArray.Length < 2)
                {
                    return;
                }
                // On lines with more than five fields that contain the full-width ＡＬＣ, a non-empty
                // field 2 becomes the name and field 3 the quantity. num stays 3 on later lines
                // until a two-field line resets it.
                if ((int)strArray.Length > 5)
                {
                    if (msystem.HasString(str1, "ＡＬＣ"))
                    {
                        if (strArray[2] != "")
                        {
                            str = strArray[2];
                            num = 3;
                        }
                    }
                }
                if (str != "")
                {
                    // iStart records the number of the first line that produced a row, but only
                    // while it is still 0.
                    if (this.iStart == 0)
                        this.iStart = nof;

                    DataRow dr = dataTable.NewRow();
                    dr["Name"] = str;
                    dr["Su"] = msystem.IsNumeric(msystem.Hankaku(strArray[num])).ToString();
                    dataTable.Rows.Add(dr);

                }
                nof++;
            }
            if (dataTable.Rows.Count > 0)
            {
                // Choosing No writes nothing and leaves the form open. Choosing Yes runs
                // Dalvabex_List, and only if that succeeds is InData set to 1 and the form
                // disposed.
                if (MessageBox.Show("注文書を作成しますか？\n\nキャンセル＆取り消しは出来ません", "注文書作成の確認", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes )

                {
                if (!Dalvabex_List(dataTable, 0)) return;
                pointer.InData = 1;
                base.Dispose();
                }

            }

        }

        /// <summary>
        /// Parses the clipboard with the same line rules as Dalvabex_LPaste but adds each row
        /// straight to listView1 instead of collecting a table.
        /// </summary>
        private void Dalvabex_LPaste_bak()
        {
            string text2 = Clipboard.GetText();
            StringReader stringReader = new StringReader(text2);
            char[] chrArray = new char[] { ' ', '\t' };

            int num = 1;
            int nn = 1;
            int nof = 1;
            string[] strArrays = new string[] { "", "", "", "", "", "" };
            string str = "";
            string str1 = "";
            while (stringReader.Peek() > -1)
            {
                str1 = stringReader.ReadLine();
                string[] strArray = str1.Split(chrArray);
                if ((int)strArray.Length == 2)
                {
                    str = strArray[0];
                    num = 1;
                }
                if ((int)strArray.Length < 2)
                {
                    return;
                }
                if ((int)strArray.Length > 5)
                {
                    if (msystem.HasString(str1, "ＡＬＣ"))
                    {
                        if (strArray[2] != "")
                        {
                            str = strArray[2];
                            num = 3;
                        }
                    }
                }
                if (str != "")
                {
                    if (this.iStart == 0)
                        this.iStart = nof;
                    ListViewItem listViewItem = new ListViewItem()
                    {
                        Text = (nof - iStart + 1).ToString()
                    };
                    listViewItem.SubItems.Add(str);
                    listViewItem.SubItems.Add(msystem.IsNumeric(msystem.Hankaku(strArray[num])).ToString());
                    this.listView1.Items.Add(listViewItem);
                }
                nof++;
            }
        }

        /// <summary>
        /// Builds an order table from the rows of _KMeisai, taking the code, name and quantity from
        /// Column001, Column006 and Column014. The matching _KTeimei row adds Column009 as BName
        /// and Column005 as both Koji and Unit.
        /// </summary>
        private void Dalvabex_LPaste2_bak()
        {
            DataTable dataTable = new DataTable();
            dataTable.Columns.Add("Name", typeof(string));
            dataTable.Columns.Add("Su", typeof(string));
            dataTable.Columns.Add("Unit", typeof(string));
            dataTable.Columns.Add("Ndate", typeof(string));
            dataTable.Columns.Add("Atsu", typeof(string));
            dataTable.Columns.Add("Haba", typeof(string));
            dataTable.Columns.Add("Naga", typeof(string));
            dataTable.Columns.Add("Bcode", typeof(string));
            dataTable.Columns.Add("Koji", typeof(string));
            dataTable.Columns.Add("BName", typeof(string));

            int num = 1;
            foreach (DataRow row in _KMeisai.Rows)
            {
                string bcode = row["Column001"].ToString();
                string name = row["Column006"].ToString();
                string su = row["Column014"].ToString();

                string BName = "";
                string koji = "";

                // Column001 of both tables is compared after trimming. When several rows match,
                // the first is used; with no match, BName and koji stay empty.
                List<DataRow> list = _KTeimei.AsEnumerable().Where(p => p["Column001"].ToString().Trim() == bcode.Trim()).ToList();
                if (list.Count > 0)
                {
                    BName = list[0]["Column009"].ToString();
                    koji = list[0]["Column005"].ToString();
                }

                DataRow dr = dataTable.NewRow();
                dr["Unit"] = koji;
                dr["Name"] = name;
                dr["Su"] = su;
                dr["Bcode"] = bcode;
                dr["Koji"] = koji;
                dr["BName"] = BName;
                dataTable.Rows.Add(dr);
                num++;
            }

            if (dataTable.Rows.Count > 0)
            {
                // Confirming sets pointer.InData to 1 and disposes the form.
                if (MessageBox.Show("注文書を作成しますか？\n\n取り消し出来ません", "注文書作成の確認", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)

                {
                    pointer.InData = 1;
                    base.Dispose();
                }
            }
        }

        /// <summary>
        /// Turns the table from Clipboard2Dt into one order. Header fields come from fixed cells
        /// near the top of the pasted block, and each qualifying row becomes a detail line. Returns
        /// false only after an exception has been shown to the user.
        /// </summary>
        private bool Selrozo_List(DataTable dt, int flg)
        {
            string text2 = "";
            string text3 = "";
            string[] ids = new string[300];

            string text4 = "";
            double num1 = 0;
            int num3 = 0;
            int num4 = 0;
            int num6 = 0;

            // A row counts as a detail line when column 1 holds exactly five characters and column
            // 35 reads as a number above 0. If no row qualifies, the method returns true without
            // writing anything.
            List<DataRow> list_r = dt.AsEnumerable().Where(r => r[1].ToString().Length == 5 && msystem.IsNumeric(r[35].ToString()) > 0).ToList();

            if (list_r.Count == 0) return true;

            // The detail codes are joined as a comma-separated list of quoted values with single
            // quotes doubled; for example, A1'23 and B4567 give 'A1''23','B4567', which
            // msystem.WarifuDt receives.
            string wString = "";
            int n = 0;
            foreach (DataRow row in list_r)
            {
                if (n != 0) wString += ",";
                wString += "'" + row[1].ToString().Replace("'", "''") + "'";
                n++;
            }

            // kcode is compared with syukkono when a name has several master rows. A KojoC above
            // 30 gives "30", one below 30 gives "20", and exactly 30 stays as given; for example,
            // "25" gives "20". Choosing 名古屋 or 関東 in comboBox1 then overrides it.
            string kcode = "30";
            kcode = data.Buken.KojoC;
            if (msystem.IsNumeric(kcode) > 30) kcode = "30";
            if (msystem.IsNumeric(kcode) < 30) kcode = "20";
            //個別対応
            if (comboBox1.Text == "名古屋") kcode = "20";
            if (comboBox1.Text == "関東") kcode = "30";

            try
            {
                DataTable wa_dt = new DataTable();
                wa_dt = msystem.WarifuDt(0, wString);

                foreach (DataRow row in list_r)
                {
                    // Header values are read from fixed cells in rows 5, 7, 8 and 16, so the
                    // pasted block must keep that layout; a table that is too small throws here,
                    // and the catch reports it.
                    string cMsmark = dt.Rows[5][1].ToString();
                    string cMno = dt.Rows[8][1].ToString();
                    string cMname = dt.Rows[5][13].ToString() + "-" + dt.Rows[5][25].ToString();
                    data.Buken.Torikomimei = cMname;
                    string cSname = dt.Rows[5][72].ToString() + " " + dt.Rows[5][79].ToString();
                    string cMadd = dt.Rows[7][27].ToString() + dt.Rows[7][33].ToString();
                    string cMtel = dt.Rows[8][25].ToString();
                    string sName = row[1].ToString();
                    string su = row[35].ToString();

                    // The date and time are converted only when the cell holds more than seven
                    // characters, giving yyyyMMdd and HHmm; shorter cells fall back to fixed
                    // defaults, and text that DateTime.Parse cannot read throws into the catch.
                    string ndate = dt.Rows[16][20].ToString();
                    if (ndate.Length > 7)
                        ndate = DateTime.Parse(ndate).ToString("yyyyMMdd");
                    else
                        ndate = "20190101";
                    string ntime = dt.Rows[16][30].ToString();
                    if (ntime.Length > 7)
                        ntime = DateTime.Parse(ntime).ToString("HHmm");
                    else
                        ntime = "0900";
                    string bName = "";
                    string shouhinno = "";


                    string warifu = row[1].ToString();
                    string nouki = dt.Rows[16][5].ToString();
                    // Column 7 has "00" appended before msystem.IsNumeric reads it, so "36" is
                    // read as "3600".
                    string nty = msystem.IsNumeric(row[7].ToString()+"00").ToString();
                    string atsu = row[15].ToString();
                    string haba = row[20].ToString();
                    string naga = row[25].ToString();
                    string suri = row[40].ToString();
                    string meji = row[31].ToString();

                    string schk1 = "";
                    string schk2 = "";
                    string bname = dt.Rows[16][1].ToString();
                    string kijun = dt.Rows[16][75].ToString();
                    string zhocyo = dt.Rows[16][79].ToString();
                    string rsr = row[66].ToString();
                    string rsh = row[71].ToString();
                    string asr = row[46].ToString();
                    string ash = row[56].ToString();
                    string awr = row[51].ToString();
                    string awh = row[61].ToString();
                    string kik = "0";
                    string kik1 = "";
                    string kigou = "";
                    // A three-character code in column 76 other than A00 is kept as kigou; any
                    // other value leaves kigou empty.
                    string kimen = row[76].ToString().Trim();
                    if (kimen.Length == 3)
                    {
                        if (!kimen.Equals("A00"))
                        {
                            kigou = row[76].ToString();
                        }
                    }
                    string kik2 = "";
                    string kik3 = "";
                    string kik4 = "";
                    string rmk = row[81].ToString();

                    // The pasted values act as defaults that matching master rows on oemwarifu
                    // override. With several matches, only rows whose syukkono equals kcode
                    // remain; if none do, the pasted values are kept. When more than one row
                    // remains, the last one wins.
                    List<DataRow> list = wa_dt.AsEnumerable().Where(r => r["oemwarifu"].ToString().Trim() == sName).ToList();
                    if (list.Count > 1)
                    {
                        list = wa_dt.AsEnumerable().Where(r => r["oemwarifu"].ToString().Trim() == sName && r["syukkono"].ToString().Trim() == kcode).ToList();
                    }
                    foreach (DataRow row4 in list)
                    {
                        warifu = row4["warifu"].ToString();
                        nouki = row4["seihinno"].ToString();
                        nty = row4["lnyutonsei"].ToString();
                        atsu = row4["atu"].ToString();
                        haba = row4["haba1"].ToString();
                        naga = row4["naga1"].ToString();
                        suri = row4["shukn"].ToString();
                        meji = row4["meji"].ToString();

                        schk1 = row4["schk1"].ToString(); ;
                        schk2 = row4["schk2"].ToString();
                        bname = row4["bukenno"].ToString();
                        // bName joins the master's bukenno, schk1 and schk2, so B1, X and Y give
                        // B1XY.
                        bName = bname + schk1 + schk2;

                        rsr = row4["ancerichl1"].ToString();
                        rsh = row4["ancerichl2"].ToString();
                        asr = row4["anaichil1"].ToString();
                        ash = row4["anaichil2"].ToString();
                        awr = row4["anaichiw1"].ToString();
                        awh = row4["anaichiw2"].ToString();
                        kik = "0";
                        kik1 = "";
                        kigou = row4["kriktyp1"].ToString();
                        kik2 = row4["kriktyp2"].ToString();
                        kik3 = row4["kriktyp3"].ToString();
                        kik4 = row4["kriktyp4"].ToString();
                        rmk = row4["rimenkako"].ToString();
                    }

                    // With flg 1, the header date is also copied into _Noki.
                    if (flg == 1) _Noki = ndate;

                    // num6 is 0 only on the first detail row and is never reset. So exactly one
                    // header is inserted through Bui_Insert2, every detail is attached to its ID
                    // text4, and num3 ends at 1.
                    if (num6 == 0)
                    {
                        ids[num3] = msystem.BRIRIMEX_ID(-12, num4 + 1);
                        text4 = ids[num3];

                        string openClose = "";
                        _Shouhinno = "51";
                        // hantei passes cMsmark, kijun and zhocyo as their numeric readings turned
                        // back into text.
                        string[] hantei = new string[3] { msystem.IsNumeric(cMsmark).ToString(), msystem.IsNumeric(kijun).ToString(), msystem.IsNumeric(zhocyo).ToString() };
                        data.Bui_Insert2(0, text4, _Shouhinno, nouki, atsu, warifu, nty, "0", "0", ndate, ntime, "104", cSname, bname, "", openClose, shouhinno, cMno, cMname, cMadd, cMtel, "", "", "", "", hantei);
                        num3++;
                    }

                    string[] anaichiArray = new string[] { asr, ash, awr, awh, kik, kigou, kik2, kik3, kik4, rmk, nty };
                    // num1 stays 0 in this method, so details are written with the master warifu
                    // code and bName.
                    if (num1 == 0)
                    {
                        data.Dtl_Set(text4, su, warifu, atsu, haba, naga, meji, sName, bName, "", suri, "", "", "", "", rsr, rsh, anaichiArray);

                    }
                    else
                    {
                        data.Dtl_Set(text4, su, sName, atsu, haba, naga, meji, "", "", "", "", "", "", "", "", rsr, rsh, anaichiArray);
                    }
                    num6++;
                    num4++;
                }

                // Once all details exist, each header ID is passed to Dtl_Table and then to
                // GokeiM3M2(1), in that order.
                for (int i = 0; i < num3; i++)
                {
                    data.Dtl_Table(ids[i], "", "", null);
                    data.GokeiM3M2(1);
                }
            }
            catch (Exception exception1)
            {
                MessageBox.Show(exception1.Message, "エラー");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Creates orders from a Name/Su table. It looks up each name in msystem.WarifuDt and
        /// groups rows by Unit plus the master schk2 and by Ndate. It inserts one header per group
        /// and one detail per row, then runs the totalling calls for each header, while a Form110
        /// window shows progress in two stages.
        /// </summary>
        private bool Dalvabex_List(DataTable dt, int flg)
        {
            string str = "";
            string str1 = "";
            string[] strArrays = new string[200];
            string str2 = "";
            int num3 = 0;
            int num4 = 0;
            int num5 = 0;
            int num6 = 0;

            // The distinct non-blank names are joined into a comma-separated list of quoted values
            // with single quotes doubled, in the same form Selrozo_List builds.
            List<k<string>> warifuList = dt.AsEnumerable().Where(r => r["Name"].ToString().Trim() != "").GroupBy(r => r["Name"]).Select(r => new k<string>(r.Key.ToString())).OrderBy(r => r.Warifu).ToList();
            string wString = "";
            int n = 0;
            foreach (k<string> kk in warifuList)
            {
                if (n != 0) wString += ",";
                wString += "'" + kk.Warifu?.Replace("'", "''") + "'";
                n++;
            }

            // Same kcode choice as in Selrozo_List.
            string kcode = "30";
            kcode = data.Buken.KojoC;
            if (msystem.IsNumeric(kcode) > 30) kcode = "30";
            if (msystem.IsNumeric(kcode) < 30) kcode = "20";
            //個別対応
            if (comboBox1.Text == "名古屋") kcode = "20";
            if (comboBox1.Text == "関東") kcode = "30";

            // progressBar0 shows the stage (1 while writing rows, 2 while totalling), and
            // progressBar1 shows the row being written.
            Form110 form = new Form110()
            {
                progressBar0 = { Visible = true },
                label1 = { Text = "番目を処理中..." }
            };
            form.progressBar0.Minimum = 0;
            form.progressBar0.Maximum = 2;
            form.progressBar0.Value = 1;

            form.label1.Text = "番目を処理中...";
            form.progressBar1.Minimum = 0;
            form.progressBar1.Maximum = dt.Rows.Count;
            form.progressBar1.Value = 0;
            form.Show();

            try
            {
                DataTable wa_dt = new DataTable();
                wa_dt = msystem.WarifuDt(0, wString);
                // SChk is added to dt as a new column and set to "?" unless a master row matches
                // the name, in which case the last match's schk2 is stored; it becomes part of the
                // grouping key below.
                dt.Columns.Add("SChk", typeof(string));
                for (int ii = 0; ii < dt.Rows.Count; ii++)
                {
                    string sName = dt.Rows[ii]["Name"].ToString();
                    List<DataRow> data_List = wa_dt.AsEnumerable().Where(r => r["oemwarifu"].ToString().Trim() == sName).ToList();

                    dt.Rows[ii]["SChk"] = "?";
                    foreach (DataRow row in data_List)
                    {
                        string schk2 = row["schk2"].ToString();
                        dt.Rows[ii]["SChk"] = schk2;
                    }
                }

                //Unitでソートして同じなら同一現場扱いにする
                List<DataRow> dt_sort = dt.AsEnumerable().OrderBy(r => r["Unit"]).ThenBy(r => r["SChk"]).ToList();
                // Sorting by Unit and then SChk puts the rows of a group next to each other, so a
                // group change can be found by comparing each row with the previous one.
                foreach (DataRow row in dt_sort)
                {
                    form.progressBar1.Value = num5;
                    form.label1.Text = (num5 + 1).ToString() + "/" + dt.Rows.Count.ToString() + "番目を処理中...";
                    form.Refresh();

                    string bName = row["BName"].ToString();
                    string sName = row["Name"].ToString();
                    string su = row["Su"].ToString();
                    string _Unit = row["Unit"].ToString();
                    string ndate = row["Ndate"].ToString();
                    string schk = row["SChk"].ToString();
                    string koji = row["Koji"].ToString();

                    // These defaults are written when no master row matches the name.
                    string shouhinno = "XXXXX";
                    string nou = "1001";
                    string nty = "3600";
                    string atsu = "";
                    string haba = "";
                    string naga = "";
                    string suri = "";
                    string meji = "77";
                    string schk1 = "?";
                    string schk2 = "12";
                    string bname = _Unit + schk;

                    string asr = "";
                    string ash = "";
                    string awr = "";
                    string awh = "";

                    string kik = "0";
                    string kik1 = "";
                    string kik2 = "";
                    string kik3 = "";
                    string kik4 = "";
                    string rmk = "0";

                    // Several matches are narrowed to syukkono equal to kcode; if that removes all
                    // of them, the full match list is restored. The last row in the list supplies
                    // the values.
                    List<DataRow> list = wa_dt.AsEnumerable().Where(r => r["oemwarifu"].ToString().Trim() == sName).ToList();
                    if (list.Count > 1)
                    {
                        list = wa_dt.AsEnumerable().Where(r => r["oemwarifu"].ToString().Trim() == sName && r["syukkono"].ToString().Trim() == kcode).ToList();
                    }
                    if (list.Count == 0)
                    {
                        list = wa_dt.AsEnumerable().Where(r => r["oemwarifu"].ToString().Trim() == sName).ToList();
                    }

                    foreach (DataRow row2 in list)
                    {
                        shouhinno = row2["warifu"].ToString();
                        nou = row2["seihinno"].ToString();
                        nty = row2["lnyutonsei"].ToString();
                        atsu = row2["atu"].ToString();
                        haba = row2["haba1"].ToString();
                        naga = row2["naga1"].ToString();
                        suri = row2["shukn"].ToString();
                        meji = row2["meji"].ToString();
                        schk1 = row2["schk2"].ToString();
                        schk2 = row2["bukenno"].ToString();
                        // schk1 becomes bukenno followed by the master's schk2, so B1 and 05 give
                        // B105.
                        schk1 = schk2 + schk1;

                        asr = row2["anaichil1"].ToString();
                        ash = row2["anaichil2"].ToString();
                        awr = row2["anaichiw1"].ToString();
                        awh = row2["anaichiw2"].ToString();
                        kik = "0";
                        kik1 = "";

                        kik1 = row2["kriktyp1"].ToString();
                        kik2 = row2["kriktyp2"].ToString();
                        kik3 = row2["kriktyp3"].ToString();
                        kik4 = row2["kriktyp4"].ToString();
                        rmk = row2["rimenkako"].ToString();
                    }

                    // str holds the previous row's bname and str1 its Ndate; a change in either
                    // resets num6 so that a new header starts. For example, the bnames U1A, U1A
                    // and U1B give two headers.
                    if (str == "")
                    {
                        str = bname;
                    }
                    if (bname != str)
                    {
                        num6 = 0;
                    }
                    if (ndate != str1)
                    {
                        num6 = 0;
                    }
                    // A bname containing ★ or 特 marks a special group: its header gets schk2 "10",
                    // a blank product code is replaced by the name, and its details use the name
                    // as the code without schk1.
                    if (bname.Length > 0 && (msystem.HasString(bname, "★") || msystem.HasString(bname, "特")))
                    {
                        num3 = 1;
                    }
                    else
                    {
                        num3 = 0;
                    }
                    if (flg == 1) _Noki = ndate;

                    if (num6 == 0)
                    {
                        // Each header gets a new ID from msystem.BRIRIMEX_ID, which is kept in
                        // strArrays so that the totalling loop can visit it later.
                        strArrays[num4] = msystem.BRIRIMEX_ID(-12, num5 + 1);
                        str2 = strArrays[num4];

                        string sss = shouhinno;
                        // With flg 1 and a code of at least five characters, sss is the unit
                        // followed by characters 2 to 4 of the code, so unit TX and code AB123X
                        // give TX123. The units TX and TC also set _Ntime.
                        if (shouhinno.Length >= 5)
                        {
                            if (flg == 1)
                            {
                                sss = _Unit + shouhinno.Substring(2, 3);
                                if (_Unit == "TX") _Ntime = "0800";
                                if (_Unit == "TC") _Ntime = "0830";
                                _Unit = "";
                            }
                        }

                        if (num3 != 0)
                        {
                            schk2 = "10";
                            if (shouhinno.Trim() == "") shouhinno = sName;
                        }

                        string openClose = "";
                        _Shouhinno = "66";
                        // DataImport.Clionj supplies the header's product number and unit: a
                        // non-blank res[0] replaces the default "66", and res[2] always becomes
                        // _Unit, with 切欠 appended when sss ends in L, R or T.
                        string[] res = DataImport.Clionj(data.Buken.AllSend, _SWeight, sss, "");
                        if (!res[0].Trim().Equals("")) _Shouhinno = res[0];
                        _Unit = res[2];
                        if (msystem.Right(sss, 1) == "L" || msystem.Right(sss, 1) == "R" || msystem.Right(sss, 1) == "T")
                        {
                            _Unit = res[2]+"切欠";
                        }

                        // The header reads the form fields _Shouhinno, _SWeight, _Noki and _Ntime,
                        // so values set by an earlier row or call carry into later headers.
                        data.Bui_Insert(0, str2, this._Shouhinno, nou, atsu, sss, this._SWeight, "0", "0", this._Noki, this._Ntime, "104", _Unit, schk2, "", openClose, koji, "", "", "", "", "", "", "", "", "", "", "");
                        num4++;
                    }

                    // The last element here is fixed at "0", where Selrozo_List passes nty
                    // instead.
                    string[] anaichiArray = new string[] { asr, ash, awr, awh, kik, kik1, kik2, kik3, kik4, rmk, "0" };
                    if (num3 == 0)
                    {
                        data.Dtl_Set(str2, su, shouhinno, atsu, haba, naga, meji, sName, schk1, "", suri, "", "", "", "", "", "", anaichiArray);

                    }
                    else
                    {
                        data.Dtl_Set(str2, su, sName, atsu, haba, naga, meji, "", "", "", "", "", "", "", "", "", "", anaichiArray);
                    }

                    // Keeping this row's bname and Ndate lets the next row detect a group change.
                    str = bname;
                    str1 = ndate;
                    num6++;
                    num5++;
                }
                form.progressBar0.Value = 2;
                // In the second stage, totals are computed for each header ID in the order the
                // headers were created.
                for (int i = 0; i < num4; i++)
                {
                    form.label1.Text = (i + 1).ToString() + "/" + num4.ToString() + "番目の合計数量を計算中...";
                    form.Refresh();

                    data.Dtl_Table(strArrays[i], "", "", null);
                    data.GokeiM3M2(1);
                }
                form.Close();

            }
            catch (Exception exception1)
            {
                // The progress window is closed before the error is shown, and the false result
                // makes Dalvabex_LPaste leave the form open.
                form.Close();
                MessageBox.Show(exception1.Message, "エラー");
                return false;
            }
            return true;
        }
    }
}
