/*
 * Checks whether a panel's anchors can carry the wind load. Anc_PowerChk converts the millimetre
 * inputs to metres and works out the span between the anchors. It then computes two anchor forces,
 * a required strength and a second force built from it, and keeps the larger one. That maximum is
 * compared with an allowed value chosen from the thresholds in stddata.standard. Those thresholds
 * are filled in by stddata.panel and default to 0, so panel must run first. Every intermediate
 * value is left in the static data struct, which keeps only the latest call's results.
 */
using System;
using System.Linq;

namespace bririmex {
	class ancerCalc {
		/// <summary>
		/// All fields are static, so this struct acts as one shared record that each Anc_PowerChk
		/// call overwrites.
		/// </summary>
		public struct data {
			public static double P_Atsu;
			public static double P_Length;
			public static double A_L1;
			public static double A_L2;
			public static double A_Distance;
			public static double A_Power;
			public static double A_Power2;
			public static double A_Power_Max;
		}

		/// <summary>
		/// Example: P_Length 2000, A_L1 300 and A_L2 200 become P_Length 2.0, A_L1 0.2 and A_L2 0.3
		/// metres. That gives A_Distance 2.0 - 0.2 - 0.3 = 1.5.
		/// </summary>
		public static bool Anc_PowerChk(string P_Bui, double W_Plus, double W_Minus, double P_Atsu, double P_Length, double A_L1, double A_L2) {
			bool rtn = false;
			double doubleParapet;

			data.P_Length = P_Length / 1000.0;
			data.P_Atsu = P_Atsu / 1000.0;
			// Swapping here means A_L1 always holds the shorter end distance and A_L2 the longer
			// one, whatever order the caller passes them in.
			data.A_L1 = Math.Min(A_L1, A_L2) / 1000.0;
			data.A_L2 = Math.Max(A_L1, A_L2) / 1000.0;

			//アンカー間距離の算出
			data.A_Distance = Get_Anchor_Distance(data.P_Length, data.A_L1, data.A_L2);
			//パラペット支持力の算出
			doubleParapet = Get_Parapet(W_Plus, W_Minus);
			//アンカー部必要強度
			data.A_Power = Get_AnchorPower_Main(P_Bui, W_Minus, data.A_Distance, data.A_L2, data.A_L1, doubleParapet);
			//強度計算書上最大アンカー力の算出
			data.A_Power2 = Get_AnchorPower2_Main(P_Bui, W_Minus, data.A_Distance, data.A_L2, data.A_L1, doubleParapet, data.A_Power);
			//上記a,cからa,cの大きい値を強度計算書上最大アンカー力に入れる
			if (data.A_Power >= data.A_Power2)
				data.A_Power_Max = data.A_Power;
			else
				data.A_Power_Max = data.A_Power2;


			//アンカー力判定
			rtn = Get_AnchorPower_judge(W_Minus, /*W_M2Max*/stddata.standard.W_M2Max, /*W_M2Min*/stddata.standard.W_M2Min, /*W_NnMax*/stddata.standard.W_NnMax,/*W_NnMin*/stddata.standard.W_NnMin, data.A_Power_Max);

			return rtn;
		}

		//アンカー間距離の算出
		public static double Get_Anchor_Distance(double P_Length, double A_L1, double A_L2) {
			return P_Length - A_L1 - A_L2;
		}

		//パラペット支持力の算出
		public static double Get_Parapet(double W_Plus, double W_Minus) {
			return W_Plus + W_Minus;
		}

		//強度計算書上アンカー部必要強度の算出 
		//アンカー部必要強度はFAアンカーの場合だけ算出、強度計算書上存在しない品番ではすべてアンカー部の必要強度は０
		//第１引数 -> P_Bui				パネル部位
		//第２引数 -> W_Minus				風速(負圧)
		//第３引数 -> A_Distance			アンカー間距離
		//第４引数 -> A_L2				左端アンカーから左端までの距離
		//第５引数 -> A_L1				右端アンカーから右端までの距離
		//第６引数 -> P_Parapet			パラペット支持力
		public static double Get_AnchorPower_Main(string P_Bui, double W_Minus, double A_Distance, double A_L2, double A_L1, double P_Parapet) {
			double rtn;
			// Only an exact, case-sensitive "V" takes the V formula. Any other part code,
			// including null-free lowercase "v", falls to the H formula.
			if (P_Bui.Equals("V")) {
				rtn = Get_AnchorPowerV(W_Minus, A_Distance, A_L2, A_L1, P_Parapet);
			} else {
				rtn = Get_AnchorPowerH(W_Minus, A_Distance, A_L2, A_L1);
			}
			// Math.Round uses banker's rounding by default, so a force of 511.5 rounds to 512 and
			// 478.5 rounds to 478.
			rtn = Math.Round(rtn);
			return rtn;
		}

		//強度計算書上最大アンカー力の算出 
		//第１引数 -> P_Bui				パネル部位
		//第２引数 -> W_Minus				風速(負圧)
		//第３引数 -> A_Distance			アンカー間距離
		//第４引数 -> A_L2				左端アンカーから左端までの距離
		//第５引数 -> A_L1				右端アンカーから右端までの距離
		//第６引数 -> P_Parapet			パラペット支持力
		//第７引数 -> Set_AnchorPower		アンカー部必要強度
		public static double Get_AnchorPower2_Main(string P_Bui, double W_Minus, double A_Distance, double A_L2, double A_L1, double P_Parapet, double Set_AnchorPower) {
			double rtn;
			if (P_Bui.Equals("V")) {
				rtn = Get_AnchorPowerV2(W_Minus, A_Distance, A_L2, A_L1, P_Parapet, Set_AnchorPower);
			} else {
				// For non-V parts this returns the same value as Get_AnchorPower_Main, so the
				// maximum taken by Anc_PowerChk equals that value.
				rtn = Get_AnchorPowerH(W_Minus, A_Distance, A_L2, A_L1);
			}
			rtn = Math.Round(rtn);
			return rtn;
		}


		/// <summary>
		/// The result is the sum of two terms, a wind term over the span and a term using
		/// P_Parapet, unless the short-end case below replaces it. An A_Distance of 0 makes the
		/// double divisions yield infinity or NaN instead of throwing.
		/// </summary>
		private static double Get_AnchorPowerV(double W_Minus, double A_Distance, double A_L2, double A_L1, double P_Parapet) {
			double rtnV;
			double[] PaperV = new double[18];

			PaperV[0] = Math.Pow((0.1), 2);
			PaperV[1] = Math.Pow(A_Distance, 2);
			PaperV[2] = Math.Pow(A_L1, 2);
			PaperV[3] = 2 * A_Distance * 0.1;
			PaperV[4] = PaperV[0] + PaperV[1] - PaperV[2] + PaperV[3];
			PaperV[5] = W_Minus * 0.6 * PaperV[4] / 2 / A_Distance;

			PaperV[10] = Math.Pow((A_L2 - 0.08), 2);
			PaperV[11] = 2 * (0.08 + A_Distance) * (A_L2 - 0.08);
			PaperV[12] = Math.Pow(0.08, 2);
			PaperV[13] = Math.Pow((0.1), 2);
			PaperV[14] = 2 * A_Distance * 0.08;
			PaperV[15] = 2 * A_Distance * 0.1;
			PaperV[16] = PaperV[10] + PaperV[11] + PaperV[12] - PaperV[13] + PaperV[14] - PaperV[15];
			PaperV[17] = P_Parapet * 0.6 * PaperV[16] / 2 / A_Distance;

			rtnV = PaperV[5] + PaperV[17];
			// Example: W_Minus 1000, A_Distance 1.5, A_L2 0.1 and A_L1 0.05 give (1000*0.6*(1.6² -
			// 0.05²))/2/1.5 = 1534.5/3 = 511.5. This replaces the two-term sum computed above.
			if (A_L2 <= 0.1) {                        //アンカー中心より右側の距離が0.1m以下の場合の計算式
				PaperV[0] = Math.Pow(A_Distance + A_L2, 2);
				PaperV[1] = Math.Pow(A_L1, 2);
				PaperV[2] = W_Minus * 0.6 * PaperV[0] - W_Minus * 0.6 * PaperV[1];
				PaperV[3] = PaperV[2] / 2 / A_Distance;
				rtnV = PaperV[3];
			}
			return rtnV;
		}


		private static double Get_AnchorPowerV2(double W_Minus, double A_Distance, double A_L2, double A_L1, double P_Parapet, double Set_AnchorPowerV) {
			double rtnV;
			double[] PaperV = new double[4];


			// Above 0.1 m this subtracts the passed, already rounded required strength. Otherwise
			// it ignores that argument and recomputes the unrounded short-end value. Example (the
			// same numbers as the V case): 1000*0.6*1.65 - 511.5 = 478.5.
			if (A_L2 > 0.1) {                        //アンカー中心より右側の距離が0.1mを超える場合の計算式
				rtnV = W_Minus * 0.6 * (0.1 + A_L1 + A_Distance) + P_Parapet * 0.6 * (A_L2 - 0.1) - Set_AnchorPowerV;
			} else {

				PaperV[0] = Math.Pow(A_Distance + A_L2, 2);
				PaperV[1] = Math.Pow(A_L1, 2);
				PaperV[2] = W_Minus * 0.6 * PaperV[0] - W_Minus * 0.6 * PaperV[1];
				PaperV[3] = PaperV[2] / 2 / A_Distance;
				Set_AnchorPowerV = PaperV[3];
				rtnV = W_Minus * 0.6 * (A_L1 + A_L2 + A_Distance) - Set_AnchorPowerV;
			}
			return rtnV;
		}

		private static double Get_AnchorPowerH(double W_Minus, double A_Distance, double A_L2, double A_L1) {
			double rtnH;
			// The span is extended by the longer end distance and reduced by the square of the
			// shorter one, so the argument order does not matter here.
			double Max = Math.Max(A_L1, A_L2);
			double Min = Math.Min(A_L1, A_L2);
			double[] PaperH = new double[4];

			PaperH[0] = Math.Pow(A_Distance + Max, 2);
			PaperH[1] = Math.Pow(Min, 2);
			PaperH[2] = W_Minus * 0.6 * PaperH[0] - W_Minus * 0.6 * PaperH[1];
			PaperH[3] = PaperH[2] / 2 / A_Distance;
			rtnH = PaperH[3];

			return rtnH;
		}

		private static double Get_Check_Length(double P_Atsu, double A_Limit) {
			double[] PaperU = new double[2];
			PaperU[0] = P_Atsu * 6;
			if (PaperU[0] <= A_Limit) {
				PaperU[1] = PaperU[0];
			} else {
				PaperU[1] = A_Limit;
			}
			return PaperU[1];
		}

		//アンカー力判定 W_Minus	/* 負圧 */
		private static bool Get_AnchorPower_judge(double W_Minus, double W_M2Max, double W_M2Min, double W_NnMax, double W_NnMin, double A_Power) {
			bool blnRtn;
			double[] WData = new double[1];
			// Below W_M2Max the allowed value is the Min row's.
			if (W_Minus >= W_M2Max) {
				WData[0] = W_NnMax;
			} else {
				WData[0] = W_NnMin;
			}
			// A force exactly equal to the allowed value passes.
			if (WData[0] >= A_Power) {
				blnRtn = true;
			} else {
				blnRtn = false;
			}
			return blnRtn;
		}

		//アンカー間距離判定 
		/*//アンカー間距離上限*/
		private static bool Get_AnchorDistance_judge(double A_Max, double A_Distance) {
			bool bln_Rtn;
			double[] UData = new double[1];

			UData[0] = A_Max;
			if (UData[0] >= A_Distance) {
				bln_Rtn = true;
			} else {
				bln_Rtn = false;
			}
			return bln_Rtn;
		}
	}
}
