/*
 * Checks a panel section in bending and shear. Mage_Value calls ditail_calc twice, swapping the
 * two count arguments, to get a moment capacity for each face. It compares those capacities, and a
 * shear capacity, with demands built from BHaba, Wp, Wm, L and the hole distance, and writes
 * pass/fail flags and messages to public fields. On a bending failure it searches downward for a
 * lower weight that passes. type supplies per-type constants and also sets the field fs; the
 * rounding helpers fix the decimals of each result.
 */
using System;

namespace bririmex
{
    class MageCalc
    {
    
//Declare Variable	

            public int    fs              ;//横引張耐力[KN]
            public double i_p             ;//内径 上フォームメインの内径
            public double i_m             ;//内径 下フォームメインの内径
            public double M_p             ;//芯材重量[kg] 上フォームの本体重量
            public double M_m             ;//芯材重量[kg] 下フォームの本体重量
            public double W_p             ;//外装材重量[kg] 上フォームの外装重量
            public double W_m             ;//外装材重量[kg] 下フォームの外装重量
            public double Wp;
            public double Wm;
            public double BHaba;//本体幅
            public double Nagasa;//長さ
            public double Ana_h;
            public double Ana_n;
            public double Ana_c;
            public double AncL1;//アンカー外側端部距離 AncL1>=150mm
            public double AncL2;//アンカー内側端部距離 AncL2>=150mm
            public string Message;
            public string Message2;
            public bool MageResult;
            public string SMessage;
            public string SMessage2;
            public bool SResult;
        
            //フォーム本体基本情報計算		'10-01-01
            public bool init_Calc()
            {
                // Resets only these load fields; widths, lengths, hole values and results keep
                // their values.
                fs = 0;
                i_p = 0;
                i_m = 0;
                M_p = 0;
                M_m = 0;
                W_p = 0;
                W_m = 0;
                return true;
            }


            //足し算用 VisualBasicの2次元配列だとうまくいかないので
            public int plus(int a, int b)
            {
                // Plain int addition, which wraps on overflow in the default unchecked context.
                return a + b;
            }

            /// <summary>
            /// Picks a constant set by a: 2 and 3 share their first three values and differ in the
            /// fourth, while 1 or any other value uses the first set. b chooses the value returned:
            /// 1, 2, 3, or the fourth for anything else. Every call also writes the chosen second
            /// value into the field fs.
            /// </summary>
            public int type(int a, int b)
            {
                int D1 = 0;
                int D3 = 0;
                int D4 = 0;
            
                switch (a)
                {
                        
                    case 1:
                        D1 = 200;
                        fs = 12;
                        D3 = 18000;
                        D4 = 200;
                        break;
                    case 2:
                        D1 = 130;
                        fs = 8;
                        D3 = 12000;
                            D4 = 250;
                        break;
                    case 3:
                        D1 = 130;
                        fs = 8;
                        D3 = 12000;
                        D4 = 400;
                        break;
                    default:
                        D1 = 200;
                        fs = 12;
                        D3 = 18000;
                        D4 = 200;
                        break;
                }
                
                int ret = 0;
                switch (b)
                {
                    
                    case 1:
                        ret = D1;
                        break;
                    case 2:
                        ret = fs;
                        break;
                    case 3:
                        ret = D3;
                        break;
                    default:
                        ret = D4;
                        break;
                }//やはり完全リターンさせないといけない

                return ret;
            }

            public double dct(double fai, double kaburi)
            {
                // Example: fai 16 and kaburi 25 give 0.8 + 25 = 25.8.
                return fai / 10.0 / 2.0 + kaburi;
            }

            public double act(double fai, double haikin)
            {
                double pi = 3.14159265;
                // Example: fai 16 and a count of 4 give π × 0.8² × 4 ≈ 8.04, with π cut to eight
                // decimals.
                return pi * Math.Pow(fai / 10.0 / 2.0, 2) * haikin;
            }

            public double mathFloor(double i, double digit)
            {
                // Floors at the given decimal place: 12.349 with digit 2 gives 12.34. Negative
                // values move away from zero, so −1.231 gives −1.24.
                double fValue = System.Math.Floor((i * System.Math.Pow(10, digit))) / System.Math.Pow(10, digit);
                return fValue;
            } 


            public double mathRound(double i, double digit)

            {
                // Math.Round uses its default to-even rule at midpoints, so 2.5 with digit 0 gives
                // 2 and 3.5 gives 4.
                double fValue = System.Math.Round((i * System.Math.Pow(10, digit))) / System.Math.Pow(10, digit);
                return fValue;
            }


            public double mathRoundUp(double i, double digit)
            {
                double fValue;
                // Adds half a unit and then rounds, so 2.3 gives 3. A whole number lands on a
                // midpoint, where the to-even rule keeps 2 at 2 but turns 3 into 4.
                if (digit == 0)
                {
                    fValue = System.Math.Round(i + 0.5);
                }
                else
                {
                    fValue = System.Math.Round(i * System.Math.Pow(10, digit) + 0.5) / System.Math.Pow(10, digit);

                }
		
                return fValue;
            }


            public double[] Mage_Value(int t, double D, double b, double L, int HonsuA, int HonsuB, double fai, double kaburiA, double kaburiB)
            {
        
                // Returns c with slots 1–12: floored capacities, distributed weights, moment
                // demands, rounded Wp/Wm (or the lower passing weights found below), shear
                // demands, and shear capacities. Slot 0 stays 0.
                double[] re = new double[] { 0, 1, 2, 3 };

                double[] c = new double[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12 };
            
	
	
	//Ⅰの計算		

            re = ditail_calc(1, D, b, L, HonsuA, HonsuB, fai, kaburiA, kaburiB, 1);
            // The first call uses HonsuA with iM 1; the second swaps the counts and uses iM 2 to
            // give the opposite face. Only slot 2 (Mi3) of each result is kept, floored to a whole
            // number.
            double wa = mathFloor(re[2], 0);
            c[1] = mathFloor(wa, 0);
            re = ditail_calc(1, D, b, L, HonsuB, HonsuA, fai, kaburiA, kaburiB, 2);
            double wb = mathFloor(re[2], 0);
            c[2] = mathFloor(wb, 0);
            // Weight per 100 units of width: BHaba 500 and Wp 1 give 5.
            double wp = mathRound(BHaba / 100.0 * Wp, 0);
            double  wm = mathRound(BHaba / 100.0 * Wm, 0);
            c[3] = wp;
            c[4] = wm;
            // With x = Ana_n − AncL1, L(L − x) − (L − x)² equals x(L − x). The demand is therefore
            // |wp/100 · x(L − x)/2| rounded up; L 2000, x 500 and wp 5 give 18750.
            double tegatap = mathRoundUp(Math.Abs(wp / 100.0 * (L * (L - (Ana_n - AncL1)) - Math.Pow(L - (Ana_n - AncL1), 2)) / 2.0), 0);
            double tegatam = mathRoundUp(Math.Abs(wm / 100.0 * (L * (L - (Ana_n - AncL1)) - Math.Pow(L - (Ana_n - AncL1), 2)) / 2.0), 0);
            c[5] = tegatap;
            c[6] = tegatam;
            c[7] = mathRound(Wp, 0);//Wpは穴あけしても変化しないwp;!!!!!
            c[8] = mathRound(Wm, 0);//Wpは穴あけしても変化しないwm;!!!!!
            // Equals |wp(L/2 − x)|/100 rounded up, so the same numbers give 25.
            double Qp = mathRoundUp(Math.Abs((wp * L / 2.0 - wp * (Ana_n - AncL1)) / 100), 0);
            double Qm = mathRoundUp(Math.Abs((wm * L / 2.0 - wm * (Ana_n - AncL1)) / 100), 0);
            c[9] = Qp;
            c[10] = Qm;

            // Both faces get the same value. Example: b 50, D 10 and fai 16 give 50 × 7/8 × 7.7 ×
            // 12 = 4042.5, floored to 4042.
            double PIp = mathFloor(Math.Abs(b * 7.0 / 8.0 * (D - 1.5 - fai / 20.0) * 12 * 1), 0);//170214 ｆt＝1.5
            double PIm = PIp;

            c[11] = PIp;
            c[12] = PIm;
	
            // SMessage2 and Message2 are written only on success, so after a failure they keep any
            // earlier text.
            SResult = false;
	
            SMessage = "×：せん断ＮＧ！";
            if (PIp > Qp && PIm > Qm)
            {
                SResult = true;
                SMessage = "◎：せん断ＯＫ！";
                SMessage2 = "Qa(+,-)=(" + PIp.ToString() + "," + PIm.ToString() + ")　＞ Q(+,-)=(" + Qp.ToString() + "," + Qm.ToString() + ")";
            }


            MageResult = false;

            Message = "×：曲げＮＧ！";
            // Both faces must pass. A NaN capacity fails every comparison and lands in the else
            // branch.
            if (wa > tegatap && wb > tegatam)
            {
                MageResult = true;
                Message = "◎：曲げＯＫ！";
                Message2 = " M(+,-)=(" + wa.ToString() + "," + wb.ToString() + ") ＞ Mx(+,-)=(" + tegatap.ToString() + "," + tegatam.ToString() + ")";
            }
            else
            {
                // A NaN capacity also fails the wa <= tegatap test below, so the search is skipped
                // and the slot stays 0.
                if (double.IsNaN(wa))
                    c[7] = 0;//141201
                if (double.IsNaN(wb))
                    c[8] = 0;//141201

                //曲げＮＧだった場合は　壁重量を下げて許容値を探す

                if (wa <= tegatap)
                {
                    // Steps the weight down by 100 from Wp − 100 and stores the first n whose
                    // demand falls below the capacity. For example, Wp 450 tries 350, 250, 150 and
                    // 50; if none passes, c[7] keeps the rounded Wp.
                    for (double n = Wp - 100; n > 0; n -= 100)
                    {
                        wp = mathRound(BHaba / 100.0 * n, 0);
                        tegatap = mathRoundUp(Math.Abs(wp / 100.0 * (L * (L - (Ana_n - AncL1)) - Math.Pow(L - (Ana_n - AncL1), 2)) / 2.0), 0);
                        if (wa > tegatap)
                        {
                            c[7] = n;
                            break;
                        }
                    }
                }
                if (wb <= tegatam)
                {
                    // Same search for the other face, with the result going to c[8].
                    for (double n = Wm - 100; n > 0; n -= 100)
                    {
                        wm = mathRound(BHaba / 100.0 * n, 0);
                        tegatam = mathRoundUp(Math.Abs(wm / 100.0 * (L * (L - (Ana_n - AncL1)) - Math.Pow(L - (Ana_n - AncL1), 2)) / 2.0), 0);
                        if (wb > tegatam)
                        {
                            c[8] = n;
                            break;
                        }
                    }
                }
            }

            return c;
        }


        /// <summary>
        /// Returns [0, kc, Mi3, Igs]. kc is 0 × Xss1, so it is 0 for any finite Xss1, and
        /// Mage_Value reads only Mi3.
        /// </summary>
        public double[] ditail_calc(int t, double D, double b, double L, int HonsuA, int HonsuB, double fai, double kaburiA, double kaburiB, int iM)
          //						t Type，D寸折り曲げ直径，b横幅，L長さ ， HonsuA引張アンカー,HonsuB圧縮アンカー,fai主筋φ，kaburiAフォーム厚，kaburiB
        {
	
	
//						v_t			1		モジュールのType
//						v_D			200		変形したロールフォームの折り曲げ形状
//						v_b			700		モジュールの横幅
//						v_L			2000	モジュールの長さ
//						v_Honsu_t	4		Top側のアンカー本数
//						v_Honsu_b	3		裏側のアンカー本数
//						fai				16		主筋φ
//						v_kaburiTop		25		モジュールのTop側（左）のかぶり
//						v_kaburiBottom	25		モジュールのBottom側(右)のかぶり
	
	
	
        
        double a = type(t, 1);//引張強度 200
        double c = type(t, 2);//圧縮強度 8.0
        double d = type(t, 3);//弾性係数 18000
        double e = type(t, 4);//応力度
        double Ec = 175000;
        double Es = 20500000;
        double indexE = 100;//計算時のE
        double indexK = 14000;

        // n = 20500000 / 175000 ≈ 117.14.
        double n = Es / Ec;//ヤング係数比
        /***** k計算開始 *********/

        double dct1 = dct(fai, kaburiA);
        double dct2 = dct(fai, kaburiB);

        double acta = act(fai, HonsuA);
		double actb = act(fai, HonsuB);

        // D minus dct1 when iM is 1, otherwise D minus dct2.
        double Xss1 = D - dct2;
        if (iM == 1)
            Xss1 = D - dct1;

        // These are the ratio of the two act areas and the ratio of the second area to b·Xss1. A
        // zero count makes a ratio zero or infinite, and the resulting NaN or infinity flows on
        // into Mi3.
        double rokukakukeiRatioAA = acta / actb;
        double rokukakukeiRatioAAB = actb / (b * Xss1);
        double kc = 0 * Xss1;

       


                // kx is computed first because km1 and km2 both use it. km is the smaller of the
                // two: km1 is scaled by n and type value 1, km2 by type value 3.
                double kx = n * rokukakukeiRatioAAB * (Math.Sqrt(Math.Pow((1 + rokukakukeiRatioAA), 2) + 2.0 / n / rokukakukeiRatioAAB * (1 + rokukakukeiRatioAA * dct1 / Xss1)) - (1 + rokukakukeiRatioAA));
        double km1 = n * rokukakukeiRatioAAB * a / (3 * kx) * ((1 - kx) * (3 - kx) - rokukakukeiRatioAA * (kx - dct1 / Xss1) * (3 * dct1 / Xss1 - kx));
        double km2 = rokukakukeiRatioAAB * d / (3.0 * (1 - kx)) * ((1 - kx) * (3 - kx) - rokukakukeiRatioAA * (kx - dct1 / Xss1) * (3 * dct1 / Xss1 - kx));
        double km;
        if (km1 > km2)
            km = km2;
        else
            km = km1;
        


        double Mi1 = km * b * Math.Pow(Xss1, 2);//曲げ応力度by1
        double Mi2 = rokukakukeiRatioAAB * indexK / (3.0 * (1 - kx)) * ((1 - kx) * (3 - kx) - rokukakukeiRatioAA * (kx - dct1 / Xss1) * (3 * dct1 / Xss1 - kx)) * b * Math.Pow(Xss1, 2);//曲げ応力度by1限界
	
        // Mi000 is an area-weighted depth: bar areas scaled by n at their depths, plus the b·D
        // block at D/2, divided by the total scaled area. Igs is then taken about that depth.
        double Mi000 = (n * acta * dct1 + n * actb * (D - dct2) + b * D * D / 2) / (n * (acta + actb) + b * D);
        double Igs = b / 3.0 * (Math.Pow(D, 3) - 3 * D * D * Mi000 + 3 * D * Mi000 * Mi000) + n * acta * Math.Pow(Mi000 - dct1, 2) + n * actb * Math.Pow(Xss1 - Mi000, 2);
	
        double Mi0 = indexE * Igs / (D - Mi000);
        double Mi;
        // Mi is the smaller of the km-based Mi1 and Mi0 = indexE × Igs / (D − Mi000).
        if (Mi1 > Mi0)
            Mi = Mi0;
        else
            Mi = Mi1;

        double Mi3;
        // For t of 1 or less, Mi2 (the km2 expression with indexK in place of type value 3, times
        // b·Xss1²) can lower the result further; larger t uses Mi as is.
        if (t > 1)
            Mi3 = Mi;
        else
            if (Mi2 < Mi)
            Mi3 = Mi2;
        else
            Mi3 = Mi;

	
	/***** k計算終了 *********/
	
	
		double[] retern = new double[] { 0, 1, 2, 3 };
		retern[1] = kc;
		retern[2] = Mi3;
		retern[3] = Igs;
		
	 
            return (retern);
        }
	

	
	

//曲げ応力1
        public  double omegamwm(int t, int atusa, int haba,int b, int nagasa, int c, int M, int slflg)
        {

            // The slit formula built from c and haba is the default; slflg 0 replaces it with
            // 8M/(b·nagasa²) × 10000. Example: M 1000, b 100 and nagasa 100 give 80. For t above
            // 1, every branch subtracts 650 × atusa / 100, and the result is floored to 3
            // decimals.
            double calc;
            if (t > 1)
                calc = 2.0 * M / 100 / (c / 100.0 * (nagasa - c) / 100 * haba / 100) - 650 * atusa / 100.0;
            else
                calc = 2.0 * M / 100 / (c / 100.0 * (nagasa - c) / 100 * haba / 100);

            if (slflg == 0)
            {
                if (t > 1)
                    calc = 8 * M / (b * Math.Pow(nagasa, 2)) * 10000 - 650 * atusa / 100.0;
                else
                    calc = 8 * M / (b * Math.Pow(nagasa, 2)) * 10000;

            }

            return mathFloor(calc, 3);
        }



        //せん断応力度
        public double omegamws(int t, int atusa, int b, int haba, int nagasa, int fai, double kaburiB, int c, int slflg)
        {

            // This fs is a local taken from type's second value, but calling type still overwrites
            // the field fs.
            double fs = type(t, 2);
            double PI4 = dct(fai, kaburiB);
            double PI3 = 10 - PI4;
            double H = 0 * PI3;

            double calc;
            // The branches follow omegamwm: the slit formula by default, the nagasa formula for
            // slflg 0, and a subtraction of 650 × atusa / 100 for t above 1.
            if (t > 1)
                calc = b * H * fs / ((nagasa / 2.0 - c) / 100 * haba / 100) - 650 * atusa / 100.0;
            else
                calc = b * H * fs / ((nagasa / 2.0 - c) / 100 * haba / 100);

            if (slflg == 0)//スリットがない場合
            {
                if (t > 1)
                    calc = 2 * H * fs / nagasa * 10000 - 650 * atusa / 100.0;
                else
                    calc = 2 * H * fs / nagasa * 10000;

            }
            return mathFloor(calc, 3);
        }

        //変形
        public double omegamwt(int t, int atusa, int b, int nagasa, int lg)
        {

            double fc = 175000;
            // E is type's fourth value; for example, t 2 gives 250.
            double E = type(t, 4);//軸弾性係数
            double calc;
            // The power and products are taken in double, so a large nagasa does not overflow int
            // arithmetic; the result is floored to 3 decimals.
            if (t > 1)
                calc = 384 * fc * lg / (5 * b * Math.Pow(nagasa, 3) * E) * 10000 - 650 * atusa / 100.0;
            else
                calc = 384 * fc * lg / (5 * b * Math.Pow(nagasa, 3) * E) * 10000;

            return mathFloor(calc, 3);
        }
        
        public double notMinus(double n)
        {
            // Absolute value: −3.5 gives 3.5.
            double ret = n;
            if (n < 0)
            {
                ret = n * -1.0;
            }

            return ret;
        }

    }

  
}
