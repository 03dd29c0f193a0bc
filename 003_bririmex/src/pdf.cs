using System;
using System.IO;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Data;
using System.Windows.Forms;

namespace bririmex
{
    /// <summary>
    /// Every member is static, so report state such as _iType, hstr1 to hstr5, New_Str, Old_Str,
    /// ClipText and dalvabexkana carries over from one call to the next; each report sets the parts
    /// of it that it reads before it draws anything.
    /// </summary>
    class pdf
    {
    #region headerVariable
        /// <summary>
        /// Lookup table that list_Header fills through msystem.Url2Dt with the factory code
        /// data.Buken.KojoC. This happens when AllSend reads as 11 and the part has its own name.
        /// Set_list matches the table's oemwarifu column against each row's OEM split code and
        /// prints the matching biko text. Because the field is static, the last table fetched stays
        /// until the next fetch, and it is null until the first one.
        /// </summary>
        private static DataTable dalvabexkana;

        /// <summary>
        /// hstr1 to hstr5 are the five extra header lines that GetHeader writes. Each report sets
        /// all five first, blanking the lines it does not use.
        /// </summary>
        private static string hstr1 = "";
        private static string hstr2 = "";
        private static string hstr3 = "";
        private static string hstr4 = "";
        private static string hstr5 = "";

        /// <summary>
        /// Product class of the part being printed, parsed from data.Bui.MBunrui by list, Warifu
        /// and JWarifu before each part is drawn. list_Header, list_Footer and the Set_ methods
        /// read it. In Set_list the values 0, 1, 3, 4 and 6 pick different columns, marks and
        /// footer units.
        /// </summary>
        private static int _iType = 0;

        //*マルチ対応
        private static int maxnum = 40;
        /// <summary>
        /// Values of the row printed just before, one slot for each New_Str index. list_str
        /// compares the current row with it and then overwrites it. It is not cleared between parts
        /// or pages, but list_str ignores it whenever the row is the first one on its page.
        /// </summary>
        private static string[] Old_Str = new string[maxnum];
        /// <summary>
        /// Values of the current row for Set_list, indices 0 to 39. Most come from columns 0 to 25
        /// of the sorted work table, a few are part-level fields from data.Bui, and indices 26 to
        /// 39 come from named columns. Set_list fills every slot before each call to list_str,
        /// which trims the values without checking them.
        /// </summary>
        private static string[] New_Str = new string[maxnum];

        /// <summary>
        /// Tab-separated text collected across parts. list starts it with a column title line and
        /// Set_list appends one line per printed row. Warifu starts it empty and Set_Warifu appends
        /// the part line and each split code. Both list and Warifu add three newlines after each
        /// part and put the whole text on the clipboard at the end.
        /// </summary>
        private static string ClipText = "";
    #endregion
        /// <summary>
        ///  PDFヘッダ作成 (hstrはヘッダ文字列)
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="fnt"></param>
        /// <param name="hstr"></param>
        /// <returns></returns>
        static PdfPTable GetHeader(Document doc, iTextSharp.text.Font fnt, string hstr)
        {
            // Builds a one-cell table as wide as the page, holding hstr centred with a rule under
            // it, which OnEndPage then places at a fixed position. As a side effect, each call
            // also adds hstr1 to hstr5 to the document body as five paragraphs at the current
            // position, so those lines sit above the rows the caller adds next. Callers must
            // therefore set all five fields before their first OnEndPage call.
            Phrase phrase = new Phrase(hstr, fnt);
            Rectangle pageSize = doc.PageSize;

            PdfPTable table = new PdfPTable(1);
            table.TotalWidth = pageSize.Width;
            PdfPCell cell = new PdfPCell(phrase);
            // Border value 2 is the bottom edge among iTextSharp's border flags, so only a line
            // under the title is drawn.
            cell.Border = 2;
            cell.VerticalAlignment = iTextSharp.text.Element.ALIGN_MIDDLE;
            cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
            table.AddCell(cell);

            // These paragraphs go into the normal body flow, not into the returned table, which is
            // why the table itself has to be placed separately by WriteSelectedRows.
            doc.Add(new iTextSharp.text.Paragraph(hstr1, fnt));
            doc.Add(new iTextSharp.text.Paragraph(hstr2, fnt));
            doc.Add(new iTextSharp.text.Paragraph(hstr3, fnt));
            doc.Add(new iTextSharp.text.Paragraph(hstr4, fnt));
            doc.Add(new iTextSharp.text.Paragraph(hstr5, fnt));

            table.CompleteRow();

            return table;
        }

        /// <summary>
        /// PDFフッタ作成　(fstrはフッタ文字列)
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="doc"></param>
        /// <param name="fnt"></param>
        /// <param name="fstr"></param>
        /// <returns></returns>
        static PdfPTable GetFooter(PdfWriter writer, Document doc, iTextSharp.text.Font fnt, string fstr, double AllPageNo)
        {
            // Page number and total are appended to the caller's text. For example, fstr "金額（…）"
            // on page 2 of 3 becomes "金額（…）：2/3 ページ". AllPageNo is a double, so a whole value such
            // as 3.0 prints as 3.
            fstr += "：" + writer.PageNumber.ToString() + "/" + AllPageNo.ToString() + " ページ";

            Phrase phrase = new Phrase(fstr, fnt);
            Rectangle pageSize = doc.PageSize;

            PdfPTable table = new PdfPTable(1);
            table.TotalWidth = pageSize.Width;
            PdfPCell cell = new PdfPCell(phrase);
            // The footer cell has no border, unlike the header cell with its bottom rule.
            cell.Border = 0;

            cell.VerticalAlignment = iTextSharp.text.Element.ALIGN_MIDDLE;
            cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
            table.AddCell(cell);

            return table;
        }

        /// <summary>
        /// ページ毎のヘッダ・フッタ描画
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="document"></param>
        /// <param name="fnt"></param>
        /// <param name="hstr"></param>
        /// <param name="fstr"></param>
        static void OnEndPage(PdfWriter writer, Document document, iTextSharp.text.Font fnt, string hstr, string fstr, double AllPageNo)
        {
            // Draws the title table and the footer straight onto the direct content of the page
            // that is current at the moment of the call. The reports call it themselves at the
            // start of each block of rows; it is not registered as a page event. Because GetHeader
            // also adds hstr1 to hstr5 to the body, each call adds those lines as well. An
            // exception is only written to the console, so the report goes on without that header
            // or footer.
            try
            {
                Rectangle pageSize = document.PageSize;

                PdfPTable hTbl = GetHeader(document, fnt, hstr);
                // The width is the space between the left and right margins, the same width that
                // body tables set to 100 percent take.
                hTbl.SetTotalWidth(new float[] { pageSize.Width - document.LeftMargin - document.RightMargin });
                // WriteSelectedRows takes the top edge of the table. Starting TotalHeight above
                // the top margin line puts the whole title inside the top margin, clear of the
                // body. Rows 0 to -1 and columns 0 to -1 mean all rows and all columns.
                hTbl.WriteSelectedRows(0, -1, 0, -1,
                                        document.LeftMargin,
                                        pageSize.Height - document.TopMargin + hTbl.TotalHeight,
                                        writer.DirectContent);

                PdfPTable fTbl = GetFooter(writer, document, fnt, fstr, AllPageNo);
                fTbl.SetTotalWidth(new float[] { pageSize.Width - document.LeftMargin - document.RightMargin });
                // The footer's top edge sits on the bottom margin line, so the footer hangs down
                // into the bottom margin below the body.
                fTbl.WriteSelectedRows(0, -1, 0, -1,
                                        document.LeftMargin,
                                        document.BottomMargin,
                                        writer.DirectContent);
            }
            catch (Exception e) { Console.WriteLine(e.Message); }
        }

        /// <summary>
        /// PDF連結
        /// </summary>
        /// <param name="fileNames"></param>
        /// <param name="outFile"></param>
        public static void fnJoinPdf(string[] fileNames, string outFile)
        {
            // Concatenates the given PDFs page by page into outFile, in array order, through
            // PdfCopy. outFile is created or overwritten. Every input must exist and be readable;
            // otherwise PdfReader throws, and since nothing here catches it, the exception leaves
            // this method after the using block releases the output stream. The callers pass the
            // per-part files they have just written.
            Document document = new Document();

            using (FileStream fs = new FileStream(outFile, FileMode.Create))
            {
                // The PdfCopy must exist before document.Open so that the opened document is
                // written through it to fs.
                PdfCopy pdf = new PdfCopy(document, fs);
                document.Open();

                foreach (string pdffile in fileNames)
                {
                    PdfReader pdfReader = new PdfReader(pdffile);
                    // Named destinations are turned into direct destinations before copying, so
                    // links inside each source still point at their pages once those pages sit in
                    // the merged file.
                    pdfReader.ConsolidateNamedDestinations(); 

                    // PDF page numbers start at 1, so the loop runs from 1 up to and including
                    // NumberOfPages.
                    for (int pages = 1; pages <= pdfReader.NumberOfPages; pages++)
                    {
                        PdfImportedPage page = pdf.GetImportedPage(pdfReader, pages);
                        pdf.AddPage(page);
                    }

                    PrAcroForm form = pdfReader.AcroForm;
                    // Only sources that carry an AcroForm are passed to CopyAcroForm as well.
                    if (form != null)
                    {
                        // Form fields of the source are copied into the merged file after its
                        // pages.
                        pdf.CopyAcroForm(pdfReader);
                    }
                    // Each reader is closed once its pages and form are copied, so only one source
                    // is held open at a time.
                    pdfReader.Close();
                }

                // The copy is closed before the document, and both are closed before the using
                // block disposes the stream, so the output is complete when the stream closes.
                pdf.Close();
                document.Close();
            }
        }

        #region "自動化納品図PDF" 
        /// <summary>
        /// Stamps the header fields of the delivery drawing for part data.Bui.SelectNo onto cb, at
        /// fixed coordinates on the landscape template page. It only calls SetFontAndSize and
        /// ShowTextAligned, so the caller must have opened a text block with BeginText and must
        /// close it afterwards; Set_list does this for every page. Most values describe the whole
        /// property and come from data.Buken. Per-part values from data.Bui override them depending
        /// on data.Buken.AllSend and msystem.Mysetup.SType. Any exception, such as a missing font
        /// or a short date string, goes to the caller.
        /// </summary>
        private static void list_Header(PdfWriter writer, PdfContentByte cb)
        {
            // Reads the font from the Windows fonts folder. If msgothic.ttc is missing there,
            // CreateFont throws, and the caller's catch shows the error.
            string Fonts = System.Environment.GetEnvironmentVariable("windir");
            BaseFont bfMSg = BaseFont.CreateFont(Fonts + "\\fonts\\msgothic.ttc,0", "Identity-H", true);

            string PdfStr = "";
            // KJNo holds the same index as SelectNo, so data.Bui arrays indexed by either name
            // read the same part.
            int KJNo = data.Bui.SelectNo;
            string Saimoku = "";

            cb.SetFontAndSize(bfMSg, 10);

            string Jigoc = data.Buken.JigoC;
            string Dairitenc = data.Buken.DairitenC;
            // When AllSend reads above 10, the header gets an optional type label and the part's
            // work number, and Saimoku takes the part's work-order number. For example, sType "X"
            // and work number 123 give "■X■工事(指図)■123". Otherwise both stay blank.
            if (msystem.IsNumeric(data.Buken.AllSend) > 10)
            {
                if (data.Buken.sType != "") PdfStr = "■" + data.Buken.sType;
                PdfStr += "■工事(指図)■" + data.Bui.KojiNo[data.Bui.SelectNo];
                cb.ShowTextAligned(Element.ALIGN_LEFT, PdfStr, 50, 560, 0);

                // A part-level business code above 80 replaces the property's code. In that case a
                // four-character part value also replaces the agent code that is drawn later at 20
                // point.
                if (msystem.IsNumeric(data.Bui.Jigyo[data.Bui.SelectNo]) > 80)
                {
                    Jigoc = data.Bui.Jigyo[data.Bui.SelectNo];
                    if (data.Bui.Dirno[data.Bui.SelectNo].Length == 4) Dairitenc = data.Bui.Dirno[data.Bui.SelectNo];
                }
                Saimoku = data.Bui.KChumonNo[KJNo];
            }

            // data.SeihinMei turns the class and product number into the product name, so _iType
            // must already hold this part's class.
            PdfStr = data.SeihinMei(_iType.ToString(), data.Bui.SeihinNo[data.Bui.SelectNo]);
            cb.ShowTextAligned(Element.ALIGN_LEFT, PdfStr, 53, 520, 0);

            cb.SetFontAndSize(bfMSg, 12);
            // Two-character field built with msystem.right_str and the pad "0", in the same way as
            // the four-character product number below.
            cb.ShowTextAligned(Element.ALIGN_LEFT, msystem.right_str(2, data.Bui.Bukenjyokn[data.Bui.SelectNo], "0"), 75, 493, 0);

            cb.SetFontAndSize(bfMSg, 8);
            cb.ShowTextAligned(Element.ALIGN_LEFT, data.Bui.MJuchuID[data.Bui.SelectNo], 105, 407, 0);

            cb.SetFontAndSize(bfMSg, 12);
            cb.ShowTextAligned(Element.ALIGN_LEFT, msystem.right_str(4,data.Bui.SeihinNo[data.Bui.SelectNo],"0"), 55, 445, 0);
            cb.ShowTextAligned(Element.ALIGN_LEFT, Saimoku, 55, 398, 0);
            cb.ShowTextAligned(Element.ALIGN_LEFT, Jigoc, 75, 378, 0);

            //部件名
            string Bukenmei = data.Buken.Bukenmei;
            // Kana starts as the property name. The per-part name replaces it further down when
            // one is set, and the name-building steps append to it.
            string Kana = data.Buken.Bukenmei;
            string Aisyou = data.Bui.MAisyou[KJNo];
            // SType 0 drops the nickname from the name line. SType 2 also drops it and uses
            // data.Buken.BukenKana for both the printed name and Kana.
            if (msystem.Mysetup.SType == 0) Aisyou = "";
            if (msystem.Mysetup.SType == 2)
            {
                Aisyou = "";
                Kana = data.Buken.BukenKana;
                Bukenmei = data.Buken.BukenKana;  //Add 2021/01/20 コピー処理で保留物件名の空白をBukenKanaに生成、
            }

            // For AllSend above 1, DataImport.Clionj receives the send type, load, split code and
            // nickname and returns an array. When element 0 is non-blank, the name becomes element
            // 1 plus Kana, cut with msystem.MidB so that element 2 still fits within 32, and
            // element 2 is appended. When element 0 is blank, the nickname is appended and the
            // whole name is cut to 32.
            if (msystem.IsNumeric(data.Buken.AllSend) > 1)
            {
                string AllSend = data.Buken.AllSend;
                string Juryou = data.Bui.MSKajyuN[KJNo];
                string Warifu = data.Bui.MSWarifu[KJNo];
                string[] Clkjn = DataImport.Clionj(AllSend, Juryou, Warifu, Aisyou);
                if (Clkjn[0] != "")
                {
                    //部件名　+　荷重　&　割符
                    Bukenmei = Clkjn[1] + Kana;

                    Bukenmei = msystem.MidB(Clkjn[1] + Kana, 0, 32);
                    // For example, if msystem.StrByte counts element 2 as 6, the name part is kept
                    // to 26 before element 2 is added, so the joined text stays within the same
                    // limit of 32.
                    Bukenmei = msystem.MidB(Bukenmei, 0, 32 - msystem.StrByte(Clkjn[2]));
                    Bukenmei += Clkjn[2];
                }
                else
                {
                    Bukenmei = Bukenmei + Aisyou;
                    Bukenmei = msystem.MidB(Bukenmei,0,32);
                }

                // A non-blank per-part name replaces Kana. For AllSend 13, 11 and 14 it also
                // rebuilds the printed name from that part name and the nickname, in an order that
                // depends on the case.
                if (data.Bui.Bukenmei[KJNo].ToString().Trim() != "")  //Add 2020/04/30
                {
                    Kana = data.Bui.Bukenmei[KJNo].ToString().Trim();

                    // For AllSend 13 the nickname comes before the part name. The order is
                    // reversed when the property's creating-software code equals the literal
                    // tested next. The result is cut to 32.
                    if (msystem.IsNumeric(data.Buken.AllSend) == 13f)
                    {
                        Bukenmei = Aisyou + data.Bui.Bukenmei[KJNo].ToString().Trim();
                        // 作成ソフトがPHC_の場合は、表示を変更する
                        if (data.Buken.SakuseiSoftC.Equals("PHC_"))
                        {
                            Bukenmei = data.Bui.Bukenmei[KJNo].ToString().Trim() + Aisyou;
                        }
                        Bukenmei = msystem.MidB(Bukenmei, 0, 32); //Add 2020/09/28 MidＢはNGだったのでREPLACE
                    }
                    else if (msystem.IsNumeric(data.Buken.AllSend) == 11 || msystem.IsNumeric(data.Buken.AllSend) ==14)
                    {
                        // For AllSend 11 and 14 the part name comes first, then a space, then the
                        // nickname, all cut to 32.
                        Bukenmei = data.Bui.Bukenmei[KJNo].ToString().Trim() + " " + Aisyou;
                        Bukenmei = msystem.MidB(Bukenmei, 0, 32); //Add 2020/09/28 MidＢはNGだったのでREPLACE

                        //石膏吹き付けの場合は、送り情報を参照して取得する  2024/05/06
                        if (msystem.IsNumeric(data.Buken.AllSend) == 11)
                        {
                            // For AllSend 11 the lookup table dalvabexkana is fetched again for
                            // this property's factory code. Set_list needs it for the remark on
                            // each row. list_Header runs once per page, so the fetch is repeated
                            // on every page.
                            string proc = data.Buken.KojoC;
                            string weburl = "https://app.example/Poscon/Pos2Dt.aspx?file=Bririmex/dalvabexkanamono&data1=" + proc;
                            dalvabexkana = msystem.Url2Dt(weburl);
                        }
                    }
                }
            }
            else
            {
                string NeoName = Bukenmei;
                // Without AllSend above 1, a non-zero Shouhinno from 1 to 3 appends a suffix to
                // the nickname. Product 71 uses one set of three labels and every other product
                // uses another; other codes add nothing.
                if (msystem.IsNumeric(data.Bui.Shouhinno[KJNo]) != 0)
                {
                    if (msystem.IsNumeric(data.Bui.SeihinNo[KJNo]) != 71 )  //雨樋金属は除外
                    {
                        if (msystem.IsNumeric(data.Bui.Shouhinno[KJNo]) == 1) Aisyou += " OS長辺";  //Upd 2021/02/16
                        else if (msystem.IsNumeric(data.Bui.Shouhinno[KJNo]) == 2) Aisyou += " OS腰壁";
                        else if (msystem.IsNumeric(data.Bui.Shouhinno[KJNo]) == 3) Aisyou += " OSﾏｸﾞｻ";
                    }
                    else
                    {
                        if (msystem.IsNumeric(data.Bui.Shouhinno[KJNo]) == 1) Aisyou += " 下ｲﾝﾋﾞｼﾞのみ";
                        else if (msystem.IsNumeric(data.Bui.Shouhinno[KJNo]) == 2) Aisyou += " 下ｲﾝﾋﾞｼﾞ";
                        else if (msystem.IsNumeric(data.Bui.Shouhinno[KJNo]) == 3) Aisyou += " 上下ｲﾝﾋﾞｼﾞ";
                    }
                }
                int strluk = msystem.StrByte(Bukenmei + Aisyou);
                // The name is cut so that name plus suffix fits within 32 as counted by
                // msystem.StrByte. For example, a suffix counted as 10 leaves 22 for the name.
                Bukenmei = msystem.MidB(Bukenmei, 0, 32 - msystem.StrByte(Aisyou));

                Bukenmei += Aisyou;
            }
            // Whichever branch ran, the finished name is drawn at the same position in 12 point.
            cb.ShowTextAligned(Element.ALIGN_LEFT, Bukenmei, 190, 518, 0);
            cb.SetFontAndSize(bfMSg, 8);
            // The smaller kana line above the name is printed only when it differs from the
            // printed name, so the same text does not appear twice.
            if (Bukenmei != data.Buken.BukenKana) cb.ShowTextAligned(Element.ALIGN_LEFT, data.Buken.BukenKana, 210, 530, 0);

            cb.SetFontAndSize(bfMSg, 12);
            //物件のNo
            string BukenNo = data.Buken.BukenNo;
            // For AllSend above 10, a non-blank per-part number replaces the property number.
            if (msystem.IsNumeric(data.Buken.AllSend) > 10)   //Upd3 2021/02/16 + 2021/02/19
            {
                if (data.Bui.BukenNo[KJNo].ToString().Trim() != "")
                {
                    BukenNo = data.Bui.BukenNo[KJNo].ToString().Trim();
                }
            }
            cb.ShowTextAligned(Element.ALIGN_LEFT, BukenNo, 525, 520, 0);

            cb.ShowTextAligned(Element.ALIGN_RIGHT, data.Buken.BukenID, 570, 540, 0);

            // DateTime.Parse throws on an empty or unparseable submission date. The exception
            // reaches Set_list's catch, which shows the message and fails this part.
            PdfStr = String.Format("{0:yyyy/MM/dd}", DateTime.Parse(data.Buken.Teisyutsu));
            cb.ShowTextAligned(Element.ALIGN_LEFT, PdfStr, 730, 550, 0);

            cb.ShowTextAligned(Element.ALIGN_LEFT, data.Buken.DairiName, 630, 510, 0);
            cb.SetFontAndSize(bfMSg, 20);
            // The 20-point agent code is placed higher when there is no handling-store name, and
            // lower when there is one, so that it sits next to that name at y 468.
            if (data.Buken.ToriName == "") cb.ShowTextAligned(Element.ALIGN_LEFT, Dairitenc, 583, 506, 0);
            if (data.Buken.ToriName != "") cb.ShowTextAligned(Element.ALIGN_LEFT, Dairitenc, 583, 466, 0);

            cb.SetFontAndSize(bfMSg, 12);
            //取扱店
            cb.ShowTextAligned(Element.ALIGN_LEFT, data.Buken.ToriName, 630, 468, 0);
            //作成者
            cb.ShowTextAligned(Element.ALIGN_LEFT, data.Buken.Sakuseisya, 680, 435, 0);
            //設計事務所
            cb.ShowTextAligned(Element.ALIGN_LEFT, data.Buken.SekeiC, 585, 383, 0);
            cb.ShowTextAligned(Element.ALIGN_LEFT, data.Buken.Sekei, 645, 383, 0);
            //元請
            cb.ShowTextAligned(Element.ALIGN_LEFT, data.Buken.MotoC, 585, 355, 0);
            cb.ShowTextAligned(Element.ALIGN_LEFT, data.Buken.Moto, 645, 355, 0);
            //工事店
            cb.ShowTextAligned(Element.ALIGN_LEFT, data.Buken.KojitenC, 585, 327, 0);
            cb.ShowTextAligned(Element.ALIGN_LEFT, data.Buken.Kojiten, 645, 327, 0);

            //基準納入日
            PdfStr = data.Bui.Kibonyubi[KJNo];
            // The requested delivery date must have at least eight characters in yyyyMMdd order
            // and is drawn as yyyy/MM/dd. A shorter value makes Substring throw, which fails the
            // part.
            PdfStr = PdfStr.Substring(0, 4) + "/" + PdfStr.Substring(4, 2) + "/" + PdfStr.Substring(6, 2) ;
            cb.ShowTextAligned(Element.ALIGN_LEFT, PdfStr, 115, 467, 0);

            //納入時間
            PdfStr = data.Bui.Nounyutime[KJNo];
            // The delivery time is padded to four characters and drawn as its first two
            // characters, a colon and its last two, so 0930 appears as 09:30.
            PdfStr = msystem.right_str(4, PdfStr, "0");
            PdfStr = PdfStr.Substring(0,2)+":"+PdfStr.Substring(2,2);
            cb.ShowTextAligned(Element.ALIGN_LEFT, PdfStr, 187, 467, 0);

            //車種
            PdfStr = data.Bui.ShashuNo[data.Bui.SelectNo];
            // Only this second assignment counts; since KJNo equals SelectNo, both assignments
            // read the same entry.
            PdfStr = data.Bui.ShashuNo[KJNo];
            //4T引き継ぎ
            string ProShashu = "大型ﾋﾗ";
            if (PdfStr == "104") ProShashu = "小型平";
            if (PdfStr == "111") ProShashu = "大型平";
            if (PdfStr == "120") ProShashu = "ﾄﾚｰﾗｰ平";
            if (PdfStr == "204") ProShashu = "小型ｸﾚｰﾝ";
            if (PdfStr == "211") ProShashu = "大型ｸﾚｰﾝ";
            if (PdfStr == "220") ProShashu = "ﾄﾚｰﾗｰｸﾚｰﾝ";
            if (PdfStr == "101") ProShashu = "1T平";
            if (PdfStr == "102") ProShashu = "2T平";
            if (PdfStr == "103") ProShashu = "3T";
            if (PdfStr == "141") ProShashu = "4T ｼ ｮｰﾄ";
            if (PdfStr == "201") ProShashu = "1Tﾎｺ";
            if (PdfStr == "202") ProShashu = "2Tﾎｺ";

            // The truck label is set in 9 point and centred, then the size goes back to 12 for the
            // block that follows.
            cb.SetFontAndSize(bfMSg, 9);
            cb.ShowTextAligned(Element.ALIGN_CENTER, ProShashu, 247, 467, 0);
            cb.SetFontAndSize(bfMSg, 12);

            //ブロック情報
            string Binku = data.Bui.Binku[data.Bui.SelectNo].Trim();
            string Bintel = data.Buken.Tel.Replace(" ", "");
            string Tantosya = data.Buken.Tantosya;
            // Product codes above 10 add a small labelled code box: two label lines, a column of
            // eight bar marks 6 points apart from y 464 to y 506, and the code itself at 12 point.
            if (msystem.IsNumeric(data.Bui.Shouhinno[data.Bui.SelectNo]) > 10)
            {
                cb.SetFontAndSize(bfMSg, 8);
                cb.ShowTextAligned(Element.ALIGN_LEFT, "商品", 275, 500, 0);
                cb.ShowTextAligned(Element.ALIGN_LEFT, "ｺｰﾄﾞ", 275, 490, 0);
                cb.SetFontAndSize(bfMSg, 6);
                for (int z = 0; z < 8; z++)
                {
                    cb.ShowTextAligned(Element.ALIGN_LEFT, "|", 295, 464 + (z * 6), 0);
                }

                cb.SetFontAndSize(bfMSg, 12);
                string ShouhinCode = data.Bui.Shouhinno[data.Bui.SelectNo];
                // For agent code 2001 the printed code is 71, whatever the part's own Shouhinno
                // holds.
                if (data.Buken.DairitenC == "2001") ShouhinCode = "71"; //特定の代理店に納品の時、雨樋に変更 ※１

                cb.ShowTextAligned(Element.ALIGN_LEFT, ShouhinCode, 275, 467, 0);
                // Only in this branch does a non-blank delivery area replace the phone number, and
                // a non-blank per-part staff name replace the property's staff name. Otherwise the
                // property's phone, with spaces removed, and its staff name are printed.
                if (Binku.Length != 0) Bintel = "便区：" + Binku;
                if (data.Bui.Tanto[data.Bui.SelectNo].Length > 0)
                {
                    if (data.Bui.Tanto[data.Bui.SelectNo].Trim().Equals("") == false) Tantosya = data.Bui.Tanto[data.Bui.SelectNo];
                }
            }
            cb.ShowTextAligned(Element.ALIGN_LEFT, Bintel, 310, 467, 0);
            cb.ShowTextAligned(Element.ALIGN_LEFT, Tantosya, 410, 467, 0);
            cb.SetFontAndSize(bfMSg, 8);
            cb.ShowTextAligned(Element.ALIGN_LEFT, data.Buken.TantosyaKana, 485, 467, 0);

            //ブロック情報　続き
            cb.SetFontAndSize(bfMSg, 18);
            //納品先住所
            //納品先郵便番号
            string Yubin = data.Buken.YubinC + "    "; ;
            // Four spaces are appended so that Substring(0, 3) and Substring(4, 4) cannot run past
            // the end of a short code. A code in the form 123-4567 gives 123 and 4567; a blank
            // code gives spaces.
            if (!string.IsNullOrWhiteSpace(data.Bui.YubinNo[KJNo]))
            {
                Yubin = data.Bui.YubinNo[KJNo].ToString() + "    ";
            }
            string Rsult = Yubin.Substring(0, 3);
            string Reslt = Yubin.Substring(4, 4);

            // The address defaults to prefecture plus place from the property. A non-blank
            // per-part address replaces it.
            string Todobasyo = data.Buken.Todoufuken + data.Buken.Basyo;
            if (!string.IsNullOrWhiteSpace(data.Bui.Basyo[KJNo]))
            {
                Todobasyo = data.Bui.Basyo[KJNo].ToString();
            }

            // For AllSend above 1, a seven-character per-part code without a hyphen is split at 3
            // instead, so 1234567 gives 123 and 4567, and the per-part address is used as it is.
            if (msystem.IsNumeric(data.Buken.AllSend) > 1)
            {
                if (data.Bui.YubinNo[data.Bui.SelectNo].Length == 7)
                {
                    Yubin = data.Bui.YubinNo[data.Bui.SelectNo] + "    ";
                    Rsult = Yubin.Substring(0, 3);
                    Reslt = Yubin.Substring(3, 4);
                    Todobasyo = data.Bui.Basyo[data.Bui.SelectNo];
                }
            }
            // The postcode halves are drawn at 18 point in separate boxes of the template; the
            // address follows at 12 point.
            cb.ShowTextAligned(Element.ALIGN_LEFT, Rsult, 184, 445, 0);
            cb.ShowTextAligned(Element.ALIGN_LEFT, Reslt, 220, 445, 0);

            cb.SetFontAndSize(bfMSg, 12);
            cb.ShowTextAligned(Element.ALIGN_LEFT, Todobasyo, 190, 427, 0);

            //便No
            PdfStr = data.Bui.SojiNo[data.Bui.SelectNo];
            // Zero values are left off the form: the service number when it is "0", the flip
            // number when it pads to "00", the delivery count when it pads to "00", and the method
            // number when it is "0".
            if (PdfStr != "0") cb.ShowTextAligned(Element.ALIGN_LEFT, PdfStr, 107, 366, 0);
            //反転
            PdfStr = msystem.right_str(2, data.Bui.HantenNo[data.Bui.SelectNo], "0");
            if (PdfStr!="00") cb.ShowTextAligned(Element.ALIGN_LEFT, msystem.right_str(2, data.Bui.HantenNo[data.Bui.SelectNo], "0"), 122, 366, 0);
            //配送数
            PdfStr = data.Bui.Nioroshi[data.Bui.SelectNo]+data.Bui.SangiNo[data.Bui.SelectNo];
            PdfStr = msystem.right_str(2, PdfStr, "0");
            if (PdfStr != "00") cb.ShowTextAligned(Element.ALIGN_LEFT, PdfStr, 143, 366, 0);
            //構造
            cb.ShowTextAligned(Element.ALIGN_LEFT, data.Buken.Kozo, 162, 366, 0);
            //用途
            cb.ShowTextAligned(Element.ALIGN_LEFT, data.Buken.Yoto, 176, 366, 0);
            //耐火
            cb.ShowTextAligned(Element.ALIGN_LEFT, data.Buken.Taika, 196, 366, 0);
            //工法
            PdfStr = data.Bui.FukuorsiNo[data.Bui.SelectNo];
            if (PdfStr != "0") cb.ShowTextAligned(Element.ALIGN_LEFT, PdfStr, 228, 366, 0);
            //測度分
            cb.ShowTextAligned(Element.ALIGN_LEFT, data.Buken.Sodokubun, 261, 366, 0);
            //基準面
            cb.ShowTextAligned(Element.ALIGN_LEFT, data.Buken.KijyunVo, 275, 366, 0);
            //高さ
            PdfStr = data.Buken.Takasa;
            // The height is rounded up to a whole number, so 12.3 becomes 13. A positive per-part
            // value replaces it, and any value of 100 or more prints as 99, keeping the field to
            // two digits.
            PdfStr = Math.Ceiling(msystem.IsNumeric(data.Buken.Takasa)).ToString();

            if (msystem.IsNumeric(data.Bui.Tatekai[data.Bui.SelectNo]) > 0)
            {
                PdfStr = data.Bui.Tatekai[data.Bui.SelectNo];
            }

            if (msystem.IsNumeric(PdfStr) >= 100) PdfStr = "99";

            cb.ShowTextAligned(Element.ALIGN_RIGHT, PdfStr, 320, 366, 0);

            //工場記号
            if (msystem.IsNumeric(data.Buken.AllSend) == 14)
            {
                // The factory code is printed only when AllSend reads exactly 14.
                PdfStr = data.Buken.KojoC;
                cb.ShowTextAligned(Element.ALIGN_RIGHT, PdfStr, 508, 366, 0);
            }

            //取付高さ
            PdfStr = data.Bui.ToriTakasa[data.Bui.SelectNo];
            // The mounting height is skipped when it is "0".
            if (PdfStr != "0") cb.ShowTextAligned(Element.ALIGN_RIGHT, PdfStr, 353, 366, 0);
            //JIS型番
            PdfStr = data.Bui.MSKajyuN[data.Bui.SelectNo];
            // The load value is padded to four characters with spaces, and only its first two
            // characters are printed.
            PdfStr = msystem.right_str(4, PdfStr, " ").Substring(0, 2);
            cb.ShowTextAligned(Element.ALIGN_LEFT, PdfStr, 210, 330, 0);
            //旧型番
            cb.ShowTextAligned(Element.ALIGN_LEFT, data.Bui.MType01[data.Bui.SelectNo], 325, 330, 0);  //1 and 2 to 1 2021/02/16
            // The trailing digit is removed from these four type codes for display. Set_list turns
            // the same digits into the grade mark on each row.
            string Type02 = data.Bui.MType02[data.Bui.SelectNo];
            if (Type02 == "S01-BC2") Type02 = "S01-BC";
            if (Type02 == "S01-BC3") Type02 = "S01-BC";
            if (Type02 == "S01-BT4") Type02 = "S01-BT";
            if (Type02 == "S01-BT5") Type02 = "S01-BT";
            cb.ShowTextAligned(Element.ALIGN_LEFT, Type02, 470, 330, 0);
        }

        /// <summary>
        /// 自動化納品図フッタ作成
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="cb"></param>
        static void list_Footer(PdfWriter writer, PdfContentByte cb, int AllPageNo, int PageSu, float PageM3, float PageM, float Sum)
        {
            // Stamps the footer of one delivery-drawing page: software code and version, fax code,
            // page number and total, and per-page and whole-part totals. It only draws text,
            // inside the text block the caller has open. Its first line uses whatever font is
            // current on cb. Set_list calls it for a page before moving to the next one, and once
            // more after the last row.
            string Fonts = System.Environment.GetEnvironmentVariable("windir");
            BaseFont bfMSg = BaseFont.CreateFont(Fonts + "\\fonts\\msgothic.ttc,0", "Identity-H", true);

            string PdfStr = "";

            // The creating-software code and version are joined and drawn right-aligned in the
            // font size left active by the caller.
            PdfStr = data.Buken.SakuseiSoftC + data.Buken.SakuseiVersion;

            cb.ShowTextAligned(Element.ALIGN_RIGHT, PdfStr, 225, 47, 0);  //2020/08/19 表上
            cb.SetFontAndSize(bfMSg, 21);
            cb.ShowTextAligned(Element.ALIGN_LEFT, data.Buken.FaxC, 183, 23, 0);

            cb.SetFontAndSize(bfMSg, 12);

            // The current page number comes from the writer and is right-aligned. The total page
            // count passed in by Set_list is printed below it.
            cb.ShowTextAligned(Element.ALIGN_RIGHT, writer.PageNumber.ToString(), 590, 45, 0);
            cb.ShowTextAligned(Element.ALIGN_LEFT, AllPageNo.ToString(), 590, 32, 0);

            // Totals appear only when the page volume is non-zero. Class 4 shows the page length
            // and the overall length in metres. Other classes show the page volume rounded to
            // three places and the part's total volume string from data.Bui.
            if (PageM3 != 0)
            {
                if (_iType != 4)
                {
                    cb.ShowTextAligned(Element.ALIGN_RIGHT, Math.Round(PageM3, 3).ToString(), 738, 47, 0);
                    cb.ShowTextAligned(Element.ALIGN_RIGHT, data.Bui.KJGoukeiM3[data.Bui.SelectNo], 738, 27, 0);
                }
                if (_iType == 4)
                {
                    cb.ShowTextAligned(Element.ALIGN_RIGHT, Math.Round(PageM, 3).ToString() + "[m]", 738, 47, 0);
                    cb.ShowTextAligned(Element.ALIGN_RIGHT, Math.Round(Sum, 3).ToString() + "[m]", 738, 27, 0);
                }
            }

            //　納品数
            if (PageSu != 0) cb.ShowTextAligned(Element.ALIGN_RIGHT, PageSu.ToString(), 368, 47, 0);
            // The part's total count is printed on every page. The page count above it is printed
            // only when it is non-zero.
            cb.ShowTextAligned(Element.ALIGN_RIGHT, data.Bui.KJGoukeisu[data.Bui.SelectNo], 368, 27, 0);
        }

        /// <summary>
        /// 連続する同じ文字送りを弾く (pi=0のとき可変　pi=1のとき基準)
        /// </summary>
        /// <param name="pi"></param>
        private static string[] list_str(int pi)
        {
            // Turns New_Str into printable strings for one row and records the row in Old_Str.
            // When pi, the row's index on the page, is not 0, a non-blank value equal to the
            // previous row's becomes the repeat mark "；". Index 10 is the exception and is always
            // printed as it is. After that, "0" and blank values print as empty. So the first row
            // on every page shows full values.
            string[] ret = new string[maxnum];

            //*変更（マルチからすべて取る）
            for (int i = 0; i < maxnum; i++)
            {
                ret[i] = New_Str[i];
                if (pi != 0)
                {
                    // Example: index 6 holding 450 on two consecutive rows prints 450 and then the
                    // mark; at row 0 of the next page it prints 450 again.
                    if (New_Str[i] == Old_Str[i] && New_Str[i].Trim() != "") ret[i] = "；";
                    // Index 10 is reset to its raw value on every pass through the loop, so the
                    // row count never shows the mark.
                    ret[10] = New_Str[10];
                }
                if (New_Str[i] != null)
                {
                    // This check runs after the repeat check, so a repeated "0" prints as empty
                    // rather than as the mark.
                    if (New_Str[i] == "0" || New_Str[i].Trim() == "") ret[i] = "";
                }
                // Old_Str is updated on every call, including when pi is 0, so the comparison
                // always uses the row printed just before.
                Old_Str[i] = New_Str[i];
            }
            return ret;
        }



        /// <summary>
        /// 自動化納品図PDF
        /// </summary>
        public static void list(int[] iSelect, int iWork)
        {
            // Prints delivery drawings for the parts whose indices are in iSelect: one temporary
            // PDF per part through Set_list, then one merged file that is opened for viewing. If
            // any part fails, the run stops before the merge and the clipboard keeps only what was
            // cleared. When every part succeeds, the clipboard receives the tab text of all parts.
            string TempPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);

            // Files go into a fixed subfolder of the user's Documents folder, which is created
            // when missing. Each run overwrites the per-part files of the previous one.
            if (!Directory.Exists(TempPath + "\\BELROVIK\\TEMP\\PDF"))
            {
                Directory.CreateDirectory(TempPath + "\\BELROVIK\\TEMP\\PDF");
            }


            string[] writpdfstr = new string[iSelect.Length];
            // Form110 shows progress: progressBar0 counts parts here, and Set_list drives
            // progressBar1 for the rows of each part.
            var f = new Form110();
            f.progressBar0.Visible = true;
            f.label1.Text = "番目を処理中...";
            f.progressBar0.Minimum = 0;
            f.progressBar0.Maximum = iSelect.Length;
            f.progressBar0.Value = 0;
            f.Show();

            System.Windows.Forms.Clipboard.Clear();
            // Title line of the tab-separated text, with one tab per column. Set_list appends its
            // rows with the same columns.
            ClipText = "Warifu\tKazu\t\t+\t-\tD\tH\tL\tDistance\tH2\tMeji\tHaikin\tBkijun\tBkahen\tPkijun\tPkahen\tAnckijun\tAnckahen\n";

            for (int j = 0; j < iSelect.Length; j++)
            {
                f.progressBar0.Value = j + 1;
                // _iType must be set before Set_list runs, because list_Header and Set_list branch
                // on it. int.Parse throws on a non-integer class, and nothing in this method
                // catches that.
                _iType = int.Parse(data.Bui.MBunrui[iSelect[j]]);
                // With a non-zero iWork, each entry becomes the selected part and its detail rows
                // are loaded through data.Dtl_Table. With iWork 0, the current selection and the
                // data already loaded serve every entry.
                if (iWork != 0)
                {
                    data.Bui.SelectNo = iSelect[j];
                    data.Dtl_Table(data.Bui.MJuchuID[data.Bui.SelectNo], "", "",null);
                }

                // Per-part names use the loop index, such as list0.pdf and list1.pdf, in the same
                // order that fnJoinPdf later joins them.
                writpdfstr[j] = TempPath + "\\BELROVIK\\TEMP\\PDF\\list" + j.ToString() + ".pdf";
                // Set_list has already shown its own message when it returns false; here the form
                // is closed and nothing is merged or opened.
                if (!Set_list(f, writpdfstr[j], j, iSelect.Length))
                {
                    f.Close();
                    return;
                }
                // Three newlines separate one part's rows from the next part's in the clipboard
                // text.
                ClipText += "\n\n\n";
            }

            System.Windows.Forms.Clipboard.SetDataObject(ClipText);

            DateTime dt = DateTime.Now;
            // The merged file name carries the time as HHmmss, so runs in different seconds write
            // different files.
            string MakeTime = dt.ToString("HHmmss");
            string MulPdf = TempPath + "\\BELROVIK\\TEMP\\PDF\\list"+ MakeTime +".pdf";
            fnJoinPdf(writpdfstr, MulPdf);

            f.Close();
            // msystem.ProcessStart opens the merged PDF after the progress form is closed.
            msystem.ProcessStart(MulPdf, "");
        }

        /// <summary>
        /// 自動化納品図データ挿入
        /// </summary>
        /// <param name="writpdf"></param>
        public static bool Set_list(Form110 pd, string writpdf,int SyoriNo,int AllNo)
        {
            // Writes one part's delivery drawing to writpdf. Each page is the first page of
            // list.pdf from the startup folder, with text drawn over it, and takes ten rows from
            // data.SortWork_table. list_Header and list_Footer draw the page header and footer,
            // and list_str supplies the row text. Returns true when the file is complete. Any
            // exception shows a message box and returns false, which stops list.
            FileStream file = null;
            try
            {
                // The template has to sit next to the executable; only its first page is used, as
                // the background of every page.
                string readpdf = Application.StartupPath + "\\list.pdf";

                PdfReader rd = new PdfReader(readpdf);
                int n = rd.NumberOfPages;

                // Landscape A4, to which all the fixed coordinates below are fitted, such as x up
                // to 750.
                Document document = new Document(iTextSharp.text.PageSize.A4.Rotate());
                file = new FileStream(writpdf, FileMode.Create);
                PdfWriter writer = PdfWriter.GetInstance(document, file);
                document.Open();

                PdfImportedPage page = writer.GetImportedPage(rd, 1);
                PdfContentByte cb = writer.DirectContent;
                // The template page is placed at the origin as the page background; this is
                // repeated after every NewPage.
                cb.AddTemplate(page, 0, 0);

                //PDFフォント作成
                string Fonts = System.Environment.GetEnvironmentVariable("windir");
                BaseFont bfMSg = BaseFont.CreateFont(Fonts + "\\fonts\\msgothic.ttc,0", "Identity-H", true);

                // Only one text block is open at a time. It is opened here, closed and reopened
                // around each page break, and closed after the last row. Every ShowTextAligned
                // call in this method and in the two helpers runs inside it.
                cb.BeginText();

                DataTable b = new DataTable();
                b = data.SortWork_table();

                int k = 0;
                int PageSu = 0;
                float WaritufuSum = 0;
                float SumW = 0;
                int ConV = 0;
                // Ten rows per page. k is the page count, so 23 rows give ceil(2.3) = 3. PageH is
                // a double, so the division keeps its fraction before rounding up.
                int MaxRow = b.Rows.Count;
                double PageH = 10;

                k = int.Parse(Math.Ceiling(MaxRow / PageH).ToString());

                int c = 0;
                float Sum = 0;
                foreach (DataRow row in b.Rows)
                {
                    // Sum is the total of column 19 over all rows, used as the overall length in
                    // the class-4 footer. float.Parse throws on a blank or non-numeric cell, which
                    // fails the part.
                    Sum += float.Parse(row[19].ToString());
                }

                string strClip = "";
                string[] Strs = new string[maxnum];

                pd.label1.Text = "番目を処理中...";
                pd.progressBar1.Minimum = 0;
                pd.progressBar1.Maximum = MaxRow;
                pd.progressBar1.Value = 0;

                // For class 0 or 4 with a support type of 10 or more and a non-zero load, labels
                // for the extra columns are drawn once, before the loop, so they appear on the
                // first page only.
                if ((_iType == 0 || _iType == 4) && msystem.IsNumeric(data.Bui.Bukenjyokn[data.Bui.SelectNo]) >= 10)
                {
                    if (msystem.IsNumeric(data.Bui.MSKajyuN[data.Bui.SelectNo]) > 0)
                    {
                        cb.SetFontAndSize(bfMSg, 9);
                        cb.ShowTextAligned(Element.ALIGN_LEFT, "ｻﾞﾎﾞﾘL --------"  , 440, 307, 0);
                        cb.ShowTextAligned(Element.ALIGN_LEFT, "ｻﾞﾎﾞﾘW --------"  , 530, 307, 0);
                        cb.ShowTextAligned(Element.ALIGN_LEFT, "切欠 --------"     , 630, 307, 0);
                        cb.SetFontAndSize(bfMSg, 12);
                    }
                }

                for (int i = 0; i < MaxRow; i++)
                {
                    pd.progressBar1.Value = i;
                    // Progress shows the part's position among all parts and the row's position
                    // among this part's rows.
                    pd.label1.Text = "全体：【" + (SyoriNo + 1).ToString() + "/" + AllNo.ToString() + "】中、 《" + i.ToString() + "/" + MaxRow.ToString() + "》を処理...";
                    pd.Refresh();

                    // RocCnt is 1 when column 5 reads below 300 and 0 otherwise. It enlarges the
                    // text of the fifth field by one point and adds the * mark.
                    int RocCnt = 0;
                    // Every tenth row starts a page. Row 0 only needs the header. Later page
                    // starts first finish the previous page with its footer and page totals, then
                    // begin a new page, stamp the template again, reset the page counters and draw
                    // the header.
                    if (i % PageH == 0)
                    {
                        if (i == 0)
                        {
                            //1ページ目
                            list_Header(writer, cb);
                        }
                        else
                        {
                            //2ページ目以降
                            //フッタ作成 
                            list_Footer(writer, cb, k, PageSu, WaritufuSum, SumW, Sum);

                            // EndText has to come before NewPage, and BeginText only after the
                            // template is added, so each page's text sits in one balanced text
                            // block.
                            cb.EndText();

                            //ページ初期化
                            document.NewPage();

                            //フォーマット読み込み
                            cb.AddTemplate(page, 0, 0);

                            cb.BeginText();

                            // c is the row's position on the page and sets the y coordinate 277 −
                            // 23c, which runs from 277 down to 70 at c = 9.
                            c = 0;
                            PageSu = 0;
                            WaritufuSum = 0;
                            SumW = 0;
                            list_Header(writer, cb);

                            // ConV records that the last page has been reached. With 23 rows, k is
                            // 3 and ConV becomes 1 when page 3 starts. It decides whether the
                            // final footer is drawn after the loop.
                            if (writer.PageNumber == k) ConV = 1;
                        }
                    }
                    //PDFフォント作成
                    cb.SetFontAndSize(bfMSg, 12);

                    // Column 0 holds the split code. For products other than 71 with Shouhinno 2
                    // or 3, its first character becomes W and characters 1 to 4 follow, so A1234
                    // becomes W1234; the code must have at least five characters there.
                    New_Str[0] = b.Rows[i][0].ToString();

                    //2021/02/16 折追加
                    if (msystem.IsNumeric(data.Bui.SeihinNo[data.Bui.SelectNo]) != 71)
                    {
                        if (msystem.IsNumeric(data.Bui.Shouhinno[data.Bui.SelectNo]) == 2 || msystem.IsNumeric(data.Bui.Shouhinno[data.Bui.SelectNo]) == 3)
                        {
                            New_Str[0] = "W" + New_Str[0].Substring(1, 4);
                        }
                    }

                    // Grade mark for the row: the trailing digit of the four listed type codes,
                    // replaced by 1 when AllSend is above 14 and a first type is set, and finally
                    // by the drawing number in slot 34 when that reads positive. The last rule
                    // that applies wins.
                    string Type02 = data.Bui.MType02[data.Bui.SelectNo];
                    string Hinsyu = "";
                    if (Type02 == "S01-BC2") Hinsyu = "2";
                    if (Type02 == "S01-BC3") Hinsyu = "3";
                    if (Type02 == "S01-BT4") Hinsyu = "4";
                    if (Type02 == "S01-BT5") Hinsyu = "5";                    
                    // Slots 1, 2 and 4 hold part-level values from data.Bui and are the same on
                    // every row, so from the second row of a page they print as the repeat mark
                    // unless blank or "0".
                    New_Str[1] = data.Bui.MSeikajyuN[data.Bui.SelectNo];
                    New_Str[2] = data.Bui.MFukajyuN[data.Bui.SelectNo];
                    New_Str[3] = b.Rows[i][3].ToString();
                    New_Str[4] = data.Bui.MJatu[data.Bui.SelectNo];
                    New_Str[5] = b.Rows[i][5].ToString();
                    New_Str[6] = b.Rows[i][6].ToString();
                    New_Str[7] = b.Rows[i][7].ToString();
                    New_Str[8] = b.Rows[i][8].ToString();
                    New_Str[9] = b.Rows[i][9].ToString();
                    New_Str[10] = b.Rows[i][10].ToString();
                    New_Str[11] = b.Rows[i][11].ToString();
                    New_Str[12] = b.Rows[i][12].ToString();
                    New_Str[13] = b.Rows[i][13].ToString();
                    New_Str[14] = b.Rows[i][14].ToString();
                    New_Str[15] = b.Rows[i][15].ToString();
                    New_Str[16] = b.Rows[i][16].ToString();
                    New_Str[17] = b.Rows[i][17].ToString();
                    New_Str[18] = b.Rows[i][18].ToString();
                    New_Str[19] = b.Rows[i][19].ToString();
                    New_Str[20] = b.Rows[i][20].ToString();
                    New_Str[21] = b.Rows[i][21].ToString();
                    New_Str[22] = b.Rows[i][22].ToString();
                    New_Str[23] = b.Rows[i][23].ToString();
                    New_Str[24] = b.Rows[i][24].ToString();
                    New_Str[25] = b.Rows[i][25].ToString();

                    // Slots 26 to 39 come from named columns, so the table from
                    // data.SortWork_table must contain them, or the lookup throws and the part
                    // fails.
                    New_Str[26] = b.Rows[i]["OEMWARIFU_MC8"].ToString();  //OEM基準割符
                    New_Str[27] = b.Rows[i]["MCHK_MC8"].ToString();  //チェック記号
                    
                    New_Str[28] = b.Rows[i]["HAIKIN_MC8"].ToString();  //配筋
                    New_Str[29] = b.Rows[i]["SHUKN_MC8"].ToString();  //ｼｭｰﾄ数
                    New_Str[30] = b.Rows[i]["ZABORILKJN_MC8"].ToString();  //サボリ規寸L
                    New_Str[31] = b.Rows[i]["ZABORILKHN_MC8"].ToString();  //サボリ規変L
                    New_Str[32] = b.Rows[i]["ZABORIW1_MC8"].ToString();  //サボリＷ１
                    New_Str[33] = b.Rows[i]["ZABORIW2_MC8"].ToString();  //サボリＷ２

                    New_Str[34] = b.Rows[i]["ZUMENNO_MC8"].ToString();  //図面番号
                    
                    New_Str[35] = b.Rows[i]["KRIKTYP1_MC8"].ToString();  //切欠寸法ﾀｲﾌﾟ①
                    New_Str[36] = b.Rows[i]["KRIKTYP2_MC8"].ToString();  //切欠寸法ﾀｲﾌﾟ②
                    New_Str[37] = b.Rows[i]["KRIKTYP3_MC8"].ToString();  //切欠寸法ﾀｲﾌﾟ③
                    New_Str[38] = b.Rows[i]["KRIKTYP4_MC8"].ToString();  //切欠寸法ﾀｲﾌﾟ④
                    New_Str[39] = b.Rows[i]["DRENKEI1_MC8"].ToString();  //ﾄﾞﾚﾝ径

                    //配筋記号
                    if (msystem.IsNumeric(data.Buken.AllSend) > 14)
                    {
                        if (data.Bui.MType01[data.Bui.SelectNo].Trim().Length > 0)
                        {
                            Hinsyu = "1";
                        }
                    }
                    if (msystem.IsNumeric(New_Str[34]) > 0)
                    {
                        Hinsyu = New_Str[34];
                    }

                    // The numeric value of column 5 is compared with 300 to set RocCnt.
                    if (msystem.IsNumeric(New_Str[5]) < 300) RocCnt++;

                    // Page totals: the count from slot 10, and the volume and length from slots 17
                    // and 19. int.Parse and float.Parse throw on blank or non-numeric values,
                    // which fails the whole part.
                    PageSu += int.Parse(New_Str[10]);
                    WaritufuSum += float.Parse(New_Str[17]);
                    SumW += float.Parse(New_Str[19]);

                    //OEM割符を表示する（チェック記号に基準割符を追加）
                    if (_iType == 0 && data.Bui.Bukenjyokn[data.Bui.SelectNo] == "12")
                    {
                        // For class 0 with support type 12, the check mark gets the base split
                        // code appended, and the row shows the OEM split code instead, or × when
                        // that is blank. This happens before list_str, so the repeat check
                        // compares the replaced codes.
                        New_Str[27] = New_Str[27] + " " + New_Str[0];

                        New_Str[0] = New_Str[26];
                        if (New_Str[0].Trim() == "") New_Str[0] = "×";
                    }

                    //　納入数（マルチ場合から切り分け）------------------------------------
                    if (msystem.IsNumeric(data.Buken.AllSend) > 10)
                    {
                        // When AllSend is above 10 and slot 1 reads as 0, it is filled from column
                        // 3 for AllSend 11, and from the part's load value otherwise.
                        double Say = msystem.IsNumeric(New_Str[1]);
                        if (Say == 0)
                        {
                            if (msystem.IsNumeric(data.Buken.AllSend) == 11)
                            {
                                New_Str[1] = New_Str[3];
                            }
                            else
                            {
                                New_Str[1] = data.Bui.MSKajyuN[data.Bui.SelectNo];
                            }
                        }
                    }

                    //PDFへの送りデータ作成
                    Strs = list_str(c);
                    // list_str gets c, so row 0 of each page prints every value and later rows
                    // print the mark for repeats. Strs[0] is drawn at x 62, and each row sits 23
                    // points lower than the one before.
                    cb.ShowTextAligned(Element.ALIGN_LEFT, Strs[0], 62, 277 - (c * 23), 0);
                    // pi holds the value written to the clipboard's + column. The branch below
                    // changes it to Strs[3] or Strs[1].
                    string pi = Strs[1];
                    // For class 0 or 4 with support type 0, split codes starting with R show
                    // column 3 in the x 130 field instead of slot 1. A value that is not the
                    // repeat mark is padded to four characters with spaces and cut to its first
                    // two.
                    if ((_iType == 0 || _iType == 4) && data.Bui.Bukenjyokn[data.Bui.SelectNo] == "0")
                    {
                        if (New_Str[0].Substring(0, 1) == "R")
                        {
                            if (Strs[3] != "；") Strs[3] = msystem.right_str(4, Strs[3], " ").Substring(0, 2);
                            cb.ShowTextAligned(Element.ALIGN_RIGHT, Strs[3], 130, 277 - (c * 23), 0);
                            pi = Strs[3];
                        }
                        else
                        {
                            if (Strs[1] != "；") Strs[1] = msystem.right_str(4, Strs[1], " ").Substring(0, 2);
                            cb.ShowTextAligned(Element.ALIGN_RIGHT, Strs[1], 130, 277 - (c * 23), 0);
                            pi = Strs[1];
                        }
                        // The second load value is shortened the same way; a repeat mark passes
                        // through unchanged.
                        if (Strs[2] != "；") Strs[2] = msystem.right_str(4, Strs[2], " ").Substring(0, 2);
                        cb.ShowTextAligned(Element.ALIGN_RIGHT, Strs[2], 160, 277 - (c * 23), 0);
                    }
                    // Strs[4] and Strs[6] to Strs[16] are drawn at fixed x positions, right- or
                    // left-aligned to fit the template's columns.
                    cb.ShowTextAligned(Element.ALIGN_RIGHT, Strs[4], 200, 277 - (c * 23), 0);

                    //2020/09/01 欧文割の表示Size小（３行受け入れ対応）
                    cb.SetFontAndSize(bfMSg, 12 + RocCnt);

                    // The fifth field. For class 0 rows with RocCnt 1 it carries the * mark and is
                    // right-aligned at x 230. For AllSend 11 it is left-aligned instead, and when
                    // dalvabexkana has a row whose oemwarifu equals this row's OEM code, that
                    // row's biko text replaces the mark in a smaller size at x 385. Other rows
                    // print it unmarked at x 230.
                    string kuriMK = "";
                    if (_iType == 0 && RocCnt > 0)
                    {
                        kuriMK = "*";
                        int RocPs = 230;
                        if (msystem.IsNumeric(data.Buken.AllSend) == 11)  //基準割符→備考チェックをかける
                        {
                            if (dalvabexkana != null && dalvabexkana.Rows.Count > 0)
                            {
                                // Only the first match is used. When the table is null or empty,
                                // the * mark stays.
                                List<DataRow> arrRecord = dalvabexkana.AsEnumerable().Where(r => r["oemwarifu"].ToString().Trim() == New_Str[26]).ToList();
                                if (arrRecord.Count > 0)
                                {
                                    kuriMK = arrRecord[0]["biko"].ToString();
                                    cb.SetFontAndSize(bfMSg, 9 + RocCnt);
                                    RocPs = 385;
                                }
                            }
                            cb.ShowTextAligned(Element.ALIGN_LEFT, kuriMK + Strs[5], RocPs, 277 - (c * 23), 0);
                        }
                        else
                        {
                            cb.ShowTextAligned(Element.ALIGN_RIGHT, kuriMK + Strs[5], RocPs, 277 - (c * 23), 0);
                        }
                    }
                    else
                    {
                        cb.ShowTextAligned(Element.ALIGN_RIGHT, kuriMK + Strs[5], 230, 277 - (c * 23), 0);
                    }

                    // Back to 12 point after the size changes above.
                    cb.SetFontAndSize(bfMSg, 12);

                    cb.ShowTextAligned(Element.ALIGN_RIGHT, Strs[6], 270, 277 - (c * 23), 0);
                    cb.ShowTextAligned(Element.ALIGN_RIGHT, Strs[7], 315, 277 - (c * 23), 0);
                    cb.ShowTextAligned(Element.ALIGN_LEFT, Strs[8], 290, 277 - (c * 23), 0);
                    cb.ShowTextAligned(Element.ALIGN_LEFT, Strs[9], 330, 277 - (c * 23), 0);
                    cb.ShowTextAligned(Element.ALIGN_RIGHT, Strs[10], 375, 277 - (c * 23), 0);
                    //2021/04 シュート数 +　29番にシュート数受け入れ 
                    if (msystem.IsNumeric(New_Str[29]) != 0)
                    {
                        // The chute count is taken from New_Str directly, so it never shows the
                        // repeat mark, and it is drawn only when it reads non-zero.
                        cb.ShowTextAligned(Element.ALIGN_RIGHT, New_Str[29], 415, 277 - (c * 23), 0);
                    }
                    cb.ShowTextAligned(Element.ALIGN_RIGHT, Strs[11], 460, 277 - (c * 23), 0);
                    cb.ShowTextAligned(Element.ALIGN_RIGHT, Strs[12], 505, 277 - (c * 23), 0);
                    cb.ShowTextAligned(Element.ALIGN_RIGHT, Strs[13], 550, 277 - (c * 23), 0);
                    cb.ShowTextAligned(Element.ALIGN_RIGHT, Strs[14], 595, 277 - (c * 23), 0);

                    // The grade mark is drawn on every row and does not pass through list_str.
                    cb.ShowTextAligned(Element.ALIGN_RIGHT, Hinsyu, 610, 277 - (c * 23), 0);

                    cb.ShowTextAligned(Element.ALIGN_RIGHT, Strs[15], 650, 277 - (c * 23), 0);
                    cb.ShowTextAligned(Element.ALIGN_RIGHT, Strs[16], 695, 277 - (c * 23), 0);

                    //⑤列目
                    if ((_iType == 0 || _iType == 4) && msystem.IsNumeric(data.Bui.Bukenjyokn[data.Bui.SelectNo]) >= 10)
                    {
                        // For class 0 or 4 with a support type of 10 or more, the x 130 field
                        // shows the first two characters of slot 1 instead. Slots 30 to 33 are
                        // drawn at the same x positions as Strs[11] to Strs[14] above.
                        if (Strs[1] != "；") Strs[3] = msystem.right_str(4, Strs[1], " ").Substring(0, 2);
                        cb.ShowTextAligned(Element.ALIGN_RIGHT, Strs[3], 130, 277 - (c * 23), 0);

                        cb.ShowTextAligned(Element.ALIGN_RIGHT, Strs[30], 460, 277 - (c * 23), 0);
                        cb.ShowTextAligned(Element.ALIGN_RIGHT, Strs[31], 505, 277 - (c * 23), 0);
                        cb.ShowTextAligned(Element.ALIGN_RIGHT, Strs[32], 550, 277 - (c * 23), 0);
                        cb.ShowTextAligned(Element.ALIGN_RIGHT, Strs[33], 595, 277 - (c * 23), 0);
                        cb.ShowTextAligned(Element.ALIGN_RIGHT, Hinsyu, 610, 277 - (c * 23), 0);

                        //切欠寸法タイプ
                        string KrikTyp = "";
                        string KrikTyp1 = "";
                        cb.SetFontAndSize(bfMSg, 11);
                        // Only three-character cut types are used, joined by a comma. 101 and 202
                        // give 101,202; a blank first value and 202 give ,202. Types 3 and 4 form
                        // a second group at x 660.
                        if (New_Str[35].Length == 3) KrikTyp = New_Str[35];
                        if (New_Str[36].Length == 3) KrikTyp = KrikTyp + "," + New_Str[36];
                        if (New_Str[37].Length == 3) KrikTyp1 = New_Str[37];
                        if (New_Str[38].Length == 3) KrikTyp1 = KrikTyp1 + "," + New_Str[38];
                        cb.ShowTextAligned(Element.ALIGN_LEFT, KrikTyp, 615, 277 - (c * 23), 0);
                        cb.ShowTextAligned(Element.ALIGN_LEFT, KrikTyp1, 660, 277 - (c * 23), 0);
                    }



                    // Class 4 shows slot 19 at x 740 instead of slot 20. It also marks the row as
                    // unequal-sided when column 8 is non-zero and differs from column 5.
                    if (_iType != 4 ) cb.ShowTextAligned(Element.ALIGN_RIGHT, Strs[20], 740, 277 - (c * 23), 0);
                    if (_iType == 4)
                    {
                        //VATRに関しては、下端がL幅が変わることがあるので、下端を基準助勢を行う　ただし、表示している単位M3は、そのまま表示とする 変更
                        double kjnn = msystem.IsNumeric(b.Rows[i][5].ToString());
                        double URN = msystem.IsNumeric(b.Rows[i][8].ToString());
                        cb.ShowTextAligned(Element.ALIGN_RIGHT, Strs[19], 740, 277 - (c * 23), 0);
                        if (URN != 0)
                        {
                            if (kjnn != URN)
                            {
                                cb.SetFontAndSize(bfMSg, 10);
                                cb.ShowTextAligned(Element.ALIGN_LEFT, "※不等辺", 750, 277 - (c * 23), 0);
                                cb.SetFontAndSize(bfMSg, 12);
                            }
                        }
                    }

                    //廻しL寸法印記
                    string Hantai = data.Bui.Bukenjyokn[data.Bui.SelectNo];
                    // For classes 1, 3 and 6 with support type 2, panelChk's message fields are
                    // cleared and stddata.Joubi runs for the product. When panelChk.Kikakuhin_Chk
                    // accepts the split code, its symbol (class 6) or its message text is printed
                    // at x 750 in 10 point.
                    if ((_iType == 1 || _iType == 3 || _iType == 6) && Hantai == "2")
                    {
                        strClip = "";
                        panelChk.pdata.Msg_str3 = "";
                        panelChk.pdata.Msg_Kigou = "";
                        stddata.Joubi(_iType, data.Bui.SeihinNo[data.Bui.SelectNo]);
                        if (panelChk.Kikakuhin_Chk(data.Bui.SeihinNo[data.Bui.SelectNo], b.Rows[i][0].ToString(), 0))
                        {
                            if (_iType == 6)
                                strClip = panelChk.pdata.Msg_Kigou + strClip;
                            else
                                strClip = panelChk.pdata.Msg_str3 + strClip;

                            cb.SetFontAndSize(bfMSg, 10);
                            cb.ShowTextAligned(Element.ALIGN_LEFT, strClip, 750, 277 - (c * 23), 0);
                            cb.SetFontAndSize(bfMSg, 12);
                        }
                    }

                    //クリップボード用データ
                    ClipText = ClipText + New_Str[0] + "\t" + New_Str[10] + "\t\t" + pi + "\t" + Strs[2] + "\t" + Strs[4] + "\t" + Strs[5]
                        + "\t" + Strs[6] + "\t" + Strs[7] + "\t" + Strs[8] + "\t" + Strs[9] + "\t" + Strs[29] + "\t" + Strs[11] + "\t" + Strs[12]
                        + "\t" + Strs[13] + "\t" + Strs[14] + "\t" + Strs[15] + "\t" + Strs[16] + "\n";

                    //VATR*印
                    string str = "";
                    // For class 0 with support type 10, the drain note is printed when column
                    // DRENKEI1_MC8 reads positive; otherwise an empty string is drawn. The
                    // clipboard line just above takes New_Str[0] and New_Str[10] without the
                    // repeat mark, the pi chosen earlier, and Strs[29] for the chute column.
                    if (_iType == 0 && Hantai.Equals("10"))
                    {
                        str = "";
                        if (msystem.IsNumeric(New_Str[39]) > 0) str = "*)ﾄﾞﾚﾝ有";

                        cb.SetFontAndSize(bfMSg, 10);
                        cb.ShowTextAligned(Element.ALIGN_LEFT, str, 750, 277 - (c * 23), 0);
                        cb.SetFontAndSize(bfMSg, 12);
                    }

                    //2021/02/01 バタフライアンカー印記　＊印　サイズ10
                    if (_iType == 0 && Hantai == "12")
                    {
                        // For class 0 with support type 12, the check mark, already extended with
                        // the base split code, is printed at x 750.
                        cb.SetFontAndSize(bfMSg, 10);
                        cb.ShowTextAligned(Element.ALIGN_LEFT, New_Str[27], 750, 277 - (c * 23), 0);
                        cb.SetFontAndSize(bfMSg, 12);
                    }

                    // c advances once per row and is reset only when a new page starts.
                    c++;
                }

                // When there are rows, the final footer is drawn once the last page has been
                // reached or when everything fits on page 1. With no rows, neither header nor
                // footer is drawn and the page holds only the template.
                if (MaxRow != 0)
                {
                    if (ConV == 1 || writer.PageNumber == 1) list_Footer(writer, cb, k, PageSu, WaritufuSum, SumW, Sum);
                }
                // The text block is closed, then the document, then the stream, then the template
                // reader. The document must close before the stream is disposed so the PDF is
                // complete.
                cb.EndText();
                document.Close();
                file.Dispose();
                rd.Close();
                return true;
            }
            catch (Exception err)
            {
                // The partly written stream is released before the message is shown.
                if (file != null) file.Dispose();
                System.Windows.Forms.MessageBox.Show(err.Message, "エラー");
                return false;
            }
        }

        /// <summary>
        /// 物件情報管理表　ＰＤＦ
        /// </summary>
        public static bool BukenKanri()
        {
            string kk = Path.GetFileNameWithoutExtension(msystem.Mysetup.OpenFileName);

            // Writes the property management table for all parts to Buken001.pdf in the folder of
            // the opened file. Each part gets one row with code, split, product, load, nickname,
            // delivery date and time, truck, thickness, count, m3, m2 and order state, ten parts
            // to a page, and a totals row follows. The file is opened and true is returned even
            // after a caught exception, which only shows a message and debug output.
            Document document = new Document(iTextSharp.text.PageSize.A4.Rotate());
            FileStream file = null;
            try
            {
                string windir = System.Environment.GetEnvironmentVariable("windir");
                // Index 1 of the mincho font collection, embedded with Identity-H so that Japanese
                // text can be shown.
                BaseFont bfMSg = BaseFont.CreateFont(windir + @"\fonts\msmincho.ttc,1", "Identity-H", true);

                file = new FileStream(Path.GetDirectoryName(msystem.Mysetup.OpenFileName) + @"\Buken001.pdf", FileMode.Create);
                PdfWriter writer = PdfWriter.GetInstance(document, file);
                iTextSharp.text.Font fnt = new iTextSharp.text.Font(bfMSg, 14);

                document.Open();

                // Title: property name, the class in angle brackets, and the property number. The
                // footer gets a label with the print time, and GetFooter adds the page numbers
                // after it.
                string hstr = data.Buken.Bukenmei + "《" + data.Bui.Bunrui + "》 ：" + data.Buken.BukenNo;
                string fstr = "物件管理表（" + String.Format("{0:yyyy/MM/dd HH:mm}", DateTime.Now) + "）";
                hstr1 = "場所：" + data.Buken.Basyo;
                hstr2 = "設計：" + data.Buken.Sekei;
                hstr3 = "元請：" + data.Buken.Moto;
                hstr4 = "工事：" + data.Buken.Kojiten;
                hstr5 = "請求書名：" + data.Buken.BukenKana;

                PdfPTable table = new PdfPTable(13);
                table.WidthPercentage = 100;
                // Thirteen relative widths, one per column, which SetWidths scales to the full
                // width.
                float[] widths = new float[] { 0.15f, 0.15f, 0.35f, 0.15f, 0.35f ,0.2f, 0.15f , 0.15f, 0.1f, 0.15f , 0.2f, 0.2f ,0.15f};
                table.SetWidths(widths);
                table.DefaultCell.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                table.DefaultCell.VerticalAlignment = PdfPCell.ALIGN_MIDDLE;
                table.DefaultCell.Padding = 2f;
                table.SpacingBefore = 12f;
                table.SpacingAfter = 12f;
                table.DefaultCell.BorderColor = new BaseColor(0, 0, 0);

                PdfPCell cell;

                // Defaults only; each of these is overwritten for every row before it is used.
                string codestr = "0001";
                string RoseStr = "20010101";
                string TimeStr = " 900";
                string AtsuStr = "0";
                string KazuStr = "0";
                string M3Str = "0";
                string M2Str = "0";
                string SymbolStr = "111";
                string rdata = "0";

                double k = 0;

                //2015/02/15
                int MaxRow = data.Bui.maxnum;
                double PageH2 = 10;
                // Page count for the footers, so maxnum 21 gives ceil(2.1) = 3.
                k = Math.Ceiling(MaxRow / PageH2);

                // Entries 1 to maxnum − 1 are printed, because each row reads index i + 1; index 0
                // of the data.Bui arrays is not used here.
                for (int i = 0; i < data.Bui.maxnum - 1; i++)
                {

                    // At every tenth entry a header row of thirteen cells is added, and OnEndPage
                    // draws the title, the five header lines and the footer on the current page.
                    // The flush at every tenth row below keeps this in step with the page breaks.
                    if (i % PageH2 == 0)
                    {
                        cell = new PdfPCell(new Phrase("CODE", fnt));
                        cell.FixedHeight = 40;
                        // The header row is 40 high, and data rows are 25; only the first cell of
                        // each row sets the height.
                        cell.GrayFill = 0.8f;
                        cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
                        cell.VerticalAlignment = iTextSharp.text.Element.ALIGN_MIDDLE;
                        table.AddCell(cell);

                        cell = new PdfPCell(new Phrase("部位", fnt));
                        cell.GrayFill = 0.8f;
                        cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
                        cell.VerticalAlignment = iTextSharp.text.Element.ALIGN_MIDDLE;
                        table.AddCell(cell);

                        cell = new PdfPCell(new Phrase("品種", fnt));
                        cell.GrayFill = 0.8f;
                        cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
                        cell.VerticalAlignment = iTextSharp.text.Element.ALIGN_MIDDLE;
                        table.AddCell(cell);

                        cell = new PdfPCell(new Phrase("正荷重", fnt));
                        cell.GrayFill = 0.8f;
                        cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
                        cell.VerticalAlignment = iTextSharp.text.Element.ALIGN_MIDDLE;
                        table.AddCell(cell);

                        cell = new PdfPCell(new Phrase("愛称②", fnt));
                        cell.GrayFill = 0.8f;
                        cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
                        cell.VerticalAlignment = iTextSharp.text.Element.ALIGN_MIDDLE;
                        table.AddCell(cell);

                        cell = new PdfPCell(new Phrase("納入日", fnt));
                        cell.GrayFill = 0.8f;
                        cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
                        cell.VerticalAlignment = iTextSharp.text.Element.ALIGN_MIDDLE;
                        table.AddCell(cell);

                        cell = new PdfPCell(new Phrase("時間", fnt));
                        cell.GrayFill = 0.8f;
                        cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
                        cell.VerticalAlignment = iTextSharp.text.Element.ALIGN_MIDDLE;
                        table.AddCell(cell);

                        cell = new PdfPCell(new Phrase("車種", fnt));
                        cell.GrayFill = 0.8f;
                        cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
                        cell.VerticalAlignment = iTextSharp.text.Element.ALIGN_MIDDLE;
                        table.AddCell(cell);

                        cell = new PdfPCell(new Phrase("厚", fnt));
                        cell.GrayFill = 0.8f;
                        cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
                        cell.VerticalAlignment = iTextSharp.text.Element.ALIGN_MIDDLE;
                        table.AddCell(cell);

                        cell = new PdfPCell(new Phrase("数", fnt));
                        // The quantity and order columns are shaded darker, 0.6 against 0.8.
                        cell.GrayFill = 0.6f;
                        cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
                        cell.VerticalAlignment = iTextSharp.text.Element.ALIGN_MIDDLE;
                        table.AddCell(cell);

                        cell = new PdfPCell(new Phrase("数量[m3]", fnt));
                        cell.GrayFill = 0.6f;
                        cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
                        cell.VerticalAlignment = iTextSharp.text.Element.ALIGN_MIDDLE;
                        table.AddCell(cell);

                        cell = new PdfPCell(new Phrase("数量[m2]", fnt));
                        cell.GrayFill = 0.6f;
                        cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
                        cell.VerticalAlignment = iTextSharp.text.Element.ALIGN_MIDDLE;
                        table.AddCell(cell);

                        cell = new PdfPCell(new Phrase("発注", fnt));
                        cell.GrayFill = 0.6f;
                        cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
                        cell.VerticalAlignment = iTextSharp.text.Element.ALIGN_MIDDLE;
                        table.AddCell(cell);

                        OnEndPage(writer, document, fnt, hstr, fstr, k);
                    }

                    // The product number is formatted as four digits with leading zeros, so 71
                    // becomes 0071. int.Parse throws on a non-numeric value.
                    codestr = string.Format("{0:D4}", int.Parse(data.Bui.SeihinNo[i + 1]));
                    RoseStr = data.Bui.Kibonyubi[i + 1];
                    // msystem.convDate formats the requested delivery date for the cell.
                    RoseStr = msystem.convDate(RoseStr);
                    // The time is padded to four characters with spaces and shown as HH:MM, so
                    // 0900 appears as 09:00.
                    TimeStr = msystem.right_str(4, data.Bui.Nounyutime[i + 1], " ");
                    TimeStr = TimeStr.Substring(0,2) + ":" + TimeStr.Substring(2,2);
                    // Truck label from its code: a first digit of 1 gives ﾋﾗ and anything else
                    // gives ﾎｺ, followed by the next two digits. So 111 gives ﾋﾗ11 and 204 gives
                    // ﾎｺ04. Codes shorter than three characters throw.
                    if (data.Bui.ShashuNo[i + 1].Substring(0, 1) == "1")
                        SymbolStr = "ﾋﾗ"; 
                    else
                        SymbolStr = "ﾎｺ"; 
                    SymbolStr += data.Bui.ShashuNo[i + 1].Substring(1, 2);
                    cell = new PdfPCell(new Phrase(codestr, fnt));
                    cell.FixedHeight = 25;
                    cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
                    table.AddCell(cell);

                    cell = new PdfPCell(new Phrase(data.Bui.MSWarifu[i + 1], fnt));
                    cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
                    table.AddCell(cell);

                    cell = new PdfPCell(new Phrase(data.Bui.SeihinMei[i + 1], fnt));
                    table.AddCell(cell);
                    cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;

                    // Zero values print as blank cells for load, thickness, count, m3 and m2.
                    string juryou = data.Bui.MSeikajyuN[i + 1];
                    if (juryou == "0") juryou = "";
                    cell = new PdfPCell(new Phrase(juryou, fnt));
                    cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                    table.AddCell(cell);

                    cell = new PdfPCell(new Phrase(data.Bui.MAisyou[i + 1], fnt));
                    cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_LEFT;
                    table.AddCell(cell);

                    cell = new PdfPCell(new Phrase(RoseStr, fnt));
                    cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
                    table.AddCell(cell);

                    cell = new PdfPCell(new Phrase(TimeStr, fnt));
                    cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
                    table.AddCell(cell);

                    cell = new PdfPCell(new Phrase(SymbolStr, fnt));
                    cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
                    table.AddCell(cell);

                    AtsuStr = data.Bui.MJatu[i + 1];
                    if (AtsuStr == "0") AtsuStr = "";
                    cell = new PdfPCell(new Phrase(AtsuStr, fnt));
                    cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                    table.AddCell(cell);

                    KazuStr = data.Bui.KJGoukeisu[i + 1];
                    M3Str = data.Bui.KJGoukeiM3[i + 1];
                    M2Str = data.Bui.KJGoukeiM2[i + 1];

                    if (KazuStr == "0") KazuStr = "";
                    if (M3Str == "0") M3Str = "";
                    if (M2Str == "0") M2Str = "";

                    cell = new PdfPCell(new Phrase(KazuStr, fnt));
                    cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                    table.AddCell(cell);

                    cell = new PdfPCell(new Phrase(M3Str, fnt));
                    cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                    table.AddCell(cell);

                    cell = new PdfPCell(new Phrase(M2Str, fnt));
                    cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                    table.AddCell(cell);

                    //発注列
                    rdata = data.Bui.MSoshinkai[i + 1];
                    // Order column: a send count from 1 to 99 shows the order month and day when
                    // OrderDate reads non-zero, or 済 when it does not; other counts leave the cell
                    // blank. int.Parse throws on a non-numeric count.
                    if(int.Parse(data.Bui.MSoshinkai[i + 1]) > 0 && int.Parse(data.Bui.MSoshinkai[i + 1]) < 100)
                    { 
                        if (msystem.IsNumeric(data.Bui.OrderDate[i + 1]) != 0)
                        {
                            // Month and day are characters 4 to 7 of OrderDate, printed as
                            // numbers, so leading zeros are dropped.
                            string OH = data.Bui.OrderDate[i + 1].Substring(4, 2);
                            string OD = data.Bui.OrderDate[i + 1].Substring(6, 2);
                            rdata = msystem.IsNumeric(OH).ToString() + "/" + msystem.IsNumeric(OD).ToString();
                        }
                        else
                        {
                            rdata = "済";
                        }
                    }
                    else
                    {
                        rdata = ""; 
                    }

                    cell = new PdfPCell(new Phrase(rdata, fnt));
                    cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
                    table.AddCell(cell);

                    // After every ten parts the table is completed, added to the document and
                    // emptied, and a new page is begun, so the next header row and OnEndPage land
                    // on the new page.
                    if ((i + 1) % 10 == 0)
                    {
                        table.CompleteRow();
                        document.Add(table);
                        table.Rows.Clear();
                        document.NewPage();
                    }
                }

                //合計欄
                cell = new PdfPCell(new Phrase("合計", fnt));
                // Totals row: a label across nine columns, then count, m3 and m2 from data.Bui.
                // CompleteRow fills the thirteenth column.
                cell.Colspan = 9;
                cell.FixedHeight = 25;
                table.AddCell(cell);

                cell = new PdfPCell(new Phrase(data.Bui.SumSu, fnt));
                cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                table.AddCell(cell);

                cell = new PdfPCell(new Phrase(data.Bui.SumM3, fnt));
                cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                table.AddCell(cell);

                cell = new PdfPCell(new Phrase(data.Bui.SumM2, fnt));
                cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                table.AddCell(cell);

                table.CompleteRow();
                document.Add(table);

                document.Close();
                file.Dispose();
            }
            catch (Exception err)
            {
                // The stream is released first, and the error then goes to debug output and a
                // message box.
                if (file != null) file.Dispose();
                System.Diagnostics.Debug.WriteLine("---\r\n" + err.Message + "\r\n" + err.StackTrace);

                System.Windows.Forms.MessageBox.Show(err.Message, "エラー");
            }
            // Reached after success and after a caught error alike, so the file is opened in both
            // cases.
            string wdir = Path.GetDirectoryName(msystem.Mysetup.OpenFileName) + @"\Buken001.pdf";

            msystem.ProcessStart(wdir, "");
            return true;
        }

        /// <summary>
        /// 割符対応表
        /// </summary>
        public static void Warifu(int[] iSelect, int iWork)
        {
            // Prints split-code tables for the parts in iSelect, one Warifu file per part through
            // Set_Warifu, then merges them and opens the result. The clipboard gets each part's
            // line and its split codes. Set_Warifu shows its own errors and returns normally, so
            // the loop always goes on to the merge.
            string TempPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);

            if (!Directory.Exists(TempPath + "\\BELROVIK\\TEMP\\PDF"))
            {
                Directory.CreateDirectory(TempPath + "\\BELROVIK\\TEMP\\PDF");
            }

            // One output path per selected part, joined in this order at the end.
            string[] writpdfstr = new string[iSelect.Length];
            var f = new Form110();
            f.progressBar0.Visible = true;
            f.label1.Text = "番目を処理中...";
            f.progressBar0.Minimum = 0;
            f.progressBar0.Maximum = iSelect.Length;
            f.progressBar0.Value = 0;
            f.Show();

            System.Windows.Forms.Clipboard.Clear();
            // The clipboard text starts empty here, unlike in list, which begins with a title
            // line.
            ClipText = "";

            for (int j = 0; j < iSelect.Length; j++)
            {
                f.progressBar0.Value = j + 1;

                // As in list, _iType and, with a non-zero iWork, the selection and detail rows are
                // set before the part is written.
                _iType = int.Parse(data.Bui.MBunrui[iSelect[j]]);
                if (iWork != 0)
                {
                    data.Bui.SelectNo = iSelect[j];
                    data.Dtl_Table(data.Bui.MJuchuID[data.Bui.SelectNo], "", "",null);
                }

                writpdfstr[j] = TempPath + "\\BELROVIK\\TEMP\\PDF\\Warifu" + j.ToString() + ".pdf";
                // Set_Warifu returns nothing, so a part that failed still goes into the merge with
                // whatever its file holds.
                Set_Warifu(f, writpdfstr[j], j, iSelect.Length);
                ClipText += "\n\n\n";
            }

            // The collected part lines and split codes replace the clipboard contents.
            System.Windows.Forms.Clipboard.SetDataObject(ClipText);

            DateTime dt = DateTime.Now;
            string MakeTime = dt.ToString("HHmmss");
            // The merged name carries the time as HHmmss, like list's merged file.
            string MulPdf = TempPath + "\\BELROVIK\\TEMP\\PDF\\Warifu" + MakeTime + ".pdf";
            fnJoinPdf(writpdfstr, MulPdf);

            f.Close();
            msystem.ProcessStart(MulPdf, "");
        }

        /// <summary>
        /// 受注書PDF
        /// </summary>
        public static void JWarifu(int[] iSelect, int iWork)
        {
            // Same flow as Warifu, but through Set_JWarifu and without clipboard text. The
            // per-part names are the same Warifu names, so either report overwrites the other's
            // per-part files.
            string TempPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);

            if (!Directory.Exists(TempPath + "\\BELROVIK\\TEMP\\PDF"))
            {
                Directory.CreateDirectory(TempPath + "\\BELROVIK\\TEMP\\PDF");
            }

            string[] writpdfstr = new string[iSelect.Length];
            var f = new Form110();
            f.progressBar0.Visible = true;
            f.label1.Text = "番目を処理中...";
            f.progressBar0.Minimum = 0;
            f.progressBar0.Maximum = iSelect.Length;
            f.progressBar0.Value = 0;
            f.Show();

            for (int j = 0; j < iSelect.Length; j++)
            {
                f.progressBar0.Value = j + 1;
                _iType = int.Parse(data.Bui.MBunrui[iSelect[j]]);
                if (iWork != 0)
                {
                    data.Bui.SelectNo = iSelect[j];
                    data.Dtl_Table(data.Bui.MJuchuID[data.Bui.SelectNo], "", "",null);
                }

                // Same per-part naming as Warifu, by loop index.
                writpdfstr[j] = TempPath + "\\BELROVIK\\TEMP\\PDF\\Warifu" + j.ToString() + ".pdf";
                Set_JWarifu(f, writpdfstr[j], j, iSelect.Length);
            }

            DateTime dt = DateTime.Now;
            string MakeTime = dt.ToString("HHmmss");
            string MulPdf = TempPath + "\\BELROVIK\\TEMP\\PDF\\Warifu" + MakeTime + ".pdf";
            // The merged file is named by the time as HHmmss in the same folder as Warifu's merged
            // files.
            fnJoinPdf(writpdfstr, MulPdf);

            f.Close();
            msystem.ProcessStart(MulPdf, "");
        }

        /// <summary>
        /// 品種別集計表PDF
        /// </summary>
        public static bool Kubun()
        {
            string kk = Path.GetFileNameWithoutExtension(msystem.Mysetup.OpenFileName);

            // Writes the grade summary to Kubun001.pdf beside the opened file. Each part gets its
            // code, split, product, load, thickness, A, B and C amounts, count, m3 and m2, ten
            // parts to a page, followed by a totals row and a percentage row. A, B and C come from
            // data.Hinsyu_table rows matched on the order ID. Like BukenKanri, it opens the file
            // and returns true even after a caught error.
            Document document = new Document(iTextSharp.text.PageSize.A4.Rotate());
            FileStream file = null;
            try
            {
                DataTable b = new DataTable();
                b = data.SortWork_table();

                // The result of data.SortWork_table is replaced at once by data.Hinsyu_table,
                // which is the table used below.
                b = data.Hinsyu_table();

                string sp = "";

                string windir = System.Environment.GetEnvironmentVariable("windir");
                // Kubun001.pdf is created or overwritten in the folder of the file named in
                // msystem.Mysetup.OpenFileName.
                file = new FileStream(Path.GetDirectoryName(msystem.Mysetup.OpenFileName) + @"\Kubun001.pdf", FileMode.Create);
                PdfWriter writer = PdfWriter.GetInstance(document, file);
                BaseFont bfMSg = BaseFont.CreateFont(windir + @"\fonts\msmincho.ttc,1", "Identity-H", true);

                iTextSharp.text.Font fnt = new iTextSharp.text.Font(bfMSg, 14);

                document.Open();

                string hstr = data.Buken.Bukenmei + "《" + data.Bui.Bunrui + "》 ：" + data.Buken.BukenNo;
                string fstr = "使用数量（" + String.Format("{0:yyyy/MM/dd HH:mm}", DateTime.Now) + "）";
                hstr1 = "場所：" + data.Buken.Basyo;
                hstr2 = "設計：" + data.Buken.Sekei;
                hstr3 = "元請：" + data.Buken.Moto;
                hstr4 = "請求書名：" + data.Buken.BukenKana;
                // hstr5 holds the disclaimer followed by the construction store name.
                hstr5 = "※）品種区分は目安であり、実際の数量を保証するものではありません。" + data.Buken.Kojiten;

                // Eleven columns; the widths below give the product name the widest share.
                PdfPTable table = new PdfPTable(11);
                table.WidthPercentage = 100;
                float[] widths = new float[] { 0.15f, 0.15f, 0.35f, 0.15f, 0.15f, 0.15f, 0.15f , 0.15f , 0.15f, 0.2f , 0.2f};
                table.SetWidths(widths);
                table.DefaultCell.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                table.DefaultCell.VerticalAlignment = PdfPCell.ALIGN_MIDDLE;
                table.DefaultCell.Padding = 2f;
                table.SpacingBefore = 12f;
                table.SpacingAfter = 12f;
                table.DefaultCell.BorderColor = new BaseColor(0, 0, 0);

                PdfPCell cell;

                string codestr = "0001";
                string KazuStr = "0";     //厚さ
                string KazuStrA = "0";    //総数
                string Sumi = "0";        //品種Ａ
                string Kugiri = "0";      //品種Ｂ
                string KuriM2 = "0";      //品種Ｃ
                string KuriM2A = "0";     //総量[m3]
                string SumiM2 = "0";      //総量[m2]

                double SumSu = 0; double SumM3 = 0; double SumM2 = 0;
                double SumA = 0; double SumB = 0; double SumC = 0;
                double WaritufuSum = 0; double ShukeiV = 0; double ShukeiK = 0;

                double k = 0;

                int MaxRow = data.Bui.maxnum;
                double PageH = 10;   //表のinstaceを変える場合、ここの初項を変更すること

                // Page count for the footers, with the same rule as BukenKanri.
                k = Math.Ceiling(MaxRow / PageH);

                for (int i = 0; i < data.Bui.maxnum - 1; i++)
                {

                    // A header row of eleven cells and an OnEndPage call start every block of ten
                    // parts.
                    if (i % PageH == 0)
                    {
                        cell = new PdfPCell(new Phrase("CODE", fnt));
                        cell.FixedHeight = 40;
                        cell.GrayFill = 0.8f;
                        cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
                        cell.VerticalAlignment = iTextSharp.text.Element.ALIGN_MIDDLE;
                        table.AddCell(cell);

                        cell = new PdfPCell(new Phrase("部位", fnt));
                        cell.GrayFill = 0.8f;
                        cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
                        cell.VerticalAlignment = iTextSharp.text.Element.ALIGN_MIDDLE;
                        table.AddCell(cell);

                        cell = new PdfPCell(new Phrase("製品", fnt));
                        cell.GrayFill = 0.8f;
                        cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
                        cell.VerticalAlignment = iTextSharp.text.Element.ALIGN_MIDDLE;
                        table.AddCell(cell);

                        cell = new PdfPCell(new Phrase("正荷重", fnt));
                        cell.GrayFill = 0.8f;
                        cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
                        cell.VerticalAlignment = iTextSharp.text.Element.ALIGN_MIDDLE;
                        table.AddCell(cell);

                        cell = new PdfPCell(new Phrase("厚さ", fnt));
                        cell.GrayFill = 0.8f;
                        cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
                        cell.VerticalAlignment = iTextSharp.text.Element.ALIGN_MIDDLE;
                        table.AddCell(cell);

                        cell = new PdfPCell(new Phrase("品種Ａ", fnt));
                        cell.GrayFill = 0.8f;
                        cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
                        cell.VerticalAlignment = iTextSharp.text.Element.ALIGN_MIDDLE;
                        table.AddCell(cell);

                        cell = new PdfPCell(new Phrase("品種Ｂ", fnt));
                        cell.GrayFill = 0.8f;
                        cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
                        cell.VerticalAlignment = iTextSharp.text.Element.ALIGN_MIDDLE;
                        table.AddCell(cell);

                        cell = new PdfPCell(new Phrase("品種Ｃ", fnt));
                        cell.GrayFill = 0.8f;
                        cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
                        cell.VerticalAlignment = iTextSharp.text.Element.ALIGN_MIDDLE;
                        table.AddCell(cell);

                        cell = new PdfPCell(new Phrase("総数", fnt));
                        cell.GrayFill = 0.6f;
                        cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
                        cell.VerticalAlignment = iTextSharp.text.Element.ALIGN_MIDDLE;
                        table.AddCell(cell);

                        cell = new PdfPCell(new Phrase("総量[m3]", fnt));
                        cell.GrayFill = 0.6f;
                        cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
                        cell.VerticalAlignment = iTextSharp.text.Element.ALIGN_MIDDLE;
                        table.AddCell(cell);

                        cell = new PdfPCell(new Phrase("総量[m2]", fnt));
                        cell.GrayFill = 0.6f;
                        cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
                        cell.VerticalAlignment = iTextSharp.text.Element.ALIGN_MIDDLE;
                        table.AddCell(cell);


                        OnEndPage(writer, document, fnt, hstr, fstr, k);
                    }

                    // A, B and C are reset for each part, so a part without a matching summary row
                    // prints "0".
                    Sumi = "0";
                    Kugiri = "0";
                    KuriM2 = "0";

                    // All summary rows are scanned for each part. A row whose column 10 equals the
                    // part's order ID supplies columns 5, 6 and 7; if several rows match, the last
                    // one wins.
                    foreach (DataRow row in b.Rows)
                    {
                        sp = sp + "《" + row[0].ToString() + "》：" + row[1].ToString() + "：" + row[10].ToString() + "\n";
                        if (data.Bui.MJuchuID[i + 1] == row[10].ToString())
                        {
                            Sumi = row[5].ToString();       //A種
                            Kugiri = row[6].ToString();     //B種
                            KuriM2 = row[7].ToString();     //C種
                        }
                    }
                    
                    // Four-digit product code with leading zeros, as in BukenKanri.
                    codestr = string.Format("{0:D4}", int.Parse(data.Bui.SeihinNo[i + 1]));

                    cell = new PdfPCell(new Phrase(codestr, fnt));
                    cell.FixedHeight = 25;
                    cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
                    table.AddCell(cell);

                    cell = new PdfPCell(new Phrase(data.Bui.MSWarifu[i + 1], fnt));
                    cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
                    table.AddCell(cell);

                    cell = new PdfPCell(new Phrase(data.Bui.SeihinMei[i + 1], fnt));
                    table.AddCell(cell);
                    cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;

                    string juryou = data.Bui.MSeikajyuN[i + 1];
                    if (juryou == "0") juryou = "";
                    cell = new PdfPCell(new Phrase(juryou, fnt));
                    cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                    table.AddCell(cell);

                    KazuStr = data.Bui.MJatu[i + 1];
                    if (KazuStr == "0") KazuStr = "";
                    cell = new PdfPCell(new Phrase(KazuStr, fnt));
                    cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                    table.AddCell(cell);

                    // Zero count, m3 and m2 print blank, but A, B and C keep "0".
                    KazuStrA = data.Bui.KJGoukeisu[i + 1];
                    KuriM2A = data.Bui.KJGoukeiM3[i + 1];
                    SumiM2 = data.Bui.KJGoukeiM2[i + 1];
                    
                    if (KazuStrA == "0") KazuStrA = "";
                    if (KuriM2A == "0") KuriM2A = "";
                    if (SumiM2 == "0") SumiM2 = "";

                    cell = new PdfPCell(new Phrase(Sumi, fnt));      //A品種
                    cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                    table.AddCell(cell);

                    cell = new PdfPCell(new Phrase(Kugiri, fnt));    //B品種
                    cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                    table.AddCell(cell);

                    cell = new PdfPCell(new Phrase(KuriM2, fnt));    //C品種
                    cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                    table.AddCell(cell);

                    cell = new PdfPCell(new Phrase(KazuStrA, fnt));
                    cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                    table.AddCell(cell);

                    cell = new PdfPCell(new Phrase(KuriM2A, fnt));
                    cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                    table.AddCell(cell);

                    cell = new PdfPCell(new Phrase(SumiM2, fnt));
                    cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                    table.AddCell(cell);

                    // The page is flushed before this row's values are added to the sums, but the
                    // sums do not depend on the page.
                    if ((i + 1) % 10 == 0)
                    {
                        table.CompleteRow();
                        document.Add(table);
                        table.Rows.Clear();
                        document.NewPage();
                    }

                    // The totals add the numeric value of each printed string; blanked zeros add
                    // nothing.
                    SumSu += msystem.IsNumeric(KazuStrA);
                    SumM3 += msystem.IsNumeric(KuriM2A);
                    SumM2 += msystem.IsNumeric(SumiM2);
                    SumA += msystem.IsNumeric(Sumi);
                    SumB += msystem.IsNumeric(Kugiri);
                    SumC += msystem.IsNumeric(KuriM2);
                }
                
                //算出の為の変換データ
                ShukeiV = mathRound(SumB / SumM3 * 100, 3);
                // Percentages of the total m3: B and C each as 100 × their sum ÷ total m3, rounded
                // to three places, and A as the remainder. A total of 12.5 with B 2.5 and C 1
                // gives B 20, C 8 and A 72.
                ShukeiK = mathRound(SumC / SumM3 * 100, 3);
                WaritufuSum = mathRound(100 - ShukeiV - ShukeiK, 3);

                cell = new PdfPCell(new Phrase("合計", fnt));
                cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
                // The label spans five columns so the sums line up under columns 6 to 11.
                cell.Colspan = 5;
                cell.FixedHeight = 25;
                table.AddCell(cell);

                cell = new PdfPCell(new Phrase(SumA.ToString(), fnt));  //A種　計
                cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                table.AddCell(cell);

                cell = new PdfPCell(new Phrase(SumB.ToString(), fnt));  //B種　計
                cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                table.AddCell(cell);

                cell = new PdfPCell(new Phrase(SumC.ToString(), fnt));  //C種　計
                cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                table.AddCell(cell);

                cell = new PdfPCell(new Phrase(SumSu.ToString(), fnt));  //総数　計
                cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                table.AddCell(cell);

                cell = new PdfPCell(new Phrase(SumM3.ToString(), fnt));  //総量[m3]　計
                cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                table.AddCell(cell);

                cell = new PdfPCell(new Phrase(SumM2.ToString(), fnt));  //総量[m2]　計
                cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                table.AddCell(cell);

                // Closes the totals row before the percentage row starts.
                table.CompleteRow();
                cell = new PdfPCell(new Phrase("割合(%)", fnt));
                cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
                // Percentage row: A, B and C under their columns; CompleteRow fills the last
                // three.
                cell.Colspan = 5;
                cell.FixedHeight = 25;
                table.AddCell(cell);

                cell = new PdfPCell(new Phrase(WaritufuSum.ToString(), fnt));
                cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                table.AddCell(cell);

                cell = new PdfPCell(new Phrase(ShukeiV.ToString(), fnt));
                cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                table.AddCell(cell);

                cell = new PdfPCell(new Phrase(ShukeiK.ToString(), fnt));
                cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                table.AddCell(cell);

                table.CompleteRow();
                
                document.Add(table);
                document.Close();
                file.Dispose();
            }
            catch (Exception err)
            {
                if (file != null) file.Dispose();
                System.Diagnostics.Debug.WriteLine("---\r\n" + err.Message + "\r\n" + err.StackTrace);

                System.Windows.Forms.MessageBox.Show(err.Message, "エラー");
            }
            // Reached after success and after a caught error alike, so the file is opened in both
            // cases.
            string wdir = Path.GetDirectoryName(msystem.Mysetup.OpenFileName) + @"\Kubun001.pdf";

            msystem.ProcessStart(wdir, "");
            return true;
        }

        /// <summary>
        /// 金額集計表PDF
        /// </summary>
        public static bool Kane()
        {
            string kk = Path.GetFileNameWithoutExtension(msystem.Mysetup.OpenFileName);
            DataTable t = new DataTable();
            // Writes the amount summary to Kane001.pdf beside the opened file. It follows Kubun's
            // layout, leaves out the m2 column, and adds A, B and C amounts, each the unit price
            // from data.Tanka_tbl times the quantity, rounded up. Totals, percentages and a grand
            // total follow. data.Tanka_tbl is read before the try, so a failure there is not
            // caught in this method. Otherwise it opens the file and returns true even after a
            // caught error.
            t = data.Tanka_tbl();

            Document document = new Document(iTextSharp.text.PageSize.A4.Rotate());
            FileStream file = null;
            try
            {
                DataTable b = new DataTable();
                b = data.SortWork_table();

                // As in Kubun, the summary table from data.Hinsyu_table replaces the sorted work
                // table.
                b = data.Hinsyu_table();

                string sp = "";

                string windir = System.Environment.GetEnvironmentVariable("windir");
                file = new FileStream(Path.GetDirectoryName(msystem.Mysetup.OpenFileName) + @"\Kane001.pdf", FileMode.Create);
                PdfWriter writer = PdfWriter.GetInstance(document, file);
                BaseFont bfMSg = BaseFont.CreateFont(windir + @"\fonts\msmincho.ttc,1", "Identity-H", true);

                iTextSharp.text.Font fnt = new iTextSharp.text.Font(bfMSg, 14);

                document.Open();

                string hstr = data.Buken.Bukenmei + "《" + data.Bui.Bunrui + "》 ：" + data.Buken.BukenNo;
                string fstr = "金額（" + String.Format("{0:yyyy/MM/dd HH:mm}", DateTime.Now) + "）";
                hstr1 = "場所：" + data.Buken.Basyo;
                hstr2 = "設計：" + data.Buken.Sekei;
                hstr3 = "元請：" + data.Buken.Moto + "                 工事店：" + data.Buken.Kojiten;
                hstr4 = "請求書名：" + data.Buken.BukenKana;
                hstr5 = "※）区分・金額は目安であり、実際の区分・金額を保証するものではありません。";

                PdfPTable table = new PdfPTable(13);
                table.WidthPercentage = 100;
                // Thirteen relative widths for code, split, product, load, thickness, A, B, C,
                // count, m3 and the three amounts.
                float[] widths = new float[] { 0.1f, 0.12f, 0.2f, 0.09f, 0.08f, 0.12f, 0.12f, 0.12f, 0.1f, 0.15f, 0.16f, 0.16f, 0.16f };
                table.SetWidths(widths);
                table.DefaultCell.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                table.DefaultCell.VerticalAlignment = PdfPCell.ALIGN_MIDDLE;
                table.DefaultCell.Padding = 2f;
                table.SpacingBefore = 12f;
                table.SpacingAfter = 12f;
                table.DefaultCell.BorderColor = new BaseColor(0, 0, 0);

                PdfPCell cell;

                string codestr = "0001";
                string KazuStr = "0";     //厚さ
                string KazuStrA = "0";    //枚数
                string Sumi = "0";        //A種
                string Kugiri = "0";      //B種
                string KuriM2 = "0";      //C種
                string KuriM2A = "0";     //m3
                string SumiM2 = "0";      //m2

                double SumSu = 0; double SumM3 = 0; double SumM2 = 0;
                double SumA = 0; double SumB = 0; double SumC = 0;
                string AV = "0"; string BV = "0"; string CV = "0";
                string Vag = "0"; string Akv = "0"; string AK = "0";
                double XX = 0; double YY = 0; double ZZ = 0;
                double WaritufuSum = 0; double ShukeiV = 0; double ShukeiK = 0;
                string Hidden;

                double k = 0;
                int MaxRow = data.Bui.maxnum;
                double PageH = 10;
                // Page count for the footers, with the same rule as BukenKanri.
                k = Math.Ceiling(MaxRow / PageH);

                for (int i = 0; i < data.Bui.maxnum - 1; i++)
                {

                    // A header row of thirteen cells and an OnEndPage call start every block of
                    // ten parts.
                    if (i % PageH == 0)
                    {
                        cell = new PdfPCell(new Phrase("ｺｰﾄﾞ", fnt));
                        cell.FixedHeight = 40;
                        cell.GrayFill = 0.8f;
                        cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
                        cell.VerticalAlignment = iTextSharp.text.Element.ALIGN_MIDDLE;
                        table.AddCell(cell);

                        cell = new PdfPCell(new Phrase("部位", fnt));
                        cell.GrayFill = 0.8f;
                        cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
                        cell.VerticalAlignment = iTextSharp.text.Element.ALIGN_MIDDLE;
                        table.AddCell(cell);

                        cell = new PdfPCell(new Phrase("製品", fnt));
                        cell.GrayFill = 0.8f;
                        cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
                        cell.VerticalAlignment = iTextSharp.text.Element.ALIGN_MIDDLE;
                        table.AddCell(cell);

                        cell = new PdfPCell(new Phrase("荷重", fnt));
                        cell.GrayFill = 0.8f;
                        cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
                        cell.VerticalAlignment = iTextSharp.text.Element.ALIGN_MIDDLE;
                        table.AddCell(cell);

                        cell = new PdfPCell(new Phrase("厚さ", fnt));
                        cell.GrayFill = 0.8f;
                        cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
                        cell.VerticalAlignment = iTextSharp.text.Element.ALIGN_MIDDLE;
                        table.AddCell(cell);

                        cell = new PdfPCell(new Phrase("品種Ａ", fnt));
                        cell.GrayFill = 0.8f;
                        cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
                        cell.VerticalAlignment = iTextSharp.text.Element.ALIGN_MIDDLE;
                        table.AddCell(cell);

                        cell = new PdfPCell(new Phrase("品種Ｂ", fnt));
                        cell.GrayFill = 0.8f;
                        cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
                        cell.VerticalAlignment = iTextSharp.text.Element.ALIGN_MIDDLE;
                        table.AddCell(cell);

                        cell = new PdfPCell(new Phrase("品種Ｃ", fnt));
                        cell.GrayFill = 0.8f;
                        cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
                        cell.VerticalAlignment = iTextSharp.text.Element.ALIGN_MIDDLE;
                        table.AddCell(cell);

                        cell = new PdfPCell(new Phrase("枚数", fnt));
                        cell.GrayFill = 0.6f;
                        cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
                        cell.VerticalAlignment = iTextSharp.text.Element.ALIGN_MIDDLE;
                        table.AddCell(cell);

                        cell = new PdfPCell(new Phrase("数量[m3]", fnt));
                        cell.GrayFill = 0.6f;
                        cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
                        cell.VerticalAlignment = iTextSharp.text.Element.ALIGN_MIDDLE;
                        table.AddCell(cell);

                        cell = new PdfPCell(new Phrase("A金額", fnt));
                        cell.GrayFill = 0.8f;
                        cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
                        cell.VerticalAlignment = iTextSharp.text.Element.ALIGN_MIDDLE;
                        table.AddCell(cell);

                        cell = new PdfPCell(new Phrase("B金額", fnt));
                        cell.GrayFill = 0.8f;
                        cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
                        cell.VerticalAlignment = iTextSharp.text.Element.ALIGN_MIDDLE;
                        table.AddCell(cell);

                        cell = new PdfPCell(new Phrase("C金額", fnt));
                        cell.GrayFill = 0.8f;
                        cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
                        cell.VerticalAlignment = iTextSharp.text.Element.ALIGN_MIDDLE;
                        table.AddCell(cell);

                        OnEndPage(writer, document, fnt, hstr, fstr, k);
                    }

                    // A, B and C quantities are reset and then taken from the summary row matched
                    // on the order ID, as in Kubun.
                    Sumi = "0";
                    Kugiri = "0";
                    KuriM2 = "0";

                    foreach (DataRow row in b.Rows)
                    {
                        sp = sp + "《" + row[0].ToString() + "》：" + row[1].ToString() + "：" + row[10].ToString() + "\n";
                        if (data.Bui.MJuchuID[i + 1] == row[10].ToString())
                        {
                            Sumi = row[5].ToString();       //A種 
                            Kugiri = row[6].ToString();     //B種
                            KuriM2 = row[7].ToString();     //C種
                        }
                    }
                    
                    codestr = string.Format("{0:D4}", int.Parse(data.Bui.SeihinNo[i + 1]));

                    cell = new PdfPCell(new Phrase(codestr, fnt));
                    cell.FixedHeight = 25;
                    cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
                    table.AddCell(cell);

                    cell = new PdfPCell(new Phrase(data.Bui.MSWarifu[i + 1], fnt));
                    cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
                    table.AddCell(cell);

                    cell = new PdfPCell(new Phrase(data.Bui.SeihinMei[i + 1], fnt));
                    table.AddCell(cell);
                    cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;

                    string juryou = data.Bui.MSeikajyuN[i + 1];
                    if (juryou == "0") juryou = "";
                    cell = new PdfPCell(new Phrase(juryou, fnt));
                    cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                    table.AddCell(cell);

                    KazuStr = data.Bui.MJatu[i + 1];
                    if (KazuStr == "0") KazuStr = "";
                    cell = new PdfPCell(new Phrase(KazuStr, fnt));
                    cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                    table.AddCell(cell);

                    KazuStrA = data.Bui.KJGoukeisu[i + 1];   //枚数
                    KuriM2A = data.Bui.KJGoukeiM3[i + 1];    //m3
                    SumiM2 = data.Bui.KJGoukeiM2[i + 1];     //m2

                    if (KazuStrA == "0") KazuStrA = "";
                    if (KuriM2A == "0") KuriM2A = "";
                    if (SumiM2 == "0") SumiM2 = "";

                    cell = new PdfPCell(new Phrase(Sumi, fnt));          // A種
                    cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                    table.AddCell(cell);

                    cell = new PdfPCell(new Phrase(Kugiri, fnt));        // B 種
                    cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                    table.AddCell(cell);

                    cell = new PdfPCell(new Phrase(KuriM2, fnt));        // C種
                    cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                    table.AddCell(cell);

                    cell = new PdfPCell(new Phrase(KazuStrA, fnt));      // 枚数
                    cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                    table.AddCell(cell);

                    cell = new PdfPCell(new Phrase(KuriM2A, fnt));       // m3
                    cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                    table.AddCell(cell);

                    // Prices are reset for each part, so a product with no price row gives zero
                    // amounts.
                    Vag = "0"; AV = "0"; BV = "0"; CV = "0";
                    
                    //単価表(A,B,C単価参照)
                    foreach (DataRow row in t.Select("code = " + int.Parse(data.Bui.SeihinNo[i + 1]).ToString()))
                    {
                        // Unit prices for A, B and C are columns 1 to 3 of the price rows whose
                        // code equals the product number; if several rows match, the last one
                        // wins.
                        AV = row[1].ToString();
                        BV = row[2].ToString();
                        CV = row[3].ToString();
                    }
                    
                    // Rounded up per part before summing. For example, price 1000 × 2.345 = 2345,
                    // and 1000 × 0.0004 = 0.4 becomes 1. In decimal, so 54000 × 0.54 stays 29160.
                    Vag = Math.Ceiling((decimal)msystem.IsNumeric(AV) * (decimal)msystem.IsNumeric(Sumi)).ToString();
                    Akv = Math.Ceiling((decimal)msystem.IsNumeric(BV) * (decimal)msystem.IsNumeric(Kugiri)).ToString();
                    AK = Math.Ceiling((decimal)msystem.IsNumeric(CV) * (decimal)msystem.IsNumeric(KuriM2)).ToString();
                    
                    // int.Parse needs the rounded amount to fit in an int. The #,0 format adds
                    // thousands separators, so 29160 prints as 29,160.
                    cell = new PdfPCell(new Phrase(string.Format("{0:#,0}", int.Parse(Vag)), fnt));
                    cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                    table.AddCell(cell);

                    cell = new PdfPCell(new Phrase(string.Format("{0:#,0}", int.Parse(Akv)), fnt));
                    cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                    table.AddCell(cell);

                    cell = new PdfPCell(new Phrase(string.Format("{0:#,0}", int.Parse(AK)), fnt));
                    cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                    table.AddCell(cell);

                    // The page is flushed after the three amount cells, so each page holds ten
                    // full rows.
                    if ((i + 1) % 10 == 0)
                    {
                        table.CompleteRow();
                        document.Add(table);
                        table.Rows.Clear();
                        document.NewPage();
                    }

                    SumSu += msystem.IsNumeric(KazuStrA);
                    SumM3 += msystem.IsNumeric(KuriM2A);
                    SumM2 += msystem.IsNumeric(SumiM2);
                    SumA += msystem.IsNumeric(Sumi);
                    SumB += msystem.IsNumeric(Kugiri);
                    SumC += msystem.IsNumeric(KuriM2);
                    
                    // The amount totals add the rounded per-part amounts, so they equal the sum of
                    // the printed cells.
                    XX += msystem.IsNumeric(Vag);     //A金額　計
                    YY += msystem.IsNumeric(Akv);     //B金額　計
                    ZZ += msystem.IsNumeric(AK);      //C金額　計
                }

                // Same percentage rule as Kubun, based on the total m3.
                ShukeiV = mathRound(SumB / SumM3 * 100, 3);
                ShukeiK = mathRound(SumC / SumM3 * 100, 3);
                WaritufuSum = mathRound(100 - ShukeiV - ShukeiK, 3);

                cell = new PdfPCell(new Phrase("合計", fnt));
                cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
                // The totals label spans five columns, followed by eight sums; thirteen cells in
                // all.
                cell.Colspan = 5;
                cell.FixedHeight = 25;
                table.AddCell(cell);

                cell = new PdfPCell(new Phrase(SumA.ToString(), fnt));   //A種小計
                cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                table.AddCell(cell);

                cell = new PdfPCell(new Phrase(SumB.ToString(), fnt));   //B種小計
                cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                table.AddCell(cell);

                cell = new PdfPCell(new Phrase(SumC.ToString(), fnt));   //C種小計
                cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                table.AddCell(cell);

                cell = new PdfPCell(new Phrase(SumSu.ToString(), fnt));  //枚数小計
                cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                table.AddCell(cell);

                cell = new PdfPCell(new Phrase(SumM3.ToString(), fnt));  //ｍ３小計
                cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                table.AddCell(cell);

                // Amount totals use the same thousands separators as the rows.
                cell = new PdfPCell(new Phrase(string.Format("{0:#,0}", XX), fnt));     //A金額小計
                cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                table.AddCell(cell);

                cell = new PdfPCell(new Phrase(string.Format("{0:#,0}", YY), fnt));     //B金額小計
                cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                table.AddCell(cell);

                cell = new PdfPCell(new Phrase(string.Format("{0:#,0}", ZZ), fnt));     //C金額小計
                cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                table.AddCell(cell);

                table.CompleteRow();

                cell = new PdfPCell(new Phrase("割合(%)", fnt));
                cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
                cell.Colspan = 5;
                cell.FixedHeight = 25;
                table.AddCell(cell);

                cell = new PdfPCell(new Phrase(WaritufuSum.ToString(), fnt));
                cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                table.AddCell(cell);

                cell = new PdfPCell(new Phrase(ShukeiV.ToString(), fnt));
                cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                table.AddCell(cell);

                cell = new PdfPCell(new Phrase(ShukeiK.ToString(), fnt));
                cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                table.AddCell(cell);

                // Grand total row: after the three percentages, a shaded label across two columns
                // and A+B+C across the last three.
                cell = new PdfPCell(new Phrase("総額", fnt));
                cell.GrayFill = 0.6f;
                cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
                cell.Colspan = 2;
                cell.FixedHeight = 25;
                table.AddCell(cell);
                
                // A sum of three whole numbers prints without decimals, so int.Parse accepts it as
                // long as the total fits in an int.
                Hidden = (XX + YY + ZZ).ToString();  //Ａ＋Ｂ＋Ｃ金額
                cell = new PdfPCell(new Phrase(string.Format("{0:#,0}", int.Parse(Hidden)), fnt));
                cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                cell.Colspan = 3;
                cell.FixedHeight = 25;
                table.AddCell(cell);
                
                table.CompleteRow();

                document.Add(table);
                document.Close();
                file.Dispose();
            }
            catch (Exception err)
            {
                if (file != null) file.Dispose();
                System.Diagnostics.Debug.WriteLine("---\r\n" + err.Message + "\r\n" + err.StackTrace);

                System.Windows.Forms.MessageBox.Show(err.Message, "エラー");
            }

            // Reached after success and after a caught error alike, so the file is opened in both
            // cases.
            string wdir = Path.GetDirectoryName(msystem.Mysetup.OpenFileName) + @"\Kane001.pdf";
            msystem.ProcessStart(wdir, "");
            return true;
        }

        /// <summary>
        /// Rounds to digit decimal places by scaling. 12.34567 with 3 becomes 12345.67, rounds to
        /// 12346 and divides back to 12.346. Math.Round by default sends exact halves to the even
        /// neighbour, so a scaled 2.5 becomes 2.
        /// </summary>
        private static double mathRound(double i, double digit)
        {
            double ret = (Math.Round(i * Math.Pow(10, digit)) / Math.Pow(10, digit));
            return ret;
        }

        /// <summary>
        /// Writes the split-code table of the current part to writpdf on portrait A4. The columns
        /// are number, split code, width, length, joint and count, then board, pitch and anchor
        /// columns, or one OEM split column for AllSend 11. There are 25 rows per page and a count
        /// total at the end. The part line and every split code are added to ClipText. Errors show
        /// a message and the method returns normally.
        /// </summary>
        public static void Set_Warifu(Form110 pd, string writpdf, int SyoriNo, int AllNo)
        {
            string codestr = "";
            // Product name for the part's class and number; _iType must hold the class already.
            codestr = data.SeihinMei(_iType.ToString(), data.Bui.SeihinNo[data.Bui.SelectNo]);
            string DanStr = data.Bui.MSWarifu[data.Bui.SelectNo];
            string JuryouStr = data.Bui.MSeikajyuN[data.Bui.SelectNo];
            string FDStr = data.Bui.MFukajyuN[data.Bui.SelectNo];
            string AtsuStr = data.Bui.MJatu[data.Bui.SelectNo];
            // Zero load, zero negative load and zero thickness are blanked for the header lines.
            if (JuryouStr == "0") JuryouStr = "";
            if (FDStr == "0") FDStr = "";
            if (AtsuStr == "0") AtsuStr = "";

            Document document = new Document(iTextSharp.text.PageSize.A4);
            try
            {
                DataTable b = new DataTable();
                // data.WorkDTL_table supplies the detail rows of the selected part.
                b = data.WorkDTL_table("", "", "");

                string windir = System.Environment.GetEnvironmentVariable("windir");
                FileStream file = new FileStream(writpdf, FileMode.Create);
                PdfWriter writer = PdfWriter.GetInstance(document, file);
                iTextSharp.text.Font fnt = new iTextSharp.text.Font(BaseFont.CreateFont(windir + @"\fonts\msmincho.ttc,1", "Identity-H", true), 14);
                document.Open();

                string hstr = "割符対応表《" + data.Buken.Bukenmei + "》";
                // The footer shows the print time and the part's position in the run, so part 2 of
                // 5 reads 【部位：2/5】, before GetFooter adds the page numbers.
                string fstr = "割符対応表（" + String.Format("{0:yyyy/MM/dd HH:mm}", DateTime.Now) + "）【部位：" + (SyoriNo + 1).ToString() + "/" + AllNo.ToString() + "】のうち";
                string DanStr2 = DanStr;

                string FRStr = DanStr;

                // A non-blank split code is wrapped in 【】 after the product name; a blank one adds
                // nothing.
                if (DanStr2 == "") DanStr2 = ""; else DanStr2 = "【" + DanStr + "】";
                if (JuryouStr != "" && FDStr != "") FRStr = JuryouStr + "、\u3000-" + FDStr;
                else if (JuryouStr != "" && FDStr == "") FRStr = JuryouStr;
                else FRStr = "";

                hstr1 = "製品部位：" + codestr + DanStr2;
                hstr2 = "荷重：" + FRStr;
                hstr3 = "厚さ：" + AtsuStr;
                // The billing-name line adds the nickname when the part has a non-blank one.
                if (data.Bui.MAisyou[data.Bui.SelectNo].Trim() != "")
                {
                    hstr4 = "請求書名：" + data.Buken.BukenKana + "\u3000、愛称②：" + data.Bui.MAisyou[data.Bui.SelectNo];
                }
                else
                {
                    hstr4 = "請求書名：" + data.Buken.BukenKana;
                }
                // hstr5 is blanked so a value left by an earlier report does not print.
                hstr5 = "";
                // The part line opens this part's section of the clipboard text.
                ClipText = ClipText + hstr1 + "\n";

                PdfPTable table = new PdfPTable(12);
                float[] widths = new float[] { 0.15f, 0.2f, 0.15f, 0.15f, 0.15f, 0.15f, 0.15f, 0.15f, 0.15f, 0.15f, 0.15f, 0.15f };
                // When AllSend is exactly "11", eleven columns are used, with one wider OEM column
                // in place of the two anchor columns. The header and the row code test the same
                // value, so the cell counts match.
                if (data.Buken.AllSend == "11")
                {
                    table = new PdfPTable(11);
                    widths = new float[] { 0.15f, 0.2f, 0.15f, 0.15f, 0.15f, 0.15f, 0.15f, 0.15f, 0.15f, 0.15f, 0.3f };
                }
                table.WidthPercentage = 100;
                table.SetWidths(widths);
                table.DefaultCell.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                table.DefaultCell.VerticalAlignment = PdfPCell.ALIGN_MIDDLE;
                table.DefaultCell.Padding = 12f;
                table.SpacingBefore = 12f;
                table.SpacingAfter = 12f;
                table.DefaultCell.BorderColor = new BaseColor(0, 0, 0);

                string s1, s6, s7, s8, s10, s11, s12;
                int s9 = 0;

                int MaxRow = b.Rows.Count;
                double PageH = 25;
                double k = 0;

                // Page count for the footers at 25 rows per page, so 60 rows give 3.
                k = Math.Ceiling(MaxRow / PageH);

                pd.label1.Text = "番目を処理中...";
                pd.progressBar1.Minimum = 0;
                pd.progressBar1.Maximum = MaxRow;
                pd.progressBar1.Value = 0;
                // The progress form is shown again in case it is hidden; progressBar1 counts rows.
                pd.Show();

                iTextSharp.text.pdf.PdfPCell cell2;

                for (int i = 0; i < b.Rows.Count; i++)
                {
                    pd.progressBar1.Value = i;
                    pd.label1.Text = i.ToString() + "/" + MaxRow.ToString() + "番目を処理中...";
                    pd.Refresh();

                    // A header row and an OnEndPage call start every 25 rows. The flush at every
                    // 25th row below keeps each block on its own page.
                    if (i % PageH == 0)
                    {
                        cell2 = new PdfPCell(new Phrase("No", fnt));
                        cell2.FixedHeight = 40;
                        cell2.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
                        cell2.VerticalAlignment = iTextSharp.text.Element.ALIGN_MIDDLE;
                        cell2.GrayFill = 0.8f;
                        table.AddCell(cell2);

                        cell2 = new PdfPCell(new Phrase("割符", fnt));
                        cell2.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
                        cell2.VerticalAlignment = iTextSharp.text.Element.ALIGN_MIDDLE;
                        cell2.GrayFill = 0.8f;
                        table.AddCell(cell2);

                        cell2 = new PdfPCell(new Phrase("巾", fnt));
                        cell2.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
                        cell2.VerticalAlignment = iTextSharp.text.Element.ALIGN_MIDDLE;
                        cell2.GrayFill = 0.8f;
                        table.AddCell(cell2);

                        cell2 = new PdfPCell(new Phrase("長さ", fnt));
                        cell2.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
                        cell2.VerticalAlignment = iTextSharp.text.Element.ALIGN_MIDDLE;
                        cell2.GrayFill = 0.8f;
                        table.AddCell(cell2);

                        cell2 = new PdfPCell(new Phrase("目地", fnt));
                        cell2.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
                        cell2.VerticalAlignment = iTextSharp.text.Element.ALIGN_MIDDLE;
                        cell2.GrayFill = 0.8f;
                        table.AddCell(cell2);

                        cell2 = new PdfPCell(new Phrase("枚数", fnt));
                        cell2.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
                        cell2.VerticalAlignment = iTextSharp.text.Element.ALIGN_MIDDLE;
                        cell2.GrayFill = 0.8f;
                        table.AddCell(cell2);

                        // These two-line header cells take only a gray fill and keep the default
                        // alignment.
                        cell2 = new PdfPCell(new Phrase("ﾎﾞｰﾀﾞ\n基準", fnt));
                        cell2.GrayFill = 0.6f;
                        table.AddCell(cell2);

                        cell2 = new PdfPCell(new Phrase("ﾎﾞｰﾀﾞ\n可変", fnt));
                        cell2.GrayFill = 0.6f;
                        table.AddCell(cell2);

                        cell2 = new PdfPCell(new Phrase("ピッチ\n基準", fnt));
                        cell2.GrayFill = 0.7f;
                        table.AddCell(cell2);

                        cell2 = new PdfPCell(new Phrase("ピッチ\n可変", fnt));
                        cell2.GrayFill = 0.7f;
                        table.AddCell(cell2);

                        if (data.Buken.AllSend == "11")
                        {
                            cell2 = new PdfPCell(new Phrase("OEM割符", fnt));
                            cell2.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
                            cell2.VerticalAlignment = iTextSharp.text.Element.ALIGN_MIDDLE;
                            cell2.GrayFill = 0.8f;
                            table.AddCell(cell2);
                        }
                        else
                        {
                            cell2 = new PdfPCell(new Phrase("ｱﾝｶｰ\n基準", fnt));
                            cell2.GrayFill = 0.6f;
                            table.AddCell(cell2);

                            cell2 = new PdfPCell(new Phrase("ｱﾝｶｰ\n可変", fnt));
                            cell2.GrayFill = 0.6f;
                            table.AddCell(cell2);
                        }

                        OnEndPage(writer, document, fnt, hstr, fstr, k);
                    }

                    // The row number counts from 1 through the whole table, across pages.
                    cell2 = new PdfPCell(new Phrase((i + 1).ToString(), fnt));
                    cell2.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                    cell2.FixedHeight = 25;
                    table.AddCell(cell2);

                    // s1 keeps the split code for the clipboard line written at the end of the
                    // row.
                    s1 = b.Rows[i][1].ToString();
                    cell2 = new PdfPCell(new Phrase(b.Rows[i][1].ToString(), fnt));
                    cell2.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
                    table.AddCell(cell2);

                    cell2 = new PdfPCell(new Phrase(b.Rows[i][2].ToString(), fnt));
                    cell2.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                    table.AddCell(cell2);

                    cell2 = new PdfPCell(new Phrase(b.Rows[i][3].ToString(), fnt));
                    cell2.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                    table.AddCell(cell2);

                    cell2 = new PdfPCell(new Phrase(b.Rows[i][4].ToString(), fnt));
                    cell2.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
                    table.AddCell(cell2);

                    // Count total; int.Parse throws on a blank or non-numeric count, which ends
                    // this part with a message.
                    s9 = s9 + (int.Parse(b.Rows[i][5].ToString()));
                    cell2 = new PdfPCell(new Phrase(b.Rows[i][5].ToString(), fnt));
                    cell2.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                    table.AddCell(cell2);
                    
                    s6 = b.Rows[i][6].ToString();
                    s7 = b.Rows[i][7].ToString();
                    s8 = b.Rows[i][8].ToString();
                    s10 = b.Rows[i][9].ToString();
                    s11 = b.Rows[i][10].ToString();
                    s12 = b.Rows[i][11].ToString();
                    
                    // Zeros in the board, pitch and anchor columns print blank.
                    if (s6 == "0") s6 = "";
                    if (s7 == "0") s7 = "";
                    if (s8 == "0") s8 = "";
                    if (s10 == "0") s10 = "";
                    if (s11 == "0") s11 = "";
                    if (s12 == "0") s12 = "";
                    
                    cell2 = new PdfPCell(new Phrase(s6, fnt));
                    cell2.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                    table.AddCell(cell2);

                    cell2 = new PdfPCell(new Phrase(s7, fnt));
                    cell2.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                    table.AddCell(cell2);

                    cell2 = new PdfPCell(new Phrase(s8, fnt));
                    cell2.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                    table.AddCell(cell2);
                    
                    cell2 = new PdfPCell(new Phrase(s10, fnt));
                    cell2.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                    table.AddCell(cell2);

                    if (data.Buken.AllSend == "11")
                    {
                        // For AllSend 11, column 10 is replaced by the OEM split code,
                        // left-aligned.
                        s11 = b.Rows[i]["OEMWARIFU_MC8"].ToString();
                        cell2 = new PdfPCell(new Phrase(s11, fnt));
                        cell2.HorizontalAlignment = iTextSharp.text.Element.ALIGN_LEFT;  //文言が長めなため
                        table.AddCell(cell2);
                    }
                    else
                    {
                        cell2 = new PdfPCell(new Phrase(s11, fnt));
                        cell2.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                        table.AddCell(cell2);

                        cell2 = new PdfPCell(new Phrase(s12, fnt));
                        cell2.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                        table.AddCell(cell2);
                    }

                    // After every 25th row the table is completed, added and emptied, and a new
                    // page is begun for the next header row.
                    if ((i + 1) % PageH == 0)
                    {
                        table.CompleteRow();
                        document.Add(table);
                        table.Rows.Clear();

                        document.NewPage();
                    }

                    // One line per split code is added to the clipboard text, in table order.
                    ClipText = ClipText + s1 + "\n";

                }

                // Total row: a label across five columns and the count in the sixth; CompleteRow
                // fills the rest.
                cell2 = new PdfPCell(new Phrase("合計", fnt));
                cell2.FixedHeight = 25;
                cell2.Colspan = 5;
                table.AddCell(cell2);

                cell2 = new PdfPCell(new Phrase(s9.ToString(), fnt));
                cell2.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                table.AddCell(cell2);

                table.CompleteRow();
                document.Add(table);
                document.Close();
                file.Dispose();
            }
            catch (Exception err)
            {
                // The error goes to debug output and a message box; the caller is not told.
                System.Diagnostics.Debug.WriteLine("---\r\n" + err.Message + "\r\n" + err.StackTrace);

                System.Windows.Forms.MessageBox.Show(err.Message, "エラー");
            }
        }

        /// <summary>
        /// 受注書用割符対応表データ挿入
        /// </summary>
        /// <param name="writpdf"></param>
        public static void Set_JWarifu(Form110 pd, string writpdf, int SyoriNo, int AllNo)
        {
            // Same table as Set_Warifu, for the order form, with two differences: the No column
            // shows column 0 of the detail rows instead of a running number, and nothing is added
            // to ClipText. The finally block closes the document again, whether or not an error
            // occurred.
            string codestr = "";
            codestr = data.SeihinMei(_iType.ToString(), data.Bui.SeihinNo[data.Bui.SelectNo]);
            string DanStr = data.Bui.MSWarifu[data.Bui.SelectNo];
            string JuryouStr = data.Bui.MSeikajyuN[data.Bui.SelectNo];
            string FDStr = data.Bui.MFukajyuN[data.Bui.SelectNo];
            string AtsuStr = data.Bui.MJatu[data.Bui.SelectNo];
            if (JuryouStr == "0") JuryouStr = "";
            if (FDStr == "0") FDStr = "";
            if (AtsuStr == "0") AtsuStr = "";

            Document document = new Document(iTextSharp.text.PageSize.A4);

            try
            {
                DataTable b = new DataTable();
                b = data.WorkDTL_table("", "", "");

                string windir = System.Environment.GetEnvironmentVariable("windir");
                FileStream file = new FileStream(writpdf, FileMode.Create);
                PdfWriter writer = PdfWriter.GetInstance(document, file);
                iTextSharp.text.Font fnt = new iTextSharp.text.Font(BaseFont.CreateFont(windir + @"\fonts\msmincho.ttc,1", "Identity-H", true), 14);
                document.Open();

                string hstr = "割符対応表《" + data.Buken.Bukenmei + "》";
                string fstr = "割符対応表（" + String.Format("{0:yyyy/MM/dd HH:mm}", DateTime.Now) + "）【部位：" + (SyoriNo + 1).ToString() + "/" + AllNo.ToString() + "】のうち";

                string DanStr2 = DanStr;
                string FRStr = DanStr;
                if (DanStr2 == "") DanStr2 = ""; else DanStr2 = "【" + DanStr + "】";
                if (JuryouStr != "" && FDStr != "") FRStr = JuryouStr + "、\u3000-" + FDStr;
                else if (JuryouStr != "" && FDStr == "") FRStr = JuryouStr;
                else FRStr = "";

                hstr1 = "製品部位：" + codestr + DanStr2;
                hstr2 = "荷重：" + FRStr;
                hstr3 = "厚さ：" + AtsuStr;
                if (data.Bui.MAisyou[data.Bui.SelectNo].Trim() != "")
                {
                    hstr4 = "請求書名：" + data.Buken.BukenKana + "\u3000、愛称②：" + data.Bui.MAisyou[data.Bui.SelectNo];
                }
                else
                {
                    hstr4 = "請求書名：" + data.Buken.BukenKana;
                }
                hstr5 = "";


                // Column setup as in Set_Warifu, including the eleven-column form for AllSend
                // "11".
                PdfPTable table = new PdfPTable(12);
                float[] widths = new float[] { 0.15f, 0.2f, 0.15f, 0.15f, 0.15f, 0.15f, 0.15f, 0.15f, 0.15f, 0.15f, 0.15f, 0.15f };
                if (data.Buken.AllSend == "11")
                {
                    table = new PdfPTable(11);
                    widths = new float[] { 0.15f, 0.2f, 0.15f, 0.15f, 0.15f, 0.15f, 0.15f, 0.15f, 0.15f, 0.15f, 0.3f };
                }
                table.WidthPercentage = 100;
                table.SetWidths(widths);
                table.DefaultCell.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                table.DefaultCell.VerticalAlignment = PdfPCell.ALIGN_MIDDLE;
                table.DefaultCell.Padding = 12f;
                table.SpacingBefore = 12f;
                table.SpacingAfter = 12f;
                table.DefaultCell.BorderColor = new BaseColor(0, 0, 0);

                string s6, s7, s8, s10, s11, s12;
                int s9 = 0;
                int MaxRow = b.Rows.Count;
                double PageH = 25;
                double k = 0;

                // Page count for the footers at 25 rows per page.
                k = Math.Ceiling(MaxRow / PageH);

                pd.label1.Text = "番目を処理中...";
                pd.progressBar1.Minimum = 0;
                pd.progressBar1.Maximum = MaxRow;
                pd.progressBar1.Value = 0;
                pd.Show();

                iTextSharp.text.pdf.PdfPCell cell;

                for (int i = 0; i < b.Rows.Count; i++)
                {
                    pd.progressBar1.Value = i;
                    pd.label1.Text = i.ToString() + "/" + MaxRow.ToString() + "番目を処理中...";
                    pd.Refresh();

                    // A header row and an OnEndPage call start every 25 rows, as in Set_Warifu.
                    if (i % PageH == 0)
                    {
                        cell = new PdfPCell(new Phrase("No", fnt));
                        cell.FixedHeight = 40;
                        cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
                        cell.VerticalAlignment = iTextSharp.text.Element.ALIGN_MIDDLE;
                        cell.GrayFill = 0.8f;
                        table.AddCell(cell);

                        cell = new PdfPCell(new Phrase("割符", fnt));
                        cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
                        cell.VerticalAlignment = iTextSharp.text.Element.ALIGN_MIDDLE;
                        cell.GrayFill = 0.8f;
                        table.AddCell(cell);

                        cell = new PdfPCell(new Phrase("巾", fnt));
                        cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
                        cell.VerticalAlignment = iTextSharp.text.Element.ALIGN_MIDDLE;
                        cell.GrayFill = 0.8f;
                        table.AddCell(cell);

                        cell = new PdfPCell(new Phrase("長さ", fnt));
                        cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
                        cell.VerticalAlignment = iTextSharp.text.Element.ALIGN_MIDDLE;
                        cell.GrayFill = 0.8f;
                        table.AddCell(cell);

                        cell = new PdfPCell(new Phrase("目地", fnt));
                        cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
                        cell.VerticalAlignment = iTextSharp.text.Element.ALIGN_MIDDLE;
                        cell.GrayFill = 0.8f;
                        table.AddCell(cell);

                        cell = new PdfPCell(new Phrase("枚数", fnt));
                        cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
                        cell.VerticalAlignment = iTextSharp.text.Element.ALIGN_MIDDLE;
                        cell.GrayFill = 0.8f;
                        table.AddCell(cell);

                        cell = new PdfPCell(new Phrase("ﾎﾞｰﾀﾞ\n基準", fnt));
                        cell.GrayFill = 0.6f;
                        table.AddCell(cell);

                        cell = new PdfPCell(new Phrase("ﾎﾞｰﾀﾞ\n可変", fnt));
                        cell.GrayFill = 0.6f;
                        table.AddCell(cell);

                        cell = new PdfPCell(new Phrase("ピッチ\n基準", fnt));
                        cell.GrayFill = 0.7f;
                        table.AddCell(cell);

                        cell = new PdfPCell(new Phrase("ピッチ\n可変", fnt));
                        cell.GrayFill = 0.7f;
                        table.AddCell(cell);

                        if (data.Buken.AllSend == "11")
                        {
                            cell = new PdfPCell(new Phrase("OEM割符", fnt));
                            cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
                            cell.VerticalAlignment = iTextSharp.text.Element.ALIGN_MIDDLE;
                            cell.GrayFill = 0.8f;
                            table.AddCell(cell);
                        }
                        else
                        {
                            cell = new PdfPCell(new Phrase("ｱﾝｶｰ\n基準", fnt));
                            cell.GrayFill = 0.6f;
                            table.AddCell(cell);

                            cell = new PdfPCell(new Phrase("ｱﾝｶｰ\n可変", fnt));
                            cell.GrayFill = 0.6f;
                            table.AddCell(cell);
                        }

                        OnEndPage(writer, document, fnt, hstr, fstr, k);
                    }

                    // The row number is taken from the data, not counted.
                    cell = new PdfPCell(new Phrase(b.Rows[i][0].ToString(), fnt));
                    cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                    cell.FixedHeight = 25;
                    table.AddCell(cell);

                    cell = new PdfPCell(new Phrase(b.Rows[i][1].ToString(), fnt));
                    cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
                    table.AddCell(cell);

                    cell = new PdfPCell(new Phrase(b.Rows[i][2].ToString(), fnt));
                    cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                    table.AddCell(cell);

                    cell = new PdfPCell(new Phrase(b.Rows[i][3].ToString(), fnt));
                    cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                    table.AddCell(cell);

                    cell = new PdfPCell(new Phrase(b.Rows[i][4].ToString(), fnt));
                    cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
                    table.AddCell(cell);

                    // Count total, parsed with int.Parse as in Set_Warifu.
                    s9 = s9 + (int.Parse(b.Rows[i][5].ToString()));
                    cell = new PdfPCell(new Phrase(b.Rows[i][5].ToString(), fnt));
                    cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                    table.AddCell(cell);

                    s6 = b.Rows[i][6].ToString();
                    s7 = b.Rows[i][7].ToString();
                    s8 = b.Rows[i][8].ToString();
                    s10 = b.Rows[i][9].ToString();
                    s11 = b.Rows[i][10].ToString();
                    s12 = b.Rows[i][11].ToString();

                    if (s6 == "0") s6 = "";
                    if (s7 == "0") s7 = "";
                    if (s8 == "0") s8 = "";
                    if (s10 == "0") s10 = "";
                    if (s11 == "0") s11 = "";
                    if (s12 == "0") s12 = "";

                    cell = new PdfPCell(new Phrase(s6, fnt));
                    cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                    table.AddCell(cell);

                    cell = new PdfPCell(new Phrase(s7, fnt));
                    cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                    table.AddCell(cell);

                    cell = new PdfPCell(new Phrase(s8, fnt));
                    cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                    table.AddCell(cell);

                    cell = new PdfPCell(new Phrase(s10, fnt));
                    cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                    table.AddCell(cell);

                    // For AllSend 11 the OEM split code replaces the two anchor cells.
                    if (data.Buken.AllSend == "11")
                    {
                        s11 = b.Rows[i]["OEMWARIFU_MC8"].ToString();
                        cell = new PdfPCell(new Phrase(s11, fnt));
                        cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_LEFT;
                        table.AddCell(cell);
                    }
                    else
                    {
                        cell = new PdfPCell(new Phrase(s11, fnt));
                        cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                        table.AddCell(cell);

                        cell = new PdfPCell(new Phrase(s12, fnt));
                        cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                        table.AddCell(cell);
                    }

                    // After every 25th row the table is flushed to the page and a new page is
                    // begun.
                    if ((i + 1) % PageH == 0)
                    {
                        table.CompleteRow();
                        document.Add(table);
                        table.Rows.Clear();

                        document.NewPage();
                    }
                }

                // Total row: a label across five columns and the count in the sixth.
                cell = new PdfPCell(new Phrase("合計", fnt));
                cell.FixedHeight = 25;
                cell.Colspan = 5;
                table.AddCell(cell);

                cell = new PdfPCell(new Phrase(s9.ToString(), fnt));
                cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                table.AddCell(cell);

                table.CompleteRow();
                document.Add(table);
                document.Close();
                file.Dispose();
            }
            catch (Exception err)
            {
                System.Diagnostics.Debug.WriteLine("---\r\n" + err.Message + "\r\n" + err.StackTrace);

                System.Windows.Forms.MessageBox.Show(err.Message, "エラー");
            }
            finally
            {
                // Runs on both the success path and the error path.
                document.Close();
            }
        }

        /// <summary>
        /// 発注履歴管理表PDF
        /// </summary>
        public static void OrderLog(DataTable wtable, string BukenNo, string BukenName, string OrderDateTime)
        {
            // Writes the order history of one property to OrderLog001.pdf in the temp folder. The
            // seven columns are copied in order from columns 0 to 6 of wtable, 25 rows to a page.
            // The property number goes in the title, and the name and send time go in the header
            // lines. The file is opened afterwards even when an error was shown.
            string TempPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);

            if (!Directory.Exists(TempPath + "\\BELROVIK\\TEMP\\PDF"))
            {
                Directory.CreateDirectory(TempPath + "\\BELROVIK\\TEMP\\PDF");
            }

            // A fixed name, so every run overwrites the previous order history file.
            string writpdf = TempPath + "\\BELROVIK\\TEMP\\PDF\\OrderLog001.pdf";

            // Portrait A4, unlike the landscape summary reports.
            Document document = new Document(iTextSharp.text.PageSize.A4);

            try
            {
                string windir = System.Environment.GetEnvironmentVariable("windir");
                FileStream file = new FileStream(writpdf, FileMode.Create);
                PdfWriter writer = PdfWriter.GetInstance(document, file);
                iTextSharp.text.Font fnt = new iTextSharp.text.Font(BaseFont.CreateFont(windir + @"\fonts\msmincho.ttc,1", "Identity-H", true), 14);

                document.Open();

                string hstr = "発注履歴管理表《物件No：" + BukenNo + "》";
                string fstr = "印刷日（" + String.Format("{0:yyyy/MM/dd HH:mm}", DateTime.Now) + "）";
                hstr1 = "■物件名：" + BukenName;
                hstr2 = "■送日時：" + OrderDateTime;
                // The last three header lines are blanked so values left by an earlier report do
                // not print.
                hstr3 = hstr4 = hstr5 = "";

                PdfPTable table = new PdfPTable(7);
                // Seven relative widths, widest for the product name and split columns.
                float[] widths = new float[] { 0.05f, 0.1f, 0.45f, 0.35f, 0.15f, 0.15f, 0.05f };
                table.WidthPercentage = 100;
                table.SetWidths(widths);
                table.DefaultCell.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
                table.DefaultCell.VerticalAlignment = PdfPCell.ALIGN_MIDDLE;
                table.DefaultCell.Padding = 12f;
                table.SpacingBefore = 12f;
                table.SpacingAfter = 12f;
                table.DefaultCell.BorderColor = new BaseColor(0, 0, 0);

                double k = 0;

                int MaxRow = wtable.Rows.Count;
                double PageH = 25;
                // Page count for the footers at 25 rows per page.
                k = Math.Ceiling(MaxRow / PageH);

                iTextSharp.text.pdf.PdfPCell cell;

                // This report opens its own progress form, which is closed only after the file is
                // written.
                Form110 f = new Form110();
                f.label1.Text = "番目を処理中...";
                f.progressBar1.Minimum = 0;
                f.progressBar1.Maximum = MaxRow;
                f.progressBar1.Value = 0;
                f.Show();

                for (int i = 0; i < wtable.Rows.Count; i++)
                {
                    f.progressBar1.Value = i;
                    f.label1.Text = i.ToString() + "/" + MaxRow.ToString() + "番目を処理中...";
                    f.Refresh();

                    // A header row and an OnEndPage call start every 25 rows.
                    if (i % PageH == 0)
                    {
                        cell = new PdfPCell(new Phrase("No", fnt));
                        cell.FixedHeight = 40;
                        cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
                        cell.VerticalAlignment = iTextSharp.text.Element.ALIGN_MIDDLE;
                        cell.GrayFill = 0.8f;
                        table.AddCell(cell);

                        cell = new PdfPCell(new Phrase("ｺｰﾄﾞ", fnt));
                        cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
                        cell.VerticalAlignment = iTextSharp.text.Element.ALIGN_MIDDLE;
                        cell.GrayFill = 0.8f;
                        table.AddCell(cell);

                        cell = new PdfPCell(new Phrase("製品名称", fnt));
                        cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
                        cell.VerticalAlignment = iTextSharp.text.Element.ALIGN_MIDDLE;
                        cell.GrayFill = 0.8f;
                        table.AddCell(cell);

                        cell = new PdfPCell(new Phrase("割符（数）", fnt));
                        cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
                        cell.VerticalAlignment = iTextSharp.text.Element.ALIGN_MIDDLE;
                        cell.GrayFill = 0.8f;
                        table.AddCell(cell);

                        cell = new PdfPCell(new Phrase("納入日", fnt));
                        cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
                        cell.VerticalAlignment = iTextSharp.text.Element.ALIGN_MIDDLE;
                        cell.GrayFill = 0.8f;
                        table.AddCell(cell);

                        cell = new PdfPCell(new Phrase("時刻", fnt));
                        cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
                        cell.VerticalAlignment = iTextSharp.text.Element.ALIGN_MIDDLE;
                        cell.GrayFill = 0.8f;
                        table.AddCell(cell);

                        cell = new PdfPCell(new Phrase("回数", fnt));
                        cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
                        cell.VerticalAlignment = iTextSharp.text.Element.ALIGN_MIDDLE;
                        cell.GrayFill = 0.8f;
                        table.AddCell(cell);

                        OnEndPage(writer, document, fnt, hstr, fstr, k);
                    }

                    // Each cell copies one wtable column as text, in column order 0 to 6.
                    cell = new PdfPCell(new Phrase(wtable.Rows[i][0].ToString(), fnt));
                    cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                    cell.FixedHeight = 25;
                    table.AddCell(cell);

                    cell = new PdfPCell(new Phrase(wtable.Rows[i][1].ToString(), fnt));
                    cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
                    table.AddCell(cell);

                    cell = new PdfPCell(new Phrase(wtable.Rows[i][2].ToString(), fnt));
                    cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_LEFT;
                    table.AddCell(cell);

                    cell = new PdfPCell(new Phrase(wtable.Rows[i][3].ToString(), fnt));
                    cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_LEFT;
                    table.AddCell(cell);

                    cell = new PdfPCell(new Phrase(wtable.Rows[i][4].ToString(), fnt));
                    cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
                    table.AddCell(cell);

                    cell = new PdfPCell(new Phrase(wtable.Rows[i][5].ToString(), fnt));
                    cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_CENTER;
                    table.AddCell(cell);

                    cell = new PdfPCell(new Phrase(wtable.Rows[i][6].ToString(), fnt));
                    cell.HorizontalAlignment = iTextSharp.text.Element.ALIGN_RIGHT;
                    table.AddCell(cell);

                    // After every 25th row the table is flushed to the page and a new page is
                    // begun.
                    if ((i + 1) % PageH == 0)
                    {
                        table.CompleteRow();
                        document.Add(table);
                        table.Rows.Clear();

                        document.NewPage();
                    }
                }

                // The last partial block is completed and added. With a multiple of 25 rows, the
                // last flush has already emptied the table.
                table.CompleteRow();
                document.Add(table);
                document.Close();
                file.Dispose();

                f.Close();
            }
            catch (Exception err)
            {
                System.Diagnostics.Debug.WriteLine("---\r\n" + err.Message + "\r\n" + err.StackTrace);

                System.Windows.Forms.MessageBox.Show(err.Message, "エラー");
            }

            // Reached after success and after a caught error alike.
            msystem.ProcessStart(writpdf, "");
        }

        #endregion
    }
}
