/*
 * Plays a tone through the Win32 Beep call. The frequency (hertz) and duration (milliseconds) are
 * stored, can be set through properties, and can be overridden for a single call.
 */
using System;
using System.Runtime.InteropServices;

namespace CLTS
{
	public class BeepSound
	{
		[DllImport( "kernel32.dll" )]
		public static extern bool Beep(Int32 n, Int32 m);     

		/// <summary>
		/// Defaults used by the parameterless constructor are a 3000 Hz tone for 1000 ms.
		/// </summary>
		int intFrequency	= 3000;
		int intSec			= 1000;

		public BeepSound(){}
		public BeepSound(int intFrequency, int intSec)
		{
			this.intFrequency = intFrequency;
			this.intSec = intSec;
		}

		public void BeepStart()
		{
			Beep(this.intFrequency, this.intSec);
		}

		public void BeepStart(int intFrequency, int intSec)
		{
			Beep(intFrequency, intSec);
		}

		public int Frequency
		{
			set
			{
				intFrequency = value;
			}
			get
			{
				return intFrequency;
			}
		}

		public int Sec
		{
			set
			{
				intSec = value;
			}
			get
			{
				return intSec;
			}
		}
	}
}
