// Stand-in for the Small Basic library (Microsoft.SmallBasic.Library): only what SmallTerminal calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace Microsoft.SmallBasic.Library
{
	// The value of every Small Basic variable: text that counts as a number where it reads as one.
	public struct Primitive
	{
		private readonly string text;

		private Primitive(string text)
		{
			this.text = text;
		}

		public static implicit operator Primitive(string text) => new Primitive(text);

		public static implicit operator Primitive(decimal number) => new Primitive(number.ToString(CultureInfo.InvariantCulture));

		private bool IsNumber(out decimal number) => decimal.TryParse(ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out number);

		private decimal Number => IsNumber(out decimal number) ? number : 0;

		internal int Integer => (int)decimal.Parse(ToString(), NumberStyles.Float, CultureInfo.InvariantCulture);

		public static Primitive operator +(Primitive a, Primitive b)
		{
			if (a.IsNumber(out decimal x) && b.IsNumber(out decimal y)) {
				return x + y;
			}
			return a.ToString() + b.ToString();
		}

		public static Primitive operator -(Primitive a, Primitive b) => a.Number - b.Number;

		public static Primitive operator *(Primitive a, Primitive b) => a.Number * b.Number;

		public static Primitive operator /(Primitive a, Primitive b) => b.Number == 0 ? 0 : a.Number / b.Number;

		public static bool operator ==(Primitive a, Primitive b) => a.ToString() == b.ToString();

		public static bool operator !=(Primitive a, Primitive b) => !(a == b);

		public override bool Equals(object other) => other is Primitive primitive && this == primitive;

		public override int GetHashCode() => ToString().GetHashCode();

		public override string ToString() => text ?? "";
	}

	public static class TextWindow
	{
		public static void Write(Primitive text) => Console.Write(text);

		public static void WriteLine(Primitive text) => Console.WriteLine(text);

		public static Primitive Read() => Console.ReadLine();

		public static void Clear() => Console.Clear();

		public static Primitive CursorLeft {
			set { Console.CursorLeft = value.Integer; }
		}

		public static Primitive ForegroundColor {
			set { Console.ForegroundColor = (ConsoleColor)Enum.Parse(typeof(ConsoleColor), value.ToString(), true); }
		}

		public static Primitive Title {
			set {
				Console.Title = value.ToString();
				// Mono's Console.Title does not reach a terminal on Linux: tell the terminal itself.
				if (!Console.IsOutputRedirected) {
					Console.Write("\x1b]0;" + value + "\a");
				}
			}
		}

		// Waits for a key before the window closes, where there is a window to see.
		public static void PauseIfVisible()
		{
			if (!Console.IsInputRedirected && !Console.IsOutputRedirected) {
				Console.ReadKey(true);
			}
		}
	}

	public static class File
	{
		private static string[] Lines(string path) => System.IO.File.Exists(path) ? System.IO.File.ReadAllLines(path) : new string[0];

		// Line n of the file, counted from 1, or "" where there is none.
		public static Primitive ReadLine(Primitive path, Primitive n)
		{
			return Stand.Try(() => Lines(Stand.Path(path))[n.Integer - 1], "");
		}

		public static Primitive ReadContents(Primitive path) => Stand.Try(() => System.IO.File.ReadAllText(Stand.Path(path)), "");

		// Puts the text at line n, in place of what stood there, padding a shorter file with empty lines.
		public static Primitive WriteLine(Primitive path, Primitive n, Primitive text)
		{
			return Stand.Try(() => {
				string file = Stand.Path(path);
				var lines = new List<string>(Lines(file));
				int index = n.Integer - 1;
				while (lines.Count <= index) {
					lines.Add("");
				}
				lines[index] = text.ToString();
				System.IO.File.WriteAllLines(file, lines);
				return "SUCCESS";
			});
		}

		public static Primitive DeleteFile(Primitive path)
		{
			return Stand.Try(() => {
				System.IO.File.Delete(Stand.Path(path));
				return "SUCCESS";
			});
		}
	}

	public static class Program
	{
		public static Primitive Directory => System.IO.Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
	}
}

namespace Microsoft.SmallBasic.Library.Internal
{
	public static class SmallBasicApplication
	{
		// A console program needs nothing set up at its start.
		public static void BeginProgram()
		{
		}

		// Ends the program, whatever is still running in it.
		public static void EndProgram() => Environment.Exit(0);
	}
}
