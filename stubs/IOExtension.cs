// Stand-in for the IOExtension extension for Small Basic: only what SmallTerminal calls.
using System;
using Microsoft.SmallBasic.Library;

namespace IOExtension
{
	public static class IOClock
	{
		// The current local time: hours, minutes and seconds.
		public static Primitive Time() => DateTime.Now.ToString("HH:mm:ss");

		public static Primitive Date() => DateTime.Now.ToString("yyyy-MM-dd");
	}
}
