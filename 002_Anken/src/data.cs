/*
 * Holds the shared state of an Excel project list on the sheet Clion案件一覧 and moves it between that
 * workbook, a WinForms ListView and static fields. Buken_Load reads the sheet into a table,
 * numbers each row in a lineno column and can filter the rows by project name. On its first load
 * it records each column's position through Set_No, and Chk_No then verifies those positions.
 * Bui_Set copies one ListView row into the Buken fields, and Bui_UpInsert, Bui_Tenso and
 * Bui_Delete write back to the sheet by the recorded positions, so Buken_Load must have run first.
 * TensoXML_Write and TensoXML_Read save and restore five integer settings in Send.xml, and the
 * Mitsumori methods fill and read fixed cells of a separate estimate workbook.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace bririmex
{
    partial class data
    {

        public partial struct Buken
        {
            //取込案件確認用
            public static int readcount = 0;
            /// <summary>
            /// Buken_Load sets this to the column count of the last loaded table, lineno included.
            /// The readcount field above holds that load's row count, and a value of zero makes the
            /// next load rebuild the ListView columns.
            /// </summary>
            public static int FieldCount = 0;

            //クラウドの保管日
            public static int save = 5;
            public static string Kojo = ""; // 工場名

            public static string connectionString = "";//クラウド用接続

            public static bool AnkenSend = false;

            /// <summary>
            /// These five values are the only settings that TensoXML_Write saves and TensoXML_Read
            /// restores. They are stored as consecutive w elements in Send.xml, in this order.
            /// </summary>
            public static int WebDAV1 = 0;
            public static int WebDAV2 = 0;
            public static int WebDAV3 = 0;
            public static int WebDAV4 = 0;
            public static int WebDAV5 = 0;


            public static string DataVer = "";
            public static string SakuseiSoftC = "MSL";
            /// <summary>
            /// Taken from the running application's ProductVersion when the type is first
            /// initialized.
            /// </summary>
            public static string SakuseiVersion = System.Windows.Forms.Application.ProductVersion;


            //敬称付加用
            public static string BukenID = "0";                          // 案件ＩＤ
            public static string AllSend = "0";                          // 取扱い棟数 項目名：取扱い棟数

            public static string KojoC = "30";                           // 工場コード半角数字
            public static string DairitenC = "";                         // 代理店コード半角数字
            public static string JigoC = "";                             // 事業所コード半角数字
            public static string DairiName = "";                         // 代理店担当者名 全角
            public static string ToriName = "";                          // 取引先事業所名 全角

            /// <summary>
            /// Values of the selected row. Bui_Set fills them from the ListView after Buken_Init
            /// has set them to null, so an empty cell leaves null here. Bui_UpInsert writes them
            /// back to the sheet.
            /// </summary>
            public static string Tenso = null;        //送信                                    
            public static string Anken = null;        //案件名  必須                              
            public static string Kakudo = null;       //確度                                      
            public static string Koushinbi = null;    //更新日                                     
            public static string Yuubin = null;       //〒2                                      
            public static string Jyusho = null;       //住所     住所                               
            public static string Fusoku = null;       //風速                                      
            public static string DairtenC = null;     //代理店コード  全角                           
            public static string Tantosya = null;     //担当者 担当者   代理店  全角                   
            public static string SekkeiC = null;      //設計コード                                   
            public static string Sekkei = null;       //設計   設計事務所     代理店ベース  全角           
            public static string MotoukeC = null;     //元請コード                                 
            public static string Motouke = null;      //元請                                        
            public static string Sesyu = null;        //施主                                        
            public static string Kouzo = null;        //構造                                        
            public static string Youto = null;        //用途                                        
            public static string Nounyubi = null;     //納入日                                      
            public static string Bikou = null;        //備考                                        
            public static string AnkenID = null;      //案件ＩＤ                                     
            public static string Mitsumori = null;    //見積書                                       
            public static string D1 = null;           //ﾀｲﾋﾟ                                        
            public static string D2 = null;           //ﾀﾝﾎﾟ数                                      
            public static string D3 = null;           //線間                                       
            public static string D4 = null;           //重列数                                       
            public static string D5 = null;           //使用機種                                     
            public static string D6 = null;           //機体仕上げ                                   
            public static string D7 = null;           //ｹｰｼﾝｸﾞ                                       
            public static string D8 = null;           //表面積                                       
            public static string D9 = null;           //銅管仕様                                     
            public static string D10 = null;          //ﾌｧﾝ仕様                                       
            public static string D11 = null;          //ﾌｧﾝ径                                        
            public static string D12 = null;          //電源周波数                                    
            public static string D13 = null;          //トラベル                                     
            public static string D14 = null;          //回転数                                       
            public static string D15 = null;
            public static string D16 = null;
            public static string D17 = null;
            public static string Y01 = null;          //参照キー
            public static string lineno = null;       //参照キー_行計                                       

            /// <summary>
            /// Zero-based column positions in the loaded table, recorded by Set_No from the header
            /// names. A value of -1 means the header was never matched, and Chk_No reports it. The
            /// sheet writers add 1 to get Spire's one-based column.
            /// </summary>
            public static int Tenso_no = -1;        //送信         
            public static int Anken_no = -1;        //案件名        
            public static int Kakudo_no = -1;       //確度          
            public static int Koushinbi_no = -1;    //更新日        
            public static int Yuubin_no = -1;       //〒2         
            public static int Jyusho_no = -1;       //住所         
            public static int Fusoku_no = -1;       //風速         
            public static int DairtenC_no = -1;     //代理店コード    
            public static int Tantosya_no = -1;     //担当者        
            public static int SekkeiC_no = -1;      //設計コード      
            public static int Sekkei_no = -1;       //設計         
            public static int MotoukeC_no = -1;     //元請コード      
            public static int Motouke_no = -1;      //元請         
            public static int Sesyu_no = -1;        //施主         
            public static int Kouzo_no = -1;        //構造         
            public static int Youto_no = -1;        //用途         
            public static int Nounyubi_no = -1;     //納入日        
            public static int Bikou_no = -1;        //備考         
            public static int AnkenID_no = -1;      //案件ＩＤ       
            public static int Mitsumori_no = -1;    //見積書        
            public static int D1_no = -1;           //ﾀｲﾋﾟ          
            public static int D2_no = -1;           //ﾀﾝﾎﾟ数        
            public static int D3_no = -1;           //線間         
            public static int D4_no = -1;           //重列数        
            public static int D5_no = -1;           //使用機種       
            public static int D6_no = -1;           //機体仕上げ      
            public static int D7_no = -1;           //ｹｰｼﾝｸﾞ        
            public static int D8_no = -1;           //表面積        
            public static int D9_no = -1;           //銅管仕様       
            public static int D10_no = -1;          //ﾌｧﾝ仕様        
            public static int D11_no = -1;          //ﾌｧﾝ径         
            public static int D12_no = -1;          //電源周波数      
            public static int D13_no = -1;          //トラベル       
            public static int D14_no = -1;          //回転数        
            public static int D15_no = -1;
            public static int D16_no = -1;
            public static int D17_no = -1;
            public static int Y01_no = -1;          //参照キー
            public static int edit = 0;             //■編集有、無気付
            /// <summary>
            /// Starts at 0 rather than -1 and is not checked by Chk_No. Set_No sets it to the
            /// position of the lineno column, which Buken_Load appends last.
            /// </summary>
            public static int lineno_no = 0;          //参照キー_行計
        }


        public partial struct Bui
        {
            public static string JAtsu = "";
            public static string Sheihin = "";
            public static string Youto = "";
            public static string KazuM2 = "";
            public static string KazuM3 = "";
            public static int SelectNo = 0;
        }

        /// <summary>
        /// Sets to null the row fields that Bui_Set can fill, so a value from a previously selected
        /// row cannot carry over into the next one. D15 to D17 and lineno are left as they are.
        /// </summary>
        public static void Buken_Init()
        {
            data.Buken.Tenso = null;                //送信         
            data.Buken.Anken = null;                //案件名        
            data.Buken.Kakudo = null;               //確度          
            data.Buken.Koushinbi = null;            //更新日        
            data.Buken.Yuubin = null;               //〒2         
            data.Buken.Jyusho = null;               //住所         
            data.Buken.Fusoku = null;               //風速         
            data.Buken.DairtenC = null;             //代理店コード    
            data.Buken.Tantosya = null;             //担当者        
            data.Buken.SekkeiC = null;              //設計コード      
            data.Buken.Sekkei = null;               //設計         
            data.Buken.MotoukeC = null;             //元請コード      
            data.Buken.Motouke = null;              //元請         
            data.Buken.Sesyu = null;                //施主         
            data.Buken.Kouzo = null;                //構造         
            data.Buken.Youto = null;                //用途         
            data.Buken.Nounyubi = null;             //納入日        
            data.Buken.Bikou = null;                //備考         
            data.Buken.AnkenID = null;              //案件ＩＤ       
            data.Buken.Mitsumori = null;            //見積書        
            data.Buken.D1 = null;                   //ﾀｲﾋﾟ          
            data.Buken.D2 = null;                   //ﾀﾝﾎﾟ数        
            data.Buken.D3 = null;                   //線間         
            data.Buken.D4 = null;                   //重列数        
            data.Buken.D5 = null;                   //使用機種       
            data.Buken.D6 = null;                   //機体仕上げ      
            data.Buken.D7 = null;                   //ｹｰｼﾝｸﾞ        
            data.Buken.D8 = null;                   //表面積        
            data.Buken.D9 = null;                   //銅管仕様       
            data.Buken.D10 = null;                  //ﾌｧﾝ仕様        
            data.Buken.D11 = null;                  //ﾌｧﾝ径         
            data.Buken.D12 = null;                  //電源周波数      
            data.Buken.D13 = null;                  //トラベル       
            data.Buken.D14 = null;                  //回転数        
            data.Buken.Y01 = null;                  //参照キー
        }

        /// <summary>
        /// Writes the five WebDAV values as consecutive w elements inside an html/head/body wrapper
        /// in Send.xml, under the user's Personal folder. TensoXML_Read tells the values apart only
        /// by this element order, not by names.
        /// </summary>
        public static void TensoXML_Write()
        {
            string FolderName = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            string TenFName = FolderName + @"\CLION\BRIRIMEX\Send.xml";


            System.Xml.XmlTextWriter writer = null;
            try
            {

                // The writer overwrites the file if it exists. It throws if the BELROVIK\BRIRIMEX
                // folder does not exist; the error is only shown in a message box and nothing is
                // written.
                writer = new System.Xml.XmlTextWriter(TenFName, System.Text.Encoding.UTF8);
                writer.Formatting = System.Xml.Formatting.Indented;                        // テキストの整形
                writer.WriteStartDocument();                                               // <xml>
                // The html, head and title elements are wrapping only; the reader ignores every
                // element other than w.
                writer.WriteStartElement("html");
                writer.WriteStartElement("head");
                writer.WriteElementString("title", "MASAL送信システム設定");
                writer.WriteEndElement();
                writer.WriteStartElement("body");

                writer.WriteElementString("w", data.Buken.WebDAV1.ToString());

                writer.WriteElementString("w", data.Buken.WebDAV2.ToString());

                writer.WriteElementString("w", data.Buken.WebDAV3.ToString());

                writer.WriteElementString("w", data.Buken.WebDAV4.ToString());

                writer.WriteElementString("w", data.Buken.WebDAV5.ToString());


                writer.WriteEndElement();
                writer.WriteEndElement();
                writer.WriteEndDocument();                                      // </xml>

            }
            catch (Exception excp)
            {
                System.Windows.Forms.MessageBox.Show(excp.Message);
            }
            finally
            {
                // Close runs after a failure as well, so the file handle is released in both
                // cases.
                if (writer != null) writer.Close();
            }


        }

        /// <summary>
        /// Restores the WebDAV values from Send.xml if the file exists; with no file they keep
        /// their current values. Each w element, counted from zero in document order, goes to
        /// WebDAV1 through WebDAV5, and a sixth or later w is counted but not assigned.
        /// </summary>
        public static void TensoXML_Read()
        {
            string FolderName = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            string TenFName = FolderName + @"\CLION\BRIRIMEX\Send.xml";

            if (System.IO.File.Exists(TenFName))
            {
                System.Xml.XmlTextReader reader = null;
                try
                {
                    reader = new System.Xml.XmlTextReader(TenFName);
                    // With no resolver, external resources such as a referenced DTD are not
                    // fetched while reading.
                    reader.XmlResolver = null;

                    int i = 0;
                    while (reader.Read())
                    {
                        if (reader.NodeType == System.Xml.XmlNodeType.Element)
                        {
                            switch (reader.LocalName)
                            {
                                case "w":
                                    // ReadString returns the element's text, and int.Parse throws
                                    // on empty or non-numeric text. The exception ends the loop
                                    // through the catch, so values parsed before it are kept and
                                    // later ones are not. Example: w texts 3, x, 7 set WebDAV1 to
                                    // 3 and leave WebDAV2 onward unchanged.
                                    if (i == 0) data.Buken.WebDAV1 = int.Parse(reader.ReadString());
                                    if (i == 1) data.Buken.WebDAV2 = int.Parse(reader.ReadString());
                                    if (i == 2) data.Buken.WebDAV3 = int.Parse(reader.ReadString());
                                    if (i == 3) data.Buken.WebDAV4 = int.Parse(reader.ReadString());
                                    if (i == 4) data.Buken.WebDAV5 = int.Parse(reader.ReadString());
                                    i++;
                                    break;
                            }
                        }
                    }
                }
                catch (Exception excp)
                {
                    System.Windows.Forms.MessageBox.Show(excp.Message);
                }
                finally
                {
                    if (reader != null) reader.Close();
                }
            }

        }






        /// <summary>
        /// 案件データの読込み
        /// </summary>
        /// <param name="liv"></param>
        /// <returns></returns>
        public static bool Buken_Load(System.Windows.Forms.ListView liv,string s)
        {
            // Returns true once the rows are in the ListView. Any exception returns false without
            // a message, for example a missing sheet, a missing 案件名 column or a missing 転送 column.
            int iRows = 0; //Excelの行数
            int iCols = 0; //Excelの列数

            string wFN = msystem.Mysetup.OpenFileName;  //開くファイル　                  
            try
            {
                // Xlsx2Dt receives the workbook path and the sheet name. Set_No matches the column
                // names of the returned table against fixed header strings.
                System.Data.DataTable dr = mtool.Oyaji.Xlsx2Dt(wFN, "Clion案件一覧");

                // lineno numbers every row 1, 2, 3 and so on before any filtering, so a filtered
                // row keeps the number of its place in the sheet. Bui_Delete turns lineno n into
                // sheet row n+1.
                dr.Columns.Add("lineno", typeof(double));

                int s1 = 1;
                foreach (System.Data.DataRow r in dr.Rows)
                {
                    r["lineno"] = s1;
                    s1++;
                }

                // An empty or blank s keeps every row; otherwise only rows whose 案件名 contains s,
                // compared case-sensitively, remain. When no row matches, CopyToDataTable throws
                // and the method returns false. A null s also ends in false because Trim throws.
                if (s.Trim() != "")
                {
                    dr = dr.AsEnumerable().Where(t => t["案件名"].ToString().Contains(s)).CopyToDataTable();
                }


                // Both counts describe the filtered table, so FieldCount and readcount reflect
                // what the ListView shows.
                iRows = dr.Rows.Count;
                iCols = dr.Columns.Count;

                data.Buken.FieldCount = iCols;

                // On the first load (readcount 0) the ListView loses all columns and items, and
                // each header becomes a 50-pixel column and records its index through Set_No.
                // Later loads clear only the items and keep the columns and indexes, so they
                // assume the same header layout.
                if (data.Buken.readcount == 0)
                {
                    liv.Clear();
                    for (int i = 0; i < iCols; i++)
                    {
                        Set_No(dr.Columns[i].ColumnName, i);
                        liv.Columns.Add(dr.Columns[i].ColumnName, 50,System.Windows.Forms.HorizontalAlignment.Left);
                    }

                }
                else
                {
                    liv.Items.Clear();
                }




                // Suspends repainting while items are added, until EndUpdate below.
                liv.BeginUpdate();

                int ix = 0;

                foreach (System.Data.DataRow Wri in dr.Rows)
                {
                    // The first cell becomes the item text and the others become sub-items. That
                    // makes a sub-item's index equal to the table's column index, which is what
                    // the _no positions address.
                    System.Windows.Forms.ListViewItem Lst = new System.Windows.Forms.ListViewItem(Wri[0].ToString());
                    for (int i = 1; i < iCols; i++)
                    {
                        Lst.SubItems.Add(Wri[i].ToString());
                    }

                    // Without this, the ForeColor set on a single sub-item below would not be
                    // applied.
                    Lst.UseItemStyleForSubItems = false;

                    // ix matches this item's index because the items were cleared before the loop,
                    // and the 転送 column of every row is drawn blue. If no 転送 header was matched,
                    // Tenso_no is -1, the indexer throws and the load returns false.
                    liv.Items.Add(Lst);

                    //送信済カラーリング
                    liv.Items[ix].SubItems[data.Buken.Tenso_no].ForeColor = System.Drawing.Color.Blue;
                    ix++;
                }




                if (data.Buken.readcount == 0)
                {
                    foreach (System.Windows.Forms.ColumnHeader ch in liv.Columns)
                    {
                        // A width of -1 sizes each column to its longest item. This runs only on
                        // the first load, so later loads keep the current widths.
                        ch.Width = -1;
                    }
                }


                liv.EndUpdate();
                // Stores a row count, not a flag. A load that shows zero rows therefore makes the
                // next load rebuild the columns again.
                data.Buken.readcount = iRows;

                return true;

            }
            catch
            {
                return false;
            }


        }


        /// <summary>
        /// Maps one header name to its Buken _no field by exact string match; any other name is
        /// ignored, D15 to D17 included. If a header appears twice, the later column wins. Indexes
        /// set by an earlier load are never reset here.
        /// </summary>
        public static void Set_No(string Target, int i)
        {
            if (Target == "転送") data.Buken.Tenso_no = i;
            if (Target == "案件名") data.Buken.Anken_no = i;
            if (Target == "確度") data.Buken.Kakudo_no = i;
            if (Target == "更新日") data.Buken.Koushinbi_no = i;
            if (Target == "〒") data.Buken.Yuubin_no = i;
            if (Target == "住所") data.Buken.Jyusho_no = i;
            if (Target == "風速") data.Buken.Fusoku_no = i;
            if (Target == "代理店ｺｰﾄﾞ") data.Buken.DairtenC_no = i;
            if (Target == "担当者") data.Buken.Tantosya_no = i;
            if (Target == "設計ｺｰﾄﾞ") data.Buken.SekkeiC_no = i;
            if (Target == "設計") data.Buken.Sekkei_no = i;
            if (Target == "元請ｺｰﾄﾞ") data.Buken.MotoukeC_no = i;
            if (Target == "元請") data.Buken.Motouke_no = i;
            if (Target == "施主") data.Buken.Sesyu_no = i;
            if (Target == "構造") data.Buken.Kouzo_no = i;
            if (Target == "用途") data.Buken.Youto_no = i;
            if (Target == "納入日") data.Buken.Nounyubi_no = i;
            if (Target == "備考") data.Buken.Bikou_no = i;
            if (Target == "案件ID") data.Buken.AnkenID_no = i;
            if (Target == "見積書") data.Buken.Mitsumori_no = i;
            if (Target == "D1") data.Buken.D1_no = i;
            if (Target == "D2") data.Buken.D2_no = i;
            if (Target == "D3") data.Buken.D3_no = i;
            if (Target == "D4") data.Buken.D4_no = i;
            if (Target == "D5") data.Buken.D5_no = i;
            if (Target == "D6") data.Buken.D6_no = i;
            if (Target == "D7") data.Buken.D7_no = i;
            if (Target == "D8") data.Buken.D8_no = i;
            if (Target == "D9") data.Buken.D9_no = i;
            if (Target == "D10") data.Buken.D10_no = i;
            if (Target == "D11") data.Buken.D11_no = i;
            if (Target == "D12") data.Buken.D12_no = i;
            if (Target == "D13") data.Buken.D13_no = i;
            if (Target == "D14") data.Buken.D14_no = i;
            if (Target == "Y01") data.Buken.Y01_no = i;
            if (Target == "lineno") data.Buken.lineno_no = i;

        }



        /// <summary>
        /// 列名の必須チェック
        /// </summary>
        /// <returns></returns>
        public static bool Chk_No()
        {
            // Every check runs, so err ends up holding the last missing name in this order.
            // Example: with both 転送 and Y01 missing, the warning names only Y01.
            bool rst = true;
            string err = "";

            if (data.Buken.Tenso_no < 0) { rst = false; err = "転送"; }
            if (data.Buken.Anken_no < 0) { rst = false; err = "案件名"; }
            if (data.Buken.Kakudo_no < 0) { rst = false; err = "確度"; }
            if (data.Buken.Koushinbi_no < 0) { rst = false; err = "更新日"; }
            if (data.Buken.Yuubin_no < 0) { rst = false; err = "〒"; }
            if (data.Buken.Jyusho_no < 0) { rst = false; err = "住所"; }
            if (data.Buken.Fusoku_no < 0) { rst = false; err = "風速"; }
            if (data.Buken.Kakudo_no < 0) { rst = false; err = "確度"; }
            if (data.Buken.DairtenC_no < 0) { rst = false; err = "代理店ｺｰﾄﾞ"; }
            if (data.Buken.Tantosya_no < 0) { rst = false; err = "担当者"; }
            if (data.Buken.SekkeiC_no < 0) { rst = false; err = "設計ｺｰﾄﾞ"; }
            if (data.Buken.Sekkei_no < 0) { rst = false; err = "設計"; }
            if (data.Buken.MotoukeC_no < 0) { rst = false; err = "元請ｺｰﾄﾞ"; }
            if (data.Buken.Motouke_no < 0) { rst = false; err = "元請"; }
            if (data.Buken.Sesyu_no < 0) { rst = false; err = "施主"; }
            if (data.Buken.Kouzo_no < 0) { rst = false; err = "構造"; }
            if (data.Buken.Youto_no < 0) { rst = false; err = "用途"; }
            if (data.Buken.Nounyubi_no < 0) { rst = false; err = "納入日"; }
            if (data.Buken.Bikou_no < 0) { rst = false; err = "備考"; }
            if (data.Buken.AnkenID_no < 0) { rst = false; err = "案件ID"; }
            if (data.Buken.Mitsumori_no < 0) { rst = false; err = "見積書"; }
            if (data.Buken.D1_no < 0) { rst = false; err = "D1"; }
            if (data.Buken.D2_no < 0) { rst = false; err = "D2"; }
            if (data.Buken.D3_no < 0) { rst = false; err = "D3"; }
            if (data.Buken.D4_no < 0) { rst = false; err = "D4"; }
            if (data.Buken.D5_no < 0) { rst = false; err = "D5"; }
            if (data.Buken.D6_no < 0) { rst = false; err = "D6"; }
            if (data.Buken.D7_no < 0) { rst = false; err = "D7"; }
            if (data.Buken.D8_no < 0) { rst = false; err = "D8"; }
            if (data.Buken.D9_no < 0) { rst = false; err = "D9"; }
            if (data.Buken.D10_no < 0) { rst = false; err = "D10"; }
            if (data.Buken.D11_no < 0) { rst = false; err = "D11"; }
            if (data.Buken.D12_no < 0) { rst = false; err = "D12"; }
            if (data.Buken.D13_no < 0) { rst = false; err = "D13"; }
            if (data.Buken.D14_no < 0) { rst = false; err = "D14"; }
            if (data.Buken.Y01_no < 0) { rst = false; err = "Y01"; }


            if (!rst) System.Windows.Forms.MessageBox.Show("案件データに、列名【 " + err + " 】が存在しません！", "EXCELデータ列名確認", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);

            return rst;
        }


        /// <summary>
        /// Excel案件一覧:削除
        /// </summary>
        public static void Bui_Delete(int lineno)
        {
            // lineno is the 1-based number Buken_Load gave the row; 0 leaves the sheet untouched.
            // Row lineno+1 is deleted to step past the header row, so lineno 3 removes sheet row
            // 4.
            if (lineno == 0) return;

            Spire.Xls.Workbook wb = new Spire.Xls.Workbook();

            try
            {
                string ToF = msystem.Mysetup.OpenFileName;

                // The file is loaded and saved in the 97–2003 format, overwriting it in place. A
                // failure, such as the file being open elsewhere, only shows a message.
                wb.LoadFromFile(ToF, Spire.Xls.ExcelVersion.Version97to2003);

                Spire.Xls.Worksheet worksheet = wb.Worksheets["Clion案件一覧"];

                worksheet.DeleteRow(lineno + 1);

                wb.SaveToFile(ToF, Spire.Xls.ExcelVersion.Version97to2003);
                // Dispose is called on both the success path and the failure path, as there is no
                // finally block.
                wb.Dispose();

            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("EXCELファイルが開けません！！\n\nファイルが開いている可能性があります。", "確認", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                wb.Dispose();
            }


        }

        /// <summary>
        /// Excel案件一覧:更新及び、新規行の追加
        /// </summary>
        public static void Bui_UpInsert(int i, System.Windows.Forms.ListViewItem itemx, string SID)
        {

            // The sheet is read here only to count its data rows, which the row choice below uses.
            string ToF = msystem.Mysetup.OpenFileName;
            System.Data.DataTable dr = mtool.Oyaji.Xlsx2Dt(ToF, "Clion案件一覧");

            // Copies the item's cells into the Buken fields and then removes the item from its
            // ListView. The values written below come from the fields, not from the item.
            data.Buken_Init();
            Bui_Set(itemx);

            itemx.Remove();

            Spire.Xls.Workbook wb = new Spire.Xls.Workbook();

            try
            {
                wb.LoadFromFile(ToF, Spire.Xls.ExcelVersion.Version97to2003);

                Spire.Xls.Worksheet worksheet = wb.Worksheets["Clion案件一覧"];


                // i is used as a one-based sheet row, except for 0 and 1. A value of 0 appends
                // after the last data row (Count+2), and 1 targets the last data row (Count+1).
                // Example: with 10 data rows, 0 writes row 12 and 1 writes row 11.
                if (i == 0)
                {
                    i = dr.Rows.Count + 2;
                }
                if (i == 1)
                {
                    i = dr.Rows.Count + 1;
                }


                // Each _no is zero-based, so +1 gives Spire's one-based column. The update date is
                // stamped with the current time, prefixed with an apostrophe so the cell keeps it
                // as text.
                worksheet.Range[i, data.Buken.Anken_no + 1].Value = data.Buken.Anken;
                worksheet.Range[i, data.Buken.Kakudo_no + 1].Value = data.Buken.Kakudo;
                worksheet.Range[i, data.Buken.Koushinbi_no + 1].Value = "'" + System.DateTime.Now.ToString("yyyy/MM/dd HH:mm");
                
                worksheet.Range[i, data.Buken.DairtenC_no + 1].Value = data.Buken.DairtenC;
                worksheet.Range[i, data.Buken.Tantosya_no + 1].Value = data.Buken.Tantosya;
                worksheet.Range[i, data.Buken.SekkeiC_no + 1].Value = data.Buken.SekkeiC;
                worksheet.Range[i, data.Buken.MotoukeC_no + 1].Value = data.Buken.MotoukeC;
                worksheet.Range[i, data.Buken.Sekkei_no + 1].Value = data.Buken.Sekkei;
                worksheet.Range[i, data.Buken.Motouke_no + 1].Value = data.Buken.Motouke;
                worksheet.Range[i, data.Buken.Yuubin_no + 1].Value = data.Buken.Yuubin;
                worksheet.Range[i, data.Buken.Jyusho_no + 1].Value = data.Buken.Jyusho;
                worksheet.Range[i, data.Buken.Fusoku_no + 1].Value = data.Buken.Fusoku;
                worksheet.Range[i, data.Buken.Kouzo_no + 1].Value = data.Buken.Kouzo;
                worksheet.Range[i, data.Buken.Youto_no + 1].Value = data.Buken.Youto;
                worksheet.Range[i, data.Buken.D1_no + 1].Value = data.Buken.D1;
                worksheet.Range[i, data.Buken.D2_no + 1].Value = data.Buken.D2;
                worksheet.Range[i, data.Buken.D3_no + 1].Value = data.Buken.D3;
                worksheet.Range[i, data.Buken.D4_no + 1].Value = data.Buken.D4;
                worksheet.Range[i, data.Buken.D5_no + 1].Value = data.Buken.D5;
                worksheet.Range[i, data.Buken.D6_no + 1].Value = data.Buken.D6;
                worksheet.Range[i, data.Buken.D7_no + 1].Value = data.Buken.D7;
                worksheet.Range[i, data.Buken.D8_no + 1].Value = data.Buken.D8;
                worksheet.Range[i, data.Buken.D9_no + 1].Value = data.Buken.D9;
                worksheet.Range[i, data.Buken.D10_no + 1].Value = data.Buken.D10;
                worksheet.Range[i, data.Buken.D11_no + 1].Value = data.Buken.D11;
                worksheet.Range[i, data.Buken.D12_no + 1].Value = data.Buken.D12;
                worksheet.Range[i, data.Buken.D13_no + 1].Value = data.Buken.D13;
                worksheet.Range[i, data.Buken.D14_no + 1].Value = data.Buken.D14;
                worksheet.Range[i, data.Buken.Y01_no + 1].Value = data.Buken.Y01;

                worksheet.Range[i, data.Buken.Sesyu_no + 1].Value = data.Buken.Sesyu;
                worksheet.Range[i, data.Buken.Bikou_no + 1].Value = data.Buken.Bikou;
                // Nounyubi gets the same apostrophe prefix; when its cell was empty the field is
                // null, so only the apostrophe is written. The 案件ID column takes SID instead of
                // the row's value, and the 転送 and 見積書 columns are not written.
                worksheet.Range[i, data.Buken.Nounyubi_no + 1].Value = "'" + data.Buken.Nounyubi;
                worksheet.Range[i, data.Buken.AnkenID_no + 1].Value = SID;


                wb.SaveToFile(ToF, Spire.Xls.ExcelVersion.Version97to2003);
                wb.Dispose();

            }
            catch  (Exception)
            {
             System.Windows.Forms.MessageBox.Show("EXCELファイルが開けません！！\n\nファイルが開いている可能性があります。", "確認", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);

                wb.Dispose();

            }


        }


        /// <summary>
        /// Excel案件一覧:送信済　更新
        /// </summary>
        public static void Bui_Tenso(int i, string SID)
        {
            // Marks sheet row i as sent by writing 済 in the 転送 column. i is used directly as the
            // one-based sheet row, with no header offset added.
            Spire.Xls.Workbook wb = new Spire.Xls.Workbook();

            try
            {
                string ToF = msystem.Mysetup.OpenFileName;

                wb.LoadFromFile(ToF, Spire.Xls.ExcelVersion.Version97to2003);

                Spire.Xls.Worksheet worksheet = wb.Worksheets["Clion案件一覧"];
                worksheet.Range[i, data.Buken.Tenso_no + 1].Value = "済";

                wb.SaveToFile(ToF, Spire.Xls.ExcelVersion.Version97to2003);
                wb.Dispose();
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("EXCELファイルが開けません！！\n\nファイルが開いている可能性があります。", "確認", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                wb.Dispose();
            }

        }




        /// <summary>
        /// 案件名選択Listより読込み
        /// </summary>
        public static void Bui_Set(System.Windows.Forms.ListViewItem itemx)
        {
            // Runs Buken_Init first, so any empty cell leaves its field null. A position of -1
            // from an unmatched header makes SubItems throw, and this method does not catch it.
            data.Buken_Init();

            if (itemx.SubItems[data.Buken.Tenso_no].Text != "") data.Buken.Tenso = itemx.SubItems[data.Buken.Tenso_no].Text;        //送信         
            if (itemx.SubItems[data.Buken.Anken_no].Text != "") data.Buken.Anken = itemx.SubItems[data.Buken.Anken_no].Text;        //案件名        
            if (itemx.SubItems[data.Buken.Kakudo_no].Text != "") data.Buken.Kakudo = itemx.SubItems[data.Buken.Kakudo_no].Text;       //確度          
            if (itemx.SubItems[data.Buken.Koushinbi_no].Text != "") data.Buken.Koushinbi = itemx.SubItems[data.Buken.Koushinbi_no].Text;    //更新日        
            if (itemx.SubItems[data.Buken.Yuubin_no].Text != "") data.Buken.Yuubin = itemx.SubItems[data.Buken.Yuubin_no].Text;       //〒2         

            if (itemx.SubItems[data.Buken.Jyusho_no].Text != "") data.Buken.Jyusho = itemx.SubItems[data.Buken.Jyusho_no].Text;       //住所         
            if (itemx.SubItems[data.Buken.Fusoku_no].Text != "") data.Buken.Fusoku = itemx.SubItems[data.Buken.Fusoku_no].Text;       //風速         
            if (itemx.SubItems[data.Buken.DairtenC_no].Text != "") data.Buken.DairtenC = itemx.SubItems[data.Buken.DairtenC_no].Text;     //代理店コード    
            if (itemx.SubItems[data.Buken.Tantosya_no].Text != "") data.Buken.Tantosya = itemx.SubItems[data.Buken.Tantosya_no].Text;     //担当者        
            if (itemx.SubItems[data.Buken.SekkeiC_no].Text != "") data.Buken.SekkeiC = itemx.SubItems[data.Buken.SekkeiC_no].Text;      //設計コード      

            if (itemx.SubItems[data.Buken.Sekkei_no].Text != "") data.Buken.Sekkei = itemx.SubItems[data.Buken.Sekkei_no].Text;       //設計         
            if (itemx.SubItems[data.Buken.MotoukeC_no].Text != "") data.Buken.MotoukeC = itemx.SubItems[data.Buken.MotoukeC_no].Text;     //元請コード      
            if (itemx.SubItems[data.Buken.Motouke_no].Text != "") data.Buken.Motouke = itemx.SubItems[data.Buken.Motouke_no].Text;      //元請         
            if (itemx.SubItems[data.Buken.Sesyu_no].Text != "") data.Buken.Sesyu = itemx.SubItems[data.Buken.Sesyu_no].Text;        //施主         
            if (itemx.SubItems[data.Buken.Kouzo_no].Text != "") data.Buken.Kouzo = itemx.SubItems[data.Buken.Kouzo_no].Text;        //構造         

            if (itemx.SubItems[data.Buken.Youto_no].Text != "") data.Buken.Youto = itemx.SubItems[data.Buken.Youto_no].Text;        //用途         
            if (itemx.SubItems[data.Buken.Nounyubi_no].Text != "") data.Buken.Nounyubi = itemx.SubItems[data.Buken.Nounyubi_no].Text;     //納入日        
            if (itemx.SubItems[data.Buken.Bikou_no].Text != "") data.Buken.Bikou = itemx.SubItems[data.Buken.Bikou_no].Text;        //備考         
            if (itemx.SubItems[data.Buken.AnkenID_no].Text != "") data.Buken.AnkenID = itemx.SubItems[data.Buken.AnkenID_no].Text;      //案件ＩＤ       
            if (itemx.SubItems[data.Buken.Mitsumori_no].Text != "") data.Buken.Mitsumori = itemx.SubItems[data.Buken.Mitsumori_no].Text;    //見積書        

            if (itemx.SubItems[data.Buken.D1_no].Text != "") data.Buken.D1 = itemx.SubItems[data.Buken.D1_no].Text;           //ﾀｲﾋﾟ          
            if (itemx.SubItems[data.Buken.D2_no].Text != "") data.Buken.D2 = itemx.SubItems[data.Buken.D2_no].Text;           //ﾀﾝﾎﾟ数        
            if (itemx.SubItems[data.Buken.D3_no].Text != "") data.Buken.D3 = itemx.SubItems[data.Buken.D3_no].Text;           //線間         
            if (itemx.SubItems[data.Buken.D4_no].Text != "") data.Buken.D4 = itemx.SubItems[data.Buken.D4_no].Text;           //重列数        
            if (itemx.SubItems[data.Buken.D5_no].Text != "") data.Buken.D5 = itemx.SubItems[data.Buken.D5_no].Text;           //使用機種       

            if (itemx.SubItems[data.Buken.D6_no].Text != "") data.Buken.D6 = itemx.SubItems[data.Buken.D6_no].Text;           //機体仕上げ      
            if (itemx.SubItems[data.Buken.D7_no].Text != "") data.Buken.D7 = itemx.SubItems[data.Buken.D7_no].Text;           //ｹｰｼﾝｸﾞ        
            if (itemx.SubItems[data.Buken.D8_no].Text != "") data.Buken.D8 = itemx.SubItems[data.Buken.D8_no].Text;           //表面積        
            if (itemx.SubItems[data.Buken.D9_no].Text != "") data.Buken.D9 = itemx.SubItems[data.Buken.D9_no].Text;           //銅管仕様       
            if (itemx.SubItems[data.Buken.D10_no].Text != "") data.Buken.D10 = itemx.SubItems[data.Buken.D10_no].Text;          //ﾌｧﾝ仕様        

            if (itemx.SubItems[data.Buken.D11_no].Text != "") data.Buken.D11 = itemx.SubItems[data.Buken.D11_no].Text;          //ﾌｧﾝ径         
            if (itemx.SubItems[data.Buken.D12_no].Text != "") data.Buken.D12 = itemx.SubItems[data.Buken.D12_no].Text;          //電源周波数      
            if (itemx.SubItems[data.Buken.D13_no].Text != "") data.Buken.D13 = itemx.SubItems[data.Buken.D13_no].Text;          //トラベル       
            if (itemx.SubItems[data.Buken.D14_no].Text != "") data.Buken.D14 = itemx.SubItems[data.Buken.D14_no].Text;          //回転数        
            if (itemx.SubItems[data.Buken.Y01_no].Text != "") data.Buken.Y01 = itemx.SubItems[data.Buken.Y01_no].Text;          //参照キー

        }






        /// <summary>
        /// Fills the project name, address, designer and main contractor into fixed cells of the 条件
        /// sheet, then saves over the same file in the 2007 format it was loaded in. Returns false
        /// on any failure.
        /// </summary>
        public static bool Mitsumori_Set(System.Windows.Forms.ListViewItem itemx, string oFileName, string mFileName)
        {
            Spire.Xls.Workbook wb = new Spire.Xls.Workbook();

            try
            {
                //案件
                wb.LoadFromFile(mFileName, Spire.Xls.ExcelVersion.Version2007);
                // A workbook without a 条件 sheet ends in the catch, and the method returns false.
                Spire.Xls.Worksheet worksheet = wb.Worksheets["条件"];

                // The cells are fixed: column D, rows 9, 10, 12 and 13. Mitsumori_Get later reads
                // rows 9 and 12 back.
                worksheet.Range[9, 4].Value = itemx.SubItems[data.Buken.Anken_no].Text;
                worksheet.Range[10, 4].Value = itemx.SubItems[data.Buken.Jyusho_no].Text;

                worksheet.Range[12, 4].Value = itemx.SubItems[data.Buken.Sekkei_no].Text;
                worksheet.Range[13, 4].Value = itemx.SubItems[data.Buken.Motouke_no].Text;

                wb.SaveToFile(mFileName, Spire.Xls.ExcelVersion.Version2007);
                wb.Dispose();

                return true;

            }
            catch (Exception)
            {
                wb.Dispose();
                return false;
            }


        }


        public static string[] Mitsumori_Get(string mFileName)
        {
            // Returns six strings from fixed cells of 条件: D3, D4, the formula results of D5 and
            // E6, then the project name in D9 and the design office in D12. On failure the array
            // is still returned, and any slot not yet read stays null.
            string[] rw  = new string[6];
            Spire.Xls.Workbook wb = new Spire.Xls.Workbook();

            try
            {
                //案件
                wb.LoadFromFile(mFileName, Spire.Xls.ExcelVersion.Version2007);
                Spire.Xls.Worksheet worksheet = wb.Worksheets["条件"];

                rw[0] = worksheet.Range[3, 4].Value;
                rw[1] = worksheet.Range[4, 4].Value;

                rw[2] = worksheet.Range[5, 4].FormulaValue.ToString();
                rw[3] = worksheet.Range[6, 5].FormulaValue.ToString();

                rw[4] = worksheet.Range[9, 4].Value; //案件名
                rw[5] = worksheet.Range[12, 4].Value; //設計事務所

                wb.Dispose();

                return rw;

            }
            catch (Exception)
            {
                wb.Dispose();
                return rw;
            }
        }

        /// <summary>
        /// Writes one Mitsumori_Get result into row i of 見積一覧, in a new order. Slots 0, 4, 1, 5 and
        /// 3 go to columns 1 to 5, and slot 2 is passed through msystem.IsNumeric into column 6 as
        /// a number. Any failure returns false, including a words array shorter than six.
        /// </summary>
        public static bool MitsumoriList_Set(string[] words, int i, string mFileName)
        {
            Spire.Xls.Workbook wb = new Spire.Xls.Workbook();

            try
            {
                //案件
                wb.LoadFromFile(mFileName, Spire.Xls.ExcelVersion.Version2007);
                Spire.Xls.Worksheet worksheet = wb.Worksheets["見積一覧"];

                worksheet.Range[i, 1].Value = words[0];
                worksheet.Range[i, 2].Value = words[4];
                worksheet.Range[i, 3].Value = words[1];
                worksheet.Range[i, 4].Value = words[5];
                worksheet.Range[i, 5].Value = words[3];
                worksheet.Range[i, 6].NumberValue = msystem.IsNumeric(words[2]);

                wb.SaveToFile(mFileName, Spire.Xls.ExcelVersion.Version2007);
                wb.Dispose();

                return true;

            }
            catch (Exception)
            {
                wb.Dispose();
                return false;
            }


        }
    }
}
