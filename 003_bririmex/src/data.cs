/*
 * Keeps the open project in static fields and moves it to and from SQLite files. Buken holds
 * project items that are stored as key/value rows. Bui holds one part per array slot: slot 0 for a
 * new part, 1 to maxnum-1 loaded from the file, and BuiMax-1 as scratch for imports. Dtl holds the
 * detail row being edited. Editing happens in the work tables: Dtl_Table or Bui_NewWork fills
 * them, the Dtl_ and DTL_ methods change rows there and CalcSql recomputes volumes, then Bui_Save
 * or GokeiM3M2(1) copies them back to the saved tables. Most writes go through Run, so their
 * statements share one connection and one transaction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;

namespace bririmex
{
    /// <summary>
    /// 物件ファイル（SQLite .MSL）とマスタの読み書き。
    /// 部位は PB_MKJUH_TBL、明細は MJUCHUD_TBL、編集中の部位はワーク（MJWORKH_TBL / MJWORKD_TBL）。
    /// </summary>
    partial class data
    {
        /// <summary>
        /// Length of every Bui array. Bui_Load never fills slot BuiMax-1, so Bui_Insert can build a
        /// row there without overwriting a loaded part.
        /// </summary>
        const int BuiMax = 1000;

        public partial struct Buken
        {
            public static string BukenNo = "";            // 物件No
            public static string Bukenmei = "";           // 物件名
            public static string BukenKana = "";          // 物件名（請求）
            public static string Teisyutsu = DateTime.Today.ToString("yyyy/MM/dd"); // 提出日
            public static string sType = "";             // 種別
            public static string Basyo = "";              // 住所
            public static string Todoufuken = "";         // 都道府県
            public static string YubinC = "";             // 郵便番号
            public static string Tel = "";
            public static string FaxC = "";
            public static string TantosyaKana = "";
            public static string Sakuseisya = "";         // 作成者
            public static string Sekei = "";              // 設計事務所
            public static string SekeiC = "";
            public static string Moto = "";               // 元請
            public static string MotoC = "";
            public static string Kojiten = "";            // 工事店
            public static string KojitenC = "";
            public static string Kozo = "";               // 構造
            public static string Yoto = "";               // 用途
            public static string Taika = "";              // 耐火
            public static string Takasa = "0";            // 建物高さ(m)
            public static string Sodokubun = "0";         // 地表面粗度区分
            public static string KijyunVo = "";           // 基準風速
            public static string KajyuKeisan = "0";       // 1:風荷重計算
            public static bool Send = false;              // 送信確認の結果
            public static string SendMsl = "";            // 送信用MSL
            public static string Torikomimei = "";        // 取込：現場名
            public static string TorikomiNo = "";         // 取込：指示番号
            public static string TorikomiTantosya = "";
            public static string TorikomiTodoufuken = "";
            public static string TorikomiBasyo = "";
        }

        public partial struct Bui
        {
            /// <summary>
            /// One past the last loaded slot; for example, 3 saved parts fill slots 1 to 3 and give
            /// 4.
            /// </summary>
            public static int maxnum = 1;
            public static string Bunrui = "";
            /// <summary>
            /// Totals set by Bui_Sum over slots 1 to maxnum-1, kept as strings, with m3 and m2
            /// rounded to three places.
            /// </summary>
            public static string SumSu = "0";
            public static string SumM3 = "0";
            public static string SumM2 = "0";

            /// <summary>
            /// Each array is indexed by part slot. The field names match BuiCols, so code reads and
            /// writes them by name through reflection.
            /// </summary>
            public static string[] MJuchuID = new string[BuiMax];
            public static string[] MSWarifu = new string[BuiMax];
            public static string[] MBunrui = new string[BuiMax];
            public static string[] SeihinNo = new string[BuiMax];
            public static string[] SeihinMei = new string[BuiMax];
            public static string[] Bukenjyokn = new string[BuiMax];
            public static string[] MJatu = new string[BuiMax];
            public static string[] MAisyou = new string[BuiMax];
            public static string[] MSort = new string[BuiMax];
            public static string[] ToriTakasa = new string[BuiMax];
            public static string[] MSKajyuN = new string[BuiMax];
            public static string[] MSeikajyuN = new string[BuiMax];
            public static string[] MFukajyuN = new string[BuiMax];
            public static string[] Kibonyubi = new string[BuiMax];
            public static string[] Nounyutime = new string[BuiMax];
            public static string[] ShashuNo = new string[BuiMax];
            public static string[] Binku = new string[BuiMax];
            public static string[] SojiNo = new string[BuiMax];
            public static string[] HantenNo = new string[BuiMax];
            public static string[] Nioroshi = new string[BuiMax];
            public static string[] SangiNo = new string[BuiMax];
            public static string[] FukuorsiNo = new string[BuiMax];
            public static string[] MType01 = new string[BuiMax];
            public static string[] MType02 = new string[BuiMax];
            public static string[] Shouhinno = new string[BuiMax];
            public static string[] KojiNo = new string[BuiMax];
            public static string[] MSend = new string[BuiMax];
            public static string[] MSoshinkai = new string[BuiMax];
            public static string[] OrderDate = new string[BuiMax];
            public static string[] KJGoukeisu = new string[BuiMax];
            public static string[] KJGoukeiM3 = new string[BuiMax];
            public static string[] KJGoukeiM2 = new string[BuiMax];
            public static string[] BukenNo = new string[BuiMax];
            public static string[] Bukenmei = new string[BuiMax];
            public static string[] YubinNo = new string[BuiMax];
            public static string[] Basyo = new string[BuiMax];
            public static string[] Tanto = new string[BuiMax];
            public static string[] Jigyo = new string[BuiMax];
            public static string[] Dirno = new string[BuiMax];
            public static string[] KChumonNo = new string[BuiMax];
            public static string[] Tatekai = new string[BuiMax];
            public static string[] YuskaiNo = new string[BuiMax];
            public static string[] NRiyu = new string[BuiMax];
        }

        /// <summary>
        /// 編集中の明細１行
        /// </summary>
        public struct Dtl
        {
            /// <summary>
            /// GYONO of the work row that Dtl was last loaded from or written to, kept as a string.
            /// </summary>
            public static string SelectNo = "0";
            public static string MJuchuID = "";
            public static string MJatu = "0";
            public static string MSKajyuN = "0";
            public static string MSeikajyuN = "0";
            public static string MFukajyuN = "0";
            public static string MType01 = "";
            public static string MType02 = "";
            public static string Su = "0";
            public static string Warifu = "";
            public static string Haba1 = "0";
            public static string Haba2 = "0";
            public static string Nagasa1 = "0";
            public static string Shiten = "0";
            public static string Meji = "";
            public static string Bo_Kjn = "0";
            public static string Bo_Khn = "0";
            public static string Yoko_Kjn = "0";
            public static string Yoko_Khn = "0";
            public static string Anc_Kjn = "0";
            public static string Anc_Khn = "0";
            public static string OemWarifu = "";
            public static string MChk = "";
            public static string Haikin = "0";
            public static string Shukn = "0";
            public static string ZaboriLKjn = "0";
            public static string ZaboriLKhn = "0";
            public static string ZaboriWKjn = "0";
            public static string ZaboriWKhn = "0";
            public static string KrikTyp1 = "";
            public static string KrikTyp2 = "";
            public static string KrikTyp3 = "";
            public static string KrikTyp4 = "";
            public static string Zumen = "";
            public static string DrenKei1 = "0";
            public static string DrenKei2 = "0";
            public static string DrenKei3 = "0";
            public static string DrenLichi1 = "0";
            public static string DrenLichi2 = "0";
            public static string DrenLichi3 = "0";
            public static string DrenWichi1 = "0";
            public static string DrenWichi2 = "0";
            public static string DrenWichi3 = "0";
            public static string Mtokushu = "1";
        }

        // 部位の列（Bui の配列名を大文字にして _MC7）
        static readonly string[] BuiCols = {
            "MJuchuID", "MSWarifu", "MBunrui", "SeihinNo", "SeihinMei", "Bukenjyokn", "MJatu", "MAisyou", "MSort",
            "ToriTakasa", "MSKajyuN", "MSeikajyuN", "MFukajyuN", "Kibonyubi", "Nounyutime", "ShashuNo", "Binku",
            "SojiNo", "HantenNo", "Nioroshi", "SangiNo", "FukuorsiNo", "MType01", "MType02", "Shouhinno", "KojiNo",
            "MSend", "MSoshinkai", "OrderDate", "KJGoukeisu", "KJGoukeiM3", "KJGoukeiM2", "BukenNo", "Bukenmei",
            "YubinNo", "Basyo", "Tanto", "Jigyo", "Dirno", "KChumonNo", "Tatekai", "YuskaiNo", "NRiyu" };

        // 明細の列（位置 0～50 は order.cs / pdf.cs が番号で読む）
        static readonly string[] DtlCols = {
            "WARIFU", "SEIKAJYU", "FUKAJYU", "SKAJYU", "ATSU", "HABA", "NAGASA", "SHITEN", "HABA2", "MEJI", "JSU",
            "BKIJUN", "BKAHEN", "YKIJUN", "YKAHEN", "AKIJUN", "AKAHEN", "M3", "M2", "METER", "M3TXT", "TOKUSHU",
            "MTYPE01", "MTYPE02", "YOBI", "GYONO", "MJUCHUID", "MJUCHUDNO", "MCHK", "OEMWARIFU", "HAIKIN",
            "RIMENKAKO", "SHUKN", "ZABORILKJN", "ZABORILKHN", "ZABORIW1", "ZABORIW2", "ZUMENNO", "KRIKTYP1",
            "KRIKTYP2", "KRIKTYP3", "KRIKTYP4", "DRENKEI1", "DRENKEI2", "DRENKEI3", "DRENLICHI1", "DRENLICHI2",
            "DRENLICHI3", "DRENWICHI1", "DRENWICHI2", "DRENWICHI3" };

        // Dtl の項目と明細の列（HAIKIN は Dtl_HaikinWorkUp だけが書く）
        static readonly string[,] DtlMap = {
            { "Warifu", "WARIFU" }, { "MSeikajyuN", "SEIKAJYU" }, { "MFukajyuN", "FUKAJYU" }, { "MSKajyuN", "SKAJYU" },
            { "MJatu", "ATSU" }, { "Haba1", "HABA" }, { "Nagasa1", "NAGASA" }, { "Shiten", "SHITEN" }, { "Haba2", "HABA2" },
            { "Meji", "MEJI" }, { "Su", "JSU" }, { "Bo_Kjn", "BKIJUN" }, { "Bo_Khn", "BKAHEN" }, { "Yoko_Kjn", "YKIJUN" },
            { "Yoko_Khn", "YKAHEN" }, { "Anc_Kjn", "AKIJUN" }, { "Anc_Khn", "AKAHEN" }, { "Mtokushu", "TOKUSHU" },
            { "MType01", "MTYPE01" }, { "MType02", "MTYPE02" }, { "MChk", "MCHK" }, { "OemWarifu", "OEMWARIFU" },
            { "Shukn", "SHUKN" }, { "ZaboriLKjn", "ZABORILKJN" }, { "ZaboriLKhn", "ZABORILKHN" }, { "ZaboriWKjn", "ZABORIW1" },
            { "ZaboriWKhn", "ZABORIW2" }, { "Zumen", "ZUMENNO" }, { "KrikTyp1", "KRIKTYP1" }, { "KrikTyp2", "KRIKTYP2" },
            { "KrikTyp3", "KRIKTYP3" }, { "KrikTyp4", "KRIKTYP4" }, { "DrenKei1", "DRENKEI1" }, { "DrenKei2", "DRENKEI2" },
            { "DrenKei3", "DRENKEI3" }, { "DrenLichi1", "DRENLICHI1" }, { "DrenLichi2", "DRENLICHI2" },
            { "DrenLichi3", "DRENLICHI3" }, { "DrenWichi1", "DRENWICHI1" }, { "DrenWichi2", "DRENWICHI2" },
            { "DrenWichi3", "DRENWICHI3" } };

        /// <summary>
        /// 物件情報として物件ファイルに保存する項目（BUKEN_TBL）
        /// </summary>
        public static readonly string[] BukenCols = {
            "AllSend", "KojoC", "JigoC", "DairitenC", "DairiName", "ToriName", "BukenID", "BukenNo", "Bukenmei",
            "BukenKana", "Teisyutsu", "sType", "Todoufuken", "Basyo", "YubinC", "Tel", "FaxC", "Tantosya",
            "TantosyaKana", "Sakuseisya", "Sekei", "SekeiC", "Moto", "MotoC", "Kojiten", "KojitenC", "Kozo", "Yoto",
            "Taika", "Takasa", "Sodokubun", "KijyunVo", "KajyuKeisan", "SakuseiSoftC" };

        /// <summary>
        /// Stored in BUKEN_TBL under the key EDISH, which is not in BukenCols, so Project_Load and
        /// Project_Save handle it on their own.
        /// </summary>
        static string EdishText = "";
        /// <summary>
        /// Snapshot of each Buken field's value when the type is initialised. Project_Load uses it
        /// to clear values left over from the previous project before reading a file.
        /// </summary>
        static readonly Dictionary<string, string> BukenDefault = BukenCols.ToDictionary(n => n, Buken_Value);
        /// <summary>
        /// Whole work rows taken by DTL_Copy, kept in memory until the next copy and read by
        /// DTL_Paste.
        /// </summary>
        static DataTable CopyBuffer;

        //
        // 接続
        //

        static SQLiteConnection Con(string file)
        {
            // Each call opens a new connection, which the caller disposes with using.
            var con = new SQLiteConnection("Data Source=" + file);
            con.Open();
            return con;
        }

        /// <summary>
        /// Targets the project file named in msystem.Mysetup.OpenFileName.
        /// </summary>
        static SQLiteConnection Con() { return Con(msystem.Mysetup.OpenFileName); }

        static SQLiteCommand Cmd(SQLiteConnection con, string sql, object[] p)
        {
            var cmd = new SQLiteCommand(sql, con);
            // Values bind by position as @p0, @p1 and so on, so the SQL text must use those names
            // in the order of p. For example, Exec(con, "… WHERE A = @p0 AND B = @p1", a, b).
            for (int i = 0; i < p.Length; i++) cmd.Parameters.AddWithValue("@p" + i, p[i]);
            return cmd;
        }

        static int Exec(SQLiteConnection con, string sql, params object[] p)
        {
            using (var cmd = Cmd(con, sql, p)) return cmd.ExecuteNonQuery();
        }

        static object Scalar(SQLiteConnection con, string sql, params object[] p)
        {
            using (var cmd = Cmd(con, sql, p)) return cmd.ExecuteScalar();
        }

        static DataTable Query(SQLiteConnection con, string sql, params object[] p)
        {
            var dt = new DataTable();
            using (var cmd = Cmd(con, sql, p))
            using (var da = new SQLiteDataAdapter(cmd)) da.Fill(dt);
            return dt;
        }

        static DataTable Query(string sql, params object[] p)
        {
            // Opens its own short-lived connection on the project file. Code inside Run uses the
            // overload that takes con instead.
            using (var con = Con()) return Query(con, sql, p);
        }

        static void Run(Action<SQLiteConnection> work)
        {
            using (var con = Con())
            using (var tr = con.BeginTransaction())
            {
                // If work throws, Commit is skipped and disposing the transaction rolls back every
                // statement it ran.
                work(con);
                tr.Commit();
            }
        }

        /// <summary>
        /// null and DBNull both become "", so database values can go into string fields without
        /// checks.
        /// </summary>
        static string Str(object o) { return o == null || o is DBNull ? "" : o.ToString(); }

        /// <summary>
        /// Returns the public static field of Bui with this name. Callers cast its value to
        /// string[] and index it by slot.
        /// </summary>
        static FieldInfo BuiField(string name) { return typeof(Bui).GetField(name); }

        //
        // 物件ファイル
        //

        /// <summary>
        /// 物件ファイルの作成（既存のファイルには無い表だけ作る）
        /// </summary>
        public static void Db_Create(string path)
        {
            // The whole script from db\project.sql runs as one command against path.
            string sql = File.ReadAllText(System.Windows.Forms.Application.StartupPath + "\\db\\project.sql");
            using (var con = Con(path)) Exec(con, sql);
        }

        /// <summary>
        /// 物件情報の読込み（無い項目は既定値）
        /// </summary>
        public static void Project_Load()
        {
            // Defaults are restored first, so an item missing from this file does not keep the
            // previous project's value.
            foreach (string name in BukenCols) Buken_Value(name, BukenDefault[name]);
            EdishText = "";
            foreach (DataRow r in Query("SELECT KOUMOKU, ATAI FROM BUKEN_TBL").Rows)
            {
                string name = Str(r[0]);
                // A row whose KOUMOKU is neither EDISH nor in BukenCols is ignored.
                if (name == "EDISH") EdishText = Str(r[1]);
                else if (BukenCols.Contains(name)) typeof(Buken).GetField(name).SetValue(null, Str(r[1]));
            }
        }

        /// <summary>
        /// 物件情報の保存
        /// </summary>
        public static void Project_Save()
        {
            Run(con =>
            {
                // INSERT OR REPLACE keeps one row per KOUMOKU, provided KOUMOKU is a unique key of
                // BUKEN_TBL.
                foreach (string name in BukenCols)
                    Exec(con, "INSERT OR REPLACE INTO BUKEN_TBL (KOUMOKU, ATAI) VALUES (@p0, @p1)", name, Buken_Value(name));
                Exec(con, "INSERT OR REPLACE INTO BUKEN_TBL (KOUMOKU, ATAI) VALUES ('EDISH', @p0)", EdishText);
            });
        }

        public static string Buken_Value(string name)
        {
            return Str(typeof(Buken).GetField(name).GetValue(null));
        }

        public static void Buken_Value(string name, string value)
        {
            // A null value is stored as "".
            typeof(Buken).GetField(name).SetValue(null, value ?? "");
        }

        /// <summary>
        /// 部位の読込み（1～maxnum-1）と合計
        /// </summary>
        public static void Bui_Load()
        {
            // Parts load in MJUCHUNO order into slots starting at 1, because slot 0 belongs to the
            // new part.
            DataTable dt = Query("SELECT * FROM PB_MKJUH_TBL ORDER BY MJUCHUNO_MC7");
            int i = 1;
            foreach (DataRow r in dt.Rows)
            {
                // Stops at slot BuiMax-2, so the scratch slot used by Bui_Insert is never filled
                // here; rows beyond that are not loaded.
                if (i >= BuiMax - 1) break;
                // Each Bui array maps to the column named by its upper-cased name plus _MC7; for
                // example, SeihinNo maps to SEIHINNO_MC7.
                foreach (string c in BuiCols) ((string[])BuiField(c).GetValue(null))[i] = Str(r[c.ToUpper() + "_MC7"]);
                i++;
            }
            Bui.maxnum = i;
            Bui_Sum();
        }

        static void Bui_Sum()
        {
            // Adds up msystem.IsNumeric of each loaded part's totals. For example, m3 values
            // 0.3604 and 0.1 give a SumM3 of "0.46" after rounding.
            double su = 0, m3 = 0, m2 = 0;
            for (int i = 1; i < Bui.maxnum; i++)
            {
                su += msystem.IsNumeric(Bui.KJGoukeisu[i]);
                m3 += msystem.IsNumeric(Bui.KJGoukeiM3[i]);
                m2 += msystem.IsNumeric(Bui.KJGoukeiM2[i]);
            }
            Bui.SumSu = su.ToString();
            Bui.SumM3 = Math.Round(m3, 3).ToString();
            Bui.SumM2 = Math.Round(m2, 3).ToString();
        }

        // 部位１件の既定値
        static void Bui_Default(int i, string itype, string id)
        {
            // Every column is cleared first, then the numeric columns get "0".
            foreach (string c in BuiCols) ((string[])BuiField(c).GetValue(null))[i] = "";
            foreach (var a in new[] { Bui.MSend, Bui.MSoshinkai, Bui.HantenNo, Bui.SojiNo, Bui.Nioroshi, Bui.SangiNo, Bui.FukuorsiNo,
                Bui.MSort, Bui.Shouhinno, Bui.Bukenjyokn, Bui.KJGoukeisu, Bui.KJGoukeiM3, Bui.KJGoukeiM2, Bui.MJatu,
                Bui.MSKajyuN, Bui.MSeikajyuN, Bui.MFukajyuN, Bui.ToriTakasa, Bui.SeihinNo })
                a[i] = "0";
            Bui.MBunrui[i] = itype;
            Bui.MJuchuID[i] = id;
            Bui.ShashuNo[i] = "104";
            // Requested delivery date: 20 days after today in yyyyMMdd form, with a time of
            // "0900".
            Bui.Kibonyubi[i] = DateTime.Today.AddDays(20).ToString("yyyyMMdd");
            Bui.Nounyutime[i] = "0900";
        }

        // 部位の値を列の並びで
        static object[] Bui_Values(int i)
        {
            // Values come in BuiCols order, which matches @p0… in BuiInsertSql and in the UPDATE
            // of Bui_Save. Null slots become "".
            return BuiCols.Select(c => (object)(((string[])BuiField(c).GetValue(null))[i] ?? "")).ToArray();
        }

        static string BuiInsertSql(string table)
        {
            // MJUCHUNO_MC7 is the table's maximum plus 1, or 1 for an empty table, so a new part
            // sorts after the existing ones in Bui_Load.
            return "INSERT INTO " + table + " (MJUCHUNO_MC7, " + string.Join(", ", BuiCols.Select(c => c.ToUpper() + "_MC7"))
                + ") VALUES ((SELECT IFNULL(MAX(MJUCHUNO_MC7), 0) + 1 FROM " + table + "), "
                + string.Join(", ", BuiCols.Select((c, k) => "@p" + k)) + ")";
        }

        //
        // 部位
        //

        /// <summary>
        /// 新規部位（スロット０）とワークの初期化
        /// </summary>
        public static void Bui_NewWork(string itype, string id)
        {
            // Slot 0 gets defaults and Dtl is cleared. The work tables are then emptied and left
            // holding only this part's header, so later detail edits belong to it.
            Bui_Default(0, itype, id);
            Dtl_Reset();
            Run(con =>
            {
                Exec(con, "DELETE FROM MJWORKD_TBL");
                Exec(con, "DELETE FROM MJWORKH_TBL");
                Exec(con, BuiInsertSql("MJWORKH_TBL"), Bui_Values(0));
            });
        }

        /// <summary>
        /// 部位（スロット SelectNo）とワークの明細を物件ファイルへ保存
        /// </summary>
        public static void Bui_Save(string id)
        {
            // Bui.SelectNo chooses the slot, and its id is replaced before the values are taken.
            int n = Bui.SelectNo;
            Bui.MJuchuID[n] = id;
            Run(con =>
            {
                // Volumes in the work rows are recomputed before they are summed.
                Exec(con, CalcSql("MJWORKD_TBL", "MJWORKH_TBL"));
                // Quantity is summed as an integer, m3 and m2 as reals, and an empty work gives 0.
                // For example, two rows of 0.36 m3 give KJGoukeiM3 "0.72".
                DataRow t = Query(con, "SELECT IFNULL(SUM(CAST(JSU_MC8 AS INTEGER)), 0), IFNULL(SUM(M3_MC8), 0), IFNULL(SUM(M2_MC8), 0) FROM MJWORKD_TBL").Rows[0];
                Bui.KJGoukeisu[n] = Str(t[0]);
                Bui.KJGoukeiM3[n] = Math.Round(Convert.ToDouble(t[1]), 3).ToString();
                Bui.KJGoukeiM2[n] = Math.Round(Convert.ToDouble(t[2]), 3).ToString();
                object[] v = Bui_Values(n);
                // A part with this id is updated, otherwise it is inserted with a new MJUCHUNO.
                // The UPDATE can use @p0 in its WHERE because BuiCols starts with MJuchuID, whose
                // value is id.
                if (Convert.ToInt32(Scalar(con, "SELECT COUNT(*) FROM PB_MKJUH_TBL WHERE MJUCHUID_MC7 = @p0", id)) > 0)
                    Exec(con, "UPDATE PB_MKJUH_TBL SET " + string.Join(", ", BuiCols.Select((c, k) => c.ToUpper() + "_MC7 = @p" + k))
                        + " WHERE MJUCHUID_MC7 = @p0", v);
                else
                    Exec(con, BuiInsertSql("PB_MKJUH_TBL"), v);
                // Old details are deleted first, so the MAX below counts only other parts' rows.
                // Each work row then gets that maximum plus its GYONO; for example, a maximum of
                // 40 and rows 1 to 3 give 41 to 43.
                Exec(con, "DELETE FROM MJUCHUD_TBL WHERE MJUCHUID_MC8 = @p0", id);
                Exec(con, "UPDATE MJWORKD_TBL SET MJUCHUID_MC8 = @p0, MJUCHUDNO_MC8 = (SELECT IFNULL(MAX(MJUCHUDNO_MC8), 0) FROM MJUCHUD_TBL) + GYONO_MC8", id);
                // SELECT * copies by position, so both detail tables need the same columns in the
                // same order.
                Exec(con, "INSERT INTO MJUCHUD_TBL SELECT * FROM MJWORKD_TBL");
            });
        }

        /// <summary>
        /// ワークの合計を部位 no へ
        /// </summary>
        public static void Bui_WorkLoad(int no)
        {
            // Takes the first work header row. With no header, all three totals become "0".
            DataRow t = Query("SELECT KJGOUKEISU_MC7, KJGOUKEIM3_MC7, KJGOUKEIM2_MC7 FROM MJWORKH_TBL").AsEnumerable().FirstOrDefault();
            Bui.KJGoukeisu[no] = t == null ? "0" : Str(t[0]);
            Bui.KJGoukeiM3[no] = t == null ? "0" : Str(t[1]);
            Bui.KJGoukeiM2[no] = t == null ? "0" : Str(t[2]);
            Bui_Sum();
        }

        /// <summary>
        /// 取込：部位の追加
        /// </summary>
        public static void Bui_Insert(int itype, string id, string shouhinno, string seihinno, string atsu, string swarifu,
            string skajyu, string seikajyu, string fukajyu, string kibonyubi, string nounyutime, string shashu,
            string aisyou, string bukenjyokn, string mtype01, string binku, string kojino, string tatekai, string yuskaino,
            string bukenno, string bukenmei, string yubin, string basyo, string nriyu, string tanto, string jigyo,
            string dirno, string kchumonno)
        {
            // Builds the row in the scratch slot, outside the range Bui_Load fills. It is written
            // straight to PB_MKJUH_TBL and appears in the slots after the next Bui_Load.
            const int S = BuiMax - 1; // 作業用（部位の読込み範囲外）
            Bui_Default(S, itype.ToString(), id);
            Bui.Shouhinno[S] = shouhinno; Bui.SeihinNo[S] = seihinno; Bui.MJatu[S] = atsu; Bui.MSWarifu[S] = swarifu;
            Bui.MSKajyuN[S] = skajyu; Bui.MSeikajyuN[S] = seikajyu; Bui.MFukajyuN[S] = fukajyu; Bui.Kibonyubi[S] = kibonyubi;
            Bui.Nounyutime[S] = nounyutime; Bui.ShashuNo[S] = shashu; Bui.MAisyou[S] = aisyou; Bui.Bukenjyokn[S] = bukenjyokn;
            Bui.MType01[S] = mtype01; Bui.Binku[S] = binku; Bui.KojiNo[S] = kojino; Bui.Tatekai[S] = tatekai;
            Bui.YuskaiNo[S] = yuskaino; Bui.BukenNo[S] = bukenno; Bui.Bukenmei[S] = bukenmei; Bui.YubinNo[S] = yubin;
            Bui.Basyo[S] = basyo; Bui.NRiyu[S] = nriyu; Bui.Tanto[S] = tanto; Bui.Jigyo[S] = jigyo; Bui.Dirno[S] = dirno;
            Bui.KChumonNo[S] = kchumonno;
            // The product name comes from the master, matched by bunrui and product number.
            Bui.SeihinMei[S] = SeihinMei(itype.ToString(), seihinno);
            // Parameters passed as null are stored as "".
            foreach (string c in BuiCols) { string[] a = (string[])BuiField(c).GetValue(null); if (a[S] == null) a[S] = ""; }
            Run(con => Exec(con, BuiInsertSql("PB_MKJUH_TBL"), Bui_Values(S)));
        }

        /// <summary>
        /// 取込：部位の追加（現場の番号・名称・住所・電話と判定値つき）
        /// </summary>
        public static void Bui_Insert2(int itype, string id, string shouhinno, string seihinno, string atsu, string swarifu,
            string skajyu, string seikajyu, string fukajyu, string kibonyubi, string nounyutime, string shashu,
            string aisyou, string bukenjyokn, string mtype01, string binku, string kojino, string bukenno, string bukenmei,
            string basyo, string tel, string p22, string p23, string p24, string p25, string[] hantei)
        {
            // hantei is padded with three "" so that h[0] to h[2] exist even when it is null or
            // short; {"A"} becomes {"A","","",""}. tel fills Bui.Binku, and h[0], h[1] and h[2]
            // fill Tatekai, YuskaiNo and NRiyu.
            string[] h = (hantei ?? new string[0]).Concat(new[] { "", "", "" }).ToArray();
            Bui_Insert(itype, id, shouhinno, seihinno, atsu, swarifu, skajyu, seikajyu, fukajyu, kibonyubi, nounyutime,
                shashu, aisyou, bukenjyokn, mtype01, tel, kojino, h[0] ?? "", h[1] ?? "", bukenno, bukenmei, "", basyo,
                h[2] ?? "", "", "", "", "");
        }

        /// <summary>
        /// 部位とその明細の削除
        /// </summary>
        public static void Bui_Delete(string id)
        {
            Run(con =>
            {
                // The header and its details go in one transaction, matched by id.
                Exec(con, "DELETE FROM PB_MKJUH_TBL WHERE MJUCHUID_MC7 = @p0", id);
                Exec(con, "DELETE FROM MJUCHUD_TBL WHERE MJUCHUID_MC8 = @p0", id);
            });
        }

        //
        // 明細（物件ファイル）
        //

        /// <summary>
        /// 取込：明細１行の追加
        /// </summary>
        public static void Dtl_Set(string id, string su, string warifu, string atsu, string haba, string naga, string meji,
            string oemwarifu, string mchk, string haikin, string shukn, string bkjn, string bkhn, string ykjn,
            string ykhn, string akjn, string akhn, string[] ext)
        {
            // ext is read by position: 0 to 3 zabori, 4 TOKUSHU, 5 to 8 KRIKTYP, 9 RIMENKAKO and
            // 10 SKAJYU. Missing or null entries become "", except SKAJYU, which becomes "0".
            string[] e = new string[11];
            for (int i = 0; i < e.Length; i++) e[i] = ext != null && i < ext.Length && ext[i] != null ? ext[i] : (i == 10 ? "0" : "");
            var v = new Dictionary<string, object> {
                { "WARIFU", warifu }, { "ATSU", atsu }, { "HABA", haba }, { "NAGASA", naga }, { "MEJI", meji }, { "JSU", su },
                { "OEMWARIFU", oemwarifu }, { "MCHK", mchk }, { "HAIKIN", haikin }, { "SHUKN", shukn }, { "BKIJUN", bkjn },
                { "BKAHEN", bkhn }, { "YKIJUN", ykjn }, { "YKAHEN", ykhn }, { "AKIJUN", akjn }, { "AKAHEN", akhn },
                { "ZABORILKJN", e[0] }, { "ZABORILKHN", e[1] }, { "ZABORIW1", e[2] }, { "ZABORIW2", e[3] }, { "TOKUSHU", e[4] },
                { "KRIKTYP1", e[5] }, { "KRIKTYP2", e[6] }, { "KRIKTYP3", e[7] }, { "KRIKTYP4", e[8] }, { "RIMENKAKO", e[9] },
                { "SKAJYU", e[10] }, { "MJUCHUID", id } };
            Run(con =>
            {
                // The positive and negative loads come from the part header, or "0" when the part
                // is not found.
                DataRow h = Query(con, "SELECT MSEIKAJYUN_MC7, MFUKAJYUN_MC7 FROM PB_MKJUH_TBL WHERE MJUCHUID_MC7 = @p0", id).AsEnumerable().FirstOrDefault();
                v["SEIKAJYU"] = h == null ? "0" : Str(h[0]);
                v["FUKAJYU"] = h == null ? "0" : Str(h[1]);
                // GYONO counts rows within the part, and MJUCHUDNO counts across the whole table.
                // For example, a part with rows 1 to 4 gives the new row GYONO 5.
                v["GYONO"] = Convert.ToInt64(Scalar(con, "SELECT IFNULL(MAX(GYONO_MC8), 0) + 1 FROM MJUCHUD_TBL WHERE MJUCHUID_MC8 = @p0", id));
                v["MJUCHUDNO"] = Convert.ToInt64(Scalar(con, "SELECT IFNULL(MAX(MJUCHUDNO_MC8), 0) + 1 FROM MJUCHUD_TBL"));
                Insert(con, "MJUCHUD_TBL", v);
                // Volumes are recomputed only for this part's rows.
                Exec(con, CalcSql("MJUCHUD_TBL", "PB_MKJUH_TBL") + " WHERE MJUCHUID_MC8 = @p0", id);
            });
        }

        static void Insert(SQLiteConnection con, string table, Dictionary<string, object> v)
        {
            // _MC8 is added to each key to form the column name, values bind in key order, and
            // null becomes "".
            var cols = v.Keys.ToArray();
            Exec(con, "INSERT INTO " + table + " (" + string.Join(", ", cols.Select(c => c + "_MC8")) + ") VALUES ("
                + string.Join(", ", cols.Select((c, k) => "@p" + k)) + ")", cols.Select(c => v[c] ?? "").ToArray());
        }

        // 数量から m3・m2・m を計算（帯の不等辺は巾の平均）
        static string CalcSql(string d, string h)
        {
            // Example: JSU 2, ATSU 100, HABA 600 and NAGASA 3000 give M3 = 2·100·600·3000/1e9 =
            // 0.36, M2 = 2·600·3000/1e6 = 3.6 and METER = 2·3000/1000 = 6.
            string n = "CAST(" + d + ".JSU_MC8 AS REAL)";
            // The row's part is found in h by its id. For MBUNRUI '4' with HABA2 > 0, the width is
            // the mean of both widths, so 600 and 400 give 500; otherwise it is HABA.
            string w = "(CASE WHEN (SELECT MBUNRUI_MC7 FROM " + h + " WHERE " + h + ".MJUCHUID_MC7 = " + d + ".MJUCHUID_MC8) = '4' AND CAST(" + d
                + ".HABA2_MC8 AS REAL) > 0 THEN (CAST(" + d + ".HABA_MC8 AS REAL) + CAST(" + d + ".HABA2_MC8 AS REAL)) / 2 ELSE CAST(" + d + ".HABA_MC8 AS REAL) END)";
            string l = "CAST(" + d + ".NAGASA_MC8 AS REAL)";
            string m3 = "round(" + n + " * CAST(" + d + ".ATSU_MC8 AS REAL) * " + w + " * " + l + " / 1e9, 3)";
            // There is no WHERE clause, so every row of d is updated unless the caller appends
            // one. M3TXT gets the same value as M3.
            return "UPDATE " + d + " SET M3_MC8 = " + m3 + ", M3TXT_MC8 = " + m3 + ", M2_MC8 = round(" + n + " * " + w + " * " + l
                + " / 1e6, 3), METER_MC8 = round(" + n + " * " + l + " / 1000, 3)";
        }

        // 明細の合計を部位へ
        static string TotalSql(string d, string h)
        {
            // Correlated subqueries give each header row the sums of its own details, and 0 when
            // it has none.
            string w = " FROM " + d + " WHERE " + d + ".MJUCHUID_MC8 = " + h + ".MJUCHUID_MC7)";
            return "UPDATE " + h + " SET KJGOUKEISU_MC7 = (SELECT IFNULL(SUM(CAST(JSU_MC8 AS INTEGER)), 0)" + w
                + ", KJGOUKEIM3_MC7 = (SELECT round(IFNULL(SUM(M3_MC8), 0), 3)" + w + ", KJGOUKEIM2_MC7 = (SELECT round(IFNULL(SUM(M2_MC8), 0), 3)" + w;
        }

        // 発注の並び（同じ仕様の行はまとめる）
        static string OrderSql(string d, string where)
        {
            // All other columns go into GROUP BY, so rows equal in all of them become one line;
            // for example, rows of 3 and 2 pieces become one line of 5. GYONO and MJUCHUDNO take
            // the smallest value, which also orders the lines within one WARIFU.
            var sum = new Dictionary<string, string> {
                { "JSU", "SUM(CAST(JSU_MC8 AS INTEGER))" }, { "M3", "round(SUM(M3_MC8), 3)" }, { "M2", "round(SUM(M2_MC8), 3)" },
                { "METER", "round(SUM(METER_MC8), 3)" }, { "M3TXT", "round(SUM(M3_MC8), 3)" }, { "GYONO", "MIN(GYONO_MC8)" },
                { "MJUCHUDNO", "MIN(MJUCHUDNO_MC8)" } };
            return "SELECT " + string.Join(", ", DtlCols.Select(c => (sum.ContainsKey(c) ? sum[c] : c + "_MC8") + " AS " + c + "_MC8"))
                + " FROM " + d + where + " GROUP BY " + string.Join(", ", DtlCols.Where(c => !sum.ContainsKey(c)).Select(c => c + "_MC8"))
                + " ORDER BY WARIFU_MC8, MIN(GYONO_MC8)";
        }

        /// <summary>
        /// 保存済みの明細（発注の並び）
        /// </summary>
        public static DataTable Dtl_STable(string sid)
        {
            return Query(OrderSql("MJUCHUD_TBL", " WHERE MJUCHUID_MC8 = @p0"), sid);
        }

        //
        // ワーク（編集中の部位）
        //

        /// <summary>
        /// 部位 sid をワークへ読込み、表示用の表を返す
        /// </summary>
        public static DataTable Dtl_Table(string sid, string haba, string nagasa, string meji)
        {
            // Replaces the whole work with this part's saved details and header in one
            // transaction, then returns the filtered list.
            Run(con =>
            {
                Exec(con, "DELETE FROM MJWORKD_TBL");
                Exec(con, "DELETE FROM MJWORKH_TBL");
                Exec(con, "INSERT INTO MJWORKD_TBL SELECT * FROM MJUCHUD_TBL WHERE MJUCHUID_MC8 = @p0", sid);
                Exec(con, "INSERT INTO MJWORKH_TBL SELECT * FROM PB_MKJUH_TBL WHERE MJUCHUID_MC7 = @p0", sid);
            });
            return WorkDTL_table(haba, nagasa, meji);
        }

        /// <summary>
        /// ワークの明細（表示の並び、巾・長さ・目地で絞込み）
        /// </summary>
        public static DataTable WorkDTL_table(string haba, string nagasa, string meji)
        {
            // These columns come first for display, and the rest follow in DtlCols order.
            var first = new[] { "GYONO", "WARIFU", "HABA", "NAGASA", "MEJI", "JSU", "BKIJUN", "BKAHEN", "YKIJUN", "YKAHEN", "AKIJUN", "AKAHEN" };
            string sql = "SELECT " + string.Join(", ", first.Concat(DtlCols.Except(first)).Select(c => c + "_MC8")) + " FROM MJWORKD_TBL WHERE 1 = 1";
            // An empty filter turns its condition off. Width and length compare as numbers, so
            // "600" matches "600.0"; MEJI compares as text.
            sql += " AND (@p0 = '' OR CAST(HABA_MC8 AS REAL) = CAST(@p0 AS REAL)) AND (@p1 = '' OR CAST(NAGASA_MC8 AS REAL) = CAST(@p1 AS REAL)) AND (@p2 = '' OR MEJI_MC8 = @p2)";
            return Query(sql + " ORDER BY GYONO_MC8", haba ?? "", nagasa ?? "", meji ?? "");
        }

        /// <summary>
        /// ワークの明細（発注の並び）
        /// </summary>
        public static DataTable SortWork_table()
        {
            // Covers the whole work, whatever the part id.
            return Query(OrderSql("MJWORKD_TBL", ""));
        }

        public static int Count_Work()
        {
            using (var con = Con()) return Convert.ToInt32(Scalar(con, "SELECT COUNT(*) FROM MJWORKD_TBL"));
        }

        /// <summary>
        /// 総数量M3算出 m3と㎡数に（0:ワーク 1:ワークの部位を物件へ 2:物件の全部位）
        /// </summary>
        public static void GokeiM3M2(int mode)
        {
            Run(con =>
            {
                // Mode 2 recomputes every saved detail row and every part's totals, and leaves the
                // work tables alone.
                if (mode == 2)
                {
                    Exec(con, CalcSql("MJUCHUD_TBL", "PB_MKJUH_TBL"));
                    Exec(con, TotalSql("MJUCHUD_TBL", "PB_MKJUH_TBL"));
                    return;
                }
                // Modes 0 and 1 recompute the work rows and the work header's totals.
                Exec(con, CalcSql("MJWORKD_TBL", "MJWORKH_TBL"));
                Exec(con, TotalSql("MJWORKD_TBL", "MJWORKH_TBL"));
                if (mode == 1)
                {
                    // In mode 1, the work header's id chooses which saved details are replaced,
                    // and that part's saved totals are recomputed from them.
                    string id = Str(Scalar(con, "SELECT MJUCHUID_MC7 FROM MJWORKH_TBL"));
                    Exec(con, "DELETE FROM MJUCHUD_TBL WHERE MJUCHUID_MC8 = @p0", id);
                    Exec(con, "INSERT INTO MJUCHUD_TBL SELECT * FROM MJWORKD_TBL");
                    Exec(con, TotalSql("MJUCHUD_TBL", "PB_MKJUH_TBL") + " WHERE MJUCHUID_MC7 = @p0", id);
                }
            });
        }

        /// <summary>
        /// ワーク全行の値の変更（0:厚 1:正荷重 2:負荷重（軒裏） 3:R・M の荷重）
        /// </summary>
        public static void WorkUp(int kind, string value)
        {
            // kind picks the column. A value outside 0 to 3 throws IndexOutOfRangeException before
            // anything is written.
            string col = new[] { "ATSU", "SEIKAJYU", "FUKAJYU", "SKAJYU" }[kind];
            Run(con =>
            {
                Exec(con, "UPDATE MJWORKD_TBL SET " + col + "_MC8 = @p0", value ?? "");
                // Of these columns, only thickness enters the volume formulas, so volumes are
                // recomputed only for kind 0.
                if (kind == 0) Exec(con, CalcSql("MJWORKD_TBL", "MJWORKH_TBL"));
            });
        }

        static void Dtl_Reset()
        {
            // Every field, SelectNo included, becomes "0" first. Text fields are then cleared and
            // Mtokushu is set to "1".
            foreach (FieldInfo f in typeof(Dtl).GetFields()) f.SetValue(null, "0");
            foreach (string s in new[] { "MJuchuID", "MType01", "MType02", "Warifu", "Meji", "OemWarifu", "MChk", "KrikTyp1", "KrikTyp2", "KrikTyp3", "KrikTyp4", "Zumen" })
                typeof(Dtl).GetField(s).SetValue(null, "");
            Dtl.Mtokushu = "1";
        }

        /// <summary>
        /// ワークの行 rowNo を Dtl へ（無い行は既定値。ただし Form200 が渡した部位の値は残す）
        /// </summary>
        public static void Dtl_WorkLoad(int rowNo)
        {
            // rowNo is matched against GYONO; r is null when no such row exists.
            DataRow r = Query("SELECT * FROM MJWORKD_TBL WHERE GYONO_MC8 = @p0", rowNo).AsEnumerable().FirstOrDefault();
            // The part values are kept before the reset, so a row that does not exist yet still
            // starts with the part's id, thickness, loads and types.
            var head = new[] { "MJuchuID", "MJatu", "MSKajyuN", "MSeikajyuN", "MFukajyuN", "MType01", "MType02" }.ToDictionary(n => n, n => typeof(Dtl).GetField(n).GetValue(null));
            Dtl_Reset();
            if (r != null)
            {
                for (int i = 0; i < DtlMap.GetLength(0); i++) typeof(Dtl).GetField(DtlMap[i, 0]).SetValue(null, Str(r[DtlMap[i, 1] + "_MC8"]));
                // DtlMap has no HAIKIN pair, so Haikin is taken from the SHUKN value just loaded.
                Dtl.Haikin = Dtl.Shukn;
                Dtl.MJuchuID = Str(r["MJUCHUID_MC8"]);
            }
            else foreach (var h in head) typeof(Dtl).GetField(h.Key).SetValue(null, h.Value);
            Dtl.SelectNo = rowNo.ToString();
        }

        static Dictionary<string, object> Dtl_Values()
        {
            var v = new Dictionary<string, object>();
            // One entry per DtlMap pair, keyed by column name, with the value as a string. HAIKIN
            // and MJUCHUID are not included.
            for (int i = 0; i < DtlMap.GetLength(0); i++) v[DtlMap[i, 1]] = Str(typeof(Dtl).GetField(DtlMap[i, 0]).GetValue(null));
            return v;
        }

        /// <summary>
        /// Dtl をワークの最終行へ追加
        /// </summary>
        public static void Dtl_WorkInsert()
        {
            var v = Dtl_Values();
            // Uses the row's own id when Dtl was loaded from a row, otherwise the selected part's
            // id.
            v["MJUCHUID"] = Dtl.MJuchuID != "" ? Dtl.MJuchuID : Bui.MJuchuID[Bui.SelectNo];
            v["HAIKIN"] = "0";
            Run(con =>
            {
                // The row goes after the highest GYONO, or gets 1 in an empty work, and SelectNo
                // then points at it.
                long no = Convert.ToInt64(Scalar(con, "SELECT IFNULL(MAX(GYONO_MC8), 0) + 1 FROM MJWORKD_TBL"));
                v["GYONO"] = no;
                Insert(con, "MJWORKD_TBL", v);
                Exec(con, CalcSql("MJWORKD_TBL", "MJWORKH_TBL"));
                Dtl.SelectNo = no.ToString();
            });
        }

        /// <summary>
        /// 取込：１行目が列名（xxx_MC8）、２行目からが SQL の値（'文字' または数値）
        /// </summary>
        public static void Dtl_WorkInsert(DataTable importDt)
        {
            // Rows go after the current highest GYONO, all under the selected part.
            int n = Bui.SelectNo;
            // Row 0 of the table holds the column names.
            string[] cols = importDt.Rows[0].ItemArray.Select(o => Str(o).Trim()).ToArray();
            Run(con =>
            {
                long no = Convert.ToInt64(Scalar(con, "SELECT IFNULL(MAX(GYONO_MC8), 0) FROM MJWORKD_TBL"));
                for (int r = 1; r < importDt.Rows.Count; r++)
                {
                    object[] row = importDt.Rows[r].ItemArray;
                    // A row whose cells are all blank or '' is skipped.
                    if (row.All(o => Str(o).Trim() == "" || Str(o).Trim() == "''")) continue;
                    // Thickness and loads start from the selected part's values, and import
                    // columns with the same names override them.
                    var v = new Dictionary<string, object> {
                        { "ATSU", Bui.MJatu[n] ?? "0" }, { "SEIKAJYU", Bui.MSeikajyuN[n] ?? "0" },
                        { "FUKAJYU", Bui.MFukajyuN[n] ?? "0" }, { "SKAJYU", Bui.MSKajyuN[n] ?? "0" } };
                    for (int k = 0; k < cols.Length; k++)
                    {
                        // Headers that don't end in _MC8 or aren't in DtlCols are skipped, so only
                        // known column names reach the INSERT text.
                        if (!cols[k].EndsWith("_MC8") || !DtlCols.Contains(cols[k].Substring(0, cols[k].Length - 4))) continue;
                        string s = Str(row[k]).Trim();
                        // One pair of outer quotes is removed and doubled quotes are restored; for
                        // example, 'A''B' becomes A'B. Unquoted numbers are kept as their text.
                        if (s.Length >= 2 && s.StartsWith("'") && s.EndsWith("'")) s = s.Substring(1, s.Length - 2).Replace("''", "'");
                        v[cols[k].Substring(0, cols[k].Length - 4)] = s;
                    }
                    // The id and GYONO are set after the import columns, so the file cannot
                    // override them.
                    v["MJUCHUID"] = Bui.MJuchuID[n] ?? "";
                    v["GYONO"] = ++no;
                    Insert(con, "MJWORKD_TBL", v);
                }
                Exec(con, CalcSql("MJWORKD_TBL", "MJWORKH_TBL"));
            });
        }

        /// <summary>
        /// Dtl をワークの行 rowNo へ
        /// </summary>
        public static void Dtl_WorkUp(int rowNo)
        {
            // Keys and values share one order, and rowNo binds as the parameter after the last
            // column.
            var v = Dtl_Values();
            var cols = v.Keys.ToArray();
            Run(con =>
            {
                Exec(con, "UPDATE MJWORKD_TBL SET " + string.Join(", ", cols.Select((c, k) => c + "_MC8 = @p" + k))
                    + " WHERE GYONO_MC8 = @p" + cols.Length, cols.Select(c => v[c]).Concat(new object[] { rowNo }).ToArray());
                Exec(con, CalcSql("MJWORKD_TBL", "MJWORKH_TBL"));
            });
            Dtl.SelectNo = rowNo.ToString();
        }

        /// <summary>
        /// 穴あけ（配筋・ドレン）をワークの行 rowNo へ
        /// </summary>
        public static void Dtl_HaikinWorkUp(int rowNo)
        {
            // Only HAIKIN and the four drain columns change; the row's other columns stay as they
            // are.
            Run(con => Exec(con, "UPDATE MJWORKD_TBL SET HAIKIN_MC8 = @p0, DRENKEI1_MC8 = @p1, DRENWICHI1_MC8 = @p2, DRENLICHI1_MC8 = @p3, DRENLICHI2_MC8 = @p4 WHERE GYONO_MC8 = @p5",
                Dtl.Haikin, Dtl.DrenKei1, Dtl.DrenWichi1, Dtl.DrenLichi1, Dtl.DrenLichi2, rowNo));
        }

        /// <summary>
        /// An empty array gives NULL, so IN (NULL) matches no row. The numbers are written into the
        /// SQL text as ints.
        /// </summary>
        static string InList(int[] rowNos) { return rowNos.Length == 0 ? "NULL" : string.Join(", ", rowNos.Select(i => i.ToString())); }

        // 行番号を 1..n に詰める
        static void Renumber(SQLiteConnection con)
        {
            // Rows are renumbered 1 to n with no gaps. Rows with equal GYONO, such as just after a
            // paste, keep their insertion order through rowid.
            int no = 0;
            foreach (DataRow r in Query(con, "SELECT rowid FROM MJWORKD_TBL ORDER BY GYONO_MC8, rowid").Rows)
                Exec(con, "UPDATE MJWORKD_TBL SET GYONO_MC8 = @p0 WHERE rowid = @p1", ++no, r[0]);
        }

        /// <summary>
        /// 行のコピー
        /// </summary>
        public static void DTL_Copy(int[] rowNos)
        {
            // Takes whole rows in GYONO order and holds them only in memory.
            CopyBuffer = Query("SELECT * FROM MJWORKD_TBL WHERE GYONO_MC8 IN (" + InList(rowNos) + ") ORDER BY GYONO_MC8");
        }

        /// <summary>
        /// コピーした行を pos から貼付け（後の行は下へ）
        /// </summary>
        public static void DTL_Paste(int pos)
        {
            if (CopyBuffer == null || CopyBuffer.Rows.Count == 0) return;
            Run(con =>
            {
                int n = CopyBuffer.Rows.Count;
                // Rows at pos and after move down by n to make room. For example, pasting 2 rows
                // at 3 moves rows 3 to 5 to 5 to 7, and the copies take 3 and 4.
                Exec(con, "UPDATE MJWORKD_TBL SET GYONO_MC8 = GYONO_MC8 + @p0 WHERE GYONO_MC8 >= @p1", n, pos);
                for (int k = 0; k < n; k++)
                {
                    var v = new Dictionary<string, object>();
                    // Every DtlCols column is copied, the source's MJUCHUID included. MJUCHUDNO is
                    // set to 0 because Bui_Save gives the final numbers.
                    foreach (string c in DtlCols) v[c] = CopyBuffer.Rows[k][c + "_MC8"];
                    v["GYONO"] = pos + k;
                    v["MJUCHUDNO"] = 0;
                    Insert(con, "MJWORKD_TBL", v);
                }
                // Closes any gap, for example when pos is past the last row.
                Renumber(con);
            });
        }

        /// <summary>
        /// 行の削除
        /// </summary>
        public static void DTL_Delete(int[] rowNos)
        {
            Run(con =>
            {
                // Deleted rows leave gaps that Renumber closes.
                Exec(con, "DELETE FROM MJWORKD_TBL WHERE GYONO_MC8 IN (" + InList(rowNos) + ")");
                Renumber(con);
            });
        }

        /// <summary>
        /// スパン表：[厚]⇒[巾]⇒[長さ] 降順に並べ、行番号と割符（仕様ごとに startWarifu から）を振り直す
        /// </summary>
        public static void SortTable(string id, string startWarifu)
        {
            // head is the first two characters. start is the numeric value of msystem.right_str(3,
            // startWarifu).
            string head = startWarifu.Length >= 2 ? startWarifu.Substring(0, 2) : startWarifu;
            int start = (int)msystem.IsNumeric(msystem.right_str(3, startWarifu));
            Run(con =>
            {
                // Rows with equal thickness, width and length keep their previous GYONO order.
                DataTable dt = Query(con, "SELECT rowid, ATSU_MC8, HABA_MC8, HABA2_MC8, NAGASA_MC8, MEJI_MC8 FROM MJWORKD_TBL ORDER BY CAST(ATSU_MC8 AS REAL) DESC, CAST(HABA_MC8 AS REAL) DESC, CAST(NAGASA_MC8 AS REAL) DESC, GYONO_MC8");
                var spec = new List<string>();
                int no = 0;
                foreach (DataRow r in dt.Rows)
                {
                    // The spec key joins ATSU, HABA, HABA2, NAGASA and MEJI. Each new key gets the
                    // next number in first-seen order: with start 12, the first spec gets
                    // head+"012", the second head+"013", and a repeated spec reuses its number.
                    string key = string.Join("|", r.ItemArray.Skip(1).Select(Str));
                    if (!spec.Contains(key)) spec.Add(key);
                    Exec(con, "UPDATE MJWORKD_TBL SET GYONO_MC8 = @p0, WARIFU_MC8 = @p1 WHERE rowid = @p2",
                        ++no, head + (start + spec.IndexOf(key)).ToString("000"), r[0]);
                }
            });
        }

        /// <summary>
        /// 割符の先頭３文字の変更（A0012→B0012）
        /// </summary>
        public static void Work_WarifuChg(string old3, string new3)
        {
            // A row whose first old3.Length characters equal old3 gets new3 plus the rest of its
            // text. With old3 "A00", substr from position 4 of "A0012" is "12", so new3 "B00"
            // gives "B0012".
            Run(con => Exec(con, "UPDATE MJWORKD_TBL SET WARIFU_MC8 = @p1 || substr(WARIFU_MC8, @p2) WHERE substr(WARIFU_MC8, 1, @p3) = @p0",
                old3, new3, old3.Length + 1, old3.Length));
        }

        /// <summary>
        /// ワークの先頭行の割符
        /// </summary>
        public static string Work_StWarifu()
        {
            // Returns "" when the work has no rows.
            using (var con = Con()) return Str(Scalar(con, "SELECT WARIFU_MC8 FROM MJWORKD_TBL ORDER BY GYONO_MC8 LIMIT 1"));
        }

        /// <summary>
        /// 目地記号の変換（d=1:戻す、工場26:H→P、他:T→F U→G C→J H→L）
        /// </summary>
        public static void MejiChg(double kojoCode, double d)
        {
            // Rules run in order, and each one sees the result of the one before. With d == 1,
            // both P and L become H; for factory 26, only H becomes P.
            string[][] rule = d == 1 ? new[] { new[] { "P", "H" }, new[] { "F", "T" }, new[] { "G", "U" }, new[] { "J", "C" }, new[] { "L", "H" } }
                : kojoCode == 26 ? new[] { new[] { "H", "P" } }
                : new[] { new[] { "T", "F" }, new[] { "U", "G" }, new[] { "C", "J" }, new[] { "H", "L" } };
            Run(con =>
            {
                // The replacements chain, so each MEJI is rewritten in C# and written back row by
                // row.
                foreach (DataRow r in Query(con, "SELECT rowid, MEJI_MC8 FROM MJWORKD_TBL").Rows)
                {
                    string m = Str(r[1]);
                    foreach (var x in rule) m = m.Replace(x[0], x[1]);
                    Exec(con, "UPDATE MJWORKD_TBL SET MEJI_MC8 = @p0 WHERE rowid = @p1", m, r[0]);
                }
            });
        }

        //
        // マスタ
        //

        static SQLiteConnection Master(string x)
        {
            // A null x means master.db under AppDbPath. A missing file is first created from
            // db\master.sql, then a new connection is returned for the caller to dispose.
            string file = x ?? msystem.Mysetup.AppDbPath + "\\master.db";
            if (!File.Exists(file))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                using (var con = Con(file)) Exec(con, File.ReadAllText(System.Windows.Forms.Application.StartupPath + "\\db\\master.sql"));
            }
            return Con(file);
        }

        static DataTable MasterQuery(string x, string sql, params object[] p)
        {
            using (var con = Master(x)) return Query(con, sql, p);
        }

        /// <summary>
        /// 製品一覧（Code, Name2, image）
        /// </summary>
        public static DataTable SeihinDataTable(string itype, string x)
        {
            return MasterQuery(x, "SELECT Code, Name2, image FROM SEIHIN WHERE bunrui = @p0 ORDER BY rowid", itype);
        }

        /// <summary>
        /// 製品名（コードは数値で比較）
        /// </summary>
        public static string SeihinMei(string itype, string code)
        {
            // The code is compared as a number, so stored and given codes may differ in leading
            // zeros. Returns "" when nothing matches.
            DataTable dt = MasterQuery(null, "SELECT Name2 FROM SEIHIN WHERE bunrui = @p0 AND CAST(Code AS INTEGER) = @p1", itype, (long)msystem.IsNumeric(code));
            return dt.Rows.Count == 0 ? "" : Str(dt.Rows[0][0]);
        }

        /// <summary>
        /// 常備品・規格品の一覧（addSql は絞込みの条件）
        /// </summary>
        public static DataTable JoubiDataTable(int itype, string code, string addSql, string x)
        {
            string cols = itype == 6 ? "Warifu, Name, Kigou, Bikou" : "Warifu, Shurui, Atsu, Haba1, Length, M3, Type, Haba2, Name, Kigou, Bikou";
            // addSql is added as SQL text after the code filter and before ORDER BY, so it must be
            // a full condition such as "AND …". Class 6 returns a shorter column set.
            return MasterQuery(x, "SELECT " + cols + " FROM JOUBI WHERE bunrui = @p0 AND CAST(code AS INTEGER) = CAST(@p1 AS INTEGER) " + addSql + " ORDER BY rowid", itype, code);
        }

        /// <summary>
        /// 規格品（panelChk の照合用）
        /// </summary>
        public static DataTable KikakuHin_Tbl(int bunrui, string code, string x)
        {
            // Class 6 returns its own shorter column set.
            string cols = bunrui == 6 ? "Warifu, Name, Kigou, Bikou" : "Warifu, Atsu, Haba1, Shurui, Type, Haba2, Length";
            return MasterQuery(x, "SELECT " + cols + " FROM KIKAKU WHERE bunrui = @p0 AND CAST(code AS INTEGER) = CAST(@p1 AS INTEGER) ORDER BY rowid", bunrui, code);
        }

        /// <summary>
        /// 単価（code, A, B, C）
        /// </summary>
        public static DataTable Tanka_tbl()
        {
            return MasterQuery(null, "SELECT code, A, B, C FROM TANKA ORDER BY code");
        }

        /// <summary>
        /// 部位ごとの品種区分の数量（A に全 m3）
        /// </summary>
        public static DataTable Hinsyu_table()
        {
            // B and C are always '0' here; A holds each part's total m3.
            return Query("SELECT MJUCHUNO_MC7, SEIHINNO_MC7, SEIHINMEI_MC7, MSWARIFU_MC7, MJATU_MC7, KJGOUKEIM3_MC7 AS A, '0' AS B, '0' AS C, KJGOUKEISU_MC7, KJGOUKEIM2_MC7, MJUCHUID_MC7 FROM PB_MKJUH_TBL ORDER BY MJUCHUNO_MC7");
        }

        //
        // 物件・送信
        //

        /// <summary>
        /// 作成ソフトのコード
        /// </summary>
        public static void SoftC_Save(string code)
        {
            // Kept in memory and written to the open file.
            Buken.SakuseiSoftC = code;
            Run(con => Exec(con, "INSERT OR REPLACE INTO BUKEN_TBL (KOUMOKU, ATAI) VALUES ('SakuseiSoftC', @p0)", code));
        }

        public static void Edish_Save(string s)
        {
            // null is kept as "".
            EdishText = s ?? "";
            Run(con => Exec(con, "INSERT OR REPLACE INTO BUKEN_TBL (KOUMOKU, ATAI) VALUES ('EDISH', @p0)", EdishText));
        }

        public static string Edish_Str()
        {
            return EdishText;
        }

        /// <summary>
        /// 送信用ファイル（開いている物件のコピー）を選んだ部位だけに。開いている物件には発注日と送信回数を記録。
        /// </summary>
        public static void Create_SendData(string[] ids, string mslPath)
        {
            // One @pN placeholder per id, so the ids bind as parameters.
            string list = string.Join(", ", ids.Select((s, k) => "@p" + k));
            // Trims the copy at mslPath, not the open file: parts outside ids and their details
            // are deleted and the work tables are emptied, all in one transaction.
            using (var con = Con(mslPath))
            using (var tr = con.BeginTransaction())
            {
                Exec(con, "DELETE FROM PB_MKJUH_TBL WHERE MJUCHUID_MC7 NOT IN (" + list + ")", ids);
                Exec(con, "DELETE FROM MJUCHUD_TBL WHERE MJUCHUID_MC8 NOT IN (" + list + ")", ids);
                Exec(con, "DELETE FROM MJWORKH_TBL");
                Exec(con, "DELETE FROM MJWORKD_TBL");
                tr.Commit();
            }
            string today = DateTime.Today.ToString("yyyyMMdd");
            Run(con =>
            {
                // The send count starts again at 1 when it is 0 or 100 and over; otherwise it goes
                // up by 1. For example, 99 becomes 100 and 100 becomes 1.
                foreach (string id in ids)
                    Exec(con, "UPDATE PB_MKJUH_TBL SET ORDERDATE_MC7 = @p1, MSOSHINKAI_MC7 = CASE WHEN CAST(MSOSHINKAI_MC7 AS INTEGER) = 0 OR CAST(MSOSHINKAI_MC7 AS INTEGER) >= 100 THEN '1' ELSE CAST(CAST(MSOSHINKAI_MC7 AS INTEGER) + 1 AS TEXT) END WHERE MJUCHUID_MC7 = @p0", id, today);
            });
            // The same change goes to the loaded slots, so memory matches the file without a
            // reload.
            for (int i = 1; i < Bui.maxnum; i++)
            {
                if (!ids.Contains(Bui.MJuchuID[i])) continue;
                int s = (int)msystem.IsNumeric(Bui.MSoshinkai[i]);
                Bui.OrderDate[i] = today;
                Bui.MSoshinkai[i] = (s == 0 || s >= 100 ? 1 : s + 1).ToString();
            }
        }
    }
}
