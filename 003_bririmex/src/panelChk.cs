/*
 * Validates a panel's entered dimensions, loads, anchors, borders and joints against the limits
 * held in stddata.standard and reports the outcome through the static fields of pdata. Std_Chk is
 * the main entry. It applies its own early rules, then runs Haba_Chk, Length_Chk, Meji_Chk, Fa_Chk
 * (only when FA_Chk is 0), Ank_Chk, Distance_Chk and Out_Chk in that order, stopping at the first
 * false, and may finish with an anchor strength check in ancerCalc.Anc_PowerChk. Each helper first
 * writes a generic message to pdata.Err_str and overwrites it with the specific failure. Std_Chk
 * then records the failing group in pdata.Err_No, so callers must read pdata straight after a
 * call. Kikakuhin_Chk separately looks up a Warifu value in the KikakuHinT table and fills the
 * message fields; some checks also write back into stddata.standard (HMin, dsai).
 */
using System;
using System.Data;

namespace bririmex
{
    /// <summary>
    /// All members are static, so every check shares one set of result fields and reads the limits
    /// in stddata.standard as they stand at call time.
    /// </summary>
    class panelChk
    {
        /// <summary>
        /// Used only as a holder of static fields, which act as the output channel of every check;
        /// struct instances carry no data of their own.
        /// </summary>
        public struct pdata
        {
            /// <summary>
            /// Read by Length_Chk and DemadoLength_Chk: when it is 1, lengths above 6000 (or 5000
            /// on the 0019/F path) fail.
            /// </summary>
            public static int  reverse  = 0;                                                        // 反転対象 か？

            /// <summary>
            /// Holds the message of the most recent check; every method overwrites it at its start,
            /// so its initial value is replaced before any caller can read a result.
            /// </summary>
            public static string Err_str = "※エラー！【許容荷重・パネル長さ・アンカー寸法（片側の場合は支点間）確認】";
            /// <summary>
            /// Std_Chk sets 0, 1, 2, 5 or 6 after a failing width, length, joint, anchor or
            /// distance/overhang check, and Fa_Chk sets 3 (border) or 4 (lateral pitch); nothing
            /// resets it on success, so it keeps the last failure.
            /// </summary>
            public static int  Err_No   = 0;                                                        // エラーのある個所
            /// <summary>
            /// Kikakuhin_Chk fills Msg_str1 with Msg_str2 or with Msg_str3, depending on the table
            /// layout; Fa_Chk clears Msg_str2 and may put a warning into it.
            /// </summary>
            public static string Msg_str1 = "";                                                     // 規格品メッセージ
            public static string Msg_str2 = "";                                                     // 規格品メッセージ
            public static string Msg_str3 = "";                                                     // 規格品メッセージ
            /// <summary>
            /// Written by Kikakuhin_Chk only when the matched table has the Name layout.
            /// </summary>
            public static string Msg_Kigou = "";                                                    // 規格品記号
        }
        /// <summary> 規格品を割符からチエック
        static public bool Kikakuhin_Chk(string P_Code, string Warifu, double Sangi)
        {
            // Returns true when any KikakuHinT row matches Warifu; the message fields are filled
            // from the first matching row only.
            bool ret = false;
            // The default message is set before any test, so a failed lookup returns false with
            // this text already in place.
            pdata.Err_str = "※製品割符エラー！【製品リストに存在しません】";
            // A positive Sangi is accepted only when msystem.IsNumeric(P_Code) yields 41;
            // otherwise it fails before the table is searched.
            if ( Sangi > 0 ) {
                 if ( bririmex.msystem.IsNumeric(P_Code) != 41 ) {
                      pdata.Err_str = "※《枚桟木指定は出来ません》";
                      return false;
                 }
            }
            // Doubling single quotes keeps a quote in Warifu inside the literal of the
            // DataTable.Select filter, and a null Warifu searches for an empty value.
            DataRow[] dr = stddata.standard.KikakuHinT.Select("Warifu = '" + (Warifu ?? "").Replace("'", "''") + "'");  // 割符から検索
            if (dr.Length != 0)                                     // あったか？
            {
                // The table layout is told apart by column names: a second column named Name fills
                // Msg_str1, Msg_str2 and Msg_Kigou, and a fourth column named Shurui fills
                // Msg_str1 and Msg_str3; with neither, the fields keep earlier values but true is
                // still returned.
                if (dr[0].Table.Columns[1].ToString() == "Name")
                {
                    pdata.Msg_str1 = "【" + dr[0]["Kigou"].ToString() + "】：";
                    pdata.Msg_str1 += dr[0]["Name"].ToString();
                    pdata.Msg_str2 = dr[0]["Bikou"].ToString();
                    pdata.Msg_Kigou = dr[0]["Kigou"].ToString();
                }
                else if (dr[0].Table.Columns[3].ToString() == "Shurui")
                {
                    pdata.Msg_str1 = dr[0]["Shurui"].ToString();
                    pdata.Msg_str3 = dr[0]["Type"].ToString();
                }
                ret = true;
            }
            return ret;
        }
        /// <summary> 個別ファブチェック
        static public bool Std_Chk(int FA_Chk, string P_Code, double HantenNo, string P_Bui,
                 string P_Warifu, double W_Plus, double W_Minus, double P_Atsu,
                 double P_Haba1, double P_Haba2, double P_Length, string Meji,
                 double B_L1, double B_L2, double Y_L1, double Y_L2,
                 double A_L1, double A_L2, double P_Distance, string FA_Type1, string FA_Type2,
                 double Shouhin, double Sangi)
        {
            // When msystem.IsNumeric(data.Buken.AllSend) is above 1, every check is skipped and
            // pdata is left untouched.
            if ( msystem.IsNumeric(data.Buken.AllSend) > 1 ) return true;


            // The numeric value is formatted as a zero-padded four-digit string, e.g. 71 becomes
            // "0071". This lets the literal code comparisons here and in the helpers match, and
            // gives Substring(0, 3) at least four characters.
            P_Code = String.Format("{0:D4}", (int)msystem.IsNumeric(P_Code));
            bool RetVal = false;
            // msystem.StrByte measures P_Warifu, and more than 5 fails.
            if (msystem.StrByte(P_Warifu) > 5)
            {                                                       // パネル番号バイト数チェック
                pdata.Err_str = "※《割符バイト数エラー（割符全角確認）》";
                return false;
            }
            // Codes 0071 and 0077 refuse HantenNo 1.
            if ((P_Code.Equals("0071") || P_Code.Equals("0077")) && HantenNo == 1)
            {
                pdata.Err_str = "※《反転確認：反転不可パネル》";
                return false;
            }

            // The three-digit group selects the group-specific rules below and decides whether the
            // final strength check runs.
            string Code3 = P_Code.Substring(0, 3);                   // 品番：最初の３けた
            if ("057".Equals(Code3))                                 // 可変パネル
            {
                // The raised HMin is stored in stddata.standard, so Haba_Chk then rejects this
                // width, and the value stays for later calls.
                if (msystem.IsNumeric(data.Buken.KojoC) >= 30 && P_Haba1 < 330) stddata.standard.HMin = 330;
                // Example: length 2200 with A_L2 400 gives 2200 - 400 - 1580 = 220, below 300, so
                // it fails.
                if (P_Length > 2000 && (P_Length - A_L2 - 1580) < 300)
                {
                    pdata.Err_str = "※《パネル標準外：可変側アンカー及び中間アンカーの間隔は300以上にしてください》";
                    return false;
                }
            }
            // L is the smaller and S the larger anchor distance. dbno records the case: 2 when
            // both anchors are given or a distance was entered, 1 when the one-sided distance is
            // derived, and 0 when no anchor is given.
            double L = Math.Min(A_L1, A_L2);
            double S = Math.Max(A_L1, A_L2);
            int dbno = 2;
            if (A_L1 != 0 && A_L2 != 0)                              // アンカー指定があって
            {
                // Any entered distance is replaced, e.g. length 3000 with anchors 100 and 150
                // gives 2750. This value is what Distance_Chk and Out_Chk receive.
                P_Distance = P_Length - A_L1 - A_L2;                 // 支点間入力はここで行う
            }
            else if (L == 0 && S != 0)                               // 両辺外ありの場合
            {
                // A one-sided anchor on a panel 90 thick and longer than 1500 is refused.
                if (P_Atsu == 90 && P_Length > 1500)
                {
                    pdata.Err_str = "※《パネル標準外：両側アンカーの指定が必要となります》";
                    return false;
                }
                // With an entered distance, the missing side is derived, e.g. length 3000,
                // distance 2600 and S 200 give L 200.
                if (P_Distance != 0) L = P_Length - P_Distance - S;
                else
                {
                    // Without a distance, L is taken as six times the thickness (100 gives 600)
                    // and the distance as the length minus the anchor minus 80. dbno 1 makes the
                    // strength stage also test 80.
                    L = P_Atsu * 6;
                    P_Distance = P_Length - A_L1 - A_L2 - 80;
                    dbno = 1;
                }
            }
            else dbno = 0;
            // Tests run in this order, so thin panels (50 or less) fail first. Sangi 1 needs a
            // thickness above 100 and a length of at most 4990, values above 2 need a length of at
            // most 4990, and values above 4 are refused.
            if (Sangi > 0)
            {
                if (P_Atsu <= 50)
                {
                    pdata.Err_str = "※《薄物は枚桟木指定は指定出来ません》";
                    return false;
                }
                if (Sangi == 1 && P_Atsu <= 100)
                {
                    pdata.Err_str = "※《厚100以下は1枚桟木指定は指定出来ません》";
                    return false;
                }
                if (Sangi == 1 && P_Length > 4990)
                {
                    pdata.Err_str = "※《5ｍ以上の1枚桟木は指定出来ません》";
                    return false;
                }
                if (Sangi > 2 && P_Length > 4990)
                {
                    pdata.Err_str = "※《5ｍ以上の3枚桟木は指定出来ません》";
                    return false;
                }
                if (Sangi > 4)
                {
                    pdata.Err_str = "※《5枚桟木以上は指定出来ません》";
                    return false;
                }
            }

            // Parts other than F, G and E must have a positive or negative load.
            if (P_Bui != "F" && P_Bui != "G" && P_Bui != "E")
            {                                                       // 用途チェック
                if (W_Plus == 0 && W_Minus == 0)
                {
                    pdata.Err_str = "※《パネル標準外：荷重を指定して下さい》";
                    return false;
                }
            }

            // The message lists both caps from stddata.standard.
            if (W_Plus > stddata.standard.WeightPlusMax || W_Minus > stddata.standard.WeightMinusMax)
            {
                pdata.Err_str = "※《荷重》 正：" + stddata.standard.WeightPlusMax + " 負：" + stddata.standard.WeightMinusMax + " N/m2 以下";
                return false;
            }

            // Each helper leaves its own message in Err_str; Std_Chk only adds the group number.
            // Fa_Chk sets its own Err_No, so none is set after it.
            if (Haba_Chk(P_Code, P_Haba1, P_Haba2, FA_Type1, Meji) == false)
            {
                pdata.Err_No = 0;
                return false;
            }

            if (Length_Chk(P_Code, P_Bui, P_Haba1, P_Length) == false)
            {
                pdata.Err_No = 1;
                return false;
            }

            if (Meji_Chk(P_Code, P_Bui, Meji, FA_Type2) == false)
            {
                pdata.Err_No = 2;
                return false;
            }

            if (FA_Chk == 0)
            {
                if (Fa_Chk(P_Length, B_L1, B_L2, Y_L1, Y_L2, FA_Type1) == false)
                {
                    return false;
                }
            }

            if (Ank_Chk(P_Code, P_Bui, W_Plus, W_Minus, A_L1, A_L2, Shouhin) == false)
            {
                pdata.Err_No = 5;
                return false;
            }

            // Distance_Chk and Out_Chk receive P_Distance as recomputed above, not necessarily as
            // the caller passed it.
            if (Distance_Chk(P_Bui, P_Atsu, P_Length, A_L1, A_L2, P_Distance, W_Plus) == false)
            {
                pdata.Err_No = 6;
                return false;
            }

            if (Out_Chk(P_Code, P_Bui, P_Atsu, P_Length, A_L1, A_L2, P_Distance) == false)
            {
                pdata.Err_No = 5;
                return false;
            }

            // The strength check applies only to groups 001, 002 and 005; all other groups pass
            // once the helpers pass.
            if (Code3 != "001" && Code3 != "002" && Code3 != "005") return true;
            // L may be the derived value from above, e.g. six times the thickness on the one-sided
            // path, so a derived overhang beyond mo still leads to the strength check.
            if (S <= stddata.standard.mo && L <= stddata.standard.mo) return true;
            // Reaching here means an overhang exceeds mo. With dbno 0, RetVal stays false.
            if ((S > stddata.standard.mo || L > stddata.standard.mo) && dbno != 0)
            {
                // For dbno 1, a second call uses 80 in place of L, so with thickness 100 both 600
                // and 80 must pass together with S.
                if (ancerCalc.Anc_PowerChk(P_Bui, W_Plus, W_Minus, P_Atsu, P_Length, L, S) == false)
                {
                    pdata.Err_str = "※アンカー耐力エラー！【許容荷重・パネル長さ・アンカー寸法（片側の場合は支点間）確認】";
                    RetVal = false;
                }
                else
                {
                    RetVal = true;
                    if ( dbno == 1 && ancerCalc.Anc_PowerChk(P_Bui, W_Plus, W_Minus, P_Atsu, P_Length, 80, S) == false)
                    {
                        pdata.Err_str = "※何故か耐力エラーなのよ！【許容荷重・パネル長さ・アンカー寸法・支点間確認】";
                        RetVal = false;
                    }
                }
            }
             return RetVal;
        }

        /// <summary> アンカーチェック
        static public bool Ank_Chk(string P_Code, string P_Bui, double W_Plus, double W_Minus, double A_L1, double A_L2, double Shouhin)
        {
            // Returns true only from explicit passes. Paths that match no rule keep the generic
            // message and false.
            bool ret = false;
            pdata.Err_str = "※アンカーチェックエラー！【ありょ！・原因不明だがにゃ】";
            double L = Math.Min(A_L1, A_L2);
            double S = Math.Max(A_L1, A_L2);
            // The group comes from stddata.standard.id, not from P_Code, so it reflects the panel
            // loaded into the standards.
            string code3 = stddata.standard.id.Substring(0, 3);      // 品番の最初の３けた
            // For a positive Shouhin on codes other than 0071, Shouhin 2 needs a given A_L2 of at
            // least 95 and Shouhin 3 a given A_L1 of at least 110. Both then go on to the general
            // anchor rules.
            if (Shouhin > 0)
            {
                if (P_Code != "0071")
                {
                    if (Shouhin == 2 && A_L2 != 0)                   // 腰壁
                    {
                        if (A_L2 < 95)
                        {
                            pdata.Err_str = "※腰壁でアンカー可変95mm以下の指定はできません！【アンカー寸法確認】";
                            return false;
                        }
                    }
                    if (Shouhin == 3 && A_L1 != 0)                   // まぐさ
                    {
                        if (A_L1 < 110)
                        {
                            pdata.Err_str = "※まぐさでアンカー基準110mm以下の指定はできません！【アンカー寸法確認】";
                            return false;
                        }
                    }
                }
                else                                                 // インビジ
                {
                    // For code 0071 the decision ends here without any pitch check. Shouhin 2
                    // needs A_L2 from 80 to 110 and no A_L1, so an A_L2 of 0 fails; other Shouhin
                    // values need both anchors empty.
                    if (Shouhin == 2)                                // 下インビジ
                    {
                        if (A_L2 < 80)
                        {
                            pdata.Err_str = "※ｲﾝﾋﾞｼﾞでアンカー可変80mmより下の指定はできません！【アンカー寸法確認】";
                            return false;
                        }
                        if (A_L2 > 110)
                        {
                            pdata.Err_str = "※ｲﾝﾋﾞｼﾞでアンカー可変110mm超の指定はできません！【アンカー寸法確認】";
                            return false;
                        }
                        if (A_L1 != 0)
                        {
                            pdata.Err_str = "※下ｲﾝﾋﾞｼﾞでアンカー基準の指定はできません！【アンカー寸法確認】";
                            return false;
                        }
                    }
                    if (Shouhin != 2)
                    {
                        if (A_L1 != 0)
                        {
                            pdata.Err_str = "※ｲﾝﾋﾞｼﾞでアンカー基準の指定はできません！【アンカー寸法確認】";
                            return false;
                        }
                        if (A_L2 != 0)
                        {
                            pdata.Err_str = "※下ｲﾝﾋﾞｼのみ or 上下ｲﾝﾋﾞｼﾞでアンカー可変の指定はできません！【アンカー寸法確認】";
                            return false;
                        }
                    }
                    return true;
                }
            }
            // A zero pitch forbids any anchor, and with none given the check passes.
            if (stddata.standard.APit == 0)                          // アンカーピッチ0（アンカー無し）の時
            {
                if (L != 0 || S != 0)
                {
                    pdata.Err_str = "※アンカーの指定はできません！【アンカー寸法確認】";
                    return false;
                }
                if (L == 0 && S == 0) return true;
            }
            else
            {
                // With a pitch set, at least one anchor is required, and both must be multiples of
                // it. A zero side always divides evenly; e.g. with APit 10, 95 fails.
                if (S == 0)
                {
                    pdata.Err_str = "※アンカー両側が入力されていません!【アンカー寸法確認】";
                    return false;
                }
                if ((L % stddata.standard.APit != 0) || S % stddata.standard.APit != 0)
                {
                    pdata.Err_str = "※アンカーピッチエラー！【ピッチ確認】：" + stddata.standard.APit;
                    return false;
                }
                // One-sided anchors pass at once for groups 002 and 051. Group 001 passes unless
                // the code is 0019, 0611 or 0612 or the loads exceed 2400 positive or 1600
                // negative, and every other group fails.
                if (L == 0 && S != 0)
                {
                    if (code3 == "002" || code3 == "051") return true;
                    if (code3 == "001")
                    {
                        if (P_Code == "0019" || P_Code == "0611" || P_Code == "0612")
                        {
                            pdata.Err_str = "※片側アンカーの指定はできません【アンカー寸法確認】";
                            return false;
                        }
                        if (W_Plus > 2400 || W_Minus > 1600)
                        {
                            pdata.Err_str = ":※片側アンカーは、正荷重2400/負荷重1600以下でのみ指定可能！【アンカー寸法確認】";
                            return false;
                        }
                        ret = true;
                    }
                    else
                    {
                        pdata.Err_str = "※片側アンカーの指定はできません【アンカー寸法確認】";
                        return false;
                    }
                }
                // Both anchors given and on pitch is a pass.
                if (A_L1 != 0 && A_L2 != 0) ret = true;
            }
            return ret;
        }
        /// <summary> ボーダー＆横ピッチチェック
        static public bool Fa_Chk(double P_Length,
                 double B_L1, double B_L2, double Y_L1, double Y_L2, string FA_Type)
        {
            // Msg_str2 is cleared here, wiping any text Kikakuhin_Chk left there, and is refilled
            // only by the warnings below.
            bool ret = false;
            pdata.Err_str = "※ＦＡチェックエラー！【ありょ！・原因不明だがにゃ】";
            pdata.Msg_str2 = "";
            // L and S are the smaller and larger border, YL and YS the smaller and larger lateral
            // pitch. All pitch and limit values come from stddata.standard.
            double L = Math.Min(B_L1, B_L2);
            double S = Math.Max(B_L1, B_L2);
            double YL = Math.Min(Y_L1, Y_L2);
            double YS = Math.Max(Y_L1, Y_L2);
            double BPit = stddata.standard.BPit;
            double BMin = stddata.standard.BMin;
            double YPit = stddata.standard.YPit;
            string ft = "";
            int YbChk = stddata.standard.YbChk;
            double YbDis = stddata.standard.YbDis;
            // FA_Type must not be null. With a blank type, only a lateral pitch without a YPit is
            // refused.
            if (FA_Type.Trim() == "")
            {                                                       // タイプ未指定
                if (YPit == 0 && YS > 0)                            // 横ピッチ未指定
                {
                    pdata.Err_str = "※横ピッチ寸法の指定はできません！【ボーダー確認】";
                    pdata.Err_No = 4;
                    return false;
                }
                return true;
            }
            else
            {
                if (YPit != 0)
                {
                    // Needs at least two characters in FA_Type, since Substring(0, 2) throws on a
                    // shorter string.
                    ft = FA_Type.Substring(0, 2);
                    // DW only produces warnings and never fails. The second text replaces the
                    // first, e.g. B_L1 0 with Y_L1 100 triggers both and leaves the pitch message.
                    if (ft == "DW")
                    {
                        if ((B_L1 == 0 && Y_L1 != 95) || (B_L2 == 0 && Y_L2 != 95))
                        {
                            pdata.Msg_str2 = "※ボーダー無しの場合、ヨコピッチは95 (mm)のみ割り石加工可能";
                        }
                        if (Y_L1 - B_L1 != 95 || Y_L2 - B_L2 != 95)
                        {
                            pdata.Msg_str2 = "※加工後のピッチは95 (mm)のみ割り石加工可能";
                        }
                    }
                    // For ZY, each side's lateral pitch minus its border must be at least 135,
                    // e.g. 200 - 80 = 120 fails.
                    if (ft == "ZY")
                    {
                        if (Y_L1 - B_L1 < 135 || Y_L2 - B_L2 < 135)
                        {
                            pdata.Err_str = "※ＺＹタイプ・エラー【(ヨコピッチ寸法)-(ボーダー寸法)＜135mmは指定不可】";
                            pdata.Err_No = 3;
                            return false;
                        }
                    }
                }
                // Borders need a nonzero BPit. The smaller border must reach BMin, so one empty
                // side fails when BMin is positive, and both must be multiples of BPit.
                if (BPit == 0 && S > 0)                             // ボーダー指定無しだが
                {
                    pdata.Err_str = "※ボーダー寸法の指定はできません！【ボーダー確認】";
                    pdata.Err_No = 3;
                    return false;
                }
                if (BPit != 0 && L < BMin)                          // ボーダー指定
                {
                    pdata.Err_str = "※ボーダー寸法は、" + BMin + "mm以上を指定して下さい！【ボーダー確認】";
                    pdata.Err_No = 3;
                    return false;
                }
                if (BPit != 0 && ((B_L1 % BPit != 0) || (B_L2 % BPit != 0)))
                {
                    pdata.Err_str = "※ボーダーピッチは、" + BPit.ToString() + "mmで入力して下さい！【ボーダー確認】";
                    pdata.Err_No = 3;
                    return false;
                }
                // Example: length 3000 with borders 800 and 800 gives 1600, above 1500, so it
                // fails.
                if (B_L1 + B_L2 > P_Length / 2)
                {
                    pdata.Err_str = "※ボーダー寸法の合計はパネル全長の1/2 以下！【ボーダー確認】";
                    pdata.Err_No = 3;
                    return false;
                }
                if (YPit == 0 && YS > 0)                           // 横ピッチ未指定
                {
                    pdata.Err_str = "※横ピッチ寸法の指定はできません！【ボーダー確認】";
                    pdata.Err_No = 4;
                    return false;
                }
                // Lateral pitches are required whenever YPit is set and must together stay within
                // the length.
                if (YPit != 0 && YS == 0)
                {
                    pdata.Err_str = "※横ピッチを指定して下さい！【横ピッチ確認】";
                    pdata.Err_No = 4;
                    return false;
                }
                if (Y_L1 + Y_L2 > P_Length)
                {
                    pdata.Err_str = "※横ピッチ寸法の合計はパネル全長より小さくして下さい！【横ピッチ確認】";
                    pdata.Err_No = 4;
                    return false;
                }
                // With both lateral pitches given, a side whose pitch minus border falls below
                // YbDis fails when YbChk is 2 and only warns when it is 1; other YbChk values
                // ignore it.
                if (YPit != 0 && YL != 0)
                {
                    if (Y_L1 - B_L1 < YbDis || Y_L2 - B_L2 < YbDis)
                    {
                        if (YbChk == 2)
                        {
                            pdata.Err_str = "※エラー【(ヨコピッチ寸法)-(ボーダー寸法)＜ " + YbDis.ToString() + "mmは指定不可】";
                            pdata.Err_No = 3;
                            return false;
                        }
                        else if (YbChk == 1)
                        {
                            pdata.Msg_str2 = "※指定された横ピッチ/ボーダーは、第１山が破損する恐れがあります";
                        }
                    }
                    // The length left between the two side pitches must be a multiple of YPit.
                    // Example: length 3000, side pitches summing to 400 and YPit 95 give max = 27,
                    // and the message suggests 27 and 26 times YPit.
                    if ((P_Length - (Y_L1 + Y_L2)) % YPit != 0)
                    {
                        int int1 = (int)(P_Length - (Y_L1 + Y_L2));
                        int int2 = (int)YPit;
                        int max = int1 / int2;
                        pdata.Err_str = "※（パネル全長）－（横ピッチ寸法の合計）を、" + YPit.ToString() + "の倍数（" + (YPit * max).ToString() + "," + (YPit * (max - 1)).ToString() + ",・・・）になる様にして下さい！【横ピッチ確認】";
                        pdata.Err_No = 4;
                        return false;
                    }
                }
                // Here exactly one lateral pitch is given. That is accepted only when 2 × YbDis
                // reaches the length, e.g. YbDis 300 allows up to 600.
                if (YPit != 0 && YL == 0)                          // 横ピッチ指定するとき
                {
                    if (YbDis * 2 < P_Length)
                    {
                        pdata.Err_str = "※横ピッチ寸法を両側とも指定して下さい！【ボーダー確認】";
                        pdata.Err_No = 4;
                        return false;
                    }
                }
                ret = true;
                return ret;
            }
        }
        /// <summary> 普通パネルチェック 01-27
        static public bool Haba_Chk(string P_Code, double P_Haba1, double P_Haba2, string FA_Type, string Meji)
        {
            // Returns true from the 0091 special widths or after every range and pitch test
            // passes.
            bool ret = false;
            pdata.Err_str = "※巾チェックエラー！【ありょ！・原因不明だがにゃ】";
            // For Meji QQ, 280 and the series 285, 325, … 565 and 290, 330, … 570 are refused
            // before the range test.
            if ( Meji == "QQ")
            {
                pdata.Err_str = "※巾は（280,285+40x,290+40x）は入力不可！【パネル巾確認】";
                if (P_Haba1 == 280) return false;
                for (int i = 0; i < 8; i++)
                {
                    if ( P_Haba1 == 285 + i*40 || P_Haba1 == 290 + i * 40 ) return false;
                }
            }
            // An HMax of 0 means the panel takes no width at all.
            if (stddata.standard.HMax == 0)
            {
                pdata.Err_str = "※巾が指定できないパネルです「パネル標準外」";
                return false;
            }
            // Code 0091 with Meji EE accepts 606 outside the range and skips all later width
            // tests.
            if (P_Haba1 > stddata.standard.HMax || P_Haba1 < stddata.standard.HMin)
            {
                if (P_Code == "0091" && Meji == "EE" && P_Haba1 == 606)
                {
                    return true;
                }
                else
                {
                    pdata.Err_str = "※巾は（" + stddata.standard.HMin + "～" + stddata.standard.HMax + "）で入力してください！【パネル巾確認】";
                    return false;
                }
            }
            // Code 0371 always needs the second width in range and may differ in width, so a
            // second width of 0 fails unless HMin allows it. Other codes test it only when given
            // and require it to equal the first.
            if ((P_Code == "0371" || P_Haba2 != 0) && (P_Haba2 > stddata.standard.HMax || P_Haba2 < stddata.standard.HMin))
            {
                pdata.Err_str = "※巾②は（" + stddata.standard.HMin + "～" + stddata.standard.HMax + "）で入力してください！【パネル巾確認】";
                return false;
            }
            if (P_Code != "0371" && P_Haba2 != 0 && P_Haba2 != P_Haba1)
            {
                pdata.Err_str = "※不等辺の指定は出来ません！【パネル巾確認】";
                return false;
            }
            // Code 0091 at 303 or 455 skips the pitch tests.
            if ( P_Code == "0091" && (P_Haba1 == 303 || P_Haba1 == 455))
            {
                return true;
            }
            // A zero HPit makes the remainder NaN, which compares unequal to 0, so the check
            // fails.
            if (P_Haba1 % stddata.standard.HPit != 0)
            {
                pdata.Err_str = "※巾ピッチエラー！【ピッチ確認】：" + stddata.standard.HPit;
                return false;
            }
            if (P_Haba2 != 0 &&  P_Haba2 % stddata.standard.HPit != 0)
            {
                pdata.Err_str = "※巾②ピッチエラー！【ピッチ確認】：" + stddata.standard.HPit;
                return false;
            }

            ret = true;
            return ret;
        }
        /// <summary> 普通パネルチェック 01-27
        static public bool Length_Chk(string P_Code, string P_Bui, double P_Haba, double P_Length)
        {
            // Tests run maximum, minimum, reversal cap and pitch in that order, stopping at the
            // first failure.
            bool ret = false;
            pdata.Err_str = "※長さチェックエラー！【ありょ！・原因不明だがにゃ】";
            // When sai is 0, every positive length exceeds it, and the message asks to recheck the
            // earlier input instead.
            if (P_Length > stddata.standard.sai)
            {
                pdata.Err_str = "※長さが" + stddata.standard.sai + "を超えています！【パネル長さ確認】";
                if ( stddata.standard.sai == 0 )
                {
                    pdata.Err_str = "※前の画面に戻り、入力条件を確認して下さい【パネル標準外では？】";
                }
                return false;
            }
            if (P_Length < stddata.standard.LMin)
            {
                pdata.Err_str = "※長さは、" + stddata.standard.LMin + "以上を指定して下さい！【パネル長さ確認】";
                return false;
            }
            if (pdata.reverse == 1 && P_Length > 6000)
            {
                pdata.Err_str = "※反転不可！【パネル長さ6000mm以内】";
                return false;
            }
            if (P_Length % stddata.standard.LPit != 0)
            {
                pdata.Err_str = "※長さピッチエラー！【ピッチ確認】：" + stddata.standard.LPit;
                return false;
            }
            ret = true;

            // For code 0019 on part F, DemadoLength_Chk's result replaces the pass and applies a
            // width-dependent cap.
            if (P_Code == "0019" && P_Bui == "F")
            {
                ret = DemadoLength_Chk(P_Haba, P_Length);
            }
            return ret;
        }
        /// <summary> 普通パネル目地チェック 01-27
        static public bool Meji_Chk(string P_Code, string P_Bui, string Meji, string FA_Type2 )
        {
            // Passes when Meji exists in MejiT. The message set here is shown only if the result
            // is false.
            bool ret = false;
            pdata.Err_str = "※目地エラー！【指定された目地は、パネル標準外です】";
            string Code3 = P_Code.Substring(0, 3);
            // FA_Type2 must not be null. A value longer than two characters ending in "-C" swaps
            // in the flat-corner message.
            if ( FA_Type2.Length > 2 )
            {
                if ( FA_Type2.Substring(FA_Type2.Length - 2, 2) == "-C")
                {
                    pdata.Err_str = "※目地エラー！【フラットコーナー：片側は必ず ”Ｅ” 目地】";
                }
            }
            // Quotes are doubled as in Kikakuhin_Chk, and a null Meji searches for an empty value.
            DataRow[] dr = stddata.standard.MejiT.Select("Meji = '" + (Meji ?? "").Replace("'", "''") + "'");  // 目地から検索
            if (dr.Length != 0)                                     // あったか？
            {
                ret = true;
            }

            // Code 0019 on part F accepts only EE, even when the table holds other joints.
            if ( P_Code == "0019" && P_Bui == "F")
            {
                if (Meji != "EE") ret = false;
            }
            return ret;
        }
        /// <summary> 長さはあっている 支点間 ビ＋横レンジの場合は横レンジ
        static public bool Distance_Chk(string P_Bui, double P_Atsu, double P_Length, double A_L1, double A_L2, double P_Distance, double W_Plus)
        {
            // Failing branches only set the message, since ret starts false; passing branches set
            // ret true.
            bool ret = false;
            pdata.Err_str = "※支点間チェックエラー！【ありょ！・原因不明だがにゃ】";
            // Dis is the span used for the minimum and Dis2 the span used for the maximum.
            // One-sided, Dis subtracts six times the thickness and Dis2 subtracts 80: length 3000,
            // S 200, thickness 100 give 2200 and 2720. An entered distance overrides both.
            double L = Math.Min(A_L1, A_L2);
            double S = Math.Max(A_L1, A_L2);
            double Dis = P_Length - A_L1 - A_L2;                        // 支点間
            double Dis2 = P_Length - A_L1 - A_L2;                       // 支点間2
            double si = stddata.standard.si;
            if (L == 0 && S != 0)
            {
                Dis = P_Length - A_L1 - A_L2 - 6 * P_Atsu;
                Dis2 = P_Length - A_L1 - A_L2 - 80;
            }
            if (P_Distance != 0)                                // 支点間入力が有った時
            {
                Dis = P_Distance;
                Dis2 = P_Distance;
            }
            // The maximum span is capped at 35 times the thickness, e.g. thickness 100 allows at
            // most 3500.
            if (si > 35 * P_Atsu) si = 35 * P_Atsu;
            // An over-long span passes only for part P. Otherwise, an anchor beyond half the
            // length fails except on parts B and L.
            if (Dis2 > si)
            {
                if (P_Bui == "P") ret = true;
                else pdata.Err_str = "※支点間（アンカー間）を" + si + "以下として下さい！";
            }
            else if (P_Bui != "B" && P_Bui != "L" && (A_L1 > P_Length / 2 || A_L2 > P_Length / 2))
            {
                pdata.Err_str = "※アンカー：パネル長さの１/2以下として下さい！";
            }
            else
            {
                // Without anchors the span passes. With anchors and an empty P_Bui, neither branch
                // below runs and the result stays false.
                if (S != 0)
                {
                    if (P_Bui.Length > 0 && P_Bui != "B")
                    {
                        if (P_Length >= 1000)
                        {
                            if (Dis < 400)
                            {
                                pdata.Err_str = "※支点間（アンカー間）を400以上として下さい！";
                            }
                            else ret = true;
                        }
                        else
                        {
                            if (Dis < 300)
                            {
                                pdata.Err_str = "※支点間（アンカー間）を300以上として下さい！";
                            }
                            else ret = true;
                        }

                        // Part L has load-specific minimums: 400 at a positive load of exactly
                        // 3300, and 300 at exactly 3000 (also for panels of 1000 or longer).
                        // Other loads keep the result above.
                        if (P_Bui == "L")
                        {
                            if (Dis < 400 && W_Plus == 3300)
                            {
                                pdata.Err_str = "※支点間（アンカー間）を400以上として下さい！";
                                ret = false;
                            }
                            else if (Dis < 300 && W_Plus == 3000)
                            {
                                pdata.Err_str = "※支点間（アンカー間）を300以上として下さい！";
                                ret = false;
                            }
                            else if (W_Plus == 3000) ret = true;
                        }

                    }
                    // Part B uses the load instead of the length: a positive load of 3100 or more
                    // needs 400, otherwise 300.
                    if (P_Bui.Length > 0 && P_Bui == "B")
                    {
                        if (W_Plus >= 3100)
                        {
                            if (Dis < 400)
                            {
                                pdata.Err_str = "※支点間（アンカー間）を400以上として下さい！";
                            }
                            else ret = true;
                        }
                        else
                        {
                            if (Dis < 300)
                            {
                                pdata.Err_str = "※支点間（アンカー間）を300以上として下さい！";
                            }
                            else ret = true;
                        }
                    }
                }
                else ret = true;
            }
            return ret;
        }
        /// <summary>持ち出しチェック
        static public bool Out_Chk(string P_Code, string P_Bui, double P_Atsu, double P_Length, double A_L1, double A_L2, double P_Distance)
        {
            // The first failure in the 6D and 0019 tests returns at once. In other groups, the
            // later 036 test replaces the earlier result.
            bool ret = false;
            pdata.Err_str = "※持出チェックエラー！【ありょ！・原因不明だがにゃ】";
            double out_min = 80;

            // As in Ank_Chk, the group comes from stddata.standard.id.
            string code3 = stddata.standard.id.Substring(0, 3);
            double L = Math.Min(A_L1, A_L2);
            double S = Math.Max(A_L1, A_L2);
            double Dis = P_Length - A_L1 - A_L2;                          // 支点間
            double Dis2 = P_Length - A_L1 - A_L2;                         // 支点間
            // With an entered distance and an anchor, the smaller side is derived again, e.g.
            // length 3000, distance 2600 and S 200 give L 200, and S becomes the larger of the
            // two.
            if (P_Distance != 0)                                          // 支点間入力が有った時
            {
                if (S != 0) L = P_Length - P_Distance - S;
                S = Math.Max(L, S);
            }
            // Each given anchor must be at least 80.
            if ((A_L1 != 0 && A_L1 < out_min)
                || (A_L2 != 0 && A_L2 < out_min))
            {
                pdata.Err_str = "※アンカーは" + out_min + "mm以上を指定して下さい！【アンカー寸法確認】";
                return false;
            }

            if (code3 == "001" || code3 == "002" || code3 == "005")
            {
                // The overhang may not exceed six times the thickness, e.g. 360 for thickness 60.
                if (S > P_Atsu * 6)
                {
                    pdata.Err_str = "※持出しが" + (P_Atsu * 6) + "(6D)を超えてます！【アンカー寸法確認】";
                    return false;
                }
                ret = true;

                // Code 0019 needs part F with both sides exactly 90, or part V with 80 to mo; any
                // other part fails.
                if ( P_Code == "0019" ) {
                    if (P_Bui == "F")
                    {
                        if (L != 90 || S != 90)
                        {
                             pdata.Err_str = "※アンカー両側は90mm以外指定不可【アンカー寸法確認】";
                            return false;
                        }
                     return true;
                    }
                    if (P_Bui == "V" )
                    {
                        if (S > stddata.standard.mo || L < 80)
                        {
                        pdata.Err_str = "※アンカーは80～" + stddata.standard.mo + "mm内で指定して下さい【アンカー寸法確認】" + S + "," + L;
                         return false;
                        }
                     return true;
                    }
                     pdata.Err_str = "※出窓の場合、部位はＶ or Ｆのどちらかを指定して下さい！【部位確認】";
                    return false;
                }
            }
            else
            {
                if (S > stddata.standard.mo)
                {
                    pdata.Err_str = "※アンカーは80～" + stddata.standard.mo + "mm内で指定して下さい【アンカー寸法確認】";
                    ret = false;
                }
                else ret = true;

                // Group 036 also needs the smaller side exactly 90 and the larger from 100 to mo.
                if (code3 == "036")
                {
                    if (S > stddata.standard.mo || S < 100 || L != 90)
                    {
                        pdata.Err_str = "※アンカーは基準側90mmのみ、可変側100～" + stddata.standard.mo + "mm内で指定して下さい【アンカー寸法確認】" + S + "," + L;
                        ret = false;
                    }
                    else ret = true;
                }
            }
            return ret;
        }
        /// <summary> 出窓のみ長さの制限がある。
        static public bool DemadoLength_Chk(double P_Haba, double P_Length)
        {
            // Later tests can only turn a pass into a failure, so the last failing test's message
            // is the one left.
            bool ret = false;
            pdata.Err_str = "※出窓長さチェックエラー！【ありょ！・原因不明だがにゃ】";
            // The width band picks the length cap into stddata.standard.dsai, e.g. width 460 falls
            // in 450–489 and uses d480; the stored value remains after the call.
            if (P_Haba >= 490) stddata.standard.dsai = stddata.standard.d600;
            if (P_Haba < 490 && P_Haba >= 450) stddata.standard.dsai = stddata.standard.d480;
            if (P_Haba < 450 && P_Haba >= 410) stddata.standard.dsai = stddata.standard.d440;
            if (P_Haba < 410 && P_Haba >= 370) stddata.standard.dsai = stddata.standard.d400;
            if (P_Haba < 370 && P_Haba >= 330) stddata.standard.dsai = stddata.standard.d360;
            if (P_Haba < 330) stddata.standard.dsai = stddata.standard.d320;
            if (P_Length > stddata.standard.dsai)
            {
                pdata.Err_str = "※長さが" + stddata.standard.dsai + "を超えています！【パネル長さ確認】";
                // Tests sai, not dsai, so the recheck text appears only when the general maximum
                // is 0.
                if (stddata.standard.sai == 0)
                {
                    pdata.Err_str = "※前の画面に戻り、入力条件を確認して下さい【パネル標準外では？】";
                }
                ret = false;
            }
            else
            {
                if (P_Length < stddata.standard.LMin)
                {
                    pdata.Err_str = "※長さは、" + stddata.standard.LMin + "以上を指定して下さい！【パネル長さ確認】";
                    ret = false;
                }
                else ret = true;
            }

            if (pdata.reverse == 1 && P_Length > 5000)
            {
                pdata.Err_str = "※反転不可！【パネル長さ5000mm以内】";
                ret = false;
            }
            if (P_Length % stddata.standard.LPit != 0)
            {
                pdata.Err_str = "※長さピッチエラー！【ピッチ確認】：" + stddata.standard.LPit;
                ret = false;
            }
            return ret;
        }
    } // 制御終わり
}
