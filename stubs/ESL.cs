// Stand-in for the ESL extension for Small Basic (McSherry.SmallBasic.ESL): only what SmallTerminal calls.
using System;

namespace McSherry.SmallBasic.ESL.Wrapper
{
	public static class ESLCurrentProcess
	{
		// Ends the current process at once.
		public static void KillProcess() => Environment.Exit(0);
	}
}
