using System.Runtime.InteropServices;

namespace CLTS
{
	/// <summary>
	/// Win32 SYSTEMTIME (UTC)
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct SystemTime
	{
		public ushort year;
		public ushort month;
		public ushort dayOfWeek;
		public ushort day;
		public ushort hour;
		public ushort minute;
		public ushort second;
		public ushort milliseconds;
	}

	/// <summary>
	/// PC 시계를 서버 시간으로 맞춘다 (kernel32 SetSystemTime)
	/// </summary>
	public class TimeSet
	{
		[DllImport("kernel32.dll", SetLastError = true)]
		private static extern bool SetSystemTime(ref SystemTime st);

		public bool SetTime(SystemTime st)
		{
			return SetSystemTime(ref st);
		}
	}
}
