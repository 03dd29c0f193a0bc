/*
 * Works out counts and a diameter digit for the two sides of a panel from downloaded XML tables,
 * then checks how many table positions clear a drilled hole. GetHaikin sets the order. It rounds
 * BHaba to a table width in SHaba and derives Nagasa. Get_StdHaikin then picks the standard
 * counts, raising AHon to SelectAnc's load-based minimum. After that Kcode is reduced to "20" or
 * "30", Mark sets the Marking side flag, and the product table is loaded into XmlStr before
 * Get_CutHaikin counts positions outside the hole band. All data moves through public fields, so
 * calling a later step on its own uses whatever those fields still hold.
 */
using System;
using System.Linq;

namespace bririmex
{
    class HaikinCalc
    {
    
        /// <summary>
        /// Text of the product-specific table that GetHaikin fetches. Get_CutHaikin parses it, so
        /// it must be set before that call; if parsing fails there, the cut counts come back as
        /// zeros.
        /// </summary>
        public string XmlStr;//Dennkyoku.xml用
        public string StdHaikin;
        /// <summary>
        /// Set by GetHaikin from BHaba via SHabaData. Table rows are matched against it both as a
        /// number and as its ToString text, such as "520".
        /// </summary>
        public double SHaba;//製品幅から求める320,360,400,440,480,520,560,600
        public int HaikinResult;
        public int TanbuResult;//0:NG 1:タンブ内外左端離れ 2:タンブ内外右側離れ

        //親Formから引き受けるデータ
        public string Anctype;//A20、A26、A60
        /// <summary>
        /// Written by SelectAnc with the same value it returns: 0, 4 or 5.
        /// </summary>
        public int   MinAHon;//Minアンカー本数
        public int   fs;//横引張耐力[KN]
        public string url;

        /// <summary>
        /// The values 1, 2 and 3 choose different cut tables in GetHaikin, and only 1 turns on the
        /// load check in SelectAnc.
        /// </summary>
        public int   seihin;
        public int   FaCode;
        public string Bui;
        /// <summary>
        /// GetHaikin rewrites this to "20" (from "20" or "25") or to "30" before Mark and
        /// Get_CutHaikin match table kcode attributes against it. A second GetHaikin call therefore
        /// starts from the rewritten value.
        /// </summary>
        public string Kcode;
        public string Meji;
        public double i_p;//内径 上フォームメインの内径
        public double i_m;//内径 下フォームメインの内径
        public double M_p;//芯材重量[kg] 上フォームの本体重量
        public double M_m;//芯材重量[kg] 下フォームの本体重量
        public double W_p;//外装材重量[kg] 上フォームの外装重量
        public double W_m;//外装材重量[kg] 下フォームの外装重量
        /// <summary>
        /// Compared as text with the standard table's Weight attribute: Wp directly, Wm with a "-"
        /// prefix. SelectAnc also uses both as weights.
        /// </summary>
        public double Wp;
        public double Wm;
        public double Atsu;//板厚
        public double BHaba;//本体幅
        public double Nagasa;//長さ
        public double PLength;//製品長さ
        public double AncL1;//アンカー外側端部距離 AncL1>=150mm
        public double AncL2;//アンカー内側端部距離 AncL2>=150mm
        public double Ana_h;//穴空けH寸法
        public double Ana_c;//穴空けC寸法d22 35,d19 31.5 d16 26.5
        public int    HHon;//ハイキン本数　通常側
        public int    AHon;//ハイキン本数
        public int    HKei;//ハイキン径　通常側
        public int    AKei;//ハイキン径
        public double H2Ichi;
        public double A2Ichi;

    
        //フォーム本体基本情報計算		'10-01-01
        public bool init_Calc()
        {
            // Resets only these load and width fields; counts, lengths, hole values and Kcode keep
            // their values.
            fs = 0;
            i_p = 0;
            i_m = 0;
            M_p = 0;
            M_m = 0;
            W_p = 0;
            W_m = 0;
            Wp=0;
            Wm=0;
            SHaba=0;
            Nagasa=0;
            return true;
        }


        /// <summary>
        /// Rounds a width up to the next table width, in steps of 40 from 320 to 600. For example,
        /// 500 falls in 485–525 and gives 520, and 326 gives 360. Widths of 325 or less, and any
        /// above 610, reach the last branch and give 320.
        /// </summary>
        public double SHabaData(double haba)
        {
            //タンブ幅の決め方
            double w = haba;
            if (haba == 605)w = 600;
            else if (haba > 565 && haba <= 610)w = 600;
            else if (haba > 525 && haba <= 565)w = 560;
            else if (haba > 485 && haba <= 525)w = 520;
            else if (haba > 445 && haba <= 485)w = 480;
            else if (haba > 405 && haba <= 445)w = 440;
            else if (haba > 365 && haba <= 405)w = 400;
            else if (haba > 325 && haba <= 365)w = 360;
            else w = 320;
            return w;
        }

        //プレス1回Dカット数補正 '10-011-16
        private int Chang5to7(int i)
        {

            // Maps a count to a replacement: 2–5 give 3, 6–7 give 4, and 8 and every other value,
            // including 0 and 1, give 5.
            int a;
            if (i == 2) a = 3;
            else if (i == 3) a = 3;
            else if (i == 4) a = 3;
            else if (i == 5) a = 3;
            else if (i == 6) a = 4;
            else if (i == 7) a = 4;
            else if (i == 8) a = 5;
            else a = 5;
            

            // Width then overrides the result, reading SHaba as GetHaikin left it. SHaba 520 or
            // more forces 5. A result below 4 is raised to 4 from 440 up, or at exactly 400 with
            // Atsu 100. Example: i = 4 at SHaba 480 first gives 3, then 4.
            if (SHaba >= 520)
                a = 5;
            if (a < 4)
            {
                if (SHaba >= 440)
                    a = 4;
                if (SHaba == 400 && Atsu == 100)
                    a = 4;
            }

            return a;
        }

        /// <summary>
        /// Side flag read by Get_CutHaikin: 0 centres the hole at Ana_h, and any other value
        /// mirrors it to BHaba − Ana_h. It stays 2 unless Mark finds a matching row.
        /// </summary>
        public int Marking = 2;
        /// <summary>
        /// Fetches the joint table and sets Marking from the first child whose meji text equals
        /// Meji, inside each factory element that matches Kcode and FaCode. A later matching
        /// factory can overwrite it. Every path returns an empty string, so the useful result is
        /// the Marking side effect.
        /// </summary>
        public string Mark()
        {
            //Marking

            string url = "http://panel-data.example/soft/anahole/xml/meji.xml";
            string xstr = DataImport.WebGet(url);
            string mtxt = "";
            string wp = Wp.ToString();
            string wm = Wm.ToString();
            string h;

            h = wp;//上下判別
            try
            {
                string p = "ALL";
                if (seihin == 3)
                {
                    p = "3";
                }

                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                doc.LoadXml(xstr);

                System.Xml.XmlNodeList xnl = doc.SelectNodes("/root/factory");

                foreach (System.Xml.XmlNode xn in xnl)
                {
                    // Compared as exact strings; GetHaikin calls this only after reducing Kcode to
                    // "20" or "30".
                    if (xn.Attributes["kcode"].InnerText == Kcode && xn.Attributes["facode"].InnerText == FaCode.ToString())
                    {
       
                        foreach (System.Xml.XmlNode xm in xn)
                        {
                            // The indexer returns null for a child without a meji element, so
                            // InnerText throws and the catch ends the search with Marking at its
                            // last assigned value.
                            if (xm["meji"].InnerText == Meji)
                            {
                                // break leaves only the inner loop; later factories are still
                                // checked.
                                Marking = int.Parse(xm["mark"].InnerText);
                                break;
                            }
                        }
                    }
                }
                return mtxt;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Returns a 2×3 array. Row 0 is Get_StdHaikin's [AHon, HHon, AKei], and row 1 is
        /// Get_CutHaikin's [A-side cut count, H-side cut count, AKei].
        /// </summary>
        public int[,] GetHaikin(string XmlFile)
        {
            int[,] ret = new int[2, 3];

            // SHaba and Nagasa must be set before Get_StdHaikin, which matches rows by SHaba and
            // compares table lengths with Nagasa. Example: PLength 3000, AncL1 200 and AncL2 150
            // give Nagasa 2650.
            SHaba = SHabaData(BHaba);
            Nagasa = PLength - AncL1 - AncL2;

            int[] h = Get_StdHaikin(XmlFile);
            ret[0, 0] = h[0];
            ret[0, 1] = h[1];
            ret[0, 2] = h[2];

            if (Kcode == "20" || Kcode == "25")
                Kcode = "20";
            else
                Kcode = "30";

            // Runs after Kcode is normalized and before Get_CutHaikin, which reads the Marking it
            // sets.
            Mark();

            // seihin 1, 2 and 3 each pick their own file; any other value keeps the default file.
            string name = "Denkyoku_BELROVIK.xml";
            if (seihin == 1) name = "Denkyoku_DDD.xml";
            if (seihin == 2) name = "Denkyoku_PA.xml";
            if (seihin == 3) name = "Denkyoku_EX.xml";

            string url = "http://panel-data.example/soft/anahole/xml/" + name;
            XmlStr = DataImport.WebGet(url);

            // The standard counts and diameter digit become the starting counts for the cut
            // search.
            int[] a = Get_CutHaikin(h[0], h[1], h[2]);
            ret[1, 0] = a[0];
            ret[1, 1] = a[1];
            ret[1, 2] = a[2];

  
            return ret;
        }

        /// <summary>
        /// Runs the H1 line, and for SHaba 600 with diameter digit 5 also the H2 line. For each
        /// count it keeps the smaller non-zero result of the two runs.
        /// </summary>
        public int[] Get_CutHaikin(int xAHon, int xHHon, int xAKei)
        {
            int[] r = new int[3];

            string w = SHaba.ToString();
            string tiLine = "";
            int typeCol = 0;
            int flg = 0;

            tiLine = "H1";
            r = Get_CutHaikin(tiLine, xAHon, xHHon, xAKei);
            // The four-argument overload returns [CutAHon, CutHHon, diameter], so here typeCol
            // holds the A-side cut count and flg holds the H-side one.
            typeCol = r[0];
            flg = r[1];

            if (SHaba == 600 && xAKei == 5)
            {
                tiLine = "H2";
                r = Get_CutHaikin(tiLine, xAHon, xHHon, xAKei);
            }
            // When only H1 ran, r still holds the same values and neither test changes anything.
            // Example: H1 gives an A count of 3 and H2 gives 2, so 2 is kept; an H2 value of 0 is
            // ignored.
            if (r[0] != 0 && typeCol > r[0]) 
                typeCol = r[0];
            if (r[1] != 0 && flg > r[1]) 
                flg = r[1];

            // Written again because each four-argument run resets CutHHon, CutAHon and CutAKei at
            // its start, leaving only the last run's values.
            CutHHon = flg;
            CutAHon = typeCol;
            CutAKei = xAKei;

            r[0] = typeCol;
            r[1] = flg;
            r[2] = xAKei;


            return r;

        }

        /// <summary>
        /// Counts how many positions of a table row lie clear of the hole band. It does this first
        /// for the given H line, then, by switching TekinLine inside the loop, for the matching A
        /// line.
        /// </summary>
        public int[] Get_CutHaikin(string TekinLine, int xAHon, int xHHon,int xAKei)
        {

            
            int[] ret = new int[3];
            // Slots 1–9 take the row's A1–A9 positions, and TeHonsu indexes the last one in use. A
            // count above 9 is therefore out of range and ends in the catch.
            double[] hoArray = new double[] { 0, 1, 2, 3,4,5,6,7,8,9 };//本数 9
            string ichi = SHaba.ToString();
            // Values below 10 mean the H pass and send results to H2Ichi and CutHHon. The switch
            // after a matched H line sets 11, 12, 14 or 15, which routes results to A2Ichi and
            // CutAHon.
            int typeCol = 1;//TekinTypeCol
            int flg = 0;//Dataflg}

            CutHHon = 0;
            CutAHon = 0;
            CutAKei = 0;
            H2Ichi = 0;
            A2Ichi = 0;

            double HTanCL2, HTanCL3;


            //穴空け位置が下だとしたら 穴空け位置のみの計算

            double p = SHaba - BHaba;

            // The band is centred on Ana_h for Marking 0, or on BHaba − Ana_h otherwise, with
            // half-width (Ana_c + xAKei)/2 + 10. Example: Ana_h 100, Ana_c 35 and xAKei 5 give 70
            // to 130 for Marking 0. With BHaba 500 and any other Marking they give 370 to 430.
            if (Marking == 0)
            {
                HTanCL2 = Ana_h - ((Ana_c + xAKei) / 2) - 10;
                HTanCL3 = Ana_h + ((Ana_c + xAKei) / 2) + 10;
            }
            else
            {
                HTanCL2 = BHaba - Ana_h - ((Ana_c + xAKei) / 2) - 10;
                HTanCL3 = BHaba - Ana_h + ((Ana_c + xAKei) / 2) + 10;
            }
            

            // Stays 0 unless an end position falls inside the band. Later matches in this run, and
            // later runs, overwrite it.
            TanbuResult = 0;
            try
            {
                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                doc.LoadXml(XmlStr);
                System.Xml.XmlNodeList xnl = doc.SelectNodes("/root/Product");

                // Starts as the H count and is replaced by xAHon when the loop switches to the A
                // line.
                int TeHonsu = xHHon;
                foreach (System.Xml.XmlNode xn in xnl)
                {
                    if (xn.Name == "Product")
                    {
                        // A Product is used only when its scase equals the current line and its
                        // kcode equals Kcode. Because TekinLine changes mid-loop, an A-line
                        // Product is found only if it comes after its H-line Product in the
                        // document.
                        if (xn.Attributes["scase"].InnerText == TekinLine && xn.Attributes["kcode"].InnerText == Kcode)
                        {
                            foreach (System.Xml.XmlNode xm in xn)
                            {
                                // タンブ幅のコード
                                if (xm["honsu"].InnerText == TeHonsu.ToString() && xm["haba"].InnerText == ichi)
                                {
                                    // The row is chosen by count and width text. Width is compared
                                    // as SHaba.ToString(), so "520" must match exactly.
                                    flg = 1;
                                    // Each A1–A9 text becomes a number through msystem.IsNumeric.
                                    // All nine slots are overwritten on every match, so nothing
                                    // carries over from the H pass.
                                    hoArray[1] = msystem.IsNumeric(xm["A1"].InnerText);
                                    hoArray[2] = msystem.IsNumeric(xm["A2"].InnerText);
                                    hoArray[3] = msystem.IsNumeric(xm["A3"].InnerText);
                                    hoArray[4] = msystem.IsNumeric(xm["A4"].InnerText);
                                    hoArray[5] = msystem.IsNumeric(xm["A5"].InnerText);
                                    hoArray[6] = msystem.IsNumeric(xm["A6"].InnerText);
                                    hoArray[7] = msystem.IsNumeric(xm["A7"].InnerText);
                                    hoArray[8] = msystem.IsNumeric(xm["A8"].InnerText);
                                    hoArray[9] = msystem.IsNumeric(xm["A9"].InnerText);

                                    int nakaHoleCount = 0;
                                    int sotoHoleCount = 0;

                                    // For Kcode "20" only, each positive position is shifted by p
                                    // = SHaba − BHaba; for example, SHaba 520 and BHaba 500 move
                                    // 60 to 40. Zero entries stay zero, so the count below still
                                    // skips them.
                                    if (Kcode == "20")
                                    {
                                        if (hoArray[1] > 0) hoArray[1] = hoArray[1] - p;
                                        if (hoArray[2] > 0) hoArray[2] = hoArray[2] - p;
                                        if (hoArray[3] > 0) hoArray[3] = hoArray[3] - p;
                                        if (hoArray[4] > 0) hoArray[4] = hoArray[4] - p;
                                        if (hoArray[5] > 0) hoArray[5] = hoArray[5] - p;
                                        if (hoArray[6] > 0) hoArray[6] = hoArray[6] - p;
                                        if (hoArray[7] > 0) hoArray[7] = hoArray[7] - p;
                                        if (hoArray[8] > 0) hoArray[8] = hoArray[8] - p;
                                        if (hoArray[9] > 0) hoArray[9] = hoArray[9] - p;
                                    }
                                    // For diameter digit 7, the first position moves up by 1 and
                                    // the last used slot (TeHonsu) moves down by 1 before the band
                                    // tests.
                                    if (xAKei == 7)
                                    {
                                        hoArray[1] = hoArray[1] + 1;
                                        hoArray[TeHonsu] = hoArray[TeHonsu] - 1;
                                    }
                                    
                                    
                                    // If the first position is inside the band, TanbuResult
                                    // becomes 1 and the gap from the band's upper edge to the
                                    // second position is recorded. Example: band 70–130 with
                                    // positions 100 and 180 gives 50.
                                    if (hoArray[1] >= HTanCL2 && HTanCL3 >= hoArray[1])
                                    {
                                        TanbuResult = 1;
                                        if (typeCol < 10)
                                        {
                                            H2Ichi = hoArray[2] - HTanCL3;
                                        }
                                        else
                                        {
                                            A2Ichi = hoArray[2] - HTanCL3;
                                        }
                                    }
                                    // If the last used position is inside the band, TanbuResult
                                    // becomes 2 and the gap from the previous position to the
                                    // band's lower edge is recorded. When both ends are inside, 2
                                    // wins.
                                    if (hoArray[TeHonsu] <= HTanCL3 && HTanCL2 <= hoArray[TeHonsu])
                                    {
                                        TanbuResult = 2;
                                        if (typeCol < 10)
                                        {
                                            H2Ichi = HTanCL2 - hoArray[TeHonsu - 1];
                                        }
                                        else
                                        {
                                            A2Ichi = HTanCL2 - hoArray[TeHonsu - 1];
                                        }
                                    }
                                    
                                    // Non-zero positions below the band count as inner and those
                                    // above it as outer. Positions inside the band, and zero
                                    // slots, are not counted. Example: band 70–130 with positions
                                    // 40, 100 and 180 gives 1 + 1 = 2.
                                    for (int i = 1; i <= 9; i++)
                                    {
                                        if (hoArray[i] != 0)
                                        {
                                            if (HTanCL2 - hoArray[i] > 0) nakaHoleCount += 1;
                                            if (hoArray[i] - HTanCL3 > 0) sotoHoleCount += 1;
                                        }
                                    }

                                    if (typeCol < 10)
                                    {
                                        CutHHon = nakaHoleCount + sotoHoleCount;
                                    }
                                    else
                                    {
                                        CutAHon = nakaHoleCount + sotoHoleCount;
                                    }

                                    // Only the first matching row in a Product is used.
                                    break;
                                }
                            }
                        }
                     

                        //Ａ側はのタイプから載せ換える
                        if (flg == 1 && TekinLine == "H1")
                        {
                            // After a matched H1, H2, H4 or H5 line, the search moves on to A1,
                            // A2, A4 or A5 with the A count, so later Products in this loop are
                            // matched for the A side. Other lines do not switch.
                            flg = 0;
                            typeCol = 11;
                            TekinLine = "A1";
                            TeHonsu = xAHon;
                        }

                        if (flg == 1 && TekinLine == "H2")
                        {
                            flg = 0;
                            typeCol = 12;
                            TekinLine = "A2";
                            TeHonsu = xAHon;
                        }

                        if (flg == 1 && TekinLine == "H4")
                        {
                            flg = 0;
                            typeCol = 14;
                            TekinLine = "A4";
                            TeHonsu = xAHon;
                        }

                        if (flg == 1 && TekinLine == "H5")
                        {
                            typeCol = 15;
                            flg = 0;
                            TekinLine = "A5";
                            TeHonsu = xAHon;
                        }
                    }
                }

                // ret is filled only here, so any exception (missing element, parse error or bad
                // index) returns zeros, even though the Cut fields may already hold values from
                // the H pass.
                ret[0] = CutAHon;
                ret[1] = CutHHon;
                ret[2] = xAKei;
                CutAKei = xAKei;

                return ret;

            }
            catch
            {
                return ret;
            }
        }


        /// <summary>
        /// Fetches the named standard table. For rows matching SHaba it picks the first column
        /// whose tabulated length covers Nagasa, then decodes counts and a diameter digit from that
        /// column's name.
        /// </summary>
        public int[] Get_StdHaikin(string XmlFile)
        {

            string url = "http://panel-data.example/soft/anahole/xml/" + XmlFile;
            string xstr = DataImport.WebGet(url);
            int[] ret = new int[3];

            string wp = Wp.ToString();
            string wm = Wm.ToString();
            string h;
            HHon = 0;
            AHon = 0;
            HKei = 0;
            AKei = 0;

            int wpHonsu = 0;
            int wmHonsu = 0;
            int sldfg = 0;
            string ancType = "A0_00";

            // h is the Weight being looked for. It starts as Wp's text and is changed after each
            // matched Product.
            h = wp;//上下判別

            try
            {
                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                doc.LoadXml(xstr);
                System.Xml.XmlNodeList xnl = doc.SelectNodes("/root/Product");

                foreach (System.Xml.XmlNode xn in xnl)
                {
                    if (xn.Name == "Product")
                    {
                        //上下比較して大きい重量計算
                        if (xn.Attributes["Weight"].InnerText == h)
                        {
                            foreach (System.Xml.XmlNode xm in xn)
                            {
                                //幅のコード
                                if (Double.Parse(xm["haba"].InnerText) == SHaba)
                                {

                                    // Columns are tried in a fixed order: every _50 column first,
                                    // then the _70 columns. The first length at or above Nagasa
                                    // wins; otherwise "A0_00" decodes to count 0 and digit 0.
                                    // Example: Nagasa 2650 with A2_50 at 2400 and A3_50 at 2800
                                    // picks "A3_50".
                                    if (Double.Parse(xm["A2_50"].InnerText) - Nagasa >= 0) ancType = "A2_50";//寸法が入れば、その仕様とする
                                    else if (Double.Parse(xm["A3_50"].InnerText) - Nagasa >= 0) ancType = "A3_50";
                                    else if (Double.Parse(xm["A4_50"].InnerText) - Nagasa >= 0) ancType = "A4_50";
                                    else if (Double.Parse(xm["A5_50"].InnerText) - Nagasa >= 0) ancType = "A5_50";
                                    else if (Double.Parse(xm["A6_50"].InnerText) - Nagasa >= 0) ancType = "A6_50";
                                    else if (Double.Parse(xm["A7_50"].InnerText) - Nagasa >= 0) ancType = "A7_50";
                                    else if (Double.Parse(xm["A8_50"].InnerText) - Nagasa >= 0) ancType = "A8_50";
                                    else if (Double.Parse(xm["A3_70"].InnerText) - Nagasa >= 0) ancType = "A3_70";
                                    else if (Double.Parse(xm["A4_70"].InnerText) - Nagasa >= 0) ancType = "A4_70";
                                    else if (Double.Parse(xm["A5_70"].InnerText) - Nagasa >= 0) ancType = "A5_70";
                                    else if (Double.Parse(xm["A6_70"].InnerText) - Nagasa >= 0) ancType = "A6_70";
                                    else if (Double.Parse(xm["A7_70"].InnerText) - Nagasa >= 0) ancType = "A7_70";
                                    else if (Double.Parse(xm["A8_70"].InnerText) - Nagasa >= 0) ancType = "A8_70";
                                    else if (Double.Parse(xm["A9_70"].InnerText) - Nagasa >= 0) ancType = "A9_70";
                                    else ancType = "A0_00";

                                    // Character 1 of the name is the count and character 3 the
                                    // diameter digit, so "A4_70" gives 4 and 7. wpHonsu and
                                    // wmHonsu keep the first count seen for a positive or negative
                                    // h.
                                    if (wpHonsu == 0 && msystem.IsNumeric(h) > 0) wpHonsu = int.Parse(ancType.Substring(1, 1));
                                    if (wmHonsu == 0 && msystem.IsNumeric(h) < 0) wmHonsu = int.Parse(ancType.Substring(1, 1));
                                    // An h equal to Wp's text fills the H side, and "-" plus Wm's
                                    // text fills the A side. Any other h only updates wpHonsu and
                                    // wmHonsu.
                                    if (h == wp)
                                    {
                                        HHon = int.Parse(ancType.Substring(1, 1));
                                        HKei = int.Parse(ancType.Substring(3, 1));
                                    }
                                    else if (h == "-" + wm)
                                    {
                                        AHon = int.Parse(ancType.Substring(1, 1));
                                        AKei = int.Parse(ancType.Substring(3, 1));
                                    }
                                    else
                                    {
                                        wpHonsu = int.Parse(ancType.Substring(1, 1));
                                        wmHonsu = int.Parse(ancType.Substring(1, 1));
                                    }

                                }
                            }

                            // Once the H side is found, h becomes "-" plus Wm, so a later Product
                            // with that Weight fills the A side. Once AHon is set, h becomes "1".
                            if (AHon == 0) h = "-" + wm;
                            if (AHon != 0) h = "1";

                            //本数.寸法が一致していなかったら 本数の大きい方の仕様にする
                            //2010-05-06 バランスを取って内径を5を7に変更
                            if (HHon != 0 && AHon != 0 && wpHonsu != 0)
                            {
                                // With both sides set, each count is raised to its recorded first
                                // count if that is larger. When the diameter digits differ, the
                                // side with the smaller digit is remapped by Chang5to7 and set to
                                // 7. Finally the counts may differ by at most 3, so HHon 7 with
                                // AHon 3 makes AHon 4.
                                if (wpHonsu > HHon) HHon = wpHonsu;
                                if (wmHonsu > AHon) AHon = wmHonsu;
                                if (HKei < AKei)
                                {
                                    HHon = Chang5to7(HHon);
                                    HKei = 7;
                                }
                                if (HKei > AKei)
                                {
                                    AHon = Chang5to7(AHon);
                                    AKei = 7;
                                }
                                //2010-05-06 強度ありそうの本数はいくつでも入る
                                if (HHon - AHon > 3) AHon = HHon - 3;//差３以上は規格に入ってない
                                if (AHon - HHon > 3) HHon = AHon - 3;//差３以上は規格に入ってない
                            }

                        }

                        // For Bui "P", a Product whose Weight is "P" overrides both sides from one
                        // column. ancType is reset for every Product, but the counts change only
                        // when a width row matches.
                        if (Bui == "P")
                        {

                            ancType = "A00_00";
                            if (xn.Attributes["Weight"].InnerText == "P")
                            {
                                foreach (System.Xml.XmlNode xm in xn)
                                {
                                    //幅のコード
                                    if (Double.Parse(xm["haba"].InnerText) == SHaba)
                                    {

                                        if (Double.Parse(xm["A22_50"].InnerText) - Nagasa >= 0) ancType = "A22_50";//寸法が入れば、その仕様とする
                                        else if (Double.Parse(xm["A23_50"].InnerText) - Nagasa >= 0) ancType = "A23_50";
                                        else if (Double.Parse(xm["A33_50"].InnerText) - Nagasa >= 0) ancType = "A33_50";
                                        else if (Double.Parse(xm["A44_50"].InnerText) - Nagasa >= 0) ancType = "A44_50";
                                        else if (Double.Parse(xm["A55_50"].InnerText) - Nagasa >= 0) ancType = "A55_50";
                                        else if (Double.Parse(xm["A66_50"].InnerText) - Nagasa >= 0) ancType = "A66_50";
                                        else if (Double.Parse(xm["A77_50"].InnerText) - Nagasa >= 0) ancType = "A77_50";
                                        else if (Double.Parse(xm["A88_50"].InnerText) - Nagasa >= 0) ancType = "A88_50";
                                        else if (Double.Parse(xm["A33_70"].InnerText) - Nagasa >= 0) ancType = "A33_70";
                                        else if (Double.Parse(xm["A44_70"].InnerText) - Nagasa >= 0) ancType = "A44_70";
                                        else if (Double.Parse(xm["A55_70"].InnerText) - Nagasa >= 0) ancType = "A55_70";
                                        else if (Double.Parse(xm["A66_70"].InnerText) - Nagasa >= 0) ancType = "A66_70";
                                        else if (Double.Parse(xm["A77_70"].InnerText) - Nagasa >= 0) ancType = "A77_70";
                                        else if (Double.Parse(xm["A88_70"].InnerText) - Nagasa >= 0) ancType = "A88_70";
                                        else if (Double.Parse(xm["A99_70"].InnerText) - Nagasa >= 0) ancType = "A99_70";
                                        else ancType = "A00_00";

                                        // Character 1 is the A count, character 2 the H count, and
                                        // character 4 the digit shared by both sides: "A23_50"
                                        // gives AHon 2, HHon 3 and digit 5.
                                        AHon = int.Parse(ancType.Substring(1, 1));
                                        HHon = int.Parse(ancType.Substring(2, 1));
                                        AKei = int.Parse(ancType.Substring(4, 1));
                                        HKei = int.Parse(ancType.Substring(4, 1));

                                    }
                                }
                            }


                        }

                    }
                }


                // SelectAnc's minimum of 0, 4 or 5 can only raise AHon.
                int belowAnc = SelectAnc();

                StdHaikin = "00-00";
                if (belowAnc > AHon) AHon = belowAnc;
                // StdHaikin joins the counts and digit; for example, AHon 4, HHon 3 and AKei 7
                // give "43-70". Any zero leaves "00-00" and a zero return array.
                if (HHon != 0 && AHon != 0 && AKei != 0) StdHaikin = AHon.ToString() + HHon.ToString() + "-" + AKei.ToString() + "0";

                if (HHon != 0 && AHon != 0 && AKei != 0)
                {
                    ret[0] = AHon;
                    ret[1] = HHon;
                    ret[2] = AKei;
                }

                return ret;
            }
            catch
            {
                // Download, XML or number-parse failures return zeros here, while the count fields
                // may hold partial values.
                return ret;
            }

      }

        // アンカー選出
        public int SelectAnc()
        {
            // Only for seihin 1, estimates a load value mTegata from the weights, BHaba, Nagasa
            // and the end distances. It then picks Anctype from thresholds that depend on Atsu.
            // A26 maps to 4 and A60 to 5; anything else, including the "A99" default, maps to 0.
            // Other seihin values leave Anctype empty and return 0.
            Anctype = "";

            int rtHon;

            // The larger end distance goes into the squared length term, and the smaller one is
            // subtracted.
            double ancMax = Math.Max(AncL1, AncL2);
            double ancMin = Math.Min(AncL1, AncL2);
            rtHon = 0;

            // 製品区分1のみ
            if (seihin == 1)
            {
                Anctype = "A99";

                double mTegata;
                // Short ends (100 or less) or Bui "H"/"P" use only Wm. Example: Wm 1, BHaba 500,
                // Nagasa 2000 and both ends 100 give 500 × (2100² − 100²) / 4000 / 1,000,000 =
                // 0.55. Nagasa 0 gives infinity or NaN in double, which fails every threshold and
                // keeps "A99".
                if ((ancMax <= 100 || Bui == "H") || Bui == "P")
                {
                    mTegata = (Wm * BHaba * Math.Pow(Nagasa + ancMax, 2) - Wm * BHaba * Math.Pow(ancMin, 2)) / (2 * Nagasa) / 1000000.0;
                }
                else
                {
                    mTegata = ((Wm * BHaba * (10000.0 + Math.Pow(Nagasa, 2) - Math.Pow(ancMin, 2) + 200 * Nagasa)) + (Wp + Wm) * BHaba * (Math.Pow(ancMax - 80, 2) + 2 * (80 + Nagasa) * (ancMax - 80) + 6400 - 10000.0 + 160 * Nagasa - 200 * Nagasa)) / (2 * Nagasa) / 1000000.0;
                }

                // Atsu must be exactly 80, 100, 120 or 150; any other thickness, or a load above
                // the last limit, keeps "A99". Example: Atsu 100 with mTegata 3500 passes 3200,
                // falls under 4000, and gives A26, so 4.
                if (Atsu == 80)
                {
                    if (mTegata <= 2300)
                        Anctype = "A20";
                }
                else if (Atsu == 100)
                {
                    if (mTegata <= 3200)
                        Anctype = "A20";
                    else if (mTegata <= 4000)
                        Anctype = "A26";
                    else if (mTegata <= 5000)
                        Anctype = "A60";
                }
                else if (Atsu == 120)
                {
                    if (mTegata <= 3700)
                        Anctype = "A20";
                    else if (mTegata <= 4500)
                        Anctype = "A26";
                    else if (mTegata <= 5600)
                        Anctype = "A60";
                }
                else if (Atsu == 150)
                {
                    if (mTegata <= 6000)
                        Anctype = "A26";
                    else if (mTegata <= 7500)
                        Anctype = "A60";
                }

                if (Anctype == "A26")
                    rtHon = 4;
                if (Anctype == "A60")
                    rtHon = 5;
            }

            MinAHon = rtHon;
            return rtHon;
        }
        /// <summary>
        /// Cut counts from the last Get_CutHaikin run; the three-argument overload leaves its
        /// combined results here.
        /// </summary>
        public int CutHHon = 0;
        public int CutAHon = 0;
        public int CutAKei = 0;

    }


}
