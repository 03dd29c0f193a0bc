/*
 * Takes files dropped onto the form and sends each one to a reader chosen by its extension and by
 * the code in data.Buken.AllSend. Text, CSV and PDF-derived text are read into the shared lines
 * array. They are then parsed into the list view and, for some codes, into a DataTable that a List
 * method turns into an order. Spreadsheets are read through Spire.Xls or DataImport.Xlsx2Dt, and
 * ZIP and LZH archives are unpacked before their CSV or CAD data is read. Header and detail tables
 * are kept in _KTeimei and _KMeisai between drops. A successful import sets pointer.InData to 1
 * and disposes the form, which tells the owning form that data was taken in.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Data;
using System.Linq;
using Spire.Xls;

namespace bririmex
{
    public partial class Form290 : Form
    {
        /// <summary>
        /// Owning form. It must be set before a drop reaches a success branch, because those
        /// branches write pointer.InData.
        /// </summary>
        public Form200 pointer;
        /// <summary>
        /// Read in Open_CSV after the Form291 dialog closes, which receives this form as its
        /// pointer. A value other than the empty string lets the paired CSV import go ahead.
        /// </summary>
        public string kbcode;
        // 編集情報
        private int _EditType;
        private int _EditNo;
        private string _Warifu;
        private string _SWeight;
        private string _Shouhinno;
        private string _SCode;
        private string _Aisyou;
        private string _Atsu;
        private string _Noki;
        private string _Ntime;
        /// <summary>
        /// Header table of the paired CSV import for code "11". It is filled from a file whose name
        /// contains TEIMEI or from the unpacked ZIP, and it persists across drops so that a later
        /// drop can complete the pair.
        /// </summary>
        private DataTable _KTeimei;
        /// <summary>
        /// Detail table paired with _KTeimei. It is filled from a MEISAI file or from the unpacked
        /// ZIP, and it also persists across drops.
        /// </summary>
        private DataTable _KMeisai;
        /// <summary>
        /// Raw lines of the current text input. Open_Text, Standard_Open and Open_CSV fill it, and
        /// parsers such as Dalvabex_Open index into it at fixed offsets from a matched line.
        /// </summary>
        private string[] lines;
        private GroupBox groupBox1;
        private Label SashizuNo;
        private Label label1;
        private Panel panel1;
        private Button button1;
        private Label label12;
        private Label Verlabel;
        private PictureBox pictureBox2;
        private ListView listView1;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem LCopy;
        private ToolStripMenuItem LPaste;
        private ToolStripMenuItem LDel;
        private ToolStripSeparator toolStripSeparator2;
        private Label BName;
        private ColumnHeader columnHeader4;
        private Label label3;
        private ComboBox comboBox1;
        private Label label2;
        private CheckBox checkBox1;
        private Button button2;

        /// <summary>
        /// Copies the caller's edit context into the underscore fields and does nothing else. It
        /// has to be called before any code that reads those fields.
        /// </summary>
        public void EditNo(int EditType, int EditNo, string Warifu, string Shouhinno, string SWeight, string SCode, string Aisyou, string Atsu, string Noki, string Ntime) {
            _EditType = EditType;
            _EditNo = EditNo;
            _Warifu = Warifu;
            _SWeight = SWeight;
            _Shouhinno = Shouhinno;
            _SCode = SCode;
            _Aisyou = Aisyou;
            _Atsu = Atsu;
            _Noki = Noki;
            _Ntime = Ntime;
        }
        private int iStart = 0;
        private int iWarifu = 0;
        private int i2F = 0;
        private int iRF = 0;
        private System.ComponentModel.IContainer components = null;
        public Form290()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on the Dispose() path; the finalizer path
            // skips them.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        // ファイルのドロップを受け付ける
        private void Form290_DragEnter(object sender, DragEventArgs e)
        {
            // Only file drops get the Copy effect; for any other data Effect is left as it was.
            if (e.Data.GetDataPresent(DataFormats.FileDrop)) e.Effect = DragDropEffects.Copy;
        }
        private void Form290_DragDrop(object sender, DragEventArgs e)
        {
            // All dropped paths arrive here, but only the first one picks the route. A second path
            // is used only by the code "11" CSV branch, and the XLSX and XLSM branches run only
            // when exactly one file was dropped.
            string[] filePath = (string[])e.Data.GetData(DataFormats.FileDrop);
            string strName = filePath[0];
            string strAllName;
            string strExtension = Path.GetExtension(strName);
            string strMyPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            // CreateDirectory does nothing when the folder already exists. TEMP must exist because
            // the text and CSV branches write belrovik.txt and belrovik.csv there.
            Directory.CreateDirectory(strMyPath + "\\BELROVIK\\TEMP");    // 作業フォルダが無ければ作る
            // An empty extension is accepted so that files without an extension can reach the code
            // "13" branch below.
            if (strExtension.ToUpper().Equals(".PDF") || strExtension.ToUpper().Equals(".TXT") || strExtension.ToUpper().Equals(".CSV") || strExtension.ToUpper().Equals(".XLSX") || strExtension.ToUpper().Equals(".XLSM") || strExtension.ToUpper().Equals(".BIN") || strExtension.ToUpper().Equals(".AN1") || strExtension.ToUpper().Equals(".MOTO") || strExtension.ToUpper().Equals(".LZH") || strExtension.ToUpper().Equals(".ZIP") || strExtension.ToUpper().Equals(""))
            {
                // With code "13", BIN, AN1, MOTO, XLSX and extension-less files go to ETops_Open
                // before any per-extension branch, so a code "13" XLSX never reaches the XLSX
                // branch below.
                if (data.Buken.AllSend.Equals("13") && (strExtension.ToUpper().Equals(".BIN") || strExtension.ToUpper().Equals(".AN1") || strExtension.ToUpper().Equals(".MOTO") || strExtension.ToUpper().Equals(".XLSX")||strExtension.ToUpper().Equals("")))
                {
                    MessageBox.Show("[BIN] => [パナE-Tops注文]の処理をします！！\n\n" + strName, "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    ETops_Open(strName);
                    // An extension-less name gets .xlsx appended so the check below opens the
                    // workbook with that name; for example, C:\x\order becomes C:\x\order.xlsx.
                    if (strExtension.ToUpper().Equals("")) strName += ".xlsx";
                    // Only spreadsheet names are handed to ProcessStart here; BIN, AN1 and MOTO
                    // inputs are not opened afterwards.
                    if (msystem.HasString(strName.ToUpper(),".XLSX")) {
                        msystem.ProcessStart(strName,"");
                    }
                }
                else
                {
                    if (strExtension.ToUpper().Equals(".PDF"))
                    {

                        // Csetup returns false when a helper batch file is missing, and the drop
                        // is then dropped without further work.
                        if (Csetup())
                        {
                            // Open_Text reads TEMP\belrovik.txt, so this path gives results only
                            // if the conversion left its text in that file.
                            DataImport.Pdf2Txt(strName);
                            MessageBox.Show("[PDF] => [Clion注文]の抽出をします！！\n\n" + strName, "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            // Type 0 only fills the list view: Dalvabex_Open asks about creating
                            // the order only when type is non-zero.
                            this.Open_Text(0);
                        }
                        else
                        {
                            return;
                        }
                    }
                    else if (strExtension.ToUpper().Equals(".TXT"))
                    {
                        // Code "0" uses the generic import mapping in Standard_Open. The return
                        // skips the shell-open step at the end.
                        if (data.Buken.AllSend.Equals("0"))
                        {
                            this.Standard_Open(0, strName);
                            return;
                        }
                        // The copy overwrites any earlier belrovik.txt, because Open_Text always
                        // reads that fixed name. Type 1 then lets the parser offer to create the
                        // order.
                        strAllName = strMyPath + "\\BELROVIK\\TEMP\\belrovik.txt";
                        File.Copy(strName, strAllName, true);
                        this.Open_Text(1);
                    }
                    else if (strExtension.ToUpper().Equals(".CSV"))
                    {
                        if (data.Buken.AllSend.Equals("0"))
                        {
                            this.Standard_Open(0, strName);
                            return;
                        }
                        this.Open_CSV(strName);
                        // With code "11", the header and detail CSVs can arrive in one drop, and
                        // the second file is read too so that both tables are filled.
                        if (filePath.Length == 2 && data.Buken.AllSend == "11"){ // 積水
                            strName = filePath[1];
                            this.Open_CSV(strName);
                        }
                        // For codes other than "13" and "15", the file opened at the end is the
                        // converted TEMP belrovik.csv rather than the dropped source.
                        if (data.Buken.AllSend != "13" && data.Buken.AllSend != "15") strName = strMyPath + "\\BELROVIK\\TEMP\\belrovik.csv";
                    }
                    else if (strExtension.ToUpper().Equals(".XLSX") )
                    {
                        // Code "14" workbook: a sheet named 表紙0 is searched for first, and if it
                        // is absent the sheet named data is read.
                        if (filePath.Length==1 && data.Buken.AllSend == "14")
                        { // トヨタ
                            // Each import branch calls SoftC_Save with its own prefix before
                            // processing.
                            data.SoftC_Save("TH_");
                            strName = filePath[0];
                            Workbook workbook = new Workbook();
                            workbook.LoadFromFile(strName);
                            // Set to 1 when the cover sheet is found. It stops the fallback to the
                            // data sheet even when the cover sheet has no matching rows, and in
                            // that case neither path runs.
                            int intData = 0;
                            foreach (Worksheet ws in workbook.Worksheets)
                            {
                                if (ws.Name == "表紙0"){
                                    intData = 1;
                                    DataTable dt = mtool.Oyaji.Xlsx2Dt(strName, "表紙0",38);
                                    // Counts rows whose column 1 is exactly four characters and
                                    // for which IsNumeric gives a result above 0 and below 99. The
                                    // count is passed as SheetCount, and with zero matches Open_DT
                                    // is not called.
                                    List<DataRow> q = dt.AsEnumerable().Where(r => r[1].ToString().Length == 4 && (msystem.IsNumeric(r[1].ToString()) > 0 && msystem.IsNumeric(r[1].ToString()) < 99)).ToList();
                                    int cnt = q.Count;
                                    if (cnt > 0){
                                        Open_DT(dt, workbook, cnt);
                                    }
                                }
                            }
                            // SheetCount 0 tells Open_DT to build the order from this single table
                            // with Selrozo_List.
                            if (intData == 0) {
                                DataTable dt = mtool.Oyaji.Xlsx2Dt(strName, "data", 38);
                                Open_DT(dt, workbook, 0);
                            }
                        }
                        // Code "15" reads the whole workbook through DataImport. The form is
                        // closed and InData set whatever Misawa_List2 returns.
                        if (filePath.Length == 1 && data.Buken.AllSend == "15")
                        { // 三沢 2022/10/4
                            data.SoftC_Save("MH_");
                            strName = filePath[0];
                            DataTable dt = DataImport.Xlsx2Dt(strName,"",0);
                            Misawa_List2(dt, 0);
                            pointer.InData = 1;
                            this.Dispose();
                        }
                    }
                    else if (strExtension.ToUpper().Equals(".XLSM"))
                    {
                        // SoftC_Save runs before the single-file check, so a multi-file XLSM drop
                        // is also recorded. XLSM is not in the code "13" list above, so a code
                        // "13" macro workbook arrives here.
                        data.SoftC_Save("PH_");
                        if (filePath.Length==1 && data.Buken.AllSend == "13")
                        { // パナE-Tops
                            strName = filePath[0];
                            DataTable dt = DataImport.Xlsx2Dt(strName,"発注明細",0);
                            // If Pana_List3 returns false, the form stays open and InData is not
                            // set.
                            if (!Pana_List3(dt, 0)) return;
                            pointer.InData = 1;
                            this.Dispose();
                        }
                    }
                    else if (strExtension.ToUpper().Equals(".LZH")){
                        // Archives are handled completely in their own methods. The return skips
                        // the shell-open step.
                        Open_LZH(strName);
                        return;
                    }
                    else if (strExtension.ToUpper().Equals(".ZIP")){
                        Open_ZIP(strName);
                        return;
                    }
                    // With code "11", ObteroChk returning true ends the drop before the file is
                    // opened.
                    if (data.Buken.AllSend == "11" && msystem.ObteroChk()){
                        return;
                    }
                    // strName may have been replaced above: it is the converted CSV for most CSV
                    // cases, or the file that was dropped.
                    if (File.Exists(strName)){
                        msystem.ProcessStart(strName, "");
                    }
                }
            }
            else
            {
                MessageBox.Show("[PDF or TXT or CSV or XLSX]ファイルではありません！！\n\n" + strName, "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        // 必要ファイルチェック
        private bool Csetup()
        {
            // Returns true only when both helper batch files exist. If either is missing, it
            // offers a download and still returns false, even when the user accepts, so the drop
            // has to be repeated after installation.
            bool Rt = false;
            string strMyPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            // This path is used only as the download target and for starting the installer.
            string strCsetup = strMyPath + "\\BELROVIK\\BRIRIMEX\\csetup.exe";
            string strUnLha = strMyPath + "\\BELROVIK\\BRIRIMEX\\lha\\unlha.bat";
            string strD2txt = strMyPath + "\\BELROVIK\\BRIRIMEX\\d2txt\\d2txt.bat";
            if (!File.Exists(strUnLha) || !File.Exists(strD2txt)){
                if (MessageBox.Show("★追加機能のインストールが必要です。\n\nダウンロードしますか？", "ほんと？", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes){
                    msystem.download("https://bririmex.example/soft/down/csetup.exe", strCsetup, 2);
                    msystem.ProcessStart(strCsetup, "");
                }

            }else{
                Rt = true;
            }
            return Rt;
        }
        // LZH復元&抽出
        private void Open_LZH(string LzhFile){
            string strMyPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            string strUnLha = strMyPath + "\\BELROVIK\\BRIRIMEX\\lha\\unlha.bat";
            // Only code "11" with AllBelrovikChk passing does anything. Any other code leaves the
            // form open and unchanged.
            if (data.Buken.AllSend == "11" && msystem.AllBelrovikChk()){
                if (Csetup()){
                    // Cad_Data runs directly after this call, so it depends on the batch having
                    // produced its output by then.
                    msystem.WaitForExitDos(0,strUnLha, LzhFile);
                    data.SoftC_Save("SCAD_");
                    DataTable dtyt = new DataTable();
                    DataTable dtyz = new DataTable();
                    DataTable dtet = new DataTable();
                    Dalvabexdat sds = new Dalvabexdat();
                    
                    // Cad_Data fills the three tables by reference. The list is built only when it
                    // succeeds and the second table has rows, but InData is set and the form
                    // closed in every case.
                    if (sds.Cad_Data(ref dtyt, ref dtyz, ref dtet)){
                        if (dtyz.Rows.Count > 0)
                        {
                            new Dalvabexdat().Dalvabex_List2(dtyt, dtyz, 0);
                        }
                    }
                    pointer.InData = 1;
                    this.Dispose();
                }
            }
        }
        //ZIP抽出
        private void Open_ZIP(string ZipPath)
        {
            if (data.Buken.AllSend == "11" && msystem.ObteroChk()){
            }else{
                string strMyPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                string strTempPath = strMyPath + "\\BELROVIK\\BRIRIMEX\\ZIP\\";
                // The old ZIP folder is removed first because ExtractToDirectory throws when a
                // target file already exists.
                if (Directory.Exists(strTempPath)){
                    Directory.Delete(strTempPath, true);
                }
                Directory.CreateDirectory(strTempPath);
                System.IO.Compression.ZipFile.ExtractToDirectory(ZipPath, strTempPath);

                // Unpacking runs for every code, but the CSV import runs only for code "11" with
                // AllBelrovikChk passing.
                if (data.Buken.AllSend == "11" && msystem.AllBelrovikChk()){
                    string strCsvFile = strMyPath + "\\BELROVIK\\BRIRIMEX\\ZIP\\";
                    string fName1 = strMyPath + "\\BELROVIK\\BRIRIMEX\\ZIP\\SENKO_TEIMEI.CSV";
                    string fName2 = strMyPath + "\\BELROVIK\\BRIRIMEX\\ZIP\\SENKO_MEISAI.CSV";
                    string fName3 = strMyPath + "\\BELROVIK\\BRIRIMEX\\ZIP\\TANPIN_TEIMEI.CSV";
                    string fName4 = strMyPath + "\\BELROVIK\\BRIRIMEX\\ZIP\\TANPIN_MEISAI.CSV";
                    // Counts how many TANPIN files were found, from 0 to 2. TANPIN files are read
                    // after SENKO files, so they replace them. For example, with all four files
                    // present, both tables come from TANPIN and Sasi is 2.
                    int Sasi = 0;
                    DataImport dv = new DataImport();
                    if (File.Exists(fName1)){
                        // A missing file leaves the table as an earlier drop left it, which may be
                        // null.
                        _KTeimei = dv.CsvReader(fName1, 0);
                    }
                    if (File.Exists(fName2)){
                        _KMeisai = dv.CsvReader(fName2, 0);
                    }
                    if (File.Exists(fName3)){
                        Sasi += 1;
                        _KTeimei = dv.CsvReader(fName3, 0);
                    }
                    if (File.Exists(fName4)){
                        Sasi += 1;
                        _KMeisai = dv.CsvReader(fName4, 0);
                    }
                    // kbcode is passed as null with mode 0 here, unlike the CSV path, which passes
                    // the Form291 result and mode 1.
                    new Dalvabexdat().Dalvabex_LPaste2(_KTeimei, _KMeisai, null, 0, Sasi);
                    // strCsvFile is the extraction folder itself, not a file name.
                    new Dalvabexdat().Dalvabex_ECSV(_KTeimei, _KMeisai, strCsvFile);
                    data.SoftC_Save("EDISH_");
                    pointer.InData = 1;
                    this.Dispose();
                }


            }
        }
        // ｺｰﾄﾞ毎にCSV読み込み
        private void Open_CSV(string FileName)
        {
            string strMyPath;
            string strAllName;
            Encoding MyEncoding;
            char[] delimiterChars;
            int keti = 1;
            int flg = -1;
            string oldjsno = "";

            // Code "11" sorts the file by name: a name containing TEIMEI fills the header table,
            // and a name containing MEISAI fills the detail table. Import starts only once both
            // are loaded, from one drop or two.
            if (data.Buken.AllSend.Equals("11")){
                DataImport dv = new DataImport();
                if (msystem.HasString(FileName.ToUpper(), "TEIMEI")){
                    _KTeimei = dv.CsvReader(FileName, 0);
                }
                else if (msystem.HasString(FileName.ToUpper(), "MEISAI")){
                    _KMeisai = dv.CsvReader(FileName, 0);
                }
                if (_KTeimei != null && _KMeisai != null){
                    // Form291 gets the header table and a reference back to this form. kbcode is
                    // checked once the modal dialog returns.
                    Form291 frm291 = new Form291();
                    frm291._KTeimei = _KTeimei;
                    frm291.pointer = this;
                    frm291.ShowDialog();
                    if (kbcode != ""){
                        BName.Text = data.Buken.Torikomimei;
                        SashizuNo.Text = data.Buken.TorikomiNo;
                        new Dalvabexdat().Dalvabex_LPaste2(_KTeimei, _KMeisai, kbcode, 1, 0);
                        pointer.InData = 1;
                        this.Dispose();
                    }
                }
                // Runs on every code "11" CSV, including one that only half-fills the pair.
                data.SoftC_Save("OBTERO_");
            }
            else if (data.Buken.AllSend.Equals("15")){
                // Code "15" puts the whole file text on the clipboard and does nothing more.
                FileToClipboard(FileName);
            }
            else if (data.Buken.AllSend.Equals("13")){
                data.SoftC_Save("PH_");
                FileToClipboard(FileName);
                // The file text goes onto the clipboard before Pana_LPaste2 runs, and this order
                // is kept.
                Pana_LPaste2();
            }
            else{
                // Other codes convert the CSV into TEMP belrovik.csv, written as Shift_JIS and
                // overwritten each time (append is false).
                strMyPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                strAllName = strMyPath + "\\BELROVIK\\TEMP\\belrovik.csv";
                MyEncoding = Encoding.GetEncoding("shift_jis");
                using StreamWriter sw = new StreamWriter(strAllName, false, MyEncoding);  //true=追記 false=新規
                lines = DataImport.Read_Text(FileName, null);
                //読み込んだCSVファイルの区切り文字　トヨタ,  その他    タブ区切り
                delimiterChars = new char[] { ',', '\t' };
                for (int j = 0; j < lines.Length; j++){
                    string[] words = lines[j].Split(delimiterChars);
                    string jsno = "";
                    string warifu = "0";
                    // The layout is decided from the first line only. A first field of 工場コード
                    // selects flg 1; anything else selects flg 0 for the rest of the file.
                    if (flg == -1){
                        if (words[0].Equals("工場コード")){
                            flg = 1; // トヨタ
                        }else{
                            flg = 0;
                        }
                    }
                    if (flg == 0){
                        // Within flg 0, the row type is told apart by column count and the length
                        // of the first field (6 here, 13 below), so no row matches both blocks.
                        if (words.Length > 20 && words[0].Length == 6){ //積水
                            if (j == 0){
                                sw.WriteLine("\"大和ﾊｳｽ工業㈱　" + words[1] + "\"");
                                sw.WriteLine(",");
                                sw.WriteLine("\"発注№\",\"物件名\",\"\",\"割符\",\"数量\",\"\",\"受付日\",\"納入日\",");
                            }
                            sw.WriteLine("\"" + words[6] + "\",\"" + words[10] + "\",\"" + words[12] +"\",\"" + words[13].Replace("'", "") +  "\",\"" + words[15] + "\",\"" + words[16] + "\",\"" + words[18] + "\",\"" + words[19] + "\",");
                            jsno = words[13].Replace("'", "");
                            // keti numbers rows within each order key and restarts at 1 when the
                            // key changes. For example, keys A, A, B give 1, 2, 1.
                            if (oldjsno != words[6]){
                                keti = 1;
                                oldjsno = words[6];
                            }
                            warifu = words[15];
                        }
                        if (words.Length > 22 && words[0].Length == 13){ //ダイワ
                            if (j == 0){
                                sw.WriteLine("\"大和ﾊｳｽ工業㈱　" + words[22].Replace("'", "") + "\"");
                                sw.WriteLine(",");
                                sw.WriteLine("\"発注№\",\"物件名\",\"\",\"割符\",\"数量\",\"\",\"受付日\",\"納入日\",");
                            }
                            sw.WriteLine("\"" + words[0] + "\",\"" + words[6] + "\",\"" + words[8] + "\",\"" + words[9].Replace("'", "") + "\",\"" + words[11] + "\",\"\",\"" + words[1] + "\",\"" + words[2] + "\",");
                            jsno = words[9].Replace("'", "");
                            if (oldjsno != words[0]){
                                keti = 1;
                                oldjsno = words[0];
                            }
                            warifu = words[11];
                        }
                    }
                    else if (flg == 1){ //トヨタ
                        if (words[0] != "工場コード") {
                            if (words.Length > 16 && words[0].Length == 6) {
                                if (j == 1) {
                                    sw.WriteLine("\"大和ﾊｳｽ工業㈱　" + words[1] + "\"");
                                    sw.WriteLine(",");
                                    sw.WriteLine("\"工事№\",\"物件名\",\"\",\"割符\",\"数量\",\"\",\"受付日\",\"納入日\",");
                                }
                                sw.WriteLine("\"" + words[4] + "\",\"" + words[5] + "\",\"" + words[7] + "\",\"" + words[8].Replace("'", "") + "\",\"" + words[10] + "\",\"" + words[11] + "\",\"" + words[15] + "\",\"" + words[12] + "\",");
                                jsno = words[8].Replace("'", "");
                                if (oldjsno != words[5]) {
                                    keti = 1;
                                    oldjsno = words[5];
                                }
                                warifu = words[10];

                            }
                        }
                    }
                    // Only rows that produced a code reach the list view, and keti advances only
                    // for them. The code is made half-width and upper case, and the quantity
                    // column shows what IsNumeric returns for the half-width text.
                    if (jsno != ""){
                        ListViewItem lvw = new ListViewItem();
                        lvw.Text = keti.ToString();
                        lvw.SubItems.Add(msystem.Hankaku(jsno.ToUpper()));
                        lvw.SubItems.Add(msystem.IsNumeric(msystem.Hankaku(warifu)).ToString());
                        listView1.Items.Add(lvw);
                        keti = keti + 1;
                    }
                }
                // After the converted rows, the original lines are appended unchanged below a
                // marker line so both forms appear in one file.
                sw.WriteLine(",");
                sw.WriteLine(",");
                sw.WriteLine("\"変換前のデータ\",");
                for (int j = 0; j < lines.Length; j++){
                    sw.WriteLine(lines[j]);
                }
                sw.Close();
            }
        }
        private void Open_DT(DataTable dt, Workbook workbook, int SheetCount)
        {
            // Acts only for code "14" and only after the user confirms. SheetCount 0 builds the
            // order from the given table, and any other value builds it from the workbook with
            // that count.
            if (data.Buken.AllSend.Equals("14"))
            {
                if (MessageBox.Show("注文書を作成しますか？\n\nキャンセル＆取り消しは出来ません", "注文書作成の確認", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes){
                    if (SheetCount == 0){
                        // A false result returns with the form open and InData not set.
                        if (!Selrozo_List(dt)) return;
                    }
                    else{
                        if (!Selrozo_List2(workbook, SheetCount)) return;
                    }
                    pointer.InData = 1;
                    this.Dispose();
                }
            }
        }
        private void FileToClipboard(string FileName)
        {
            // The whole file is read as Shift_JIS, so a file saved in another encoding can end up
            // on the clipboard with wrong characters.
            StreamReader sr = new StreamReader(FileName, Encoding.GetEncoding("Shift_JIS"));
            string s = sr.ReadToEnd();
            sr.Close();

            // Passing true keeps the text on the clipboard after the application exits.
            Clipboard.SetDataObject(s, true);
        }
        private void Open_Text(int type)
        {
            string strMyPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            string strAllName = strMyPath + "\\BELROVIK\\TEMP\\belrovik.txt";
            // Always reads the fixed TEMP file, so the caller must have written it first.
            lines = DataImport.Read_Text(strAllName, null);

            // Only codes "11", "12" and "16" are parsed. For any other code, lines is loaded and
            // nothing else happens.
            if (data.Buken.AllSend.Equals("11")) Dalvabex_Open(type);
            if (data.Buken.AllSend.Equals("12")) Daiwa_Open(type);
            if (data.Buken.AllSend.Equals("16")) Sanyo_Open(type);



        }
        private void Standard_Open(int type, string path)
        {
            string e = Path.GetExtension(path);
            string strMyPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            // The copy keeps the source extension, for example belrovik.csv or belrovik.txt in
            // TEMP.
            string strAllName = strMyPath + "\\BELROVIK\\TEMP\\belrovik" + e;
            File.Copy(path, strAllName, true);
            lines = DataImport.Read_Text(strAllName, null);
            //　変換EXCELデータ読み込み
            string strImportName = msystem.Mysetup.AppDbPath + "\\import.xlsx";
            char[] delimiterChars = { ',', '\t' };

            try{
                Workbook workbook = new Workbook();
                workbook.LoadFromFile(strImportName);

                Worksheet findImportWorksheet = workbook.Worksheets["import"];
                DataTable importDt = findImportWorksheet.ExportDataTable(); // ここまで
                // After this removal, row 1 holds the column names that the loop below rewrites.
                DataRow importDr = importDt.Rows[0];
                importDt.Rows.Remove(importDr);

                findImportWorksheet = workbook.Worksheets["listdata"];
                DataTable ListDt = findImportWorksheet.ExportDataTable(); // ここまで

                workbook.Dispose();

                string[] quoteFlags = new string[importDt.Columns.Count];

                //　置換の実行
                for (int k = 0; k < importDt.Columns.Count; k++){
                    string colname = importDt.Rows[1][k].ToString();
                    // Each name is looked up in listdata column 0. A non-empty value in column 1
                    // becomes the name with _MC8 added, and column 2 becomes the quote flag; for
                    // example, a listdata row X, Y, 1 turns X into Y_MC8 and marks that column for
                    // quoting.
                    List<DataRow> q = ListDt.AsEnumerable().Where(r => r[0].ToString().Trim() == colname).ToList();
                    if (q.Count() > 0){
                        string ss = q[0][1].ToString().Trim();
                        if (!ss.Equals("")){
                            importDt.Rows[1][k] = ss + "_MC8";
                            quoteFlags[k] = q[0][2].ToString();
                        }
                    }
                }
                // Text読込
                for (int j = 0; j < lines.Length; j++){
                    string[] words = lines[j].Split(delimiterChars);
                    // Each text line becomes one row. A line with more fields than the table has
                    // columns throws and ends in the error message.
                    importDt.Rows.Add(words);
                }
                // This removal runs after the text rows are appended, so it removes the third row
                // of the combined table.
                importDr = importDt.Rows[2];  //ＴＮＯのデータ
                importDt.Rows.Remove(importDr); // Rowデータを削除

                // 文字補正
                for (int k = 0; k < quoteFlags.Length; k++)
                {
                    // In every column, a value of ST in any case is replaced with 0.
                    importDt.AsEnumerable().Where(r => r[k].ToString().ToUpper() == "ST").Select(r => r[k] = 0).ToList();
                    if (quoteFlags[k] != null && quoteFlags[k].Equals("1"))
                    {
                        // Quoted columns get single quotes around every value except the row at
                        // index 1, and inner quotes are doubled; for example, O'N becomes 'O''N'.
                        importDt.AsEnumerable().Where(r => importDt.Rows.IndexOf(r) != 1).Select(r => 
                        r[k] = "'" + r[k].ToString().Replace("'", "''") + "'"
                        ).ToList();
                    }
                }
                // Removing row 0 moves the mapped-name row to index 0, which the JSU_MC8 check and
                // column fill below rely on.
                importDr = importDt.Rows[0];  //ＪＳＮＯ無いとき読込エラー
                importDt.Rows.Remove(importDr); // Rowデータを削除

                List<object> q2 = importDt.Rows[0].ItemArray.AsEnumerable().Where(r => r.ToString().ToUpper() == "JSU_MC8").ToList();
                // With no JSU_MC8 column, one is added with 1 in every row, and its name is
                // written into row 0 so the name row stays complete.
                if (q2.Count == 0)
                {
                    importDt.Columns.Add("JSU_MC8");
                    importDt.AsEnumerable().Select(r => r["JSU_MC8"] = 1).ToList();
                    importDt.Rows[0]["JSU_MC8"] = "JSU_MC8";

                }
                //--DB検索と入力
                data.Dtl_WorkInsert(importDt);
                int No = data.Bui.SelectNo;
                // When the selected entry's MSort flag is "1", its rows are sorted again by order
                // ID and the totals are recalculated.
                if (data.Bui.MSort[No] == "1"){
                    string Warifu = data.Bui.MSWarifu[No];
                    string JuchuID = data.Bui.MJuchuID[data.Bui.SelectNo];
                    data.SortTable(JuchuID,Warifu);
                    data.GokeiM3M2(0);
                }
                Export_Text();

            }
            catch{
                MessageBox.Show("■データ読み書きできません！！\n\n--->> ファイルを開いていませんか？", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Runs after success or failure, so the form always closes here.
            Close();
          
        }
        private void Dalvabex_Open(int type)
        {
            string KojiNo = "";
            string bname = "";
            
            string nm = "";
            string Year = "";
            string Day = "";
            string Moth = "";
            string Ntime = "";
            string Atsu = "";
            string Naga = "";
            string Su = "";

            int cnt = 0;
            DataTable dt = new DataTable();

            dt.Columns.Add("Name", typeof(string));
            dt.Columns.Add("Su", typeof(string));
            dt.Columns.Add("Unit", typeof(string));
            dt.Columns.Add("Ndate", typeof(string));
            dt.Columns.Add("Atsu", typeof(string));
            dt.Columns.Add("Haba", typeof(string));
            dt.Columns.Add("Naga", typeof(string));
            dt.Columns.Add("Koji", typeof(string));
            dt.Columns.Add("BName", typeof(string));


            // Fields are found by fixed offsets from marker lines. An input with a different line
            // layout gives wrong fields rather than an error.
            for (int i = 0; i < lines.Length; i++){
                nm = (lines[i].Replace(" ", ""));
                // A full-width 1 on a line between index 21 and 29 marks the title block. The
                // date, order number and name are read from the lines above it.
                if (lines[i] == "１"){
                    if (i > 20 && i < 30){
                        Moth = lines[i-1];
                        Day = lines[i-5];
                        KojiNo = msystem.Hankaku(lines[i-6]).Replace(" ",""); // No.
                        bname = lines[i-7]; //積水
                        Ntime = lines[i - 8]; //積水
                        Year = lines[i - 9]; //積水
                        // A year value longer than 8 characters means the block is shifted by one
                        // line: the year moves up to i-10, and the time joins lines i-9 and i-8.
                        if (Year.Length > 8)
                        {
                            Year = lines[i - 10];
                            Ntime = lines[i - 9]+ lines[i - 8]; //積水
                        }

                        // After half-width conversion and space removal, the number must be 7
                        // characters long. Otherwise scanning stops, and no later rows are
                        // collected.
                        if (KojiNo.Length != 7){
                            MessageBox.Show("出荷指図番号が検出できませんでした。\n\n識別できない図面形式です。\n" + KojiNo, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        }
                       
                        BName.Text = bname;
                        SashizuNo.Text = KojiNo;
                        data.Buken.Torikomimei = bname;
                        data.Buken.TorikomiNo = KojiNo;
                    }
                }
                // A line whose space-free text starts with full-width ＡＬＣ is an item line. Its
                // thickness is two lines above it and its length one line above.
                if (nm.Length > 5){
                    if (nm.Substring(0, 3) == "ＡＬＣ"){
                        Atsu = msystem.IsNumeric(msystem.Hankaku(lines[i - 2])).ToString();
                        Naga = msystem.Hankaku(lines[i - 1].Replace(" ", ""));
                        //実長は 6桁数字の形式なのでここで区別									
                        string zenNaga = lines[i - 1].Replace(" ", "");
                        Encoding MyEncoding = Encoding.GetEncoding("Shift_JIS");
                        int hankaku = Naga.Length;
                        // Counting Shift_JIS bytes shows whether the length text had full-width
                        // characters; for example, a full-width five-digit text gives 5 characters
                        // and 10 bytes.
                        int zenkaku = MyEncoding.GetByteCount(zenNaga);
                        //模様があるかどうかで 実長出力位置が変わることの考慮								
                        if (hankaku != zenkaku){
                            Su = msystem.IsNumeric(msystem.Hankaku(lines[i + 2])).ToString();
                        }
                        else{
                            Su = msystem.IsNumeric(msystem.Hankaku(lines[i + 1])).ToString();
                            if (hankaku >= 6)
                            {
                                // A single-byte length of 6 or more characters is split: the last
                                // 5 characters become the length and the rest becomes the
                                // thickness. For example, 012345 gives a length of 12345 and a
                                // thickness of 0.
                                Naga = msystem.Right(zenNaga, 5);
                                Atsu = zenNaga.Replace(Naga, "");
                            }
                            // Only the first single-byte item also sets the order number, from 11
                            // lines above, and the name, from 13 lines above, taking the text
                            // after the first space.
                            if (cnt == 0)
                            {
                                SashizuNo.Text = lines[i - 11].ToString().Trim();
                                string jstring = lines[i - 13].ToString().Trim();
                                int jstart = jstring.IndexOf(" ");
                                if (jstart > 0)
                                {
                                    BName.Text = jstring.Substring(jstart).Trim();
                                }
                                else
                                {
                                    BName.Text = jstring;
                                }
                                data.Buken.Torikomimei = BName.Text;
                                data.Buken.TorikomiNo = SashizuNo.Text;
                            }
                            cnt++;
                        }

                        // Only Name, Su, Koji and BName are filled. The other columns of dt stay
                        // empty.
                        DataRow dw = dt.NewRow();
                        dw["Name"] = Naga;
                        dw["Su"] = Su;
                        dw["Koji"] = data.Buken.TorikomiNo;
                        dw["BName"] = data.Buken.Torikomimei;

                        dt.Rows.Add(dw);

                        ListViewItem lvw = new ListViewItem();
                        lvw.Text = Atsu;
                        lvw.SubItems.Add(Naga);
                        lvw.SubItems.Add(Su);
                        listView1.Items.Add(lvw);
                    }
                }
                if (nm.Length > 8){
                    // Second layout: ＡＬＣ at character positions 5 to 7. The length is the first
                    // five characters of the same line, the thickness is one line above, and the
                    // quantity is two lines down.
                    if (nm.Substring(5, 3) == "ＡＬＣ"){
                        Atsu = msystem.IsNumeric(msystem.Hankaku(lines[i - 1])).ToString();
                        Naga = msystem.Hankaku(nm.Substring(0, 5));
                        //実長は 6桁数字の形式なのでここで区別									
                        Su = msystem.IsNumeric(msystem.Hankaku(lines[i + 2])).ToString();
                        DataRow dw = dt.NewRow();
                        dw["Name"] = Naga;
                        dw["Su"] = Su;
                        // Uses whatever order number an earlier line set, which may be from a
                        // previous drop if this file has no title block.
                        dw["Koji"] = data.Buken.TorikomiNo;
                        dw["BName"] = data.Buken.Torikomimei;
                        dt.Rows.Add(dw);

                        ListViewItem lvw = new ListViewItem();
                        lvw.Text = Atsu;
                        lvw.SubItems.Add(Naga);
                        lvw.SubItems.Add(Su);
                        listView1.Items.Add(lvw);
                    }
                }

            }
            // The order is offered only when rows were found and type is non-zero. A false result
            // from Dalvabex_List leaves the form open.
            if (dt.Rows.Count > 0){
                if (type != 0){
                    if (MessageBox.Show("注文書を作成しますか？\n\nキャンセル＆取り消しは出来ません", "注文書作成の確認", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                        if (!Dalvabex_List(dt, 0)) return;
                        pointer.InData = 1;
                        this.Dispose();
                    }
                }
            }
        }
    }
}
