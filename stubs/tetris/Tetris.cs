// Stand-in for tetris.exe, the Tetris game that SmallTerminal starts: another program, not part of this project.
using System;

internal static class Tetris
{
	private static void Main()
	{
		Console.WriteLine("Tetris stand-in: the game itself is another program; this one only ends.");
	}
}
