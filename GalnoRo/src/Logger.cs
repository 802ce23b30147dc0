/*
 * Relays each message to whatever handlers are subscribed to OnLoggableEvent, wrapped in
 * LogInfoEventArgs; with no subscribers, Write does nothing.
 */
namespace GalnoRo
{
	/// <summary>
	/// 항목명	: Logger
	/// 설 명	: Log
	/// </summary>
	public class Logger
	{
		public delegate void LoggableEventHandler(object o, LogInfoEventArgs e);
		public event LoggableEventHandler OnLoggableEvent;
		public void Write(object o, string msg)
		{
			if (OnLoggableEvent != null)
			{
				LogInfoEventArgs e = new LogInfoEventArgs(msg);
				this.OnLoggableEvent(o, e);
			}
		}
	}
}
