using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Plant;

namespace CLTS.Tests
{
	/// <summary>
	/// 프로그램처럼 묶인 화면 하나: 대역 설비(야드 서버, 게이트웨이, PLC)를 시드된 포트에 띄우고,
	/// HmiScreen 을 자기 UI 스레드에서 연다(초기정보는 대역 DB 에서). 테스트는 Run 으로 UI 스레드에서
	/// 움직이고, 화면이 보낸 전문은 Sent/SentPlc 에 모인다.
	/// </summary>
	public static class Screen
	{
		public static readonly PlantStandIn Plant = new PlantStandIn();
		public static HmiScreen Form;
		public static readonly List<string> Sent = new List<string>();
		public static readonly List<string> SentPlc = new List<string>();

		private static bool opened;

		/// <summary>
		/// 처음 한 번만 연다 (화면을 쓰는 테스트 클래스의 생성자에서)
		/// </summary>
		public static void Open()
		{
			lock (Plant)
			{
				if (opened) return;
				opened = true;
				OpenOnce();
			}
		}

		private static void OpenOnce()
		{
			Plant.Start(15001, 15011, 15012, 15013, 15014, 15021);
			EventTrans.transHmiTcp += a => { lock (Sent) Sent.Add(a.TransMsg); };
			EventTrans.transHmiPlc += a => { lock (SentPlc) SentPlc.Add(a.TransMsg); };
			ManualResetEvent ready = new ManualResetEvent(false);
			Thread ui = new Thread(() =>
			{
				Form = new HmiScreen();
				Form.Load += delegate { ready.Set(); };
				Application.Run(Form);
			});
			// 테스트가 끝나면 화면의 메시지 루프를 닫아 프로세스가 멈추지 않고 끝나게 한다
			AppDomain.CurrentDomain.ProcessExit += delegate { try { Form.BeginInvoke((Action)Application.ExitThread); ui.Join(5000); } catch (Exception) { } };
			ui.SetApartmentState(ApartmentState.STA);
			ui.IsBackground = true;
			ui.Start();
			ready.WaitOne();
			Wait(() => Plant.YardClients > 0 && Common.bTcpStat, 10000);
		}

		public static void Run(Action action)
		{
			Form.Invoke(action);
		}

		public static T Run<T>(Func<T> func)
		{
			return (T)Form.Invoke(func);
		}

		public static void Wait(Func<bool> condition, int ms = 5000)
		{
			DateTime end = DateTime.Now.AddMilliseconds(ms);
			while (!condition())
			{
				if (DateTime.Now > end) throw new TimeoutException("조건을 기다리다 시간 초과");
				Thread.Sleep(20);
			}
		}

		/// <summary>
		/// 화면의 private 필드/컨트롤
		/// </summary>
		public static T Get<T>(string name)
		{
			return (T)typeof(HmiScreen).GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(Form);
		}

		public static void Set(string name, object value)
		{
			typeof(HmiScreen).GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).SetValue(Form, value);
		}

		public static object Call(string name, params object[] args)
		{
			return typeof(HmiScreen).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(Form, args);
		}

		/// <summary>
		/// 클릭 이벤트를 낸다 (숨긴 정비용 패널의 버튼도)
		/// </summary>
		public static void Click(string control, string evt = "OnClick")
		{
			Run(() => typeof(Control).GetMethod(evt, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Get<Control>(control), new object[] { EventArgs.Empty }));
		}

		public static string Text(string control)
		{
			return Run(() => Get<Control>(control).Text);
		}

		/// <summary>
		/// 보낸 전문 중 id 로 시작하는 것들 (비운 뒤부터)
		/// </summary>
		public static List<string> SentWith(string id)
		{
			lock (Sent) return Sent.FindAll(m => m.StartsWith(id));
		}

		public static void Clear()
		{
			lock (Sent) Sent.Clear();
			lock (SentPlc) SentPlc.Clear();
		}

		/// <summary>
		/// 다른 HmiScreen 과 그 포트들이 EventTrans 에 건 처리기를 뗀다
		/// </summary>
		public static void Forget(HmiScreen other)
		{
			if (other == null) return;
			List<object> owners = new List<object> { other };
			foreach (string port in new[] { "SerSs", "PlcSs", "PlcCDSs", "GxSs", "GySs", "GzSs", "GDioSs" })
				owners.Add(typeof(HmiScreen).GetField(port).GetValue(other));
			foreach (FieldInfo f in typeof(EventTrans).GetFields(BindingFlags.NonPublic | BindingFlags.Static))
			{
				Delegate d = f.GetValue(null) as Delegate;
				if (d == null) continue;
				foreach (Delegate h in d.GetInvocationList())
					if (owners.Contains(h.Target)) d = Delegate.Remove(d, h);
				f.SetValue(null, d);
			}
		}

		/// <summary>
		/// 야드 서버 프레임(헤더 30 + 본문)을 SocketClient 처럼 화면의 수신 경로로 넘긴다
		/// </summary>
		public static void Frame(string id, string system, string body)
		{
			string frame = id + "2026/12/1810:00:00" + system + System.Text.Encoding.UTF8.GetByteCount(body).ToString("0000") + body;
			EventTrans.OnTransTcpHmi(new TransEventArgs { TransMsg = frame, TransByte = System.Text.Encoding.UTF8.GetBytes(frame) });
		}
	}
}
