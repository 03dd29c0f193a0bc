/*
 * Computes wind pressures on building walls and roofs from a terrain category, the building
 * height, a reference wind speed and the roof geometry. KRValue turns the terrain category s into
 * a gradient height and exponent, then derives the velocity pressure and the wall coefficients.
 * R1Value, R2Value and R3Value each derive roof coefficients from roof pitch or roof proportions,
 * with a gust factor interpolated linearly between 5 m and 40 m. None of these four returns a
 * value: each writes numbers and explanatory note strings into static fields of the nested
 * WindParameters, so a later call overwrites what an earlier one left. WGet runs KRValue and then
 * R1Value at 0°, and reads those fields back to build four rounded pressures, so KRValue has to
 * run before any velocity pressure is read.
 */
using System;

namespace bririmex
{
    /// <summary>
    /// Holds only static methods; every intermediate and final value lives in WindParameters, so
    /// callers read results from there after a call.
    /// </summary>
    class KazeCalc
    {
        // 風圧力計算
        // 戻り値  [0] ；外圧 [1]；内圧(＋) [2]；内圧(－) [3]
        public static double[] WGet(int s, double h, int Vo, double MZ)
        {
            // The result comes from shared state: KRValue fills the velocity pressure and wall
            // peaks, R1Value fills the roof peaks, and this method only combines them. With s = 1,
            // h = 10, Vo = 34 and MZ = 10, the velocity pressure is about 689.9 and the array
            // comes out as {2090, -1517, 345, -2966}.
            double VGpe1 = 0;
            double VGpe2 = 0;

            double R1CpeGpeP1 = 0;
            double R1CpeGpeMa1 = 0;
            double R1CpeGpeMb1 = 0;
            double R1CpeGpeMc1 = 0;
            double R1CpeGpeMd1 = 0;

            // Each element passes through Math.Ceiling, so all four are whole numbers; negative
            // products round toward zero, so -1517.78 becomes -1517.
            double[] q = new double[4];
            // Must come first, because it sets VelocityPressure, WallPositivePeak and
            // VCpeGpeMSide, which q[0] and q[1] read.
            KRValue(s, h, Vo, MZ);


            //平成12年5月31日　建設省告示1454号　２－３　ロ、ハ、ニを使用
            //屋根面狭義の以下を採用する

            R1Value(s, h, 0);		//傾斜０°

            // The roof call above uses pitch 0, which makes Roof1PressureCoefficient 0 and
            // Roof1NegativeC -4.3. VGpe1 is subtracted from the positive peaks, so -0.5 adds 0.5
            // to them, while VGpe2 = 0 leaves the negative coefficients unchanged.
            VGpe1 = -0.5;//[-0.5]
            VGpe2 = 0;


            R1CpeGpeP1 = KazeCalc.WindParameters.WallPositivePeak - VGpe1;
            R1CpeGpeMa1 = KazeCalc.WindParameters.VCpeGpeMCenter - VGpe2;
            R1CpeGpeMb1 = KazeCalc.WindParameters.VCpeGpeMSide - VGpe2;

            // For the example in the method comment, WallPositivePeak is 1 × 2.5286 and becomes
            // 3.0286 once the 0.5 is added, so q[0] = Ceiling(689.9 × 3.0286) = 2090. q[1] uses
            // the corner value -2.2 from KRValue and gives -1517.
            q[0] = Math.Ceiling((KazeCalc.WindParameters.VelocityPressure * R1CpeGpeP1)); //外圧
            q[1] = Math.Ceiling((KazeCalc.WindParameters.VelocityPressure * R1CpeGpeMb1)); //内圧＋



            // Each roof coefficient is rounded up at the fourth decimal before use; with pitch 0
            // the positive peak is 0, so R1CpeGpeP1 is exactly 0.5.
            R1CpeGpeP1 = Math.Ceiling((KazeCalc.WindParameters.Roof1PositivePeak - VGpe1) * 10000) / 10000;
            R1CpeGpeMa1 = Math.Ceiling((KazeCalc.WindParameters.Roof1NegativeA - VGpe2) * 10000) / 10000;
            R1CpeGpeMb1 = Math.Ceiling((KazeCalc.WindParameters.Roof1NegativeB - VGpe2) * 10000) / 10000;
            R1CpeGpeMc1 = Math.Ceiling((KazeCalc.WindParameters.Roof1NegativeC - VGpe2) * 10000) / 10000;
            R1CpeGpeMd1 = Math.Ceiling((KazeCalc.WindParameters.Roof1NegativeD - VGpe2) * 10000) / 10000;

            q[2] = Math.Ceiling((KazeCalc.WindParameters.VelocityPressure * R1CpeGpeP1)); //外圧
            // q[3] takes the 0° value -4.3 of Roof1NegativeC: 689.9 × -4.3 = -2966.57, which
            // Ceiling turns into -2966. q[2] is Ceiling(689.9 × 0.5) = 345.
            q[3] = Math.Ceiling((KazeCalc.WindParameters.VelocityPressure * R1CpeGpeMc1)); //内圧

            return q;
        }

        // 高さによる風力係数
        public static void KRValue(int s, double h, int Vo, double MZ)
        {
            // Sets the terrain constants from s, then the velocity pressure from the larger of h
            // and 5, the wall height coefficient from h and MZ, the wall gust factor from MZ
            // alone, and the wall negative coefficients from h alone. Everything goes to
            // WindParameters and nothing is returned.
            double VGpe1 = 0;
            double VGpe2 = 0;


            // s is the zero-based terrain category, as in R1Value: s = 0 and s = 1 get ZG 250 m and
            // 350 m. Every other value takes 450 m and α = 0.2.
            if (s == 0)
            {
                KazeCalc.WindParameters.TerrainBaseHeight = 5;
                KazeCalc.WindParameters.GradientHeight = 250;
                KazeCalc.WindParameters.ExposureExponent = 0.1;
            }
            else
                if (s == 1)
                {
                    KazeCalc.WindParameters.TerrainBaseHeight = 5;
                    KazeCalc.WindParameters.GradientHeight = 350;
                    KazeCalc.WindParameters.ExposureExponent = 0.15;
                }
                else
                {
                    KazeCalc.WindParameters.TerrainBaseHeight = 5;
                    KazeCalc.WindParameters.GradientHeight = 450;
                    KazeCalc.WindParameters.ExposureExponent = 0.2;
                }

            // Er = 1.7(H/ZG)^α and q = 0.6 Er² Vo² follow; q is in N/m² when Vo is in m/s.
            // Example: s = 1, h = 10, Vo = 34 gives Er ≈ 0.997 and q ≈ 690.
            KazeCalc.WindParameters.EffectiveHeight = 5;
            // Clamps the height from below: any h up to 5, including zero or a negative value, is
            // replaced by 5, so the exposure coefficient never uses a height under 5.
            if (KazeCalc.WindParameters.TerrainBaseHeight - h < 0)
                KazeCalc.WindParameters.EffectiveHeight = h;

            // 建築物の平均風速（基準風速 Vo｜地表面粗度区分）
            KazeCalc.WindParameters.ExposureCoefficient = 1.7 * Math.Pow(KazeCalc.WindParameters.EffectiveHeight / KazeCalc.WindParameters.GradientHeight, KazeCalc.WindParameters.ExposureExponent);
            // 速度圧

            KazeCalc.WindParameters.VelocityPressure = 0.6 * Math.Pow(KazeCalc.WindParameters.ExposureCoefficient, 2) * Math.Pow(Vo, 2);

            // The coefficient is 1 up to h = 5; above that it is (Z/H)^(2α), with Z raised to 5
            // when MZ ≤ 5. For example, s = 1, h = 20 and MZ = 10 give (0.5)^0.3 ≈ 0.812.
            if (h <= 5)
            {
                KazeCalc.WindParameters.WallPressureCoefficient = 1;
                KazeCalc.WindParameters.WallPressureNote = "∵Ｈ≦５";
            }
            else
            {
                if (h > 5 && MZ <= 5)
                {
                    //Z＜=５
                    KazeCalc.WindParameters.WallPressureCoefficient = Math.Pow(5 / h, 2 * KazeCalc.WindParameters.ExposureExponent);
                    KazeCalc.WindParameters.WallPressureNote = "∵Ｈ＞５ かつ Ｚ≦５ [=(5/H)^(2α)]";
                }
                else
                {
                    if (h > 5 && MZ > 5)
                    {
                        //Z＞５
                        KazeCalc.WindParameters.WallPressureCoefficient = Math.Pow(MZ / h, 2 * KazeCalc.WindParameters.ExposureExponent);
                        KazeCalc.WindParameters.WallPressureNote = "∵Ｈ＞５ かつ Ｚ＞５ [=(Z/H)^(2α)]";
                    }
                }
            }


            // Gpe pairs here are keyed 0 to 3, as in R1Value. Any other s leaves both at 0, so the
            // wall gust factor and positive peak become 0.
            if (s == 0)//'1:gpe[5]=2.2gpe[40] =1.9
            {
                // s = 2 and s = 3 share the same pair, so those two categories give equal gust
                // factors.
                VGpe1 = 2.2;
                VGpe2 = 1.9;
            }
            else if (s == 1)
            {
                VGpe1 = 2.6;
                VGpe2 = 2.1;
            }
            else if (s == 2)
            {
                VGpe1 = 3.1;
                VGpe2 = 2.3;
            }
            else if (s == 3)
            {
                VGpe1 = 3.1;
                VGpe2 = 2.3;
            }


            // The gust factor is continuous from Gpe[5] at Z = 5 to Gpe[40] at Z = 40. For s = 1
            // and MZ = 22.5 it is 2.6 - 0.5/35 × 17.5 = 2.35.
            if (MZ <= 5)
            {
                ///Z＜=５
                KazeCalc.WindParameters.WallGustFactor = VGpe1;
                KazeCalc.WindParameters.WallGustNote1 = "∵Ｚ≦５";
                KazeCalc.WindParameters.WallGustNote2 = "";
            }
            else
                if (MZ > 5 && MZ < 40)
                {
                    //Z＞５
                    KazeCalc.WindParameters.WallGustFactor = VGpe1 - (VGpe1 - VGpe2) / (40 - 5) * (MZ - 5);
                    // The note embeds both Gpe values, so it changes with s as well as with MZ.
                    KazeCalc.WindParameters.WallGustNote1 = "∵5<Z<40、地表面粗度区分条件により、Gpe[5]=" + VGpe1.ToString() + "、Gpe[40]=" + VGpe2.ToString();
                    KazeCalc.WindParameters.WallGustNote2 = "  Gpe[40]-(Gpe[40]-Gpe[5])/(40-5)x(Z-5)";
                }
                else
                {
                    if (MZ >= 40)
                    {
                        //Z＞＝４０
                        KazeCalc.WindParameters.WallGustFactor = VGpe2;
                        KazeCalc.WindParameters.WallGustNote1 = "∵Ｚ≧４０";
                        KazeCalc.WindParameters.WallGustNote2 = "";
                    }
                    else
                    {

                        // Reached only when MZ is NaN, because every comparison with NaN is false;
                        // the factor then falls back to the 40 m value and both notes are empty.
                        KazeCalc.WindParameters.WallGustFactor = VGpe2;
                        KazeCalc.WindParameters.WallGustNote1 = "";
                        KazeCalc.WindParameters.WallGustNote2 = "";
                    }
                }

            // The product of the height coefficient and the gust factor; in the WGet example it is
            // 1 × 2.5286.
            KazeCalc.WindParameters.WallPositivePeak = KazeCalc.WindParameters.WallPressureCoefficient * KazeCalc.WindParameters.WallGustFactor;


            // Negative wall values depend on h only. The corner (Side) and centre values stay flat
            // up to 45 m, move linearly to the 60 m values, then stay flat. At h = 52.5 the side
            // value is -2.2 - 0.8/15 × 7.5 = -2.6 and the centre value is -2.1. If h is NaN, no
            // branch runs and both fields keep what an earlier call stored.
            if (h <= 45)//'形態、屋根面全体の平均高さによる係数
            {
                ///Hi<=45
                KazeCalc.WindParameters.VCpeGpeMSide = -2.2;
                KazeCalc.WindParameters.VCpeGpeMCenter = -1.8;
                KazeCalc.WindParameters.WallNegativeNote1 = "∵Ｈ≦４５ CpeGpe=-2.2(-1.8)：隅部(中央)";
                KazeCalc.WindParameters.WallNegativeNote2 = "";
            }
            else
            {
                if (h > 45 && h < 60)
                {
                    ///45<Hi<60
                    KazeCalc.WindParameters.VCpeGpeMSide = -2.2 - (-2.2 - (-3.0)) / (60 - 45) * (h - 45);
                    KazeCalc.WindParameters.VCpeGpeMCenter = -1.8 - (-1.8 - (-2.4)) / (60 - 45) * (h - 45);
                    KazeCalc.WindParameters.WallNegativeNote1 = "∵45<Ｈ<60 CpeGpe[45]=-2.2(1.8)、CpeGpe[60]=-3.0(-2.4) ：隅部(中央)";
                    KazeCalc.WindParameters.WallNegativeNote2 = "　(=CpeGpe[45]+(CpeGpe[60]-CpeGpe[45])/(60-45)x(H-45))";
                }
                else
                {
                    if (h >= 60)
                    {
                        ///h>=60
                        KazeCalc.WindParameters.VCpeGpeMSide = -3;
                        KazeCalc.WindParameters.VCpeGpeMCenter = -2.4;
                        KazeCalc.WindParameters.WallNegativeNote1 = "∵Ｈ≧６０ CpeGpe=-3.0(-2.4)：隅部(中央)";
                        KazeCalc.WindParameters.WallNegativeNote2 = "";
                    }
                }
            }
        }

        // AIJ　1999　屋根面の風力係数
        public static void R1Value(int s, double h, double Kakudo)
        {
            // Derives roof values from the pitch Kakudo and the height h. It computes a positive
            // coefficient that rises with pitch, its product with a gust factor, and four negative
            // coefficients A to D, of which only C and D vary with pitch. MZ plays no part here.
            double H2 = 0;
            double H3 = 0;
            double VGpe1 = 0;
            double VGpe2 = 0;


            if (Kakudo < 10)
            {
                // Below 10° the positive coefficient is 0, so Roof1PositivePeak is 0 whatever the
                // gust factor.
                KazeCalc.WindParameters.Roof1PressureCoefficient = 0;
            }
            else
            {
                if (Kakudo > 0 && Kakudo < 30) //'屋根面
                {
                    // Pitches under 10° are handled above, so this branch takes exactly 10 ≤ θ <
                    // 30. The coefficient rises from 0 at 10° to 0.2 at 30°, so 20° gives 0.1.
                    H2 = 0.2;//'30'
                    H3 = 0;//'と'って'る
                    //'勾配が30゜を超える場合は片流れ、切妻、陸屋根、その他でCpe = 0.8 or 0.4 としている。
                    //'当初は30度未満も切妻、片流れにしていたがルートCｎに強度をつくるため
                    // このままとしておく(2003.8.21)
                    KazeCalc.WindParameters.Roof1PressureCoefficient = H3 + (H2 - H3) / 20 * (Kakudo - 10);
                }
                else
                    if (Kakudo >= 10 && Kakudo < 30)
                    {
                        H2 = 0.2;//'30'
                        H3 = 0;//'と'って'る
                        //'勾配が30゜を超える場合は片流れ、切妻、陸屋根、その他でCpe = 0.8 or 0.4 としている。
                        //'当初は30度未満も切妻、片流れにしていたがルートCｎに強度をつくるため
                        // このままとしておく(2003.8.21)
                        KazeCalc.WindParameters.Roof1PressureCoefficient = H3 + (H2 - H3) / 20 * (Kakudo - 10);
                    }
                    else
                        if (Kakudo >= 30 && Kakudo < 45)
                        {
                            ///30<θ<45
                            H2 = 0.4;
                            // The coefficient rises from 0.2 at 30° to 0.4 at 45°; 37.5° gives
                            // 0.3.
                            H3 = 0.2;
                            KazeCalc.WindParameters.Roof1PressureCoefficient = H3 + (H2 - H3) / 15 * (Kakudo - 30);
                        }
                        else
                        {
                            ///θ>＝４５
                            H2 = 0.8;
                            // Starts at 0.4 and keeps growing with no upper clamp, reaching 0.8 at
                            // 90°.
                            H3 = 0.4;
                            KazeCalc.WindParameters.Roof1PressureCoefficient = H3 + (H2 - H3) / 45 * (Kakudo - 45);
                        }
            }

            //----- [ Gpe 値 ]
            if (s == 0)//' 1'Gpe[5]=2.2gpe[40] =1.9
            {
                // Same Gpe table as in KRValue; any s outside 0 to 3 leaves both values at 0 and
                // makes the roof gust factor 0.
                VGpe1 = 2.2;
                VGpe2 = 1.9;
            }
            else
                if (s == 1)
                {
                    VGpe1 = 2.6;
                    VGpe2 = 2.1;
                }
                else
                    if (s == 2)
                    {
                        VGpe1 = 3.1;
                        VGpe2 = 2.3;
                    }
                    else
                        if (s == 3)
                        {
                            VGpe1 = 3.1;
                            VGpe2 = 2.3;
                        }
            // Unlike the wall gust factor in KRValue, this one is interpolated on the building
            // height h, not on MZ.
            if (h <= 5)
            {
                ///h<=5
                KazeCalc.WindParameters.Roof1GustFactor = VGpe1;
                KazeCalc.WindParameters.Roof1GustNote1 = "∵Ｈ≦５";
                KazeCalc.WindParameters.Roof1GustNote2 = "";
            }
            else
                if (h > 5 && h < 40)
                {
                    ///5<h<40
                    KazeCalc.WindParameters.Roof1GustFactor = VGpe1 - (VGpe1 - VGpe2) / (40 - 5) * (h - 5);
                    KazeCalc.WindParameters.Roof1GustNote1 = "∵5<H<40、地表面粗度区分条件により、Gpe[5]=" + VGpe1.ToString() + "、Gpe[40]=" + VGpe2.ToString();
                    KazeCalc.WindParameters.Roof1GustNote2 = "  Gpe[40]-(Gpe[40]-Gpe[5])/(40-5)x(Z-5)";
                }
                else
                    if (h >= 40)
                    {
                        ///h>=40
                        KazeCalc.WindParameters.Roof1GustFactor = VGpe2;
                        KazeCalc.WindParameters.Roof1GustNote1 = "∵Ｈ≧４０";
                        KazeCalc.WindParameters.Roof1GustNote2 = "";
                    }
                    else
                    {

                        // Reached only when h is NaN; the factor then takes the 40 m value.
                        KazeCalc.WindParameters.Roof1GustFactor = VGpe2;
                        KazeCalc.WindParameters.Roof1GustNote1 = "";
                        KazeCalc.WindParameters.Roof1GustNote2 = "";
                    }

            KazeCalc.WindParameters.Roof1PositivePeak = KazeCalc.WindParameters.Roof1PressureCoefficient * KazeCalc.WindParameters.Roof1GustFactor;//正圧

            // A is fixed at -2.5 and B at -3.2 for every pitch. C and D start at -3.2, and the
            // pitch checks below replace C up to 20° and D between 10° and 30°.
            KazeCalc.WindParameters.Roof1NegativeA = -2.5;//'周辺'だからh/dの影響は少ないと考える・・・一つの値で代用しています

            KazeCalc.WindParameters.Roof1NegativeB = -3.2;//H2＝H3の値-2.5
            KazeCalc.WindParameters.Roof1NegativeC = -3.2;
            KazeCalc.WindParameters.Roof1NegativeD = -3.2;

            //簡略式の様子によっては、勾配が０°に近い場合は陸屋根の数値を使うようにしておいたほうが
            //構造は安全のような気が・・・
            if (Kakudo <= 10)
            {
                ///θ <＝10
                KazeCalc.WindParameters.Roof1NegativeC = -4.3;
                // At or below 10° only C changes, to -4.3, while D keeps -3.2; this -4.3 is the
                // value WGet reads for q[3].
                KazeCalc.WindParameters.Roof1NegativeNote1 = "∵θ≦１０により";
                KazeCalc.WindParameters.Roof1NegativeNote2 = "";
            }
            else
            {
                if (Kakudo > 10 && Kakudo <= 20)
                {
                    ///10<θ<20
                    H2 = -3.2;
                    H3 = -4.3;
                    // Between 10° and 20°, C moves from -4.3 to -3.2 and D from -3.2 to -5.4, so
                    // 15° gives C = -3.75 and D = -4.3. Ceiling at four decimals rounds these
                    // negative values toward zero.
                    KazeCalc.WindParameters.Roof1NegativeC = Math.Ceiling((H3 + (H2 - H3) / 10 * (Kakudo - 10)) * 10000) / 10000;
                    H2 = -5.4;//狭義--->
                    H3 = -3.2;
                    KazeCalc.WindParameters.Roof1NegativeD = Math.Ceiling((H3 + (H2 - H3) / 10 * (Kakudo - 10)) * 10000) / 10000;
                    KazeCalc.WindParameters.Roof1NegativeNote1 = "∵10<θ<20により";
                    KazeCalc.WindParameters.Roof1NegativeNote2 = "";

                }
                else
                    if (Kakudo > 20 && Kakudo < 30)
                    {
                        ///20<θ<30
                        H2 = -3.2;
                        H3 = -5.4;
                        // D climbs back from -5.4 at 20° to -3.2 at 30°, so 25° gives -4.3. From
                        // 30° up, neither C, D nor the notes are set: the coefficients stay -3.2,
                        // and the note fields keep what an earlier call wrote, or null before any
                        // call.
                        KazeCalc.WindParameters.Roof1NegativeD = Math.Ceiling((H3 + (H2 - H3) / 10 * (Kakudo - 20)) * 10000) / 10000;
                        KazeCalc.WindParameters.Roof1NegativeNote1 = "∵θ≧３０により";
                        KazeCalc.WindParameters.Roof1NegativeNote2 = "";

                    }
            }

        }

        //-------- AIJ1959年 Howells & Loveの簡易式
        public static void R2Value(int s, double h, double noki, double d)
        {
            // Derives a second roof coefficient from f = 2(h - noki) compared with d, and from
            // noki/d. Each band interpolates linearly in f/d between two lines in noki/d, and the
            // bands meet, so the value has no jumps at f/d = 0.05, 0.2, 0.3 and 0.5. It then adds
            // a gust factor on h, the product of the two, and two fixed negative values.
            double H2 = 0;
            double H3 = 0;
            double VGpe1 = 0;
            double VGpe2 = 0;

            //-- [f/d の判定]
            KazeCalc.WindParameters.RoofEffectiveLength = (h - noki) * 2;//'屋根勾配は６０度固定としているのでｆは値はとれる

            // 文献値(5/4)によると、±の絶対値とって等高線状に繋げている
            if ((KazeCalc.WindParameters.RoofEffectiveLength / d) <= 0.05)
            {
                //'f/dの値が0.05以下は0.1～－0.2(h/d)
                KazeCalc.WindParameters.Roof2PressureCoefficient = 0.1 + -0.2 * (noki / d);

                //'h／ｄが0.5以上の判定
                if ((noki / d) >= 0.5) KazeCalc.WindParameters.Roof2PressureCoefficient = 0;
            }
            else
            {
                if ((KazeCalc.WindParameters.RoofEffectiveLength / d) > 0.05 && (KazeCalc.WindParameters.RoofEffectiveLength / d) <= 0.2)
                //'f/dの値が0.05～0.2以下は0.1～－0.2(h/d)と0.2～－0.4(h/d)の間
                //'の直線補間
                {
                    // Example: h = 10, noki = 8 and d = 20 give f/d = 0.2 and noki/d = 0.4. Then
                    // H2 = 0.02 and H3 = 0.04, so the coefficient is 0.02 + 0.02/0.15 × 0.15 =
                    // 0.04.
                    H2 = 0.1 + -0.2 * (noki / d);
                    //'h／ｄが0.5以上の判定
                    if ((noki / d) >= 0.5) H2 = 0;

                    H3 = 0.2 + -0.4 * (noki / d);
                    //'h／ｄが0.5以上の判定
                    if ((noki / d) >= 0.5) H3 = 0;

                    KazeCalc.WindParameters.Roof2PressureCoefficient = H2 + (H3 - H2) / (0.2 - 0.05) * (KazeCalc.WindParameters.RoofEffectiveLength / d - 0.05);

                }
                else
                {
                    if ((KazeCalc.WindParameters.RoofEffectiveLength / d) > 0.2 && (KazeCalc.WindParameters.RoofEffectiveLength / d) <= 0.3)
                    //'f/dの値が0.2～0.3以下は0.2～－0.4(h/d)と0.3～－0.2(h/d)の間
                    //'の直線補間
                    {
                        H2 = 0.2 + -0.4 * (noki / d);
                        //'h／ｄが0.5以上の判定
                        if ((noki / d) >= 0.5) H2 = 0;

                        // At noki/d = 0.5 this line gives 0.3 - 0.1 = 0.2, so the clamp to 0.2
                        // keeps it continuous; the other lines reach 0 there, which matches their
                        // clamp to 0.
                        H3 = 0.3 + -0.19999999999999996 * (noki / d);
                        //'h／ｄが0.5以上の判定
                        if ((noki / d) >= 0.5) H3 = 0.2;

                        KazeCalc.WindParameters.Roof2PressureCoefficient = H2 + (H3 - H2) / (0.3 - 0.2) * (KazeCalc.WindParameters.RoofEffectiveLength / d - 0.2);
                    }
                    else
                    {
                        if ((KazeCalc.WindParameters.RoofEffectiveLength / d) > 0.3 && (KazeCalc.WindParameters.RoofEffectiveLength / d) < 0.5)
                        //'f/dの値が0.3～0.5以下は0.3～－0.2(h/d)と0.6	        
                        //'の直線補間
                        {
                            H2 = 0.3 + -0.19999999999999996 * (noki / d);
                            //'h／ｄが0.5以上の判定
                            if ((noki / d) >= 0.5) H2 = 0.2;

                            // The upper end is the flat 0.6 used from f/d = 0.5 on, so the value
                            // meets the fallback with no jump.
                            H3 = 0.6;

                            KazeCalc.WindParameters.Roof2PressureCoefficient = H2 + (H3 - H2) / (0.5 - 0.3) * (KazeCalc.WindParameters.RoofEffectiveLength / d - 0.3);
                        }
                        else
                            //'f/d が0.5以上は0.6例外(図-2勾配60度の場合)
                            //軒周辺のため別途扱い
                            KazeCalc.WindParameters.Roof2PressureCoefficient = 0.6;//   '(例外)
                    }
                }
            }

            // The same note is written for every band.
            KazeCalc.WindParameters.Roof2CoefficientNote = "∵f/d、h/dによる";

            //----- [ Gpe 地表面粗度区分による係数 ]
            //'いくら雨樋、軒先に帯桁がついていてもそれは流れを変えるものではないから,地表面粗度区分には影響しない。
            //'外装材とみなして別途設計とした。
            if (s == 0)//' 1'Gpe[5]=2.2gpe[40] =1.9
            {
                VGpe1 = 2.2;
                VGpe2 = 1.9;
            }
            else
                if (s == 1)
                {
                    VGpe1 = 2.6;
                    VGpe2 = 2.1;
                }
                else
                    if (s == 2)
                    {
                        VGpe1 = 3.1;
                        VGpe2 = 2.3;
                    }
                    else
                        if (s == 3)
                        {
                            VGpe1 = 3.1;
                            VGpe2 = 2.3;
                        }


            if (h <= 5)
            {
                ///Zj＜=５
                KazeCalc.WindParameters.Roof2GustFactor = VGpe1;
                KazeCalc.WindParameters.Roof2GustNote1 = "∵Ｈ≦５";
                KazeCalc.WindParameters.Roof2GustNote2 = "";
            }
            else
                if (h > 5 && h < 40)
                {
                    ///Zj＞５
                    KazeCalc.WindParameters.Roof2GustFactor = VGpe1 - (VGpe1 - VGpe2) / (40 - 5) * (h - 5);
                    KazeCalc.WindParameters.Roof2GustNote1 = "∵5<H<40、地表面粗度区分条件により、Gpe[5]=" + VGpe1.ToString() + "、Gpe[40]=" + VGpe2.ToString();
                    KazeCalc.WindParameters.Roof2GustNote2 = "  Gpe[40]-(Gpe[40]-Gpe[5])/(40-5)x(Z-5)";
                }
                else
                    if (h >= 40)
                    {
                        ///Zj＞＝４０
                        KazeCalc.WindParameters.Roof2GustFactor = VGpe2;
                        KazeCalc.WindParameters.Roof2GustNote1 = "∵Ｈ≧４０";
                        KazeCalc.WindParameters.Roof2GustNote2 = "";
                    }
                    else
                    {

                        KazeCalc.WindParameters.Roof2GustFactor = VGpe2;
                        KazeCalc.WindParameters.Roof2GustNote1 = "";
                        KazeCalc.WindParameters.Roof2GustNote2 = "";
                    }

            // Roof2GustFactor equals Roof1GustFactor for the same s and h, since both use the same
            // table and the same interpolation on h.
            KazeCalc.WindParameters.Roof2PositivePeak = KazeCalc.WindParameters.Roof2PressureCoefficient * KazeCalc.WindParameters.Roof2GustFactor;//正圧

            // Both negative values are constants, independent of every argument.
            KazeCalc.WindParameters.Roof2NegativeA = -2.5;//'軒先はｈ／ｄの影響は少ないと考える・・・一つの値で代用しています
            KazeCalc.WindParameters.Roof2NegativeB = -3.2;
        }

        //AIJ　2004	建物壁面の代表風圧係数（長方形部分（隅角部および軒近傍を除く）を対象）
        //第3章　屋根面の風圧　第4章　通風　第6章　外気冷房
        public static void R3Value(int s, int dokuk, double h, double Kakudo)
        {
            // Picks two candidate coefficient pairs by pitch, with one set of lines when dokuk is
            // 0 and another for any other value. H2 and H4 are positive candidates, and H3 and H5
            // are negative ones. The design values keep the larger of H2 and H4 and the more
            // negative of H3 and H5; on a tie, H4 and H5 win. The gust factor is stored on its own
            // and is not multiplied into either design value here.
            double H2 = 0;
            double H3 = 0;
            double H4 = 0;
            double H5 = 0;
            double VGpe1 = 0;
            double VGpe2 = 0;

            //----- [ Cpe 値 ]
            if (dokuk == 0)
            {
                //AIJ2004      0.6 - 0.009θ >= 0.3        
                //--- Kakudo <= 10
                if (Kakudo <= 10)
                {
                    // Pitches at or under 10° take the 10° values. For dokuk = 0 at 20°, H2 =
                    // 0.75, H3 = -0.75, H4 = 0.1 and H5 = -1.15, so the design values are 0.75 and
                    // -1.15.
                    H2 = 0.6;
                    H3 = -1;
                }
                else
                {
                    //--- Kakudo>10 && Kakudo<30/AIJ2004
                    if (Kakudo > 10 && Kakudo < 30)
                    {
                        // H2 goes from 0.6 to 0.9, H3 from -1 to -0.5, H4 from 0.2 to 0 and H5
                        // from -0.8 to -1.5 over 10° to 30°. Each line ends at the flat 30° value,
                        // so there is no jump.
                        H2 = 0.6 + (0.9 - 0.6) / (30 - 10) * (Kakudo - 10);
                        H3 = -1 + 0.025 * (Kakudo - 10);
                    }
                    else
                    {
                        //--- Kakudo >= 30
                        H2 = 0.9;
                        H3 = -0.5;
                    }
                }

                if (Kakudo <= 10)
                {
                    //--- Kakudo <= 10
                    H4 = 0.2;
                    H5 = -0.8;
                }
                else
                {
                    //--- Kakudo>10 && Kakudo<30
                    if (Kakudo > 10 && Kakudo < 30)
                    {
                        H4 = 0.2 + -0.01 * (Kakudo - 10);
                        H5 = -0.8 + (-1.5 - (-0.8)) / (30 - 10) * (Kakudo - 10);
                    }
                    else
                    {
                        //--- Kakudo >= 30
                        H4 = 0;//= 0．２- 0．０１０θ>= 0．００
                        H5 = -1.5;//= - 0．８ -0． ０３９θ>= - 1．５ （θ＞= ３５．１°）
                    }
                }
            }
            else
            {
                //AIJ2004      　0．６ -　0．００１θ　≧　0．４ （θ≧２０°） 
                //--- Kakudo <= 10
                if (Kakudo <= 10)
                {
                    H2 = 0.6;
                    H3 = -1;
                }
                else
                {
                    //--- Kakudo>10 && Kakudo<30
                    if (Kakudo > 10 && Kakudo < 30)
                    {
                        // H2 goes from 0.6 to 0.4, H3 from -1 to -1.2, H4 from 0.2 to 0.8 and H5
                        // from -0.8 to -0.3. At 20° this gives 0.5, -1.1, 0.5 and -0.55: the
                        // positive candidates tie, so H4 = 0.5 is kept, and the negative design
                        // value is -1.1.
                        H2 = 0.6 + (0.4 - 0.6) / (30 - 10) * (Kakudo - 10);
                        H3 = -1 + (-1.2 - (-1)) / (30 - 10) * (Kakudo - 10);
                    }
                    else
                    {
                        //--- Kakudo >= 30
                        H2 = 0.4;
                        H3 = -1.2;
                    }
                }

                //AIJ2004     　0．２ ＋　0．００３θ　≧　0．８（θ≧２０°）
                //--- Kakudo <= 10
                if (Kakudo <= 10)
                {
                    H4 = 0.2;
                    H5 = -0.8;
                }
                else
                {
                    //--- Kakudo>10 && Kakudo<30
                    if (Kakudo > 10 && Kakudo < 30)
                    {
                        H4 = 0.2 + (0.8 - 0.2) / (30 - 10) * (Kakudo - 10);
                        H5 = -0.8 + 0.025 * (Kakudo - 10);
                    }
                    else
                    {
                        //--- Kakudo >= 30
                        H4 = 0.8;
                        H5 = -0.3;
                    }
                }
            }


            //----- [ Gpe 値 ]
            //･･･建物壁面の代表風圧係数（長方形部分(隅角部および軒近傍を除く)を対象）
            //    を対象としている。
            if (s == 0)//'1:gpe[5]=2.2gpe[40] =1.9
            {
                // Same Gpe table as the other methods; an s outside 0 to 3 gives a gust factor of
                // 0.
                VGpe1 = 2.2;
                VGpe2 = 1.9;
            }
            else
                if (s == 1)
                {
                    VGpe1 = 2.6;
                    VGpe2 = 2.1;

                }
                else
                    if (s == 2)
                    {
                        VGpe1 = 3.1;
                        VGpe2 = 2.3;
                    }
                    else
                        if (s == 3)
                        {
                            VGpe1 = 3.1;
                            VGpe2 = 2.3;
                        }



            //------[ Cpe * Gpe -----------------------------
            if (h <= 5)
            {
                ///h=<5
                KazeCalc.WindParameters.Roof3GustFactor = VGpe1;
                KazeCalc.WindParameters.Roof3GustNote1 = "∵Ｈ≦５";
                KazeCalc.WindParameters.Roof3GustNote2 = "";
            }
            else
                if (h > 5 && h < 40)
                {
                    //--- h>5
                    KazeCalc.WindParameters.Roof3GustFactor = VGpe1 - (VGpe1 - VGpe2) / (40 - 5) * (h - 5);
                    KazeCalc.WindParameters.Roof3GustNote1 = "∵5<H<40、地表面粗度区分条件により、Gpe[5]=" + VGpe1.ToString() + "、Gpe[40]=" + VGpe2.ToString();
                    KazeCalc.WindParameters.Roof3GustNote2 = "  Gpe[40]-(Gpe[40]-Gpe[5])/(40-5)x(Z-5)";
                }
                else
                    if (h >= 40)
                    {
                        ///h=>40
                        KazeCalc.WindParameters.Roof3GustFactor = VGpe2;
                        KazeCalc.WindParameters.Roof3GustNote1 = "∵Ｈ≧４０";
                        KazeCalc.WindParameters.Roof3GustNote2 = "";
                    }
                    else
                    {

                        // Reached only when h is NaN.
                        KazeCalc.WindParameters.Roof3GustFactor = VGpe2;
                        KazeCalc.WindParameters.Roof3GustNote1 = "";
                        KazeCalc.WindParameters.Roof3GustNote2 = "";
                    }


            //外圧
            if ((H2 - H4) > 0) KazeCalc.WindParameters.Roof3PositiveDesign = H2; else KazeCalc.WindParameters.Roof3PositiveDesign = H4;
            //内圧
            if (H3 - H5 < 0) KazeCalc.WindParameters.Roof3NegativeDesign = H3; else KazeCalc.WindParameters.Roof3NegativeDesign = H5;


            //･･･負圧に関しては、Cpeの前面の値と背面の値との絶対値をみて、絶対値が小さい方を
            //    正とし、大きい方を負としている。 
            //-----[ Gpe の検討 ]-------
            KazeCalc.WindParameters.Roof3GustMarginA = 3;
            // Roof3GustMarginA just above and this field are constants, written the same on every
            // call whatever the inputs.
            KazeCalc.WindParameters.Roof3GustMarginB = 4;
        }

        /// <summary>
        /// Every field is static, so an instance of this struct carries none of the data; the
        /// struct only groups shared state. KRValue writes the wall and velocity fields, and
        /// R1Value, R2Value and R3Value write the Roof1, Roof2 and Roof3 groups. A result must
        /// therefore be read before another call of the same method replaces it. String fields with
        /// no initializer stay null until first written.
        /// </summary>
        public struct WindParameters
        {
            public static double WallGustFactor;
            public static string WallGustNote1;
            public static string WallGustNote2;
            public static double WallPositivePeak;
            public static double VCpeGpeMCenter;
            public static double VCpeGpeMSide;
            public static string WallNegativeNote1;
            public static string WallNegativeNote2;
            public static double Roof1PressureCoefficient;
            public static double Roof1GustFactor;
            public static string Roof1GustNote1;
            public static string Roof1GustNote2;
            public static double Roof1PositivePeak;
            public static double Roof1NegativeA;
            public static double Roof1NegativeB;
            public static double Roof1NegativeC;
            public static double Roof1NegativeD;
            public static string Roof1NegativeNote1;
            public static string Roof1NegativeNote2;
            public static double RoofEffectiveLength;
            public static double Roof2PressureCoefficient;
            public static string Roof2CoefficientNote;
            public static double Roof2GustFactor;
            public static string Roof2GustNote1;
            public static string Roof2GustNote2;
            public static double Roof2PositivePeak;
            public static double Roof2NegativeA;
            public static double Roof2NegativeB;
            public static double Roof3PositiveDesign;
            public static double Roof3GustFactor;
            public static string Roof3GustNote1;
            public static string Roof3GustNote2;
            public static double Roof3NegativeDesign;
            public static double Roof3GustMarginA;
            public static double Roof3GustMarginB;
            /// <summary>
            /// Before the first KRValue call these read 0. Every KRValue call writes the six fields
            /// from TerrainBaseHeight to VelocityPressure, and TerrainBaseHeight is always set to
            /// 5.
            /// </summary>
            public static double TerrainBaseHeight = 0;
            public static double GradientHeight = 0;
            public static double ExposureExponent = 0;
            public static double EffectiveHeight = 0;
            public static double ExposureCoefficient = 0;
            public static double VelocityPressure = 0;
            public static double WallPressureCoefficient = 0;
            public static string WallPressureNote = "";
        }
    }
}
