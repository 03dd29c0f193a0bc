/*
 * Brings outside data into the program and merges order records between SQLite files. DataImport
 * reads Shift_JIS CSV and text files, Excel sheets through Spire.Xls and HTTP responses into
 * DataTables or string arrays, runs a batch file under the Documents folder, and builds lookup
 * arrays and a query URL from code fields. datajoin works on the SQLite file named by
 * msystem.Mysetup.OpenFileName and attaches a second file as AddDB to count or list orders whose
 * MJUCHUID_MC7 values match. Join_Data copies that file's rows through the work tables,
 * renumbering them past the current maximums before appending them to the main tables.
 */
using System;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

using Spire.Xls;

namespace bririmex
{
	class DataImport
	{
		/// <summary>
		/// Holds the result of the latest Read_Text call; every call replaces it.
		/// </summary>
		public static string[] lines;

		/// <summary>
		/// The line argument acts as a flag: 0 gives generated names Column000, Column001… and
		/// keeps the first record as data, while any other value takes column names from the first
		/// record. Any exception ends reading, and the table is returned with the rows added so
		/// far.
		/// </summary>
		public DataTable CsvReader(string filename, int line)
		{
			string[] fields;
			DataTable csvData = new DataTable();
			try
			{
				//文字コードを指定する
				System.Text.Encoding enc =
					System.Text.Encoding.GetEncoding("Shift_JIS");
				//TextFieldParserオブジェクトを作成
				using Microsoft.VisualBasic.FileIO.TextFieldParser tfp =
					new Microsoft.VisualBasic.FileIO.TextFieldParser(filename, enc);
				//フィールドが文字で区切られているとする
				tfp.TextFieldType = Microsoft.VisualBasic.FileIO.FieldType.Delimited;
				//区切り文字はコンマ
				tfp.SetDelimiters(new string[] { "," });

				int chk_col = 0;
				while (!tfp.EndOfData)
				{
					fields = tfp.ReadFields();
					// The column count comes from the first record, so a later record with fewer
					// fields throws inside the copy loop and stops the read there.
					if (line == 0)
					{
						int colC = fields.Length;
						for (int i = 0; i < colC; i++)
						{
							string n = string.Format("{0:000}", i);
							csvData.Columns.Add("Column" + n);
						}
						line++;
						chk_col = 1;
					}
					else
					{
						if (chk_col == 0)
						{
							int colC = fields.Length;
							for (int i = 0; i < colC; i++)
							{
								csvData.Columns.Add(fields[i], typeof(string));
							}
							// Skips past the header so it is not stored as a row; if the header is
							// the only line, this returns null and the resulting exception leaves
							// a table with columns but no rows.
							fields = tfp.ReadFields();
							chk_col = 1;
						}
					}

					DataRow row = csvData.NewRow();
					for (int up = 0; up < csvData.Columns.Count; up++)
					{
						row[up] = fields[up];
					}

					csvData.Rows.Add(row);
				}
				tfp.Dispose();
			}
			catch (Exception)
			{
			}
			return csvData;
		}

		public static void Pdf2Txt(string FileName)
		{
			Cursor oldCsr = System.Windows.Forms.Cursor.Current;
			System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
			string PAth = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
			// The batch file receives three quoted arguments: this output folder, the input file,
			// and TEMP\belrovik.txt.
			string OPAth = PAth + "\\BELROVIK\\BRIRIMEX\\d2txt\\";
			// The batch writes belrovik.txt into TEMP, so that folder must exist first.
			if (!(System.IO.Directory.Exists(PAth + "\\BELROVIK\\TEMP")))
				System.IO.Directory.CreateDirectory(PAth + "\\BELROVIK\\TEMP");
			string batFile = PAth + "\\BELROVIK\\BRIRIMEX\\d2txt\\d2txt.bat";
			string strParameter = " \"" + OPAth + "\"" + "  \"" + FileName + "\" " + " \"" + PAth + "\\BELROVIK\\TEMP\\belrovik.txt" + "\"";
			msystem.WaitForExitDos(0, batFile, strParameter);
			// Waits an extra second after the batch call before the wait cursor is restored.
			System.Threading.Thread.Sleep(1000);
			System.Windows.Forms.Cursor.Current = oldCsr;
		}

		/// <summary>
		/// Returns three strings from Jyutaku_data, looked up by maker and the first two characters
		/// of SWarifu, for example "FX12" becomes "FX".
		/// </summary>
		public static string[] Clionj(string Maker, string SWeight, string SWarifu, string Aisyou)
		{
			string[] Read_Data = { "", "", "" };
			if (SWarifu.Length > 1)
				SWarifu = SWarifu.Substring(0, 2);
			string[] data = mtool.Oyaji.Jyutaku_data(Maker, SWarifu);
			Read_Data[0] = data[0];
			Read_Data[1] = data[1];
			// When IsNumeric(SWeight) gives 4700 or more, the fourth element replaces the default
			// second element.
			if (msystem.IsNumeric(SWeight) >= 4700) Read_Data[1] = data[2];
			Read_Data[2] = data[3];
			// A non-empty Aisyou overrides the looked-up third value.
			if (Aisyou != "") Read_Data[2] = Aisyou;
			return Read_Data;
		}

		public static string[] Clionj2(string DairitenCode)
		{
			string[] Read_Data = mtool.Oyaji.Jdairi_data(DairitenCode);
			return Read_Data;
		}

		public static DataTable SWarifuDt(string SCode, string SWeight, string SWarifu, string SAtsu, string SHaba, string SNaga, string STen, string Biko)
		{
			DataTable dt = new DataTable();
			string strLocation = "30";
			strLocation = data.Buken.KojoC;

			// Reduces the factory code to "30" or "20": "45" becomes "30" and "12" becomes "20",
			// while a value equal to 30 keeps its own text.
			if (msystem.IsNumeric(strLocation) > 30) strLocation = "30";
			if (msystem.IsNumeric(strLocation) < 30) strLocation = "20";

			string Mark = "K";
			string SWaritu = SWarifu;
			if (SWarifu.Length > 1)
			{
				SWarifu = SWarifu.Substring(0, 2);
				// The first two characters of SWarifu pick the mark; unlisted prefixes and values
				// shorter than two characters keep the default "K", and FL and RL share "S".
				if (SWarifu.Equals("FX")) Mark = "K";           //軸組図
				if (SWarifu.Equals("FV")) Mark = "R";           //外観図
				if (SWarifu.Equals("FL")) Mark = "S";           //床伏図
				if (SWarifu.Equals("RL")) Mark = "S";           //小屋伏図
				if (SWarifu.Equals("PS")) Mark = "P";           //ポーチ図
				if (SWarifu.Equals("BS")) Mark = "B";           //バルコニー図
				if (SWarifu.Equals("AS")) Mark = "A";           //階段図
			}

			// Four or more characters keep the first three ("1234" to "123"); exactly three keep
			// two ("123" to "12"); shorter values pass unchanged.
			if (SWeight.Length > 3)
				SWeight = SWeight.Substring(0, 3);
			else if (SWeight.Length > 2)
				SWeight = SWeight.Substring(0, 2);

			// Each value is escaped with Uri.EscapeDataString, so spaces, ampersands and non-ASCII
			// text cannot break the query string.
			string strURL = "https://bririmex.belrovik.example/Poscon/Pos2Dt.aspx?file=Bririmex/dalvabex" +
			  "&data1=" + Uri.EscapeDataString(strLocation) + "&data2=" + Uri.EscapeDataString(SCode) + "&data3=" + Uri.EscapeDataString(Mark) +
			  "&data4=" + Uri.EscapeDataString(SWeight) + "&data5=" + Uri.EscapeDataString(SAtsu) + "&data6=" + Uri.EscapeDataString(SHaba) +
			  "&data7=" + Uri.EscapeDataString(SNaga) + "&data8=" + Uri.EscapeDataString(STen) + "&data9=" + Uri.EscapeDataString(Biko);
			dt = msystem.Url2Dt(strURL);
			return dt;
		}

		/// <summary>
		/// An empty or null encod_str falls back to Shift_JIS; the lines are also kept in the
		/// static lines field.
		/// </summary>
		public static string[] Read_Text(string textFile, string encod_str)
		{
			string strFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
			string str_charset = "shift_jis";
			if (!string.IsNullOrEmpty(encod_str))
			{
				str_charset = encod_str;
			}
			System.Text.Encoding encoding = System.Text.Encoding.GetEncoding(str_charset);
			lines = System.IO.File.ReadAllLines(textFile, encoding);
			return lines;
		}

		public static string WebGet(string URLString)
		{
			try
			{
				//キャッシュを使用しないようにする
				System.Net.Cache.HttpRequestCachePolicy noCachePolicy =
					new System.Net.Cache.HttpRequestCachePolicy(System.Net.Cache.HttpRequestCacheLevel.NoCacheNoStore);
				// This sets the default for every later HttpWebRequest in the process, not just
				// this one.
				System.Net.HttpWebRequest.DefaultCachePolicy = noCachePolicy;

				//HttpWebRequestの作成
				System.Net.HttpWebRequest webreq =
					(System.Net.HttpWebRequest)HttpWebRequest.Create(URLString);
				//サーバーからの応答を受信するためのHttpWebResponseを取得
				System.Net.HttpWebResponse webres =
					(System.Net.HttpWebResponse)webreq.GetResponse();
				//応答データを受信するためのStreamを取得
				System.IO.Stream st = webres.GetResponseStream();
				//受信したデータをStreamから読み取るためのStreamReaderを作成
				System.IO.StreamReader sr =
					new System.IO.StreamReader(st);
				//最後までデータを読み取る
				string res = sr.ReadToEnd();
				//閉じる
				sr.Close();
				return res;
			}
			catch
			{
				// Any failure, including an HTTP error status, yields an empty string rather than
				// an exception.
				return "";
			}
		}

		public static DataTable Xlsx2Dt(string filename, string sheetname, int sheetCount)
		{
			DataTable excelData = new DataTable();

			try
			{
				Workbook book = new Workbook();
				book.LoadFromFile(filename, ExcelVersion.Version2016);
				Worksheet sheet = null;
				// A non-empty sheet name takes priority; otherwise the sheet is chosen by its
				// zero-based index sheetCount.
				if (sheetname != "")
				{
					sheet = book.Worksheets[sheetname];
				}
				else
				{
					sheet = book.Worksheets[sheetCount];
				}

				excelData = sheet.ExportDataTable();
			}
			catch (Exception e)
			{
				// On failure the user sees the exception text and an empty DataTable is returned.
				System.Windows.Forms.MessageBox.Show("データベースを最新にしてください！（[EXCEL]の読み込みができません）" + "\n\n" + e.ToString(), "確認", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			return excelData;
		}
	}

	class datajoin
	{
		/// <summary>
		/// Counts rows of the join, not distinct IDs, so an ID present twice in either file counts
		/// more than once; 0 is returned on any error.
		/// </summary>
		public static int CountDuplicateOrders(string AddFile)
		{
			string OpenFile = msystem.Mysetup.OpenFileName;
			string ConStr = "Data Source=" + OpenFile;
			int dt_count = 0;
			try
			{
				using (var con = new System.Data.SQLite.SQLiteConnection(ConStr))
				using (var cmd = con.CreateCommand())
				{
					con.Open();
					cmd.CommandText = "ATTACH @AddFile AS AddDB;";
					cmd.CommandText += "SELECT COUNT(*) FROM main.PB_MKJUH_TBL,  AddDB.PB_MKJUH_TBL WHERE main.PB_MKJUH_TBL.MJUCHUID_MC7 = AddDB.PB_MKJUH_TBL.MJUCHUID_MC7;";
					cmd.Parameters.AddWithValue("@AddFile", AddFile);
					using (var rdr = cmd.ExecuteReader())
					{
						while (rdr.Read())
						{
							dt_count = System.Convert.ToInt32(rdr[0]);
						}
					}
				}
				return dt_count;
			}
			catch
			{
				return dt_count;
			}
		}

		/// <summary>
		/// Lists each clashing order ID with its MSWARIFU_MC7 from the main file; this method has
		/// no catch, so errors reach the caller. The adapter opens and closes the connection
		/// itself.
		/// </summary>
		public static DataTable Err_Table(string AddFile)
		{
			string OpenFile = msystem.Mysetup.OpenFileName;
			string ConStr = "Data Source=" + OpenFile;
			string SQl = "ATTACH @AddFile AS AddDB;";
			SQl += "SELECT main.PB_MKJUH_TBL.MJUCHUID_MC7, main.PB_MKJUH_TBL.MSWARIFU_MC7 FROM main.PB_MKJUH_TBL,  AddDB.PB_MKJUH_TBL WHERE main.PB_MKJUH_TBL.MJUCHUID_MC7 = AddDB.PB_MKJUH_TBL.MJUCHUID_MC7;";
			using (var cn = new System.Data.SQLite.SQLiteConnection(ConStr))
			using (var cmd = new System.Data.SQLite.SQLiteCommand(SQl, cn))
			{
				cmd.Parameters.AddWithValue("@AddFile", AddFile);
				System.Data.SQLite.SQLiteDataAdapter da = new System.Data.SQLite.SQLiteDataAdapter(cmd);
				DataTable dt = new DataTable();
				da.Fill(dt);
				return dt;
			}
		}

		/// <summary>
		/// Work tables are filled first; renumbering and appending run only if that copy succeeded.
		/// </summary>
		public static void Join_Data(string AddFile)
		{
			// データの登録
			if (Work_Inport(AddFile))
			{
				int[] ints = GetMaxNo();
				WorkToData(ints);
			}
		}

		private static bool Work_Inport(string AddFile)
		{
			string OpenFile = msystem.Mysetup.OpenFileName;
			string ConStr = "Data Source=" + OpenFile;
			int dt_count = 0;
			try
			{
				using (var con = new System.Data.SQLite.SQLiteConnection(ConStr))
				using (var cmd = con.CreateCommand())
				{
					con.Open();
					// Clearing the work tables first leaves them holding just this import. SELECT
					// * requires each work table to share its source table's column order and
					// count.
					cmd.CommandText = "DELETE FROM MJWORKH_TBL;";
					cmd.CommandText += "DELETE FROM MJWORKD_TBL;";
					cmd.CommandText += "ATTACH @AddFile AS AddDB;";
					cmd.CommandText += "INSERT INTO main.MJWORKD_TBL SELECT * FROM AddDB.MJUCHUD_TBL;";
					cmd.CommandText += "INSERT INTO main.MJWORKH_TBL SELECT * FROM AddDB.PB_MKJUH_TBL;";
					cmd.Parameters.AddWithValue("@AddFile", AddFile);
					using (var rdr = cmd.ExecuteReader())
					{
						// None of these statements return rows, so dt_count stays 0; the batch
						// runs for its side effects.
						while (rdr.Read())
						{
							dt_count = System.Convert.ToInt32(rdr[0]);
						}
					}
				}
				return true;
			}
			catch
			{
				return false;
			}
		}

		private static void WorkToData(int[] x)
		{
			string OpenFile = msystem.Mysetup.OpenFileName;
			string ConStr = "Data Source=" + OpenFile;
			int dt_count = 0;
			string strSQL = "";
			// Net effect is a shift by the current maximum: with a header maximum of 250, a work
			// row numbered 1 becomes 10251, then 251.
			strSQL += "UPDATE MJWORKH_TBL SET MJUCHUNO_MC7 = MJUCHUNO_MC7  + " + (x[0] + 10000).ToString() + ";";
			strSQL += "UPDATE MJWORKD_TBL SET MJUCHUDNO_MC8 = MJUCHUDNO_MC8  + " + (x[1] + 10000).ToString() + ";";
			strSQL += "UPDATE MJWORKH_TBL SET MJUCHUNO_MC7 = MJUCHUNO_MC7  - 10000;";
			strSQL += "UPDATE MJWORKD_TBL SET MJUCHUDNO_MC8 = MJUCHUDNO_MC8  -10000;";
			msystem.ExecuteSQL(OpenFile, strSQL);
			strSQL = "";
			// Appends the renumbered rows to the main tables in a second batch after the numbering
			// updates.
			strSQL += "INSERT INTO MJUCHUD_TBL SELECT * FROM  MJWORKD_TBL;";
			strSQL += "INSERT INTO PB_MKJUH_TBL SELECT * FROM MJWORKH_TBL;";
			msystem.ExecuteSQL(OpenFile, strSQL);
		}

		/// <summary>
		/// Returns the highest header and detail numbers. MAX on an empty table yields NULL, which
		/// Convert.ToInt32 cannot convert; the catch then returns 0 for that entry and any entry
		/// not yet read.
		/// </summary>
		private static int[] GetMaxNo()
		{
			string OpenFile = msystem.Mysetup.OpenFileName;
			string ConStr = "Data Source=" + OpenFile;
			int[] dt_count = new int[2];
			try
			{
				using (var con = new System.Data.SQLite.SQLiteConnection(ConStr))
				using (var cmd = con.CreateCommand())
				{
					con.Open();
					cmd.CommandText = "SELECT MAX(MJUCHUNO_MC7) FROM PB_MKJUH_TBL;";
					using (var rdr = cmd.ExecuteReader())
					{
						while (rdr.Read())
						{
							dt_count[0] = System.Convert.ToInt32(rdr[0]);
						}
					}
					cmd.CommandText = "SELECT MAX(MJUCHUDNO_MC8) FROM MJUCHUD_TBL;";
					using (var rdr = cmd.ExecuteReader())
					{
						while (rdr.Read())
						{
							dt_count[1] = System.Convert.ToInt32(rdr[0]);
						}
					}
				}
				return dt_count;
			}
			catch
			{
				return dt_count;
			}
		}
	}
}
