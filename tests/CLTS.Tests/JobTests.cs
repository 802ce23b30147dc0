/*
 * Drives the running CLTS screen end to end against the plant's sockets. Each test sets gateway
 * values on Screen.Plant, feeds yard frames through Screen.Frame or Plant.SendYard, and clicks
 * controls. It then checks the static Common fields, label texts and the frames the screen sent,
 * which Screen.SentWith returns. Every test shares the screen and Common, so the constructor first
 * brings both to a known state, and Screen.Wait polls until the screen has caught up with the
 * plant.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Xunit;

namespace CLTS.Tests
{
	/// <summary>
	/// 화면의 작업들: 대역 설비에 붙은 화면에 프레임을 넣고, 버튼을 누르고, 보낸 전문을 본다
	/// </summary>
	public class JobTests
	{
		const string UpJob = "HB010101";      // 권상 위치 (20000, 5000)
		const string BuggyJob = "HBTC0101";   // 1번 대차 구간 JXTC01 (80000~86000, 2000~8000)

		/// <summary>
		/// The order matters: Dio is confirmed at 127 before the crane moves, and the C instruction
		/// comes after the crane is parked. Clear comes last, so frames caused by this setup are
		/// not counted by the test.
		/// </summary>
		public JobTests()
		{
			Screen.Open();
			Screen.Plant.Dio = 127;
			Screen.Wait(() => Common.intDio == 127);                // 앞 테스트의 124 로 자동 권상이 나가지 않게
			MoveTo(0, 0);
			Screen.Frame("YHPCS01", "L", Body.Jisi("C", "", 0, 0, "", 0, 0));   // 대기
			Screen.Clear();
		}

		/// <summary>
		/// Sets both laser values and blocks until Common shows them, since the plant writes a new
		/// line only every 0.2 s. Values are in millimetres, so 20300 is 20.30 m.
		/// </summary>
		static void MoveTo(int x, int y)
		{
			Screen.Plant.DX = x;
			Screen.Plant.DY = y;
			Screen.Wait(() => Common.intDX == x && Common.intDY == y);
		}

		static void Job(string opTp, string up, int upX, int upY, string down, int downX, int downY)
		{
			Screen.Frame("YHPCS01", "L", Body.Jisi(opTp, up, upX, upY, down, downX, downY));
		}

		static string Msg(string control)
		{
			return Screen.Text(control).Substring(11);
		}

		[Fact]
		public void PositionFollowsTheGatewayAndIsReported()
		{
			Screen.Plant.DZ = 1234;
			Screen.Plant.Dio = 124;
			MoveTo(33333, 4444);
			Screen.Wait(() => Common.intDZ == 1234 && Common.intDio == 124);
			Screen.Wait(() => Screen.Text("lbl_CRANE_LOCATION_NOW_DX") == "33.33" && Screen.Text("lbl_CRANE_LOCATION_NOW_DZ") == "1.23");
			Screen.Wait(() => Screen.Run(() => Screen.Get<Button>("btnGRIP_INFO").BackColor) == Color.LawnGreen);
			// The YHPCR07 report ends with the crane name, then X in 7 digits and Y in 5, so 33333
			// and 4444 give HBCR01 0033333 04444.
			Screen.Wait(() => { lock (Screen.Plant.YardReceived) return Screen.Plant.YardReceived.Any(m => m.StartsWith("YHPCR07") && m.EndsWith("HBCR01003333304444")); });

			// 권상 위치 가까이(접근): 크레인 표시는 남은 거리를 따라 움직인다
			Screen.Plant.Dio = 127;
			Job("1", UpJob, 20000, 5000, "HB020202", 40000, 10000);
			// Reads Left from the private field lblCrVer of the crDisp control by reflection, on
			// the UI thread. Renaming that field breaks this test.
			Func<int> left = () => Screen.Run(() => ((Label)typeof(CraneDisp).GetField("lblCrVer", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Screen.Get<CraneDisp>("crDisp"))).Left);
			MoveTo(17000, 5000);
			Screen.Wait(() => Common.m_bApproach);
			Thread.Sleep(500);
			int far = left();
			MoveTo(17100, 5000);                                 // 100 mm 더 가까이: 표시도 따라 움직인다
			Screen.Wait(() => left() != far);
		}

		[Fact]
		public void WorkInstructionFromTheServerIsShownAndEnded()
		{
			// This frame travels over the yard socket rather than through Screen.Frame, so the
			// test waits for the label before checking the rest.
			Screen.Plant.SendYard("YHPCS01", "L", Body.Jisi("1", UpJob, 20000, 5000, "HB020202", 40000, 10000));
			Screen.Wait(() => Screen.Text("lbl_NOW_JOB_UP") == "B-01-01-1-01");
			Assert.Equal("up", Common.strJobState);
			Assert.Equal("B-02-02-2-02", Screen.Text("lbl_NOW_JOB_DOWN"));
			Assert.Equal("20.00", Screen.Text("lbl_CRANE_LOCATION_TARGET_DX"));

			Screen.Frame("YHPCS01", "D", Body.Jisi("1", UpJob, 20000, 5000, "HB020202", 40000, 10000));
			Assert.Equal("wait", Common.strJobState);
			Assert.Equal("요청(수신)받은 작업이 취소 되었습니다", Msg("Sever_Msg"));
			Assert.Equal("", Screen.Text("lbl_NOW_JOB_UP"));

			// Operation type 2 gives down, and 4 finishes the put-down and returns to wait. An
			// unknown type such as X only shows the error message.
			Job("2", UpJob, 20000, 5000, "HB020202", 40000, 10000);
			Assert.Equal("down", Common.strJobState);
			Job("4", UpJob, 20000, 5000, "HB020202", 40000, 10000);
			Assert.Equal("wait", Common.strJobState);
			Assert.Equal("권하 작업완료 수신 받았습니다", Msg("Sever_Msg"));
			Job("X", UpJob, 20000, 5000, "HB020202", 40000, 10000);
			Assert.Equal("정의되지 않은 작업진행 상태입니다", Msg("Sever_Msg"));
		}

		[Fact]
		public void PickUpAndPutDownResultsNeedTheCraneWithinTolerance()
		{
			Job("1", UpJob, 20000, 5000, "HB020202", 40000, 10000);
			MoveTo(20301, 5000);                                   // 주행 허용 300 밖
			Screen.Click("btn_TAKE_UP");
			Assert.Empty(Screen.SentWith("YHPCR01"));
			Assert.Equal("권상위치가 아닙니다. (권상실적처리 불가)", Msg("Local_Msg"));

			// 20300 is exactly 300 from 20000 and 4800 exactly 200 from 5000, both on their
			// tolerance, so the limits are inclusive.
			MoveTo(20300, 4800);
			Screen.Click("btn_TAKE_UP");
			string pick = Screen.SentWith("YHPCR01").Single();
			// After the 70-character header, the body holds the crane, code 12, the instruction
			// and index numbers, the location and sequence 001. It ends with the measured X and Y,
			// 0020300 and 04800, not the target.
			Assert.Equal("HBCR0112S0000001IND000000000000001HB010101001002030004800", pick.Substring(70, 57));

			// Reply class U with code 0000 accepts the pickup and moves the job to down, so a
			// second pickup is refused.
			Screen.Frame("YHPCS03", "L", Body.Info("U", "0000", ""));
			Assert.Equal("down", Common.strJobState);
			Screen.Click("btn_TAKE_UP");
			Assert.Equal("권상작업 상태가 아닙니다. (권상실적처리 불가)", Msg("Local_Msg"));

			Screen.Plant.Dio = 124;                                // 코일을 든 채 간다 (127 이면 자동 권하가 클릭보다 먼저 나갈 수 있다)
			Screen.Wait(() => Common.intDio == 124);
			MoveTo(39800, 10200);
			Screen.Click("btn_TAKE_DOWN");
			Assert.Equal("HBCR0114S0000001IND000000000000001HB020202002003980010200", Screen.SentWith("YHPCR02").Single().Substring(70, 57));
			Screen.Frame("YHPCS03", "L", Body.Info("D", "0000", ""));
			Assert.Equal("wait", Common.strJobState);
		}

		[Fact]
		public void PickUpIsSentByItselfWhenTheTongGripsInTolerance()
		{
			// The crane is parked on the pickup point before the instruction arrives, so the Dio
			// change is the only trigger left.
			MoveTo(20000, 5000);
			Job("1", UpJob, 20000, 5000, "HB020202", 40000, 10000);
			Screen.Plant.Dio = 124;                                // 집게 잡음 + 하중
			Screen.Wait(() => Screen.SentWith("YHPCR01").Count == 1);
			Thread.Sleep(500);
			Assert.Single(Screen.SentWith("YHPCR01"));
		}

		[Fact]
		public void ServerRepliesChangeTheScreenByResultClass()
		{
			Job("1", UpJob, 20000, 5000, "HB020202", 40000, 10000);
			Screen.Frame("YHPCS03", "L", Body.Info("U", "0001", "WRONG COIL"));
			Assert.Equal("WRONG COIL", Msg("Sever_Msg"));
			Assert.Equal("up", Common.strJobState);

			Screen.Frame("YHPCS03", "L", Body.Info("F", "0000", ""));
			Assert.Equal("wait", Common.strJobState);
			Assert.Equal("강제 권하실적 처리 정상처리 되었습니다", Msg("Sever_Msg"));

			// R and M toggle Common.strFault and strMode, so a second reply of each restores the
			// value saved here. The first M sets mode 2.
			string fault = Common.strFault, mode = Common.strMode;
			Screen.Frame("YHPCS03", "L", Body.Info("R", "0000", ""));
			Assert.NotEqual(fault, Common.strFault);
			Screen.Frame("YHPCS03", "L", Body.Info("R", "0000", ""));
			Assert.Equal(fault, Common.strFault);
			Screen.Frame("YHPCS03", "L", Body.Info("M", "0000", ""));
			Assert.Equal("2", Common.strMode);
			Screen.Frame("YHPCS03", "L", Body.Info("M", "0000", ""));
			Assert.Equal(mode, Common.strMode);

			Job("1", UpJob, 20000, 5000, "HB020202", 40000, 10000);
			// J with 0000 keeps the job, and J with 9999 drops it to wait. B keeps the job, and an
			// unknown class such as Z only shows an error.
			Screen.Frame("YHPCS03", "L", Body.Info("J", "0000", ""));
			Assert.Equal("up", Common.strJobState);
			Screen.Frame("YHPCS03", "L", Body.Info("J", "9999", ""));   // 지시 강제 취소
			Assert.Equal("wait", Common.strJobState);
			Assert.Equal("크레인 작업정보 대기상태로 변경 되었습니다", Msg("Sever_Msg"));
			Job("1", UpJob, 20000, 5000, "HB020202", 40000, 10000);
			Screen.Frame("YHPCS03", "L", Body.Info("B", "0000", ""));
			Assert.Equal("up", Common.strJobState);
			Screen.Frame("YHPCS03", "L", Body.Info("Z", "0000", ""));
			Assert.Equal("정의되지 않은 응답 메세지를 수신 하였습니다", Msg("Sever_Msg"));
		}

		[Fact]
		public void InterlockStateFromTheServerColoursTheZone()
		{
			// The body is the crane, the zone, lock code L or R, and a Y or N flag. L with Y shows
			// the zone as set, R with N leaves it set, and R with Y releases it. An unknown zone
			// or lock code only gives a message.
			Screen.Frame("YHPCS04", "L", Body.Stat("JXTC01", "L", "Y"));
			Assert.Equal("설정", Screen.Text("lblIL_CAR1"));
			Assert.Equal("[JXTC01]  인터락 설정되었습니다", Msg("Sever_Msg"));
			Screen.Frame("YHPCS04", "L", Body.Stat("JXTC01", "R", "N"));
			Assert.Equal("설정", Screen.Text("lblIL_CAR1"));
			Screen.Frame("YHPCS04", "L", Body.Stat("JXTC01", "R", "Y"));
			Assert.Equal("해제", Screen.Text("lblIL_CAR1"));
			Screen.Frame("YHPCS04", "L", Body.Stat("JXTC09", "L", "Y"));
			Assert.Equal("초기정보에 인터락설비 번호가 없습니다 [JXTC09]", Msg("Sever_Msg"));
			Screen.Frame("YHPCS04", "L", Body.Stat("JXTC01", "Q", "Y"));
			Assert.Equal("설비 인터락 설정/해제 구분 오류입니다 [Q]", Msg("Sever_Msg"));
		}

		[Fact]
		public void BuggyStateFromTheServerIsShown()
		{
			Screen.Frame("YHPCS05", "L", "HBCR01JXTC02");
			Assert.Equal("JXTC02 대차 비상정지 해제 되었습니다", Msg("Local_Msg"));
		}

		/// <summary>
		/// Runs on the UI thread. The RequestSch dialog that the frame opens gets choose posted
		/// through BeginInvoke, so choose runs once the dialog is showing; any other form is closed
		/// with OK. The list is padded to 48 characters after the crane name.
		/// </summary>
		static List<string> Schedule(string list, Action<RequestSch> choose)
		{
			return Screen.Run(() => Modal.Handle(f =>
			{
				if (f is RequestSch) f.BeginInvoke((Action)(() => choose((RequestSch)f)));
				else f.DialogResult = DialogResult.OK;
			}, () => Screen.Frame("YHPCS06", "L", "HBCR01" + list.PadRight(48))));
		}

		/// <summary>
		/// Setting the current cell raises no Click, so the protected OnClick is called by
		/// reflection before the named button is pressed.
		/// </summary>
		static void Pick(RequestSch f, int row, string button)
		{
			C1FlexGrid grid = (C1FlexGrid)f.Controls["GridSch"];
			grid.Select(row, 0);
			typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { EventArgs.Empty });
			((Button)f.Controls[button]).PerformClick();
		}

		[Fact]
		public void ScheduleIsRequestedChosenAndSent()
		{
			Job("1", UpJob, 20000, 5000, "HB020202", 40000, 10000);
			Screen.Click("btn_REQ_SCH");
			Assert.Equal("HBCR01", Screen.SentWith("YHPCR11").Single().Substring(70));

			// Picking row 2 and pressing OK sends YHPCR12, which ends with the instruction and
			// index numbers and C.
			Schedule("A003C001", f => Pick(f, 2, "btnOk"));
			Assert.EndsWith("HBCR01S0000001IND000000000000001C", Screen.SentWith("YHPCR12").Single());

			Screen.Clear();
			// With A003 alone, row 2 has no count: OK only shows a message, Cancel closes the
			// dialog, and nothing is sent.
			List<string> seen = Schedule("A003", f =>
			{
				Pick(f, 2, "btnOk");                               // 건수 없는 행
				f.BeginInvoke((Action)(() => ((Button)f.Controls["btnCancle"]).PerformClick()));
			});
			Assert.Contains("현재 지정하신 작업은 존재 하지 않습니다", seen);
			Assert.Empty(Screen.SentWith("YHPCR12"));

			Job("C", "", 0, 0, "", 0, 0);
			Screen.Click("btn_REQ_SCH");
			Assert.Equal("현재 작업정보 상태가 아닙니다", Msg("Local_Msg"));
		}

		[Fact]
		public void InterlockKeysAskAndSendLockOrRelease()
		{
			Job("2", UpJob, 20000, 5000, BuggyJob, 83000, 5000);
			// Answering Yes sends lock L for JXTC01, the zone that holds the put-down point
			// 83000,5000.
			Screen.Run(() => Modal.Answer(DialogResult.Yes, () => Screen.Click("btn_IL_Car")));
			Assert.Equal("HBCR01JXTC01L", Screen.SentWith("YHPCR08").Single().Substring(70));

			Screen.Clear();
			List<string> seen = Screen.Run(() => Modal.Answer(DialogResult.No, () => Screen.Click("btnIL_SPM_OUT")));
			Assert.Equal(new[] { "SPM 출측 인터락 해제하시겠습니까?" }, seen);
			Assert.Empty(Screen.SentWith("YHPCR08"));
			Screen.Run(() => Modal.Answer(DialogResult.Yes, () => Screen.Click("btnIL_SPM_OUT")));
			Assert.Equal("HBCR01HBKD04R", Screen.SentWith("YHPCR08").Single().Substring(70));
		}

		[Fact]
		public void BuggyStopAndForcedTakes()
		{
			Screen.Click("btnNO1_BGY_STOP");
			Assert.Equal("HBCR01JXTC01", Screen.SentWith("YHPCR09").Single().Substring(70));

			// oldTime is set 5 s back, so the first forced pickup falls outside the guard and only
			// the second click is held back.
			Screen.Set("oldTime", DateTime.Now.AddSeconds(-5));
			Screen.Click("btn_FORCE_TAKE_UP");
			Screen.Click("btn_FORCE_TAKE_UP");                    // 3초 안에 다시: 보내지 않는다
			Assert.Single(Screen.SentWith("YHPCR10"));

			Screen.Click("btn_FORCE_TAKE_DOWN");
			Assert.Equal("권하작업 상태가 아닙니다. (권하실적처리 불가)", Msg("Local_Msg"));
			Job("2", UpJob, 20000, 5000, "HB020202", 40000, 10000);
			Screen.Click("btn_FORCE_TAKE_DOWN");
			// Index 77 is the second digit of the code after the crane name. A forced put-down is
			// expected to put 5 there, where the normal report has 14.
			Assert.Equal("5", Screen.SentWith("YHPCR02").Single().Substring(77, 1));
		}

		[Fact]
		public void CollisionPreventionToggles()
		{
			string before = Common.strPlcCD0;
			Screen.Click("btnModPLCCD");
			Assert.NotEqual(before, Common.strPlcCD0);
			Assert.Equal(before == "0" ? "충돌방지 기능을 사용합니다" : "충돌방지 기능을 중지합니다", Msg("Local_Msg"));
			Screen.Click("btnModPLCCD");
			Assert.Equal(before, Common.strPlcCD0);
		}

		[Fact]
		public void ZoneAlarmWhileOverAnUnlockedZone()
		{
			// The pickup point lies in buggy zone JXTC01. strPlcCD1 should be 0 while the crane is
			// over that zone and 1 once it leaves for 20000,5000.
			Job("1", BuggyJob, 83000, 5000, "HB020202", 40000, 10000);
			MoveTo(83000, 5000);
			Screen.Wait(() => Common.strPlcCD1 == "0");
			MoveTo(20000, 5000);
			Screen.Wait(() => Common.strPlcCD1 == "1");
		}

		[Fact]
		public void DzLampResetsTheHeight()
		{
			Screen.Plant.DZ = 1500;
			// bDzStat must also be true, so the DZ link is up before Yes asks for the reset. The
			// plant answers the reset by sending DZ 0.
			Screen.Wait(() => Common.intDZ == 1500 && Common.bDzStat);
			Screen.Run(() => Modal.Answer(DialogResult.Yes, () => Screen.Click("btnDZLASER_INFO")));
			Screen.Wait(() => Common.intDZ == 0);
		}

		[Fact]
		public void MonitorListsTrafficAndSendsATypedMessage()
		{
			Screen.Click("lblTimer", "OnDoubleClick");
			Form monitor = Screen.Run(() => Application.OpenForms.OfType<CommStat>().Single());
			try
			{
				Screen.Run(() => ((Button)monitor.Controls["button3"]).PerformClick());
				Screen.Frame("YHPCS05", "L", "HBCR01JXTC02");
				Assert.Contains("HBCR01JXTC02", Screen.Run(() => (string)((ListBox)((GroupBox)monitor.Controls["groupBox1"]).Controls["listBox2"]).Items[0]));

				Screen.Run(() => { monitor.Controls["Sever_Msg"].Text = "HELLO YARD"; ((Button)monitor.Controls["button1"]).PerformClick(); });
				Screen.Wait(() => { lock (Screen.Plant.YardReceived) return Screen.Plant.YardReceived.Contains("HELLO YARD"); });

				Screen.Run(() => { monitor.Controls["Sever_Msg"].Text = "HELLO PLC"; ((Button)monitor.Controls["button2"]).PerformClick(); });
				Screen.Wait(() => { lock (Screen.Plant.PlcReceived) return Screen.Plant.PlcReceived.Any(m => m.Contains("HELLO PLC")); });
			}
			finally
			{
				Screen.Run(() => monitor.Close());
			}
			// 닫은 모니터는 수신 이벤트에서 떨어진다
			foreach (string evt in new[] { "transTcpHmi", "transDxLog", "transDyLog", "transDzLog", "transPlcHmi", "transPlcCDHmi" })
			{
				Delegate d = (Delegate)typeof(EventTrans).GetField(evt, BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
				Assert.True(d == null || !d.GetInvocationList().Any(h => h.Target == monitor), evt);
			}
		}

		[Fact]
		public void TestPanelJumpsToTargetsAndNumpadMoves()
		{
			Job("1", UpJob, 20000, 5000, "HB020202", 40000, 10000);
			Screen.Plant.DX = 50000;                               // 게이트웨이는 계속 다른 좌표를 보낸다
			Screen.Wait(() => Common.intDX == 50000);
			// Text 4 with button1 puts Common on the put-down target 40000,10000, although the
			// gateway reports 50000. NumPad6 then adds 500 to X.
			int[] seen = Screen.Run(() =>
			{
				Screen.Get<TextBox>("textBox1").Text = "4";
				Screen.Click("button1");
				int x = Common.intDX, y = Common.intDY;
				Screen.Call("textBox1_KeyDown", null, new KeyEventArgs(Keys.NumPad6));
				return new[] { x, y, Common.intDX - x };
			});
			Assert.Equal(new[] { 40000, 10000, 500 }, seen);
		}

		[Fact]
		public void LogsAreWrittenBesideTheProgramAndOldOnesRemoved()
		{
			string dir = Path.Combine(Path.GetDirectoryName(typeof(HmiScreen).Assembly.Location), "Log");
			LogManage log = new LogManage();
			log.LogWrite("TST", "로그 확인");
			Assert.Contains("-TST- 로그 확인", File.ReadAllText(Path.Combine(dir, "CLTS_ [" + DateTime.Now.ToString("yyyyMMdd") + "].log")));

			string old = Path.Combine(dir, "old.log");
			File.WriteAllText(old, "x");
			// A file 40 days old is past the 30 days given to LogDel as -30, so it is removed,
			// while today's log stays.
			File.SetLastWriteTime(old, DateTime.Now.AddDays(-40));
			log.LogDel(-30);
			Assert.False(File.Exists(old));
			Assert.True(Directory.GetFiles(dir).Length > 0);
		}

		[Fact]
		public void CloseLogsAndClosesTheSockets()
		{
			// A second HmiScreen has its button2_Click and FormClosed handlers run by reflection.
			// The Common flags it clears are shared with the main screen, so finally sets them
			// back and Screen.Forget drops the extra form.
			HmiScreen other = null;
			try
			{
				Screen.Run(() =>
				{
					other = new HmiScreen();
					typeof(HmiScreen).GetMethod("button2_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(other, new object[] { null, EventArgs.Empty });
					typeof(HmiScreen).GetMethod("HmiScreen_FormClosed", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(other, new object[] { null, null });
				});
				Assert.False(Common.bTcpStat);
				string dir = Path.Combine(Path.GetDirectoryName(typeof(HmiScreen).Assembly.Location), "Log");
				Assert.Contains("-HMI- 프로그램 종료", File.ReadAllText(Path.Combine(dir, "CLTS_ [" + DateTime.Now.ToString("yyyyMMdd") + "].log")));
			}
			finally
			{
				Common.bTcpStat = true;
				Common.bDioStat = true;                               // 다른 화면이 닫은 것은 이 화면의 DIO 가 아니다
				Screen.Forget(other);
			}
		}
	}
}
