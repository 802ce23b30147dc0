/*
 * Runs whole-screen scenarios against the screen opened by Screen.Open. It covers program startup
 * with and without the AES argument, the key buttons and the messages they send, initial
 * information loaded from the database, and a pick-up reply. Modal answers any message box so a
 * test never blocks. Database edits are undone in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace CLTS.Tests
{
	public class StartTests
	{
		public StartTests()
		{
			Screen.Open();
		}

		static string Dir
		{
			// Folder of the HmiScreen assembly, used as the working directory when CLTS.exe is
			// started as a process.
			get { return Path.GetDirectoryName(typeof(HmiScreen).Assembly.Location); }
		}

		[Fact]
		public void StartWithoutAesAsksForTheFtpProgramAndEnds()
		{
			List<string> seen = null;
			// Main runs on its own STA thread with no arguments, and Modal presses OK on whatever
			// it shows.
			Thread t = new Thread(() => seen = Modal.Answer(DialogResult.OK, () =>
				typeof(HmiScreen).Assembly.GetType("CLTS.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static)
					.Invoke(null, new object[] { new string[0] })));
			t.SetApartmentState(ApartmentState.STA);
			t.Start();
			// Main must return within 20 s once the box is answered.
			Assert.True(t.Join(20000));
			Assert.Equal(new[] { "FTP프로그램을 실행하세요" }, seen);
		}

		[Fact]
		public void StartWithAesOpensTheScreen()
		{
			Assert.NotNull(Screen.Form);
			int before = Screen.Plant.YardClients;
			// Startup succeeds when the yard server's client count rises and the process is still
			// running.
			ProcessStartInfo psi = new ProcessStartInfo("mono", "CLTS.exe AES") { WorkingDirectory = Dir, UseShellExecute = false, RedirectStandardOutput = true };
			// Makes Mono map file paths case-insensitively and accept backslashes.
			psi.EnvironmentVariables["MONO_IOMAP"] = "all";
			using (Process p = Process.Start(psi))
			{
				try
				{
					Screen.Wait(() => Screen.Plant.YardClients > before, 30000);   // 화면이 열리며 야드 서버에 접속한다
					Assert.False(p.HasExited);
				}
				finally
				{
					// The child process is killed whatever the outcome.
					p.Kill();
				}
			}
		}

		[Fact]
		public void EachKeyButtonReachesItsOwnCase()
		{
			Screen.Run(() => Common.strJobState = "wait");
			Screen.Clear();
			Screen.Click("btn_REQ_ONOFFMODE");
			Screen.Click("btn_REQ_FAULT");
			Screen.Click("btn_REQ_JOB");
			Screen.Click("btnModCha");
			Screen.Click("btnModAuto");
			Screen.Set("oldTime", DateTime.Now.AddSeconds(-5));
			Screen.Click("btn_FORCE_TAKE_UP");
			Screen.Click("btn_TAKE_UP");
			Assert.Equal("권상작업 상태가 아닙니다. (권상실적처리 불가)", Screen.Text("Local_Msg").Substring(11));

			// Crane-position messages (YHPCR07) are excluded; the remaining ids must appear in
			// this order.
			List<string> ids = Screen.Sent.ConvertAll(m => m.Substring(0, 7)).FindAll(id => id != "YHPCR07");
			Assert.Equal(new[] { "YHPCR06", "YHPCR04", "YHPCR03", "YHPCR10" }, ids);
			// PLC messages are the bare id padded with blanks to 60 characters.
			Assert.Equal(new[] { "YHPCT02".PadRight(60), "YHPCT03".PadRight(60) }, Screen.SentPlc);
			Button[] keys = Screen.Get<Button[]>("btnKey");
			// Each key button's Tag is its own index as a string.
			for (int i = 0; i < keys.Length; i++) Assert.Equal(i.ToString(), keys[i].Tag);
		}

		[Fact]
		public void InitialInformationFillsTheScreenAndNoRowIsReported()
		{
			Assert.Equal("01 C열연코일 Crane 차상국 화면", Screen.Text("lblTitle"));
			Assert.Equal(Color.LawnGreen, Screen.Run(() => Screen.Get<Button>("btnINIT_INFO").BackColor));
			Assert.Equal(new[] { true, true, false, false, false }, Screen.Run(() => new[] { "btnNO1_BGY_STOP", "btnNO2_BGY_STOP", "btnNO3_BGY_STOP", "btnNO4_BGY_STOP", "btnNO5_BGY_STOP" }
				.Select(b => Screen.Get<Button>(b).Visible).ToArray()));
			Assert.Equal("설정", Screen.Text("lblIL_SPM_OUT"));     // HBKD04 은 인터락 설정(L)
			Assert.Equal("해제", Screen.Text("lblIL_CAR1"));

			List<string> seen = Screen.Run(() => Modal.Answer(DialogResult.OK, () =>
			{
				Db.Execute("UPDATE coil.tb_clts SET cr_ip = 'x' || cr_ip");
				try { Assert.False(new InitInfo().Req_InitInfo("127.0.0.1")); }
				finally { Db.Execute("UPDATE coil.tb_clts SET cr_ip = substr(cr_ip, 2)"); }
			}));
			Assert.Equal(new[] { "TB_CLTS에 초기정보가 없습니다." }, seen);

			// 초기정보 버튼은 DB 를 다시 읽는다
			Db.Execute("UPDATE coil.tb_eqp_info SET prob_status = 'B' WHERE eqp_cd = 'HBCR01'");
			try
			{
				Screen.Click("btn_REQ_INIT");
				Assert.Equal("고장", Screen.Text("btnFAULT_INFO"));
			}
			finally
			{
				// The fault status is restored and reloaded even if the assertion failed, so later
				// tests see a normal state.
				Db.Execute("UPDATE coil.tb_eqp_info SET prob_status = 'R' WHERE eqp_cd = 'HBCR01'");
				Screen.Click("btn_REQ_INIT");
			}
			Assert.Equal("정상", Screen.Text("btnFAULT_INFO"));
		}

		[Fact]
		public void PickUpReplyPlaysItsPromptAndGoesOnToTheZoneBookkeeping()
		{
			// Every private field of VoiceSound holds a sound file path that must exist once
			// backslashes become slashes.
			foreach (FieldInfo f in typeof(VoiceSound).GetFields(BindingFlags.NonPublic | BindingFlags.Instance))
				Assert.True(File.Exists(((string)f.GetValue(new VoiceSound())).Replace('\\', '/')), f.Name);

			Screen.Frame("YHPCS01", "L", Body.Jisi("1", "HB010101", 20000, 5000, "HBTC0101", 83000, 4000));
			int[] ilBool = Screen.Get<int[]>("intILBool");
			ilBool[7] = 0;                                     // JXTC01 (초기정보 8번째 구간)
			Screen.Frame("YHPCS03", "L", Body.Info("U", "0000", ""));
			// The reply moves the job to "down" and sets zone 7's interlock flag back to 1.
			Assert.Equal("down", Common.strJobState);
			Assert.Equal(1, ilBool[7]);
			Screen.Frame("YHPCS01", "C", Body.Jisi("C", "", 0, 0, "", 0, 0));
		}
	}
}
