/*
 * Static helpers and settings shared by the rest of the program. Setup_Read fills the static
 * Mysetup, Dairiten and permission values from an XML settings file, and Setup_Write writes the
 * same elements back, so a value changed in memory persists only after a write. The text helpers
 * measure and cut strings in Shift_JIS bytes and convert between full-width and half-width forms.
 * The data helpers turn server query results, fixed-width text files and SQLite commands into
 * DataTables or row counts. The remaining helpers start processes or downloads, branching on
 * whether the platform is Unix.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace bririmex
{
    /// <summary>
    /// 共通関数（文字列・数値・ＩＤ・データ取得・プロセス起動）と設定値
    /// </summary>
    public class msystem
    {
        /// <summary>
        /// Shared by the byte-counting helpers and the CSV writer.
        /// </summary>
        static readonly Encoding SJis = Encoding.GetEncoding("Shift_JIS");

        /// <summary>
        /// 設定値（設定ファイル setup.xml より）
        /// </summary>
        public struct Mysetup
        {
            public static string OpenFileName = "";   // 開いている物件ファイル
            public static string AppDbPath = "";      // import.xlsx とマスタの場所
            public static string PW = "";
            public static string ID = "";
            /// <summary>
            /// These defaults stay when the settings file is missing or lacks the element;
            /// Setup_Read stores non-numeric text as 0 and truncates a fraction, so "2.9" gives 2.
            /// </summary>
            public static int SType = 1;              // 発注名称の形式
            public static int Factory = 30;           // 工場コード
        }

        public struct Dairiten
        {
            public static string Teisyutsusaki = "";  // 提出先コード
            public static string JigoNo = "";         // 事業所番号
        }

        // 権限（設定ファイルで 1 のとき有効）
        static bool _AllClion, _AnaHole, _Obtero, _Kuwata, _AllBelrovik;

        /// <summary>
        /// Each flag is false until Setup_Read sees its element with text exactly "1"; any other
        /// text, "true" included, turns it off.
        /// </summary>
        public static bool AllClionChk() { return _AllClion; }
        public static bool AnaHole_Chk() { return _AnaHole; }
        public static bool ObteroChk() { return _Obtero; }
        public static bool KuwataChk() { return _Kuwata; }
        public static bool AllBelrovikChk() { return _AllBelrovik; }

        /// <summary>
        /// 設定ファイルの読込み。無いファイルは今の値のまま。
        /// </summary>
        public static void Setup_Read(string FileName)
        {
            // A missing file leaves every value as it was, apart from the AppDbPath default
            // applied below.
            if (File.Exists(FileName))
            {
                System.Xml.XmlTextReader reader = null;
                try
                {
                    reader = new System.Xml.XmlTextReader(FileName);
                    // With no resolver the reader does not fetch external resources that a DTD in
                    // the file might name.
                    reader.XmlResolver = null;
                    while (reader.Read())
                    {
                        // Only element starts matter; ReadString returns the element's text, and
                        // element names not listed here are skipped.
                        if (reader.NodeType != System.Xml.XmlNodeType.Element) continue;
                        switch (reader.LocalName)
                        {
                            case "OpenFileName": Mysetup.OpenFileName = reader.ReadString(); break;
                            case "AppDbPath": Mysetup.AppDbPath = reader.ReadString(); break;
                            case "PW": Mysetup.PW = reader.ReadString(); break;
                            case "ID": Mysetup.ID = reader.ReadString(); break;
                            case "SType": Mysetup.SType = (int)IsNumeric(reader.ReadString()); break;
                            case "Factory": Mysetup.Factory = (int)IsNumeric(reader.ReadString()); break;
                            case "Teisyutsusaki": Dairiten.Teisyutsusaki = reader.ReadString(); break;
                            case "JigoNo": Dairiten.JigoNo = reader.ReadString(); break;
                            case "AllClionChk": _AllClion = reader.ReadString() == "1"; break;
                            case "AnaHole_Chk": _AnaHole = reader.ReadString() == "1"; break;
                            case "ObteroChk": _Obtero = reader.ReadString() == "1"; break;
                            case "KuwataChk": _Kuwata = reader.ReadString() == "1"; break;
                            case "AllBelrovikChk": _AllBelrovik = reader.ReadString() == "1"; break;
                        }
                    }
                }
                catch (Exception excp)
                {
                    // Values read before the error keep their new values, and the rest keep what
                    // they had.
                    MessageBox.Show(excp.Message);
                }
                finally
                {
                    if (reader != null) reader.Close();
                }
            }
            // This runs even without a file, so AppDbPath is never empty afterwards: an empty
            // value becomes the db folder under the startup folder.
            if (Mysetup.AppDbPath == "") Mysetup.AppDbPath = Application.StartupPath + "\\db";
        }

        /// <summary>
        /// 設定ファイルの保存
        /// </summary>
        public static void Setup_Write(string FileName)
        {
            System.Xml.XmlTextWriter writer = null;
            try
            {
                // Overwrites the file in UTF-8 with one element per setting under setup, using the
                // names Setup_Read matches, so a write followed by a read restores the same
                // values.
                writer = new System.Xml.XmlTextWriter(FileName, Encoding.UTF8);
                writer.Formatting = System.Xml.Formatting.Indented;
                writer.WriteStartDocument();
                writer.WriteStartElement("setup");
                writer.WriteElementString("OpenFileName", Mysetup.OpenFileName);
                writer.WriteElementString("AppDbPath", Mysetup.AppDbPath);
                writer.WriteElementString("PW", Mysetup.PW);
                writer.WriteElementString("ID", Mysetup.ID);
                writer.WriteElementString("SType", Mysetup.SType.ToString());
                writer.WriteElementString("Factory", Mysetup.Factory.ToString());
                writer.WriteElementString("Teisyutsusaki", Dairiten.Teisyutsusaki);
                writer.WriteElementString("JigoNo", Dairiten.JigoNo);
                // Flags are written as 1 or 0 because Setup_Read treats only "1" as on.
                writer.WriteElementString("AllClionChk", _AllClion ? "1" : "0");
                writer.WriteElementString("AnaHole_Chk", _AnaHole ? "1" : "0");
                writer.WriteElementString("ObteroChk", _Obtero ? "1" : "0");
                writer.WriteElementString("KuwataChk", _Kuwata ? "1" : "0");
                writer.WriteElementString("AllBelrovikChk", _AllBelrovik ? "1" : "0");
                writer.WriteEndElement();
                writer.WriteEndDocument();
            }
            catch (Exception excp)
            {
                MessageBox.Show(excp.Message);
            }
            finally
            {
                if (writer != null) writer.Close();
            }
        }

        //
        // 数値・文字列
        //

        /// <summary>
        /// 数値ならその値、空白や数値でない文字列は 0
        /// </summary>
        public static double IsNumeric(string s)
        {
            double d;
            // Surrounding spaces, a sign, a decimal point, an exponent and comma thousands
            // separators are accepted under the invariant culture: " 1,234.5 " gives 1234.5, "1e3"
            // gives 1000, and "abc" or null gives 0.
            if (s == null || !double.TryParse(s.Trim(), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out d)) return 0;
            // Text such as "NaN" or "Infinity" parses, so it is mapped to 0 here.
            if (double.IsNaN(d) || double.IsInfinity(d)) return 0;
            return d;
        }

        /// <summary>
        /// 数値として読めるか
        /// </summary>
        public static bool NumChk(string s)
        {
            double d;
            // Same parse rules as IsNumeric, but true for "NaN" and "Infinity", which IsNumeric
            // turns into 0; null and blank text give false.
            return s != null && double.TryParse(s.Trim(), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out d);
        }

        /// <summary>
        /// 右寄せ固定長（長い値は右側 len 文字、短い値は pad で左詰め）
        /// </summary>
        public static string right_str(int len, string s, string pad = "0")
        {
            if (s == null) s = "";
            // Long values keep their rightmost len characters; short ones are padded on the left
            // with the first character of pad: right_str(5, "12") is "00012", right_str(3,
            // "12345") is "345".
            if (s.Length >= len) return s.Substring(s.Length - len);
            return s.PadLeft(len, pad[0]);
        }

        /// <summary>
        /// 右から n 文字
        /// </summary>
        public static string Right(string s, int n)
        {
            if (s == null || n <= 0) return "";
            // Right("abc", 5) returns "abc" whole; an n of zero or less gives "".
            return s.Length <= n ? s : s.Substring(s.Length - n);
        }

        public static bool HasString(string s, string find)
        {
            if (s == null) return false;
            // A null find counts as empty, which every non-null s contains; the match is ordinal,
            // so case and width must agree.
            return s.IndexOf(find ?? "", StringComparison.Ordinal) >= 0;
        }

        /// <summary>
        /// Shift_JIS のバイト数
        /// </summary>
        public static int StrByte(string s)
        {
            // Null counts as 0 bytes; ASCII and half-width kana take 1 byte each and full-width
            // characters 2, so "Aア" is 3.
            return SJis.GetByteCount(s ?? "");
        }

        /// <summary>
        /// Shift_JIS のバイト位置（0 から）で切り出す。途中で切れる全角文字は含めない。
        /// </summary>
        public static string MidB(string s, int startByte, int byteLen)
        {
            if (s == null || byteLen <= 0) return "";
            var sb = new StringBuilder();
            int pos = 0;
            foreach (char c in s)
            {
                int n = SJis.GetByteCount(c.ToString());
                // A character is kept only when all its bytes lie in [startByte, startByte +
                // byteLen): for "AアB", MidB(s, 0, 2) drops ア because it would end past byte 2 and
                // returns "A", and MidB(s, 2, 2) skips ア, which starts at byte 1, returning "B".
                if (pos >= startByte && pos + n <= startByte + byteLen) sb.Append(c);
                pos += n;
            }
            return sb.ToString();
        }

        /// <summary>
        /// byteLen バイトずつに分ける（全角文字は分けない）
        /// </summary>
        public static string[] mbStrSplit(string s, int byteLen)
        {
            var list = new System.Collections.Generic.List<string>();
            var sb = new StringBuilder();
            int pos = 0;
            foreach (char c in s ?? "")
            {
                int n = SJis.GetByteCount(c.ToString());
                // A piece closes when the next character would push it past byteLen, so a
                // double-byte character is never split: "ABアイ" with byteLen 3 gives "AB", "ア",
                // "イ". The sb.Length check stops a character wider than byteLen from producing an
                // empty piece.
                if (pos + n > byteLen && sb.Length > 0)
                {
                    list.Add(sb.ToString());
                    sb.Clear();
                    pos = 0;
                }
                sb.Append(c);
                pos += n;
            }
            if (sb.Length > 0) list.Add(sb.ToString());
            return list.ToArray();
        }

        // 全角カナと半角カナの対応
        const string ZenKana = "。「」、・ヲァィゥェォャュョッーアイウエオカキクケコサシスセソタチツテトナニヌネノハヒフヘホマミムメモヤユヨラリルレロワン゛゜";
        /// <summary>
        /// ZenKana and HanKana are parallel: the same index gives the two forms of one character.
        /// Voiced and semi-voiced kana are listed apart because their half-width form takes two
        /// characters.
        /// </summary>
        const string HanKana = "｡｢｣､･ｦｧｨｩｪｫｬｭｮｯｰｱｲｳｴｵｶｷｸｹｺｻｼｽｾｿﾀﾁﾂﾃﾄﾅﾆﾇﾈﾉﾊﾋﾌﾍﾎﾏﾐﾑﾒﾓﾔﾕﾖﾗﾘﾙﾚﾛﾜﾝﾞﾟ";
        const string Dakuon = "ガギグゲゴザジズゼゾダヂヅデドバビブベボ";
        const string Handakuon = "パピプペポ";

        /// <summary>
        /// 全角→半角（英数記号・空白・カタカナ）
        /// </summary>
        public static string Hankaku(string s)
        {
            if (s == null) return "";
            var sb = new StringBuilder();
            foreach (char c in s)
            {
                // Voiced kana are found through their base: ガ minus one code point is カ and パ
                // minus two is ハ, so ガ becomes ｶﾞ and パ becomes ﾊﾟ; ヴ is not in Dakuon and has its
                // own branch.
                int k = ZenKana.IndexOf(c);
                // Full-width ASCII U+FF01 to U+FF5E lies 0xFEE0 above ASCII: 'Ａ' (U+FF21) minus
                // 0xFEE0 is 'A' (U+0041).
                if (c >= '\uFF01' && c <= '\uFF5E') sb.Append((char)(c - 0xFEE0));
                else if (c == '\u3000') sb.Append(' ');
                else if (k >= 0) sb.Append(HanKana[k]);
                else if (Dakuon.IndexOf(c) >= 0) sb.Append(HanKana[ZenKana.IndexOf((char)(c - 1))]).Append('ﾞ');
                else if (Handakuon.IndexOf(c) >= 0) sb.Append(HanKana[ZenKana.IndexOf((char)(c - 2))]).Append('ﾟ');
                else if (c == 'ヴ') sb.Append("ｳﾞ");
                else sb.Append(c);
            }
            return sb.ToString();
        }

        /// <summary>
        /// 半角→全角（英数記号・空白・カタカナ、濁点・半濁点は合成）
        /// </summary>
        public static string Zenkaku(string s)
        {
            if (s == null) return "";
            var sb = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                char c = s[i];
                int k = HanKana.IndexOf(c);
                // The reverse of Hankaku: '!' to '~' move up by 0xFEE0, and a space becomes the
                // ideographic space U+3000.
                if (c >= '!' && c <= '~') sb.Append((char)(c + 0xFEE0));
                else if (c == ' ') sb.Append('\u3000');
                else if (k >= 0)
                {
                    char z = ZenKana[k];
                    // The next character is looked at so a base and its mark merge: ｶﾞ gives カ
                    // plus one, ガ; ﾊﾟ gives パ; ｳﾞ gives ヴ; i then skips the mark. A mark that
                    // cannot merge, as after ｱ, is left for the next turn, where it becomes ゛.
                    char next = i + 1 < s.Length ? s[i + 1] : '\0';
                    if (next == 'ﾞ' && Dakuon.IndexOf((char)(z + 1)) >= 0) { z++; i++; }
                    else if (next == 'ﾞ' && z == 'ウ') { z = 'ヴ'; i++; }
                    else if (next == 'ﾟ' && Handakuon.IndexOf((char)(z + 2)) >= 0) { z += (char)2; i++; }
                    sb.Append(z);
                }
                else sb.Append(c);
            }
            return sb.ToString();
        }

        //
        // ＩＤ・日付・ハッシュ
        //

        /// <summary>
        /// 受注ＩＤ：日時＋連番３桁（新規手入力は連番の代わりにミリ秒）。同じ秒に出した ID とは重ねない
        /// </summary>
        public static string BRIRIMEX_ID(int kind, int seq)
        {
            DateTime now = DateTime.Now;
            // Only kind 0 with seq 0 uses the clock's milliseconds as the counter, so 457 ms gives
            // the suffix 457; every other call uses seq as given.
            if (kind == 0 && seq == 0) seq = now.Millisecond;
            string id;
            // A 14-digit local timestamp plus seq modulo 1000 in three digits. If that string was
            // already issued in this process, the loop retries with seq + 1, so two calls with seq
            // 7 in one second give 007 and then 008.
            while (!IssuedID.Add(id = now.ToString("yyyyMMddHHmmss") + (seq++ % 1000).ToString("D3"))) { }
            return id;
        }

        /// <summary>
        /// Every ID issued since the process started; it is held only in memory and never cleared,
        /// so it does not cover IDs from earlier runs.
        /// </summary>
        static readonly HashSet<string> IssuedID = new HashSet<string>();

        public static string get_MD5(string s)
        {
            using (var md5 = System.Security.Cryptography.MD5.Create())
            {
                // Lowercase hex of the MD5 hash of the UTF-8 bytes, 32 characters long.
                return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(s)).Select(b => b.ToString("x2")));
            }
        }

        /// <summary>
        /// yyyyMMdd を日付に（読めない値は今日）
        /// </summary>
        public static DateTime Ndate_str(string s)
        {
            DateTime d;
            if (DateTime.TryParseExact(s ?? "", "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out d)) return d;
            // Text not in exact yyyyMMdd form goes through the current culture's general parse;
            // only when both parses fail is today's date, at 00:00, returned.
            if (DateTime.TryParse(s ?? "", out d)) return d;
            return DateTime.Today;
        }

        /// <summary>
        /// yyyyMMdd → yy/MM/dd
        /// </summary>
        public static string convDate(string s)
        {
            // Anything that is not exactly eight digits, null included, comes back unchanged;
            // otherwise the first two digits are dropped, so "12345678" becomes "34/56/78".
            if (s == null || s.Length != 8 || !s.All(char.IsDigit)) return s;
            return s.Substring(2, 2) + "/" + s.Substring(4, 2) + "/" + s.Substring(6, 2);
        }

        //
        // データ取得
        //

        /// <summary>
        /// サーバーの照会結果（DataTable XML）を読む。失敗は空の表。
        /// </summary>
        public static DataTable Url2Dt(string url)
        {
            try
            {
                var ds = new DataSet();
                // Only the first table is returned. Any exception, or a response with no table,
                // yields a new table with no columns, so a failure looks like an empty result.
                ds.ReadXml(new StringReader(DataImport.WebGet(url)));
                if (ds.Tables.Count > 0) return ds.Tables[0];
            }
            catch
            {
            }
            return new DataTable();
        }

        /// <summary>
        /// 割付マスタ（ora2dt..割付）を品番のリストでまとめて照会
        /// </summary>
        public static DataTable WarifuDt(int mode, string inList)
        {
            // mode becomes part of the queried file name, and inList is percent-encoded so commas,
            // quotes and spaces in it survive in the query string.
            return Url2Dt("https://app.example/G21con/ora2dt.aspx?file=bririmex/warifu" + mode + "&data1=" + Uri.EscapeDataString(inList));
        }

        /// <summary>
        /// 固定長テキスト（バイト幅）を Column000… の表に
        /// </summary>
        public static DataTable TextField2Dt(string path, string encodingName, int[] widths)
        {
            var dt = new DataTable();
            // Columns are named Column000, Column001 and so on, one per width; a missing file
            // gives these columns and no rows.
            for (int i = 0; i < widths.Length; i++) dt.Columns.Add("Column" + i.ToString("000"));
            if (!File.Exists(path)) return dt;
            var enc = Encoding.GetEncoding(encodingName);
            foreach (string line in File.ReadAllLines(path, enc))
            {
                // Widths count encoded bytes, not characters: with widths {3, 2} the line "ABCDE"
                // gives "ABC" and "DE", each trimmed.
                byte[] b = enc.GetBytes(line);
                var row = dt.NewRow();
                int pos = 0;
                for (int i = 0; i < widths.Length; i++)
                {
                    // n is clamped to the bytes left, while pos still advances by the full width,
                    // so on a short line the later columns get "": "AB" gives "AB" and "".
                    int n = Math.Max(0, Math.Min(widths[i], b.Length - pos));
                    row[i] = n > 0 ? enc.GetString(b, pos, n).Trim() : "";
                    pos += widths[i];
                }
                dt.Rows.Add(row);
            }
            return dt;
        }

        /// <summary>
        /// 物件ファイル（SQLite）に SQL をまとめて実行（失敗はロールバック）
        /// </summary>
        public static int ExecuteSQL(string dbPath, string sql)
        {
            using (var con = new System.Data.SQLite.SQLiteConnection("Data Source=" + dbPath))
            {
                // The connection opens outside the try, so a failure to open throws to the caller
                // instead of returning -1.
                con.Open();
                using (var tr = con.BeginTransaction())
                using (var cmd = con.CreateCommand())
                {
                    try
                    {
                        cmd.CommandText = sql;
                        // The whole sql text runs as one command inside the transaction, so all
                        // statements in it commit or roll back together.
                        int n = cmd.ExecuteNonQuery();
                        tr.Commit();
                        return n;
                    }
                    catch
                    {
                        // -1 marks failure, distinct from 0 rows affected; the exception itself is
                        // discarded.
                        tr.Rollback();
                        return -1;
                    }
                }
            }
        }

        /// <summary>
        /// DataTable を CSV（Shift_JIS）に保存
        /// </summary>
        public void ConvertDataTableToCsv(DataTable dt, string csvPath, bool writeHeader)
        {
            // Overwrites csvPath; each line ends in CRLF, and a DBNull cell is written as an empty
            // field.
            using (var sw = new StreamWriter(csvPath, false, SJis))
            {
                if (writeHeader)
                    sw.Write(string.Join(",", dt.Columns.Cast<DataColumn>().Select(c => EncloseDoubleQuotesIfNeed(c.ColumnName))) + "\r\n");
                foreach (DataRow r in dt.Rows)
                    sw.Write(string.Join(",", r.ItemArray.Select(v => EncloseDoubleQuotesIfNeed(v.ToString()))) + "\r\n");
            }
        }

        static string EncloseDoubleQuotesIfNeed(string field)
        {
            // Quoting is used for a quote, comma, CR or LF, or for a leading or trailing space or
            // tab; inner quotes are doubled, so a"b is written as "a""b".
            if (field.IndexOfAny(new[] { '"', ',', '\r', '\n' }) >= 0 || field != field.Trim(' ', '\t'))
                return "\"" + field.Replace("\"", "\"\"") + "\"";
            return field;
        }

        //
        // プロセス・ネットワーク
        //

        static bool IsUnix { get { return Environment.OSVersion.Platform == PlatformID.Unix; } }

        /// <summary>
        /// ファイル・URL を関連付けで開く（Unix では exe は直接、他は xdg-open）
        /// </summary>
        public static bool ProcessStart(string target, string args)
        {
            // On Windows, target and args go straight to Process.Start. On Unix, backslashes
            // become slashes; an .exe is started directly with args, and anything else goes to
            // xdg-open with the path quoted and args left out.
            if (!IsUnix)
                Process.Start(target, args);
            else if (target.EndsWith(".exe", StringComparison.OrdinalIgnoreCase))
                Process.Start(target.Replace('\\', '/'), (args ?? "").Replace('\\', '/'));
            else
                Process.Start(new ProcessStartInfo("xdg-open", "\"" + target.Replace('\\', '/') + "\"") { UseShellExecute = false });
            // Returns true whenever it returns at all; a failed start throws to the caller
            // instead.
            return true;
        }

        /// <summary>
        /// バッチを起動し、終了まで待つ（Unix では /bin/sh で実行）
        /// </summary>
        public static bool WaitForExitDos(int mode, string exe, string args)
        {
            try
            {
                var p = new Process();
                if (IsUnix)
                {
                    p.StartInfo.FileName = "/bin/sh";
                    // On Unix, exe is run as a shell script: its path is quoted and slashes fixed,
                    // while args are appended unquoted.
                    p.StartInfo.Arguments = "\"" + exe.Replace('\\', '/') + "\" " + (args ?? "").Replace('\\', '/');
                }
                else
                {
                    p.StartInfo.FileName = exe;
                    p.StartInfo.Arguments = args;
                }
                p.StartInfo.UseShellExecute = false;
                p.StartInfo.CreateNoWindow = true;
                p.Start();
                // This blocks the calling thread until the process ends; the exit code is not
                // read, so true only means it started and finished, and false means starting or
                // waiting threw.
                p.WaitForExit();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// ダウンロード（n 回まで試す）
        /// </summary>
        public static bool download(string url, string savePath, int n)
        {
            // At least one attempt is made even when n is 0 or negative; attempts follow one
            // another with no delay, and each error is discarded.
            for (int i = 0; i < Math.Max(1, n); i++)
            {
                try
                {
                    // The target folder is created first so DownloadFile can write there; an
                    // existing folder is left as it is.
                    Directory.CreateDirectory(Path.GetDirectoryName(savePath));
                    using (var wc = new System.Net.WebClient()) wc.DownloadFile(url, savePath);
                    return true;
                }
                catch
                {
                }
            }
            return false;
        }

        public static string ProgramFilesx86()
        {
            string p = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86);
            // GetFolderPath returns an empty string when the folder does not exist on this system,
            // so the startup folder is returned instead.
            return p != "" ? p : Application.StartupPath;
        }
    }

    /// <summary>
    /// 文字列変換
    /// </summary>
    public static class mstring
    {
        /// <summary>
        /// Gives the same result as msystem.Hankaku, reached through this static class.
        /// </summary>
        public static string ZenToHan(string s) { return msystem.Hankaku(s); }
    }
}
