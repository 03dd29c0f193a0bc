using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Xunit;

namespace bririmex.Tests
{
    /// <summary>
    /// The import screen's files that go through outside tools and the servers: drawings (PDF through
    /// d2txt, or text), the partner-11 CSV pair and ZIP, LZH CAD data (through unlha), E-Tops files.
    /// </summary>
    public partial class ImportTests
    {
        static readonly string Home = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
        static readonly string Tools = Path.Combine(Home, "BELROVIK", "BRIRIMEX");

        /// <summary>
        /// A shipping drawing as d2txt writes it, one text item a line: the header above the line
        /// "１" (index 23: year, time, site, order number, day … month), then per item the
        /// thickness, the full-width name, ＡＬＣ…, a dash and the quantity.
        /// </summary>
        static readonly string[] Drawing = Enumerable.Range(1, 14).Select(i => "欄" + i)
            .Concat(new[] { "2024", "10:00", "山田邸", "1234567", "15", "欄", "欄", "欄", "1", "１" })
            .Concat(new[] { "100", "ＦＸ００１", "ＡＬＣパネル", "-", "4", "100", "ＦＸ００２", "ＡＬＣパネル", "-", "6" }).ToArray();

        /// <summary>Gives the role (a permission of setup.xml) on top of the present ones.</summary>
        void Role(string name)
        {
            var roles = Path.Combine(dir, "role.xml");
            File.WriteAllText(roles, "<setup><" + name + ">1</" + name + "></setup>");
            msystem.Setup_Read(roles);
        }

        /// <summary>A one-page PDF with one text line per row, top down, in the font under stubs/windir.</summary>
        string Pdf(string name, string[] rows)
        {
            var path = Path.Combine(dir, name);
            var doc = new Document(PageSize.A4);
            var w = PdfWriter.GetInstance(doc, new FileStream(path, FileMode.Create));
            doc.Open();
            var font = BaseFont.CreateFont(Path.Combine(Application.StartupPath, "../../stubs/windir/fonts/msgothic.ttc") + ",0", BaseFont.IDENTITY_H, BaseFont.EMBEDDED);
            var cb = w.DirectContent;
            cb.BeginText();
            cb.SetFontAndSize(font, 10);
            for (int i = 0; i < rows.Length; i++) cb.ShowTextAligned(Element.ALIGN_LEFT, rows[i], 50, 800 - i * 22, 0);
            cb.EndText();
            doc.Close();
            return path;
        }

        /// <summary>
        /// Drops a file that needs d2txt.bat and unlha.bat: when they are missing the screen offers
        /// the download, csetup.exe installs them, and the file is dropped again.
        /// </summary>
        void DropWithTools(Form290 imp, string file)
        {
            captions.Clear();
            Drop(imp, file);
            if (!captions.Contains("ほんと？")) return;
            var scripts = new[] { Path.Combine(Tools, "d2txt", "d2txt.bat"), Path.Combine(Tools, "lha", "unlha.bat") };
            foreach (var s in scripts) Ui.WaitFile(s, 30000);
            Drop(imp, file);
        }

        [Fact]
        public void B26_partner_11_drawing_pdf_is_listed_through_d2txt_and_its_text_ordered()
        {
            var opened = Ui.FakeOpen();
            foreach (var d in new[] { "d2txt", "lha" }) if (Directory.Exists(Path.Combine(Tools, d))) Directory.Delete(Path.Combine(Tools, d), true);
            var pdf = Pdf("drawing.pdf", Drawing);
            Form200 f;
            var imp = OpenImport("11", out f);
            DropWithTools(imp, pdf);
            Assert.Contains("ほんと？", captions);
            Assert.Equal(new[] { "FX001=4", "FX002=6" }, List(imp));
            Assert.Equal("山田邸:1234567", Ui.Get<Label>(imp, "BName").Text + ":" + Ui.Get<Label>(imp, "SashizuNo").Text);
            Assert.Equal(new[] { pdf }, Opened(opened));
            CloseScreens();
            Assert.Empty(Sections());

            var s = Import("11", x => Drop(x, Write("drawing.txt", string.Join("\r\n", Drawing))));
            Assert.Equal("V1005:1234567:10", s.Single()["MSWARIFU"] + ":" + s[0]["KOJINO"] + ":" + s[0]["KJGOUKEISU"]);
            Assert.Equal(new[] { "V1005:FX001:4", "V1006:FX002:6" }, Lines(s[0]["MJUCHUID"]).Select(l => l["WARIFU"] + ":" + l["OEMWARIFU"] + ":" + l["JSU"]));
            Assert.Equal("山田邸", data.Buken.Torikomimei);
        }

        /// <summary>
        /// partner 11's ELECTSTA order pair (no header row): TEIMEI rows key:product:unit:site:count:date
        /// (columns 1, 2, 5, 8, 13, 15), MEISAI rows key:code:quantity (columns 1, 6, 14).
        /// </summary>
        string Teimei(string name, params string[] rows)
        {
            return Write(name, string.Concat(rows.Select(r => r.Split(':')).Select(v => string.Join(",", "0", v[0], v[1], "x", "x", v[2], "x", "x", v[3], "x", "x", "x", "x", v[4], "x", v[5]) + "\r\n")));
        }

        string Meisai(string name, params string[] rows)
        {
            return Write(name, string.Concat(rows.Select(r => r.Split(':')).Select(v => string.Join(",", "0", v[0], "x", "x", "x", "x", v[1], "x", "x", "x", "x", "x", "x", "x", v[2]) + "\r\n")));
        }

        [Fact]
        public void B27_partner_11_csv_pair_orders_the_picked_order_and_the_zip_all()
        {
            Ui.FakeOpen();   // the drop shell-opens TEMP\belrovik.csv when there is one
            var teimei = Teimei("SENKO_TEIMEI.CSV", "B001:FX:TK123:山田邸:2:20240115", "B002:FX:TK456:佐藤邸:1:20240120");
            var meisai = Meisai("SENKO_MEISAI.CSV", "B001:C1224:4", "B002:C1224:3");
            var s = Import("11", imp =>
            {
                var e = new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { teimei, meisai }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy);
                Ui.Post(imp, () => Ui.Call(imp, "Form290_DragDrop", imp, e));
                var pick = Ui.WaitForm<Form291>();
                Ui.On(pick, () =>
                {
                    var list = Ui.Get<ListView>(pick, "listView1");
                    Assert.Equal(2, list.Items.Count);
                    list.Items[1].Selected = true;
                    Ui.Get<Button>(pick, "OkB").PerformClick();
                });
            });
            Assert.Equal("V1003:20240120:TK456:TK456", string.Join(":", new[] { "MSWARIFU", "KIBONYUBI", "KOJINO", "BUKENMEI" }.Select(c => s.Single()[c])));
            Assert.Equal(new[] { "V1003:C1224:3" }, Lines(s[0]["MJUCHUID"]).Select(l => l["WARIFU"] + ":" + l["OEMWARIFU"] + ":" + l["JSU"]));
            Assert.Equal("佐藤邸:TK456:OBTERO_", data.Buken.Torikomimei + ":" + data.Buken.TorikomiNo + ":" + data.Buken.SakuseiSoftC);

            var zip = Path.Combine(dir, "order.zip");
            var src = Directory.CreateDirectory(Path.Combine(dir, "zip")).FullName;
            File.Move(teimei, Path.Combine(src, "SENKO_TEIMEI.CSV"));
            File.Move(meisai, Path.Combine(src, "SENKO_MEISAI.CSV"));
            System.IO.Compression.ZipFile.CreateFromDirectory(src, zip);
            s = Import("11", imp => { Role("AllBelrovikChk"); Drop(imp, zip); });
            Assert.Equal(new[] { "V1003:20240115:K123:TK123:3002633:83:2005:B001", "V1003:20240120:K456:TK456:3002633:83:2005:B002" },
                s.Select(x => string.Join(":", new[] { "MSWARIFU", "KIBONYUBI", "BUKENNO", "BUKENMEI", "YUBINNO", "JIGYO", "DIRNO", "KCHUMONNO" }.Select(c => x[c]))));
            Assert.Equal(new[] { "4", "3" }, s.Select(x => Lines(x["MJUCHUID"]).Single()["JSU"]));
            Assert.Equal("EDISH_", data.Buken.SakuseiSoftC);
            var edish = Query("SELECT ATAI FROM BUKEN_TBL WHERE KOUMOKU = 'EDISH'").Single()["ATAI"].Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal(4, edish.Length);
            Assert.StartsWith("\"" + data.Buken.JigoC + "\",\"00001\",0,B001,FX,", edish[0]);
            Assert.StartsWith("\"" + data.Buken.JigoC + "\",\"00002\",0,B001,", edish[2]);

            // A two-character unit finds its factory; the next rows (no factory) are matched for the project's factory 30
            // again; more than 200 sections are all made and totalled.
            var more = Enumerable.Range(100, 200).Select(i => "B" + i).ToArray();
            src = Directory.CreateDirectory(Path.Combine(dir, "zip2")).FullName;
            File.Move(Teimei("SENKO_TEIMEI.CSV", new[] { "B003:FX:TK:山田邸:2:20240115", "B004:FX:X1:佐藤邸:1:20240115" }.Concat(more.Select(k => k + ":FX:X1:佐藤邸:1:20240115")).ToArray()), Path.Combine(src, "SENKO_TEIMEI.CSV"));
            File.Move(Meisai("SENKO_MEISAI.CSV", new[] { "B003:C1224:2", "B004:A1836:5" }.Concat(more.Select(k => k + ":C1224:1")).ToArray()), Path.Combine(src, "SENKO_MEISAI.CSV"));
            System.IO.Compression.ZipFile.CreateFromDirectory(src, zip = Path.Combine(dir, "order2.zip"));
            s = Import("11", imp => { Role("AllBelrovikChk"); Drop(imp, zip); });
            Assert.Equal(new[] { "2005:C1224:2:01", ":A1836:5:02" }, s.Take(2).Select(x => x["DIRNO"] + ":" + string.Join(":", new[] { "OEMWARIFU", "JSU", "SHUKN" }.Select(c => Lines(x["MJUCHUID"]).Single()[c]))));
            Assert.Equal(202, s.Count);
            Assert.Equal("1", s.Last()["KJGOUKEISU"]);
        }

        /// <summary>The value padded with blanks to n Shift_JIS bytes (a fixed-width field).</summary>
        static string F(string v, int n)
        {
            return v + new string(' ', n - SJis.GetByteCount(v));
        }

        /// <summary>
        /// An LZH archive of the named texts (Shift_JIS), with level-0 headers and the stored method
        /// -lh0-, as lha writes it (Debian's lhasa only extracts).
        /// </summary>
        string Lzh(string name, params string[] files)
        {
            var path = Path.Combine(dir, name);
            using (var w = new BinaryWriter(File.Create(path)))
            {
                for (int i = 0; i < files.Length; i += 2)
                {
                    var body = SJis.GetBytes(files[i + 1]);
                    int crc = 0;
                    foreach (var b in body) { crc ^= b; for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xA001 : crc >> 1; }
                    var h = new MemoryStream();
                    var hw = new BinaryWriter(h);
                    hw.Write(Encoding.ASCII.GetBytes("-lh0-"));
                    hw.Write(body.Length); hw.Write(body.Length); hw.Write(0x58210000); hw.Write((byte)0x20); hw.Write((byte)0);
                    hw.Write((byte)files[i].Length); hw.Write(Encoding.ASCII.GetBytes(files[i])); hw.Write((ushort)crc);
                    w.Write((byte)h.Length); w.Write((byte)h.ToArray().Sum(b => b)); w.Write(h.ToArray()); w.Write(body);
                }
                w.Write((byte)0);
            }
            return path;
        }

        [Fact]
        public void B28_partner_11_cad_data_lzh_is_extracted_by_unlha_and_ordered()
        {
            foreach (var old in Directory.GetFiles(Directory.CreateDirectory(Path.Combine(Home, "BELROVIK", "TEMP")).FullName, "PCR*.DAT")) File.Delete(old);
            // PCRAP: unit key (11+7), business, office 101, date, site, …, load number (field 7); PCRBP: unit key,
            // 1, product, 4, thickness, width, length, quantity, code, date.
            var ap = "K0000000001" + "1234567" + "1" + "101" + "20240115" + F("山田邸", 42) + F("", 20) + "T01\r\n";
            var bp = "K0000000001" + "1234567" + "1" + "FX" + "0100" + "100" + "0600" + "3000" + "000004" + "FX001" + "20240115" + "\r\n";
            var lzh = Lzh("cad.lzh", "PCRAP.DAT", ap, "PCRBP.DAT", bp);
            var s = Import("11", imp => { Role("AllBelrovikChk"); DropWithTools(imp, lzh); });
            Assert.Equal("V1005:20240115:1234567:4567:山田邸:T01:83:2000", string.Join(":", new[] { "MSWARIFU", "KIBONYUBI", "KOJINO", "BUKENNO", "BUKENMEI", "BASYO", "JIGYO", "DIRNO" }.Select(c => s.Single()[c])));
            Assert.Equal(new[] { "V1005:FX001:4" }, Lines(s[0]["MJUCHUID"]).Select(l => l["WARIFU"] + ":" + l["OEMWARIFU"] + ":" + l["JSU"]));
            Assert.Equal("SCAD_", data.Buken.SakuseiSoftC);

            // More than 200 sections are all made and totalled.
            s = Import("11", imp => { Role("AllBelrovikChk"); Drop(imp, Lzh("cad3.lzh", "PCRAP.DAT", ap, "PCRBP.DAT", string.Concat(Enumerable.Range(1, 201).Select(i => "K" + i.ToString("D10") + bp.Substring(11))))); });
            Assert.Equal(201, s.Count);
            Assert.Equal("4", s.Last()["KJGOUKEISU"]);

            // A blank line in the parts file stops the order: the error is shown and the progress window closed.
            captions.Clear();
            Import("11", imp => { Role("AllBelrovikChk"); Drop(imp, Lzh("cad2.lzh", "PCRAP.DAT", ap, "PCRBP.DAT", bp + "\r\n")); });
            Assert.Contains("エラー", captions);
            Assert.Empty(Ui.OpenForms().OfType<Form110>());
        }

        [Fact]
        public void B30_partner_12_drawing_text_is_ordered_as_partner_11s()
        {
            var s = Import("12", x => Drop(x, Write("drawing.txt", string.Join("\r\n", Drawing))));
            Assert.Equal(new[] { "V1005:FX001:4", "V1006:FX002:6" }, Lines(s.Single()["MJUCHUID"]).Select(l => l["WARIFU"] + ":" + l["OEMWARIFU"] + ":" + l["JSU"]));
            Assert.Equal("1234567", s[0]["KOJINO"]);
        }

        [Fact]
        public void B36_partner_16_drawing_pdf_is_listed_as_partner_11s()
        {
            var opened = Ui.FakeOpen();
            var pdf = Pdf("drawing.pdf", Drawing);
            Form200 f;
            var imp = OpenImport("16", out f);
            DropWithTools(imp, pdf);
            Assert.Equal(new[] { "FX001=4", "FX002=6" }, List(imp));
            Assert.Equal("山田邸:1234567", data.Buken.Torikomimei + ":" + data.Buken.TorikomiNo);
            Assert.Equal(new[] { pdf }, Opened(opened));
        }

        [Fact]
        public void B39_tsukuba_lookup_returns_the_servers_rows()
        {
            Form200 f;
            var imp = OpenImport("11", out f);
            var dt = (DataTable)Ui.Call(imp, "Tsukuba");
            Assert.Equal(new[] { "2005:ベルロビクつくば工場" }, dt.AsEnumerable().Select(r => r["dirno"] + ":" + r["dirkanj"]));
        }

        /// <summary>
        /// A 512-byte E-Tops record: the fields (byte offset, text) on blanks; 1:G and 2:J types at byte 40.
        /// </summary>
        static string ETops(params object[] fields)
        {
            var b = Enumerable.Repeat((byte)' ', 512).ToArray();
            for (int i = 0; i < fields.Length; i += 2) SJis.GetBytes((string)fields[i + 1]).CopyTo(b, (int)fields[i]);
            return SJis.GetString(b);
        }

        [Fact]
        public void B31_partner_13_etops_file_is_split_and_registered()
        {
            var opened = Ui.FakeOpen();
            var master = Path.Combine(Tools, "Master", "ETOPS.xlsx");
            if (File.Exists(master)) File.Delete(master);
            // As on a new machine, the template is downloaded into a Master folder made for it.
            if (Directory.Exists(Path.GetDirectoryName(master)) && !Directory.EnumerateFileSystemEntries(Path.GetDirectoryName(master)).Any()) Directory.Delete(Path.GetDirectoryName(master));
            // Code 310 with ID G1 is the combined (registered) order; code 999 goes to its own folder.
            var g = ETops(11, "310", 21, "20240110", 40, "G1", 42, "H000000001", 53, "20240115", 61, "EFA1812", 142, "00000000004", 207, "K0001", 217, "山田邸", 339, "001", 445, "310");
            var other = ETops(11, "999", 40, "G1", 53, "20240116", 61, "EFA1812", 142, "00000000002");
            var file = Write("etops", g + "\r\n" + other + "\r\n");
            var s = Import("13", imp => Drop(imp, file));
            Assert.Equal("EFA1812:20240115:1200:HS K0001:001:K0001:0001:山田邸001:3002633:83:2005", string.Join(":", new[] { "MSWARIFU", "KIBONYUBI", "NOUNYUTIME", "MAISYOU", "BINKU", "KOJINO", "BUKENNO", "BUKENMEI", "YUBINNO", "JIGYO", "DIRNO" }.Select(c => s.Single()[c])));
            Assert.Equal(new[] { "EFA1812:EFA1812:4" }, Lines(s[0]["MJUCHUID"]).Select(l => l["WARIFU"] + ":" + l["OEMWARIFU"] + ":" + l["JSU"]));
            Assert.Equal("ETOPS_", data.Buken.SakuseiSoftC);

            var day = Path.Combine(Home, "BELROVIK", "TEMP", DateTime.Now.ToString("yyMMdd"));
            Assert.Equal(new[] { g }, File.ReadAllLines(Path.Combine(day, "etops"), SJis));
            Assert.Equal(new[] { other }, File.ReadAllLines(Path.Combine(day, "999", "etops"), SJis));
            Assert.Empty(File.ReadAllLines(Path.Combine(day, "310", "etops"), SJis));
            Assert.Equal(3, File.ReadAllLines(Path.Combine(day, "etops.csv"), SJis).Length);
            Assert.True(File.Exists(master));
            using (var book = new NPOI.XSSF.UserModel.XSSFWorkbook(file + ".xlsx"))
            {
                var sheet = book.GetSheet("data");
                Assert.Equal("Code:310:999", string.Join(":", Enumerable.Range(0, 3).Select(r => sheet.GetRow(r).GetCell(3).ToString())));
            }
            Assert.Equal(new[] { file + ".xlsx" }, Opened(opened));
        }

        [Fact]
        public void ETops_record_after_a_blank_line_matching_a_later_code_and_a_workbook_without_data()
        {
            Ui.FakeOpen();
            // Code 330 with ID G1 (the lookup's second row) is registered though its OEM text is the floor set,
            // and a blank line before it does not move its result to another line.
            var g = ETops(11, "330", 21, "20240110", 40, "G1", 42, "H000000001", 53, "20240115", 61, "EFA1812", 121, "ﾕｶﾖｳALC ｲｯｼｷ", 142, "00000000004", 207, "K0001", 217, "山田邸", 339, "001", 445, "310");
            var other = ETops(11, "999", 40, "G1", 53, "20240116", 61, "EFA1812", 142, "00000000002");
            var s = Import("13", imp => Drop(imp, Write("etops", other + "\r\n\r\n" + g + "\r\n")));
            Assert.Equal("EFA1812:K0001", s.Single()["MSWARIFU"] + ":" + s[0]["KOJINO"]);
            Assert.Equal(new[] { "EFA1812:4" }, Lines(s[0]["MJUCHUID"]).Select(l => l["WARIFU"] + ":" + l["JSU"]));

            // A workbook without the data sheet is reported.
            captions.Clear();
            Form200 f;
            Drop(OpenImport("13", out f), Book("order.xlsx", Sheet("Sheet1", "a\tb")));
            Assert.Equal(new[] { "確認", "エラー" }, captions);
        }

        [Fact]
        public void Drawing_item_layouts_and_an_unreadable_order_number()
        {
            // Without the "１" header: a half-width thickness+name line above ＡＬＣ… has its quantity just
            // below, and the first one takes the order number and the site (after the first blank) from 11
            // and 13 lines above; a name+ＡＬＣ… line has its quantity 2 lines below.
            var text = new[] { "現場 田中邸", "欄", "7654321" }.Concat(Enumerable.Repeat("欄", 8))
                .Concat(new[] { "120", "100FX001", "ＡＬＣパネル", "3", "100", "ＦＸ００２ＡＬＣパネル", "-", "5" });
            var s = Import("11", x => Drop(x, Write("drawing.txt", string.Join("\r\n", text))));
            Assert.Equal(new[] { "FX001:3", "FX002:5" }, Lines(s.Single()["MJUCHUID"]).Select(l => l["OEMWARIFU"] + ":" + l["JSU"]));
            Assert.Equal("田中邸:7654321", data.Buken.Torikomimei + ":" + s[0]["KOJINO"]);

            // An order number that is not 7 characters long stops the reading with an error.
            captions.Clear();
            Form200 f;
            var imp = OpenImport("11", out f);
            Drop(imp, Write("bad.txt", string.Join("\r\n", Drawing.Select(l => l == "1234567" ? "123456" : l))));
            Assert.Equal(new[] { "エラー" }, captions);
            Assert.Empty(List(imp));
            CloseScreens();

            // The CAD data (LZH) and the ELECTSTA ZIP need the maker role: without it nothing is ordered.
            captions.Clear();
            var zip = Path.Combine(dir, "order.zip");
            System.IO.Compression.ZipFile.CreateFromDirectory(Directory.CreateDirectory(Path.Combine(dir, "zip")).FullName, zip);
            imp = OpenImport("11", out f);
            Drop(imp, Lzh("cad.lzh", "PCRBP.DAT", "K0000000001"));
            Drop(imp, zip);
            Assert.Empty(captions);
            Assert.Single(Sections());
        }
    }
}
