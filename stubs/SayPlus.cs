// Stand-in for the SayPlus extension for Small Basic: only what SmallTerminal calls.
using System;
using System.Diagnostics;
using System.Linq;
using System.Text;
using Microsoft.SmallBasic.Library;

namespace SayPlus
{
	public static class SPExtra
	{
		// The text's UTF-8 bytes, eight binary digits each, separated by spaces.
		public static Primitive ConvertTextToBinary(Primitive text)
		{
			return string.Join(" ", Encoding.UTF8.GetBytes(text.ToString()).Select(b => Convert.ToString(b, 2).PadLeft(8, '0')));
		}

		public static Primitive ConvertBinaryToText(Primitive binary)
		{
			return Stand.Try(() => {
				string digits = binary.ToString().Replace(" ", "");
				if (digits.Length % 8 != 0) {
					return "FAILED";
				}
				var bytes = new byte[digits.Length / 8];
				for (int i = 0; i < bytes.Length; i++) {
					bytes[i] = Convert.ToByte(digits.Substring(i * 8, 8), 2);
				}
				return Encoding.UTF8.GetString(bytes);
			});
		}
	}

	public static class SPProcess
	{
		// Starts the program and returns at once; Mono starts a .exe under Mono.
		public static Primitive Start(Primitive path)
		{
			return Stand.Try(() => {
				Process.Start(Stand.Path(path));
				return "SUCCESS";
			});
		}
	}

	public static class SPFile
	{
		// Gives the file the new name, in the same folder.
		public static Primitive RenameFile(Primitive path, Primitive newName)
		{
			return Stand.Try(() => {
				string file = Stand.Path(path);
				System.IO.File.Move(file, System.IO.Path.Combine(System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(file)), newName.ToString()));
				return "SUCCESS";
			});
		}
	}

	public static class SPNetwork
	{
		public static Primitive SearchGoogle(Primitive text) => "https://www.google.com/search?q=" + Uri.EscapeDataString(text.ToString());

		public static Primitive SearchYoutube(Primitive text) => "https://www.youtube.com/results?search_query=" + Uri.EscapeDataString(text.ToString());
	}

	public static class SPWindows
	{
		// The memory installed in this machine, in MB, from MemTotal (in kB) of /proc/meminfo.
		public static Primitive TotalRAMinMB => Stand.Try(() => {
			string line = System.IO.File.ReadLines("/proc/meminfo").First(l => l.StartsWith("MemTotal:"));
			return long.Parse(line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries)[1]) / 1024;
		});
	}
}
