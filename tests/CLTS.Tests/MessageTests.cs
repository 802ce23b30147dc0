/*
 * Checks the fixed-width text frames exchanged with the yard server in both directions. For
 * outgoing messages, Head fills the common header fields and EQP_CD, and TcEdit renders a
 * 70-character header followed by the body. Text fields are blank-padded and numeric fields are
 * zero-padded to their width. For incoming messages, Frame builds a 30-character header plus body,
 * and Copy loads the bytes into a TcRcv* structure through HmiScreen's private CopyToStructure. An
 * Edit* class then turns that structure into typed screen fields.
 */
using System;
using System.Reflection;
using System.Text;
using Xunit;

namespace CLTS.Tests
{
	public class MessageTests
	{
		/// <summary>
		/// Expected send header is 7-char id + 10-char date + 8-char time + 1-char system + 4-digit
		/// body length + 40 blanks, 70 characters in all; for example, len 130 becomes "0130".
		/// </summary>
		static string Header(string id, int len)
		{
			return id + "2026/12/18" + "10:00:00" + "I" + len.ToString("0000") + new string(' ', 40);
		}

		/// <summary>
		/// Returns the same instance it was given, so a test can fill the header inline on a new
		/// message.
		/// </summary>
		static T Head<T>(T msg, string id) where T : TcSndHead
		{
			msg.strHeader = id;
			msg.strRiseDate = "2026/12/18";
			msg.strRiseTime = "10:00:00";
			msg.strSystem = "I";
			msg.EQP_CD = "HBCR01";
			return msg;
		}

		[Fact]
		public void PickUpResultIsHeaderAndZeroFilledBody()
		{
			TcSndPickUp pick = Head(new TcSndPickUp(), "YHPCR01");
			pick.HNDL_MODE = "1"; pick.OP_TP = "2"; pick.SCHE_CD = "S0000001"; pick.CR_OP_INDI_ID = "IND000000000000001";
			pick.UP_LOAD_LOC = "HB010101"; pick.UP_DAN = "001"; pick.UP_CVRING_ALW = "20000"; pick.UP_CSW_ALW = "5000"; pick.UP_HEIT = "01500";
			pick.OHC_CR_INDI_DT = "20261218100000"; pick.OHC_INDI_CVRING_ALW = "19000"; pick.OHC_INDI_CSW_ALW = "4000";
			pick.OHC_UP_LOC_MOVE_ST_DT = "20261218100001"; pick.OHC_UP_LOC_MOVE_ED_DT = "20261218100002"; pick.OHC_UP_OP_DT = "20261218100003";

			// The length field is the body size: 6+1+1+8+18+8+3+7+5+5+14+7+5+14+14+14 = 130.
			// Allowances are zero-padded, so "20000" in a 7-wide field becomes "0020000" and
			// "5000" in a 5-wide field becomes "05000".
			Assert.Equal(Header("YHPCR01", 130) + "HBCR01" + "1" + "2" + "S0000001" + "IND000000000000001" + "HB010101" + "001"
				+ "0020000" + "05000" + "01500" + "20261218100000" + "0019000" + "04000"
				+ "20261218100001" + "20261218100002" + "20261218100003", pick.TcEdit());

			pick.TcClear();
			// After TcClear the 26 characters of id, date, time and system are blank, but the
			// length field still reads "0130", so the body size is not a cleared value.
			Assert.Equal(new string(' ', 26) + "0130" + new string(' ', 40), pick.TcEdit().Substring(0, 70));
		}

		[Fact]
		public void EverySendMessageCountsItsBodyInTheLengthField()
		{
			TcSndPut put = Head(new TcSndPut(), "YHPCR02");
			put.DOWN_LOAD_LOC = "HB020202"; put.DOWN_CVRING_ALW = "40000";
			TcSndJisi request = Head(new TcSndJisi(), "YHPCR03");
			request.CUR_CROSS_CRD = "123"; request.CUR_FORWARD_CRD = "45";
			TcSndFault fault = Head(new TcSndFault(), "YHPCR04");
			fault.PROB_STATUS = "B"; fault.YD_EQP_PAUSE_CODE = "0000";
			TcSndMode mode = Head(new TcSndMode(), "YHPCR06");
			mode.HNDL_MODE = "2";
			TcSndCranePosi posi = Head(new TcSndCranePosi(), "YHPCR07");
			posi.CUR_CROSS_CRD = "20000"; posi.CUR_FORWARD_CRD = "5000";

			Assert.Equal(Header("YHPCR02", 104), put.TcEdit().Substring(0, 70));
			// Body offset 34 is DOWN_LOAD_LOC; the unset 3-character field after it is blanks,
			// then "40000" is zero-padded to 7.
			Assert.Equal("HB020202" + "   " + "0040000", put.TcEdit().Substring(104, 18));
			// 46 = 6 (EQP_CD) + 2 + 26 blanks for unset fields + 7 ("123" as "0000123") + 5 ("45"
			// as "00045").
			Assert.Equal(Header("YHPCR03", 46) + "HBCR01" + "  " + new string(' ', 26) + "0000123" + "00045", request.TcEdit());
			Assert.Equal(Header("YHPCR04", 25) + "HBCR01B0000" + new string(' ', 14), fault.TcEdit());
			Assert.Equal(Header("YHPCR06", 7) + "HBCR012", mode.TcEdit());
			Assert.Equal(Header("YHPCR07", 18) + "HBCR01002000005000", posi.TcEdit());
			// With only the header set, the auto pick-up frame is 70 header characters plus the
			// 6-character EQP_CD.
			Assert.Equal(76, Head(new TcSndAutoPickUp(), "YHPCR05").TcEdit().Length);
		}

		/// <summary>
		/// The target is filled in place. TargetInvocationException is unwrapped so a test sees the
		/// method's own exception type, as ShortFrameIsRefused needs.
		/// </summary>
		static void Copy(string frame, object target)
		{
			try
			{
				typeof(HmiScreen).GetMethod("CopyToStructure", BindingFlags.NonPublic | BindingFlags.Static)
					.Invoke(null, new object[] { Encoding.UTF8.GetBytes(frame), target });
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		static string Frame(string id, string system, string body)
		{
			// The receive header is 7 + 18 + 1 + 4 = 30 characters, and the length is the body's
			// character count.
			return id + "2026/12/1810:00:00" + system + body.Length.ToString("0000") + body;
		}

		[Fact]
		public void WorkInstructionFrameBecomesScreenFields()
		{
			TcRcvJisi tc = new TcRcvJisi();
			Copy(Frame("YHPCS01", "U", Body.Jisi("1", "HB010101", 20000, 5000, "HBTC0101", 83000, 4000)), tc);
			EditRcvJisi jisi = new EditRcvJisi();
			jisi.TcEdit(tc);

			Assert.Equal("U", jisi.strSystem);
			Assert.Equal("1", jisi.strOP_TP);
			Assert.Equal("S0000001", jisi.strSCHE_CD);
			Assert.Equal("YARD MOVE", jisi.strSCHE_NAME);
			Assert.Equal("HC1234567890", jisi.strMATL_NO);
			Assert.Equal(2.5, jisi.dblMAT_THK);
			Assert.Equal(1250.0, jisi.dblMAT_WTH);
			Assert.Equal(20000, jisi.intMAT_WGT);
			Assert.Equal("HB010101", jisi.strUP_LOAD_LOC);
			Assert.Equal("001", jisi.strUP_DAN);
			Assert.Equal(20000, jisi.intUP_CVRING_ALW);
			Assert.Equal(5000, jisi.intUP_CSW_ALW);
			Assert.Equal(300, jisi.intUP_CVRING_ALW_MAX);
			Assert.Equal(100, jisi.intUP_HEIT_ALW_MIN);
			Assert.Equal("HBTC0101", jisi.strDOWN_LOAD_LOC);
			Assert.Equal(83000, jisi.intDOWN_CVRING_ALW);
			Assert.Equal(1000, jisi.intDOWN_HEIT);
			Assert.Equal("HB040101", jisi.strNEXT_DOWN_LOAD_LOC);

			// TcClear empties string fields to "" and integer fields to 0.
			jisi.TcClear();
			Assert.Equal("", jisi.strUP_LOAD_LOC);
			Assert.Equal(0, jisi.intUP_CVRING_ALW);
		}

		[Fact]
		public void ReplyInterlockBuggyAndScheduleFramesBecomeScreenFields()
		{
			TcRcvInfo tcInfo = new TcRcvInfo();
			Copy(Frame("YHPCS03", "L", Body.Info("U", "0000", "OK")), tcInfo);
			EditRcvInfo info = new EditRcvInfo();
			info.TcEdit(tcInfo);
			Assert.Equal(new[] { "U", "0000", "OK" }, new[] { info.strRESULT_CLS, info.strRESULT_CD, info.strMSG });

			TcRcvStat tcStat = new TcRcvStat();
			Copy(Frame("YHPCS04", "L", Body.Stat("JXTC01", "L", "Y")), tcStat);
			EditRcvStat stat = new EditRcvStat();
			stat.TcEdit(tcStat);
			Assert.Equal(new[] { "JXTC01", "L", "Y" }, new[] { stat.strIL_EQP_CD, stat.strLOCK_CODE, stat.strIL_STATUS });

			TcRcvStatCar tcCar = new TcRcvStatCar();
			Copy(Frame("YHPCS05", "L", "HBCR01JXTC02"), tcCar);
			EditRcvStatCar car = new EditRcvStatCar();
			car.TcEdit(tcCar);
			Assert.Equal("JXTC02", car.strTR_EQP_CD);

			TcRcvSch tcSch = new TcRcvSch();
			// Each schedule slot is 4 characters: a flag character and a 3-character count. "C  1"
			// gives flag "C" and count "1"; the blank slot keeps flag " " but gives count "". The
			// flag is taken as is, while the count is trimmed.
			Copy(Frame("YHPCS06", "L", "HBCR01" + "A003" + "C  1" + "    " + new string(' ', 36)), tcSch);
			EditRcvSch sch = new EditRcvSch();
			sch.TcEdit(tcSch);
			Assert.Equal(new[] { "A", "C", " " }, new[] { sch.strSCH_FLAG[0], sch.strSCH_FLAG[1], sch.strSCH_FLAG[2] });
			Assert.Equal(new[] { "003", "1", "" }, new[] { sch.strSCH_CNT[0], sch.strSCH_CNT[1], sch.strSCH_CNT[2] });
		}

		[Fact]
		public void ShortFrameIsRefused()
		{
			// A 12-character body holds only the two equipment codes, without the lock code and
			// status that TcRcvStat also reads, so the copy fails with ArgumentException.
			Assert.Throws<ArgumentException>(() => Copy(Frame("YHPCS04", "L", "HBCR01JXTC01"), new TcRcvStat()));
		}
	}
}
