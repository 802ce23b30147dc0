/*
 * Builds fixed-width body strings for the yard server's messages, all for the crane in Crane. F
 * pads or cuts each field to its width, so F("YARD MOVE", 20) gives the text plus 11 spaces.
 */
namespace CLTS.Tests
{
	/// <summary>
	/// 야드 서버 전문 본문 (README 의 수신 전문 배치, 크레인 HBCR01)
	/// </summary>
	public static class Body
	{
		public const string Crane = "HBCR01";
		const string Tol = "030003000200020001000100";   // 주행 ±300, 횡행 ±200, 높이 ±100

		public static string F(string v, int w)
		{
			return v.PadRight(w).Substring(0, w);
		}

		public static string Jisi(string opTp, string upLoc, int upX, int upY, string downLoc, int downX, int downY)
		{
			// Up and down positions are written as 7 digits for X and 5 for Y, so 20000 and 5000
			// become 0020000 and 05000. The shared tolerance block follows each position.
			return Crane + opTp + F("S0000001", 8) + F("YARD MOVE", 20) + F("IND000000000000001", 18) + F("HC1234567890", 12)
				+ "02.500" + "1250.0" + "01800" + "020000"
				+ F(upLoc, 8) + "001" + upX.ToString("0000000") + upY.ToString("00000") + "01500" + Tol
				+ F(downLoc, 8) + "002" + downX.ToString("0000000") + downY.ToString("00000") + "01000" + Tol
				+ F("", 6) + "000" + "000" + F("NEXT MOVE", 20) + F("HC0000000002", 12) + F("HB030101", 8) + F("HB040101", 8);
		}

		public static string Info(string cls, string code, string msg)
		{
			return Crane + cls + code + F(msg, 60);
		}

		public static string Stat(string zone, string lockCode, string status)
		{
			return Crane + zone + lockCode + status;
		}
	}
}
