/*
 * Loads panel design limits from XML files in the db folder under the application's startup path
 * into the static fields of standard, which later calculations read. panel is the main entry. It
 * normalises the product code and derives a product name and type from it. It then reads the
 * thickness rows of PanelData.xml and calls limit, falimit for FA types, and Meji_list, in that
 * order. Each later step can overwrite HMin, HMax and HPit set by an earlier one. Most lookups
 * that fail are caught; the fallback then zeroes HMin and HMax. NoOrder, Joubi and DS_Chg are
 * separate helpers that share the same code normalisation and Buken settings.
 */
using System.Windows.Forms;

namespace bririmex {
	class stddata {

		/// <summary>
		/// These static fields persist between calls. A lookup that finds no matching row leaves
		/// the previous call's values (or these defaults) in place.
		/// </summary>
		public struct standard {
			public static System.Data.DataTable MejiT;
			public static System.Data.DataTable KikakuHinT;
			public static double JitsuAtsu = 90;
			public static double WeightPlusMax = 0;
			public static double WeightMinusMax = 0;
			public static string id = "0001V";
			public static double W_M2Max = 0;
			public static double W_M2Min = 0;
			public static double W_NnMax = 0;
			public static double W_NnMin = 0;
			public static string xml_file = "pa.xml";
			public static double si = 0; //最小の補強限界値
			public static double mo = 0; //もっとも大きい補強限界値
			public static double sai = 0; //最大の補強限界値
								   //強度計算表示個所
			public static double LPit;
			public static double HPit;
			public static double APit;
			public static double LMin;
			public static double HMin;
			public static double HMax;
			public static double BMin;
			public static double BMax;
			public static double BPit;
			public static int YbChk;
			public static double YMin;
			public static double YPit;
			public static double YbDis;
			//次は出窓の補強限界値
			public static double d600 = 0;
			public static double d480 = 0;
			public static double d440 = 0;
			public static double d400 = 0;
			public static double d360 = 0;
			public static double d320 = 0;
			public static double dsai = 0;
		}

		/// <summary>
		/// xml_file is set before limit is called because limit builds its file path from it.
		/// Loading PanelData.xml sits outside the try, so a missing or malformed file throws to the
		/// caller.
		/// </summary>
		public static void panel(string ProductCode, string PanelBui, double PanelAtsu,
			double Plus_N, double Minus_N, double Seki_N, string FA_Type1, string FA_Type2, double Shouhinno) {

			//PannelData.xmlから強度計算表の基本データの取得
			string strFileName = Application.StartupPath + @"\db\" + "PanelData.xml";
			System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
			xmlDoc.Load(strFileName);
			string XNode = "/root/Product";
			System.Xml.XmlNodeList list = xmlDoc.SelectNodes(XNode);
			string Baikn;
			double Atsu;
			double W_Kg;
			double RowAtsu;

			string Pbui;

			string productName = "3D";
			string productType = "Normal";
			stddata.standard.BMin = 0;
			stddata.standard.BMax = 0;
			stddata.standard.BPit = 0;
			stddata.standard.YbChk = 0;
			stddata.standard.YMin = 0;
			stddata.standard.YPit = 0;
			stddata.standard.YbDis = 0;

			//実際の厚みの取得HD/STは補足する
			stddata.standard.JitsuAtsu = PanelAtsu;
			// Example: "19" becomes "0019". Its prefix "001" first maps to 3D, and the later exact
			// match on "0019" replaces that with MD.
			ProductCode = string.Format("{0:D4}", (int)msystem.IsNumeric(ProductCode));
			Pbui = ProductCode.Substring(0, 3);
			// A last digit of 3 or 4 marks FA. The TL and TS code checks below run afterwards and
			// override that type, so "0017" ends up TL rather than keeping Normal.
			if (ProductCode.Substring(ProductCode.Length - 1, 1) == "3" || ProductCode.Substring(ProductCode.Length - 1, 1) == "4")
				productType = "FA";

			if (Pbui == "000") productName = "ST";
			if (Pbui == "001") productName = "3D";
			if (Pbui == "002") productName = "PA";
			if (Pbui == "005") productName = "SL";
			if (Pbui == "006") productName = "BS";
			if (Pbui == "009") productName = "HA";
			if (Pbui == "051") productName = "DS";
			if (Pbui == "057") productName = "EX";
			if (Pbui == "061") productName = "3D";
			if (Pbui == "024") productName = "CST";
			if (Pbui == "031") productName = "C3D";
			if (Pbui == "036") productName = "CBS";
			if (Pbui == "037") productName = "CMI";
			if (ProductCode == "0019") productName = "MD";

			if (ProductCode == "0057" || ProductCode == "0058") productType = "TL";
			if (ProductCode == "0017" || ProductCode == "0018") productType = "TL";
			if (ProductCode == "0517" || ProductCode == "0518") productType = "TL";
			if (ProductCode == "0027" || ProductCode == "0028") productType = "TL";
			if (ProductCode == "0067" || ProductCode == "0068") productType = "TL";
			if (ProductCode == "0317" || ProductCode == "0318") productType = "TL";
			if (ProductCode == "0367" || ProductCode == "0368") productType = "TL";
			if (ProductCode == "0005" || ProductCode == "0015" || ProductCode == "0025") productType = "TS";

			// Example: a 100 thickness maps to 90. If FA_Type1 then starts with RI or RO, the 90
			// is raised to 100. FA_Type1 strings of two characters or fewer skip that prefix
			// check.
			if (productType == "FA") {
				//窓、面格子の全溶接の規格厚みチェック
				if (PanelAtsu == 100)
					stddata.standard.JitsuAtsu = 90;
				if (PanelAtsu == 120)
					stddata.standard.JitsuAtsu = 100;
				if (PanelAtsu == 150)
					stddata.standard.JitsuAtsu = 120;
				if (FA_Type1.Length > 2) {
					if (FA_Type1.Substring(0, 2) == "RI" || FA_Type1.Substring(0, 2) == "RO")
						if (stddata.standard.JitsuAtsu == 90)
							stddata.standard.JitsuAtsu = 100;
				}
			}

			try {
				foreach (System.Xml.XmlNode node1 in list) {
					if (node1.Name == "Product") {
						// Several Product nodes can match, and each match overwrites the previous
						// one's values, so the last match wins.
						if (node1.Attributes["ProductName"].InnerText == productName
							&& node1.Attributes["PanelType"].InnerText == productType
							&& node1.Attributes["PanelBui"].InnerText == PanelBui
							) {
							stddata.standard.WeightPlusMax = double.Parse(node1.Attributes["WeightPlusMax"].InnerText);
							stddata.standard.WeightMinusMax = double.Parse(node1.Attributes["WeightMinusMax"].InnerText);
							stddata.standard.id = node1.Attributes["id"].InnerText;
							foreach (System.Xml.XmlNode node2 in node1) {
								RowAtsu = double.Parse(node2["PanelAtsu"].InnerText);
								Baikn = node2["Length"].InnerText;
								Atsu = double.Parse(node2["M2"].InnerText);
								W_Kg = double.Parse(node2["Number"].InnerText);
								// Rows are matched on the adjusted JitsuAtsu, not on the raw
								// PanelAtsu.
								if (RowAtsu == stddata.standard.JitsuAtsu) {
									if (Baikn == "Min") {
										stddata.standard.W_M2Min = Atsu;
										stddata.standard.W_NnMin = W_Kg;
									}
									if (Baikn == "Max") {
										stddata.standard.W_M2Max = Atsu;
										stddata.standard.W_NnMax = W_Kg;
										// Reaching the Max row ends the scan of this product's
										// rows. Any Min row that comes after it is never read.
										break;
									}
								}
							}
						}
					}
				}

				// This cap and the product-specific caps below are applied after the XML read, so
				// they replace whatever PanelData.xml supplied.
				if (stddata.standard.JitsuAtsu == 90 && productName.Substring(0, 1) != "C") {
					stddata.standard.WeightPlusMax = 2000;
					stddata.standard.WeightMinusMax = 1300;
				}

				if (ProductCode == "0015" && FA_Type2 == "S01-BS") {
					stddata.standard.WeightPlusMax = 6000;
					stddata.standard.WeightMinusMax = 6000;
				}

				if (ProductCode == "0071" || ProductCode == "0017" || ProductCode == "0018") {
					stddata.standard.WeightPlusMax = 4000;
					stddata.standard.WeightMinusMax = 4000;
					if (ProductCode == "0071") {
						stddata.standard.id = "0071V";
					}
				}

				//強度計算書の大分類
				stddata.standard.xml_file = productName + ".xml";

				//配筋限界値を取得
				limit(stddata.standard.id, stddata.standard.JitsuAtsu, Plus_N, Minus_N, Seki_N);

				// This runs after limit, so it overrides the HMin and HPit that limit read. For FA
				// types, falimit later resets them again.
				if (data.Buken.KojoC == "26" && Pbui == "037") {
					stddata.standard.HMin = 135;
					stddata.standard.HPit = 5;
				}
				if (Shouhinno > 0 && Shouhinno < 4) {
					stddata.standard.HMin = 280;
				}


				// falimit first zeroes HMin and HMax. For FA types it therefore replaces both
				// limit's values and the Shouhinno override.
				if (productType == "FA") {
					falimit(ProductCode, FA_Type1, stddata.standard.JitsuAtsu, PanelBui);
				}
				Meji_list(ProductCode, PanelBui, PanelAtsu, FA_Type1, FA_Type2, Shouhinno);

			}
			catch {
				// Exceptions raised inside limit and falimit are caught there. This handler
				// catches parse errors in the PanelData loop and any failure in Meji_list, whose
				// file load sits outside its own try.
				stddata.standard.MejiT?.Clear();
				stddata.standard.HMin = 0;
				stddata.standard.HMax = 0;
			}
		}


		//配筋無の確認
		public static bool NoOrder(int itype, string SCode, string PanelBui, string FA_Type2, string Shouhinno) {
			/*retrun：false」 何もしない return：true」⇒帳票出力*/
			if (PanelBui.Length > 0)
				PanelBui = PanelBui.Substring(0, 1);
			else
				PanelBui = "H";


			int i_code = (int)msystem.IsNumeric(SCode);
			int i_shouhinno = (int)msystem.IsNumeric(Shouhinno);
			bool rtn = true;
			/*窓876パネル端補足、3面格子877パネル端補足 不要な文章を印刷するのを無くす*/
			if (itype == 0) {
				if (i_code == 1 && PanelBui == "V")
					rtn = false;
				if (i_code == 19)
					rtn = false;
				if (i_code == 91)
					rtn = false;
				/*出窓とアール出窓*/
				if (i_code == 611 || i_code == 612)
					rtn = false;
				if (i_code == 571) {
					rtn = false;
				}

				// When AllSend is "0" and a product number is given, non-V parts are always
				// suppressed. V parts stay printable only for the listed codes.
				if (data.Buken.AllSend == "0" && i_shouhinno != 0) {
					if (PanelBui != "V") {
						rtn = false;
					} else if (!(i_code == 511
						|| i_code == 512
						|| i_code == 517
						|| i_code == 11
						|| i_code == 12
						|| i_code == 17
						|| i_code == 51
						|| i_code == 52
						|| i_code == 57
						|| i_code == 21
						|| i_code == 22
						|| i_code == 27
						|| i_code == 71
						)) {
						rtn = false;
					}
				}
			}
			// This prefix check runs for every itype, not just 0.
			if (FA_Type2.Length >= 5) {
				if (FA_Type2.Substring(0, 5) == "S01-B")
					rtn = false;
			}

			return rtn;
		}

		/// <summary>
		/// Product nodes are matched against standard.id, not against the id parameter. The id
		/// parameter is only compared with "0019V".
		/// </summary>
		public static void limit(string id, double PanelAtsu, double Plus_N, double Minus_N, double Seki_N) {
			string B = "V";
			//配筋限界値を取得
			string strFileName = Application.StartupPath + @"\db\" + stddata.standard.xml_file;
			System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
			xmlDoc.Load(strFileName);
			string XNode = "/root/Product";
			System.Xml.XmlNodeList list = xmlDoc.SelectNodes(XNode);
			double Weight = 800;
			double Weight2 = 800;
			double AtsuD = 90;
			// Plus_N + Seki_N is rounded up to the next 500 step, with a floor of 1000. Example:
			// 2300 becomes 2500 and 800 becomes 1000. Values above 6000, such as 6200, are kept as
			// they are.
			double Plus_N2 = Plus_N + Seki_N;
			if (Plus_N2 <= 1000) Plus_N2 = 1000;
			if (1000 < Plus_N2 && Plus_N2 <= 1500) Plus_N2 = 1500;
			if (1500 < Plus_N2 && Plus_N2 <= 2000) Plus_N2 = 2000;
			if (2000 < Plus_N2 && Plus_N2 <= 2500) Plus_N2 = 2500;
			if (2500 < Plus_N2 && Plus_N2 <= 3000) Plus_N2 = 3000;
			if (3000 < Plus_N2 && Plus_N2 <= 3500) Plus_N2 = 3500;
			if (3500 < Plus_N2 && Plus_N2 <= 4000) Plus_N2 = 4000;
			if (4000 < Plus_N2 && Plus_N2 <= 4500) Plus_N2 = 4500;
			if (4500 < Plus_N2 && Plus_N2 <= 5000) Plus_N2 = 5000;
			if (5000 < Plus_N2 && Plus_N2 <= 5500) Plus_N2 = 5500;
			if (5500 < Plus_N2 && Plus_N2 <= 6000) Plus_N2 = 6000;
			double P_Min = 0;
			double P_Max = 0;
			double P_Max2 = 0;
			double R_Min = 0;
			double R_Max = 0;
			double R_Max2 = 0;
			double Min = 0;
			double Max = 0;
			double Max2 = 0;
			try {
				foreach (System.Xml.XmlNode node in list) {
					if (node.Name == "Product") {
						if (node.Attributes["id"].InnerText == stddata.standard.id) {
							// The last character of the id selects which row-matching rules apply
							// below. A letter outside every listed group leaves all values at 0,
							// so si, mo and sai become 0.
							B = stddata.standard.id.Substring(stddata.standard.id.Length - 1, 1);
							stddata.standard.LPit = double.Parse(node.Attributes["LPit"].InnerText);
							stddata.standard.HPit = double.Parse(node.Attributes["HPit"].InnerText);
							stddata.standard.APit = double.Parse(node.Attributes["APit"].InnerText);
							stddata.standard.LMin = double.Parse(node.Attributes["LMin"].InnerText);
							stddata.standard.HMin = double.Parse(node.Attributes["HMin"].InnerText);
							stddata.standard.HMax = double.Parse(node.Attributes["HMax"].InnerText);
							foreach (System.Xml.XmlNode node1 in node) {
								Weight = double.Parse(node1["Weight"].InnerText);
								AtsuD = double.Parse(node1["AtsuD"].InnerText);
								P_Min = double.Parse(node1["si"].InnerText);
								P_Max = double.Parse(node1["mo"].InnerText);
								P_Max2 = double.Parse(node1["sai"].InnerText);
								if (B == "V" || B == "H" || B == "P" || B == "B" || B == "L" || B == "C") {
									if (id == "0019V") {
										// For this id the larger of the plus and minus loads is
										// used as the single lookup weight.
										if (Minus_N > Plus_N)
											Plus_N = Minus_N;
										if (AtsuD == stddata.standard.JitsuAtsu && Weight == Plus_N) {
											R_Min = P_Min; R_Max = P_Max; R_Max2 = P_Max2;
											Min = P_Min; Max = P_Max; Max2 = P_Max2;
										}
									} else {
										if (AtsuD == stddata.standard.JitsuAtsu && Weight == Plus_N) {
											R_Min = P_Min; R_Max = P_Max; R_Max2 = P_Max2;
										}
										// Minus rows are found by a Weight equal to the negated
										// Minus_N. The break after this match means a plus row
										// listed later is never reached.
										if (AtsuD == stddata.standard.JitsuAtsu && Weight == -Minus_N) {
											Min = P_Min; Max = P_Max; Max2 = P_Max2;
											break;
										}
									}
								}
								if (B == "F" || B == "G" || B == "E") {
									Weight2 = double.Parse(node1["w3"].InnerText);
									if (AtsuD == stddata.standard.JitsuAtsu && Weight2 == Seki_N) {
										R_Min = P_Min; R_Max = P_Max; R_Max2 = P_Max2;
										Min = P_Min; Max = P_Max; Max2 = P_Max2;
										break;
									}
								}
								if (B == "R" || B == "M") {
									Weight2 = double.Parse(node1["w3"].InnerText);
									if (AtsuD == stddata.standard.JitsuAtsu && Weight2 == Seki_N) {
										R_Min = P_Min; R_Max = P_Max; R_Max2 = P_Max2;
									}
									// Each pair is capped so that the plus-side values never
									// exceed the minus-side ones, and Max2 never exceeds Max +
									// Min.
									if (AtsuD == stddata.standard.JitsuAtsu & Weight == Plus_N2) {
										Min = P_Min; Max = P_Max; Max2 = P_Max2;
										if (R_Min > Min) R_Min = Min;
										if (R_Max > Max) R_Max = Max;
										if (R_Max2 > Max2) R_Max2 = Max2;
										if (R_Max2 > R_Max + R_Min) R_Max2 = R_Max + R_Min;
									}
									if (AtsuD == stddata.standard.JitsuAtsu & Weight == -Minus_N) {
										Min = P_Min; Max = P_Max; Max2 = P_Max2;
										if (Min > R_Min) Min = R_Min;
										if (Max > R_Max) Max = R_Max;
										if (Max2 > R_Max2) Max2 = R_Max2;
										if (Max2 > Max + Min) Max2 = Max + Min;
										break;
									}
								}
							}
							// Only the first Product node with a matching id is read.
							break;
						}
					}
				}

				// Each final limit is the smaller of its plus-side and minus-side candidates.
				// Example: R_Min 3 and Min 2 give si 2.
				if (R_Min > Min) stddata.standard.si = Min; else stddata.standard.si = R_Min;
				if (R_Max > Max) stddata.standard.mo = Max; else stddata.standard.mo = R_Max;
				if (R_Max2 > Max2) stddata.standard.sai = Max2; else stddata.standard.sai = R_Max2;
				//出窓の限界値を返す
				if (id == "0019V")
					demado_limit(Plus_N);
			}
			catch {
				System.Windows.Forms.MessageBox.Show("パネル標準外「詳細データが見つかりません！」");
				stddata.standard.HMin = 0;
				stddata.standard.HMax = 0;
			}
		}

		/// <summary>
		/// Reads the bay-window limits from the 0019F product in the current xml_file. If no row
		/// matches, the d fields keep their previous values.
		/// </summary>
		public static void demado_limit(double Plus_N) {
			//配筋限界値を取得
			string strFileName = Application.StartupPath + @"\db\" + stddata.standard.xml_file;
			System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
			xmlDoc.Load(strFileName);
			string XNode = "/root/Product";
			System.Xml.XmlNodeList list = xmlDoc.SelectNodes(XNode);
			double Weight = 800;
			double D600 = 0;
			double D480 = 0;
			double D440 = 0;
			double D400 = 0;
			double D360 = 0;
			double D320 = 0;

			try {
				foreach (System.Xml.XmlNode node in list) {
					if (node.Name == "Product") {
						if (node.Attributes["id"].InnerText == "0019F") {
							// Loads below 2000 are looked up as the 2000 row.
							if (Plus_N < 2000) Plus_N = 2000;
							foreach (System.Xml.XmlNode node1 in node) {
								Weight = double.Parse(node1["Weight"].InnerText);
								D600 = double.Parse(node1["D600"].InnerText);
								D480 = double.Parse(node1["D480"].InnerText);
								D440 = double.Parse(node1["D440"].InnerText);
								D400 = double.Parse(node1["D400"].InnerText);
								D360 = double.Parse(node1["D360"].InnerText);
								D320 = double.Parse(node1["D320"].InnerText);
								if (Weight == Plus_N) {
									stddata.standard.d600 = D600;
									stddata.standard.d480 = D480;
									stddata.standard.d440 = D440;
									stddata.standard.d400 = D400;
									stddata.standard.d360 = D360;
									stddata.standard.d320 = D320;
									break;
								}
							}
						}
					}
				}
			}
			catch {
				System.Windows.Forms.MessageBox.Show("パネル標準外「出窓詳細データが見つかりません！」");
				stddata.standard.HMin = 0;
				stddata.standard.HMax = 0;
			}

		}



		//強度計算書表示個所のアラート表示
		public static void falimit(string ProductCode, string FA_Type, double Atsu, string PanelBui) {
			// FA_Type must have at least two characters. This Substring runs before the try, so a
			// shorter value throws out of this method.
			string P_Bui = ProductCode.Substring(0, 3);
			string FType = FA_Type.Substring(0, 2);
			//配筋限界値を取得
			string file = Application.StartupPath + @"\db\fashion.xml";
			if (PanelBui == "L" || PanelBui == "C")
				file = Application.StartupPath + @"\db\cfashion.xml";

			System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
			xmlDoc.Load(file);
			string xNode = "/root/Product";
			System.Xml.XmlNodeList list = xmlDoc.SelectNodes(xNode);
			string FType1 = "";
			double AtsuD = 90;
			// All limits are zeroed up front, so they stay 0 when no row matches.
			stddata.standard.HMin = 0;
			stddata.standard.HMax = 0;
			stddata.standard.BMax = 0;
			stddata.standard.BMin = 0;
			stddata.standard.BPit = 0;
			stddata.standard.YbChk = 0;
			stddata.standard.YMin = 0;
			stddata.standard.YPit = 0;
			stddata.standard.YbDis = 0;
			double HMi = 0;
			double HMx = 0;
			double HP = 0;
			double BPit = 0;
			double BMax = 0;
			double BMin = 0;
			int YChk = 0;
			double YMin = 0;
			double YPit = 0;
			double YDis = 0;


			try {
				foreach (System.Xml.XmlNode node in list) {
					if (node.Name == "Product") {
						foreach (System.Xml.XmlNode node1 in node) {
							FType1 = node1["FType"].InnerText;
							AtsuD = double.Parse(node1["AtsuD"].InnerText);
							HMi = double.Parse(node1["HMax"].InnerText);
							HMx = double.Parse(node1["HMin"].InnerText);
							HP = double.Parse(node1["HPit"].InnerText);
							BMax = double.Parse(node1["BMax"].InnerText);
							BMin = double.Parse(node1["BMin"].InnerText);
							BPit = double.Parse(node1["BPit"].InnerText);
							YChk = int.Parse(node1["YbChk"].InnerText);
							YMin = double.Parse(node1["YMin"].InnerText);
							YPit = double.Parse(node1["YPit"].InnerText);
							YDis = double.Parse(node1["YbDis"].InnerText);
							// break only leaves the row loop. Later Product nodes are still
							// scanned, and a later match overwrites these values.
							if (FType1 == FA_Type && AtsuD == Atsu) {
								stddata.standard.HMax = HMi;
								stddata.standard.HMin = HMx;
								stddata.standard.HPit = HP;
								stddata.standard.BMax = BMax;
								stddata.standard.BMin = BMin;
								stddata.standard.BPit = BPit;
								stddata.standard.YbChk = YChk;
								stddata.standard.YMin = YMin;
								stddata.standard.YPit = YPit;
								stddata.standard.YbDis = YDis;
								// For prefix 000 with DL, DW or ZY types, the H limits are cleared
								// even after a match.
								if (P_Bui == "000" && (FType == "DL" || FType == "DW" || FType == "ZY")) {
									stddata.standard.HMin = 0;
									stddata.standard.HMax = 0;
								}
								break;
							}
						}
					}
				}
			}
			catch {
				System.Windows.Forms.MessageBox.Show("パネル標準外「ファッションデータが見つかりません！」");
				stddata.standard.HMin = 0;
				stddata.standard.HMax = 0;
			}

		}



		//指定板の明細一覧
		public static void Meji_list(string ProductCode, string PanelBui, double PanelAtsu, string FA_Type1, string FA_Type2, double Shouhinno) {
			string file = Application.StartupPath + @"\db\" + "meji.xml";
			System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
			xmlDoc.Load(file);
			string XNode = "/root/Product";
			System.Xml.XmlNodeList list = xmlDoc.SelectNodes(XNode);
			string ID = "All";
			string BUI = PanelBui;
			string PCD = "All";
			string PATU = "All";
			string Bui;
			if (ProductCode == "0071" && PanelBui == "V")
				ID = "0071";
			if (ProductCode == "0001" && PanelBui == "V")
				ID = "0001";
			Bui = ProductCode.Substring(0, 3);
			if (Bui == "000" && PanelBui == "P")
				ID = "0001";

			if (data.Buken.KojoC == "26") {
				if (ProductCode != "0019" && (PanelBui == "V" || PanelBui == "H"))
					PCD = "26";
			}

			if (ProductCode != "0006" && ProductCode != "0007") {
				if (PanelAtsu == 80 && PanelBui != "R")
					PATU = "80";
			}
			if (ProductCode == "0019")
				ID = "0019";
			if (ProductCode == "0091")
				ID = "0091";

			//天窓下ガラスをフラットキャノピーと同等にする。
			if (ProductCode == "0571") {
				ID = "0571";
				// Example: a KojoC of "26" is below 30, so PCD becomes "20"; "30" gives "30".
				if (msystem.IsNumeric(data.Buken.KojoC) < 30.0) {
					PCD = "20";
				} else {
					PCD = "30";
				}
			}

			//窓、面格子の好例の下桟3Dペア下窓と同じであること。
			//窓、面格子のOSと異形は窓の下桟3Dペア下窓と同じであること。
			if (ProductCode != "0071") {
				// For codes other than 0071, a Shouhinno of 1 selects OS and 2 or 3 selects OS2.
				// The prefix rules below can still replace this.
				if (Shouhinno == 1)
					ID = "OS";
				if (Shouhinno == 2 || Shouhinno == 3)
					ID = "OS2";
			} else {
				PCD = "30";
				if (data.Buken.KojoC != "26" && data.Buken.KojoC != "30")
					PCD = "20";
			}
			if (Bui == "024")
				ID = "024X";

			//サブ傘は埋め込みフレーム6mmと同一で、ハンドメッシュは埋め込みフレームと同じ
			if (Bui == "031")
				ID = "031X";
			//トラス棒平鋼と同一規格です
			if (Bui == "037")
				ID = "037X";
			//おしゃれ焼き付け塗装は埋め込みフレームと同一規格　補強、溶接含む。
			//ハンドメッシュと同一即ち単品と同じです。
			if (Bui == "036")
				ID = "036X";

			if (FA_Type2.Length > 2) {
				if (FA_Type2.Substring(FA_Type2.Length - 2, 2) == "-C") {
					ID = "00X5";
				}
			}
			try {
				// MejiT is replaced on every call. If several Product nodes match, their rows are
				// all appended in document order.
				stddata.standard.MejiT = new System.Data.DataTable();
				System.Data.DataColumn dwName = new System.Data.DataColumn("Meji", typeof(string));
				stddata.standard.MejiT.Columns.Add(dwName);
				System.Data.DataRow NewRow;
				foreach (System.Xml.XmlNode node in list) {
					if (node.Name == "Product") {
						if (node.Attributes["id"].InnerText == ID
							&& node.Attributes["PanelBui"].InnerText == BUI
							&& node.Attributes["ProductCode"].InnerText == PCD
							&& node.Attributes["PanelAtsu"].InnerText == PATU
							) {

							foreach (System.Xml.XmlNode node1 in node) {
								NewRow = stddata.standard.MejiT.NewRow();
								NewRow["Meji"] = node1.InnerText;
								stddata.standard.MejiT.Rows.Add(NewRow);
							}
						}
					}

				}
			}
			catch {
				stddata.standard.HMin = 0;
				stddata.standard.HMax = 0;
			}
		}

		public static void Joubi(int BunruiNo, string ProductCode) {
			try {
				// If KikakuHin_Tbl throws, the assignment below never happens and KikakuHinT is
				// left as this empty table.
				stddata.standard.KikakuHinT = new System.Data.DataTable();
				stddata.standard.KikakuHinT = data.KikakuHin_Tbl(BunruiNo, ProductCode, null);
			} catch (System.Exception ex) {
				MessageBox.Show(ex.Message, "エラー");
			}			
		}

		/// <summary>
		/// Switches a product code between the 001x and 051x families based on thickness and wind
		/// loads. If neither switch applies, the original, unnormalised input is returned after
		/// passing through msystem.IsNumeric.
		/// </summary>
		public static string DS_Chg(string ProductCode, double PanelAtsu, double Plus_N, double Minus_N) {
			//2023/12/28 フラットキャノピーを作図区分が11になって追加されたデータだと分けて登録されていないのと作図区分27で追加された
			//　品番０５１*はデザインパネルと同一扱いにするということで追加。
			string PBui = ProductCode;
			ProductCode = string.Format("{0:D4}", (int)msystem.IsNumeric(ProductCode));
			string Pbui = ProductCode.Substring(0, 3);
			// For codes ending in 3 or 4, a thickness of 100 becomes 80 and 120 becomes 100. The
			// checks run in sequence, so 100 does not fall through to the second one.
			if (ProductCode.Substring(ProductCode.Length - 1, 1) == "3" || ProductCode.Substring(ProductCode.Length - 1, 1) == "4") {
				if (PanelAtsu == 100.0)
					PanelAtsu = 80.0;
				if (PanelAtsu == 120.0)
					PanelAtsu = 100.0;
			}
			// Example: "13" becomes "0013", an FA code whose thickness 120 maps to 100. With
			// Plus_N 2000 and Minus_N 1500 it switches to "0513", which is returned as "513".
			if (Pbui == "001" && ProductCode.Substring(ProductCode.Length - 1, 1) != "9") {
				if (PanelAtsu == 100 && Plus_N <= 2400 && Minus_N <= 1600)
					PBui = "051" + ProductCode.Substring(ProductCode.Length - 1, 1);
			}
			// This reverse switch has no exclusion for codes ending in 9. Any 051 code that fails
			// a thickness or load condition goes back to 001.
			if (Pbui == "051") {
				if ((PanelAtsu != 100) || (Plus_N > 2400) || (Minus_N > 1600))
					PBui = "001" + ProductCode.Substring(ProductCode.Length - 1, 1);
			}
			return msystem.IsNumeric(PBui).ToString();
		}

	}
}
