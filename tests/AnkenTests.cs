using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Xunit;

namespace bririmex.Tests
{
    /// <summary>The project list (案件一覧) window, reached from the main window's menu.</summary>
    public class AnkenTests : IDisposable
    {
        static readonly string[] Header = ("転送,案件名,確度,更新日,〒,住所,風速,代理店ｺｰﾄﾞ,担当者,設計ｺｰﾄﾞ,設計,元請ｺｰﾄﾞ,元請,施主,構造,用途,納入日,備考,案件ID,見積書,"
            + "D1,D2,D3,D4,D5,D6,D7,D8,D9,D10,D11,D12,D13,D14,Y01").Split(',');

        readonly string dir = Path.Combine(Path.GetTempPath(), "anken-" + Guid.NewGuid().ToString("N"));
        readonly string list;
        readonly Form010 main;
        readonly Thread thread;
        Form001 f;

        public AnkenTests()
        {
            Directory.CreateDirectory(dir);
            list = Path.Combine(dir, "anken.xls");
            var wb = new HSSFWorkbook();
            var ws = wb.CreateSheet("Clion案件一覧");
            Row(ws, 0, Header);
            Row(ws, 1, "", "山田ビル新築", "A", "2024/01/10 09:00", "100-0001", "東京都千代田区", "34", "1234", "山田", "S01", "設計室", "M01", "元請建設", "山田太郎", "RC", "事務所", "20240301", "", "A0001");
            Row(ws, 2, "済", "鈴木邸", "C", "2024/01/11 10:00", "200-0002", "横浜市", "30", "5678", "鈴木", "", "", "", "", "鈴木花子", "W", "住宅", "", "", "A0002");
            Save(wb, list);
            main = Ui.StartMain(out thread);
            f = OpenList();
        }

        public void Dispose()
        {
            Ui.CloseMain(main, thread);
            Assert.Equal("", msystem.Mysetup.OpenFileName);
        }

        static void Row(ISheet ws, int r, params string[] v)
        {
            var row = ws.CreateRow(r);
            for (int c = 0; c < v.Length; c++) row.CreateCell(c).SetCellValue(v[c]);
        }

        static void Save(IWorkbook wb, string path)
        {
            using (var fs = File.Create(path)) wb.Write(fs);
        }

        static ISheet Sheet(string path, string name)
        {
            using (var fs = File.OpenRead(path)) return WorkbookFactory.Create(fs).GetSheet(name);
        }

        static string Cell(ISheet ws, int r, int c)
        {
            var cell = ws.GetRow(r)?.GetCell(c);
            return cell == null ? "" : new DataFormatter().FormatCellValue(cell);
        }

        Form001 OpenList()
        {
            Ui.Post(main, () => Ui.Get<ToolStripMenuItem>(main, "AnkenItem").PerformClick());
            var form = Ui.WaitForm<Form001>();
            Ui.On(form, () =>
            {
                Ui.Get<TextBox>(form, "FileT").Text = list;
                Ui.Get<Button>(form, "OpenB").PerformClick();
            });
            return form;
        }

        ListView View { get { return Ui.Get<ListView>(f, "listView1"); } }

        string[] Names()
        {
            string[] names = null;
            Ui.On(f, () => names = View.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToArray());
            return names;
        }

        void Select(string name)
        {
            Ui.On(f, () => View.Items.Cast<ListViewItem>().First(i => i.SubItems[1].Text == name).Selected = true);
        }

        void Edit(string column, string value)
        {
            Ui.On(f, () =>
            {
                var g = Ui.Get<DataGridView>(f, "EditGrid");
                g.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == column).Cells[1].Value = value;
            });
        }

        void Click(string button, List<string> captions = null)
        {
            using (Ui.AnswerMessageBoxes(captions ?? new List<string>()))
            {
                Ui.On(f, () => Ui.Get<Button>(f, button).PerformClick());
            }
        }

        [Fact]
        public void A1_load_and_filter_the_project_list()
        {
            Assert.Equal(new[] { "山田ビル新築", "鈴木邸" }, Names());
            Ui.On(f, () => Assert.Equal(System.Drawing.Color.Blue, View.Items[0].SubItems[data.Buken.Tenso_no].ForeColor));
            Assert.Equal(list, msystem.Mysetup.OpenFileName);

            Ui.On(f, () => Ui.Get<TextBox>(f, "FindT").Text = "ビル");
            Click("FindB");
            Assert.Equal(new[] { "山田ビル新築" }, Names());

            var captions = new List<string>();
            Ui.On(f, () => Ui.Get<TextBox>(f, "FindT").Text = "該当なし");
            Click("FindB", captions);
            Assert.Equal(new[] { "確認" }, captions);
            Assert.Equal(new[] { "山田ビル新築" }, Names());
        }

        [Fact]
        public void A2_save_an_edited_row_and_a_new_row()
        {
            Select("山田ビル新築");
            Edit("確度", "B");
            Click("SaveB");
            var ws = Sheet(list, "Clion案件一覧");
            Assert.Equal("B", Cell(ws, 1, 2));
            Assert.StartsWith(DateTime.Now.ToString("yyyy/MM/dd"), Cell(ws, 1, 3));
            Assert.Equal("A0001", Cell(ws, 1, 18));
            Assert.Equal("鈴木邸", Cell(ws, 2, 1));

            Click("NewB");
            Edit("案件名", "田中倉庫");
            Edit("案件ID", "A0003");
            Click("SaveB");
            ws = Sheet(list, "Clion案件一覧");
            Assert.Equal("田中倉庫", Cell(ws, 3, 1));
            Assert.Equal("A0003", Cell(ws, 3, 18));
            Assert.Equal(new[] { "山田ビル新築", "鈴木邸", "田中倉庫" }, Names());
        }

        [Fact]
        public void A3_delete_a_row_after_confirmation()
        {
            Select("山田ビル新築");
            var captions = new List<string>();
            Click("DelB", captions);
            Assert.Equal(new[] { "削除確認" }, captions);
            var ws = Sheet(list, "Clion案件一覧");
            Assert.Equal("鈴木邸", Cell(ws, 1, 1));
            Assert.Equal(1, ws.LastRowNum);
            Assert.Equal(new[] { "鈴木邸" }, Names());
        }

        [Fact]
        public void A4_mark_a_row_sent()
        {
            Select("山田ビル新築");
            Click("TensoB");
            Assert.Equal("済", Cell(Sheet(list, "Clion案件一覧"), 1, 0));
        }

        [Fact]
        public void A5_send_settings_are_saved_and_read_back()
        {
            Ui.On(f, () =>
            {
                Ui.Get<CheckBox>(f, "checkBox1").Checked = true;
                Ui.Get<CheckBox>(f, "checkBox2").Checked = false;
                Ui.Get<CheckBox>(f, "checkBox3").Checked = true;
                Ui.Get<CheckBox>(f, "checkBox4").Checked = false;
                Ui.Get<CheckBox>(f, "checkBox5").Checked = false;
            });
            Click("SendSetB");
            var xml = File.ReadAllText(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "/CLION/BRIRIMEX/Send.xml");
            Assert.Contains("<w>1</w>\r\n    <w>0</w>\r\n    <w>1</w>".Replace("\r\n", Environment.NewLine), xml);

            data.Buken.WebDAV3 = 0;
            Ui.On(f, f.Close);
            f = OpenList();
            Ui.On(f, () => Assert.True(Ui.Get<CheckBox>(f, "checkBox3").Checked));
            Ui.On(f, () => Assert.False(Ui.Get<CheckBox>(f, "checkBox2").Checked));
        }

        [Fact]
        public void A6_fill_an_estimate_workbook()
        {
            var est = Path.Combine(dir, "mitsumori.xlsx");
            var wb = new XSSFWorkbook();
            // text stored inline, as tools other than Excel write it
            var old = (NPOI.OpenXmlFormats.Spreadsheet.CT_Cell)Ui.Call(wb.CreateSheet("条件").CreateRow(8).CreateCell(3), "GetCTCell");
            old.t = NPOI.OpenXmlFormats.Spreadsheet.ST_CellType.inlineStr;
            old.@is = new NPOI.OpenXmlFormats.Spreadsheet.CT_Rst { t = "旧案件" };
            Save(wb, est);
            Assert.Equal("旧案件", Cell(Sheet(est, "条件"), 8, 3));
            Select("山田ビル新築");
            Ui.On(f, () => Ui.Get<TextBox>(f, "MitsuT").Text = est);
            var captions = new List<string>();
            Click("MitsuSetB", captions);
            Assert.Equal(new[] { "確認" }, captions);
            var ws = Sheet(est, "条件");
            Assert.IsType<XSSFSheet>(ws);
            Assert.Equal("山田ビル新築", Cell(ws, 8, 3));
            Assert.Equal("東京都千代田区", Cell(ws, 9, 3));
            Assert.Equal("設計室", Cell(ws, 11, 3));
            Assert.Equal("元請建設", Cell(ws, 12, 3));
        }

        [Fact]
        public void A7_add_an_estimate_to_the_estimate_list()
        {
            var est = Path.Combine(dir, "mitsumori.xlsx");
            var wb = new XSSFWorkbook();
            var ws = wb.CreateSheet("条件");
            ws.CreateRow(2).CreateCell(3).SetCellValue("2024-001");
            ws.CreateRow(3).CreateCell(3).SetCellValue("山田");
            ws.CreateRow(4).CreateCell(3).SetCellFormula("1000*2");
            ws.CreateRow(5).CreateCell(4).SetCellFormula("D5*1.1");
            ws.CreateRow(8).CreateCell(3).SetCellValue("山田ビル");
            ws.CreateRow(11).CreateCell(3).SetCellValue("設計室");
            Save(wb, est);
            var lst = Path.Combine(dir, "mitsumori_list.xlsx");
            wb = new XSSFWorkbook();
            Row(wb.CreateSheet("見積一覧"), 0, "No", "案件名", "担当", "設計", "金額", "原価");
            Save(wb, lst);

            Ui.On(f, () => { Ui.Get<TextBox>(f, "MitsuT").Text = est; Ui.Get<TextBox>(f, "ListT").Text = lst; });
            var captions = new List<string>();
            Click("MitsuListB", captions);
            Assert.Equal(new[] { "確認" }, captions);
            var ls = Sheet(lst, "見積一覧");
            Assert.IsType<XSSFSheet>(ls);
            Assert.Equal(new[] { "2024-001", "山田ビル", "山田", "設計室", "2200", "2000" }, Enumerable.Range(0, 6).Select(c => Cell(ls, 1, c)).ToArray());
            Assert.Equal(CellType.Numeric, ls.GetRow(1).GetCell(5).CellType);
        }

        [Fact]
        public void B57_list_sorts_by_the_clicked_column()
        {
            Ui.On(f, () => Ui.Call(f, "listView1_ColumnClick", View, new ColumnClickEventArgs(6)));
            Assert.Equal(new[] { "鈴木邸", "山田ビル新築" }, Names());
            Click("FindB");   // a reload keeps the order and colours every row's 転送
            Assert.Equal(new[] { "鈴木邸", "山田ビル新築" }, Names());
            Ui.On(f, () => Assert.All(View.Items.Cast<ListViewItem>(), i => Assert.Equal(System.Drawing.Color.Blue, i.SubItems[data.Buken.Tenso_no].ForeColor)));
            Ui.On(f, () => Ui.Call(f, "listView1_ColumnClick", View, new ColumnClickEventArgs(6)));
            Assert.Equal(new[] { "山田ビル新築", "鈴木邸" }, Names());
            // The Integer and DateTime modes compare values, not text.
            var mode = ListViewSort.ListViewItemComparer.ComparerMode.Integer;
            Assert.True(new ListViewSort.ListViewItemComparer(0, SortOrder.Ascending, mode).Compare(new ListViewItem("9"), new ListViewItem("10")) < 0);
            mode = ListViewSort.ListViewItemComparer.ComparerMode.DateTime;
            Assert.True(new ListViewSort.ListViewItemComparer(0, SortOrder.Ascending, mode).Compare(new ListViewItem("2024/1/9"), new ListViewItem("2024/01/10")) < 0);
        }
    }
}
