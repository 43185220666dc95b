// Stand-in for the LitDev extension for Small Basic: only what SmallTerminal calls.
using System;
using System.Diagnostics;
using System.IO;
using Microsoft.SmallBasic.Library;

namespace LitDev
{
	public static class LDClipboard
	{
		public static Primitive SetText(Primitive text) => FC.FCClipboard.SetText(text);
	}

	public static class LDDictionary
	{
		// The original asks an online dictionary; this asks WordNet (wn WORD -over) on this machine.
		public static Primitive GetDefinition(Primitive word)
		{
			return Stand.Try(() => {
				var start = new ProcessStartInfo("wn", "\"" + word.ToString().Replace("\"", "") + "\" -over");
				start.UseShellExecute = false;
				start.RedirectStandardOutput = true;
				using (var wn = Process.Start(start)) {
					string definition = wn.StandardOutput.ReadToEnd();
					wn.WaitForExit();
					return definition.Trim();
				}
			});
		}
	}

	public static class LDFile
	{
		// The file's size in bytes.
		public static Primitive Size(Primitive path) => Stand.Try(() => new FileInfo(Stand.Path(path)).Length);

		public static Primitive UserName => Environment.UserName;
	}
}
