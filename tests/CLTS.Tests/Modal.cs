using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace CLTS.Tests
{
	/// <summary>
	/// 테스트 도중 뜨는 모달 창(메시지 박스, 대화상자)을 기다리지 않고 답한다.
	/// 같은 스레드의 Timer 가 모달 루프 안에서 돌며 창의 본문을 기록하고 handle 로 닫는다.
	/// </summary>
	public static class Modal
	{
		public static List<string> Answer(DialogResult answer, Action action)
		{
			return Handle(delegate(Form f) { f.DialogResult = answer; }, action);
		}

		public static List<string> Handle(Action<Form> handle, Action action)
		{
			List<string> seen = new List<string>();
			Timer timer = new Timer();
			timer.Interval = 50;
			timer.Tick += delegate
			{
				foreach (Form f in new List<Form>(ToList(Application.OpenForms)))
				{
					if (!f.Modal || f.Tag == (object)"answered") continue;
					f.Tag = "answered";
					FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
					seen.Add(text != null ? (string)text.GetValue(f) : f.Text);
					handle(f);
				}
			};
			timer.Start();
			try { action(); }
			finally { timer.Stop(); timer.Dispose(); }
			return seen;
		}

		private static List<Form> ToList(FormCollection forms)
		{
			List<Form> list = new List<Form>();
			foreach (Form f in forms) list.Add(f);
			return list;
		}
	}
}
