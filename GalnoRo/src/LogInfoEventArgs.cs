using System;

namespace GalnoRo
{
	/// <summary>
	/// 항목명	: LogInfoEventArgs
	/// 설 명	: Logger 가 구독자에게 넘기는 로그 메시지
	/// </summary>
	public class LogInfoEventArgs : EventArgs
	{
		private string strMessage;

		public LogInfoEventArgs(string msg)
		{
			strMessage = msg;
		}

		public string Message
		{
			get { return strMessage; }
		}
	}
}
