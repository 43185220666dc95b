/*
 * Runs a console command shell in the Small Basic text window. It prompts for a command word,
 * matches it against a fixed set of names and runs the matching action through extension libraries
 * for files, clipboard, processes, web searches and system information. Each command stores its
 * inputs and results in its own static Primitive fields. Two nested loops control the screen:
 * breaking the inner loop clears the window and shows the prompt again, while clearing the running
 * flag ends the program. The window title is read again from title.txt before each prompt.
 */
using System;
using SayPlus;
using FC;
using LitDev;
using Microsoft.SmallBasic.Library;
using McSherry.SmallBasic.ESL.Wrapper;
internal sealed class _SmallBasicProgram
{
	/// <summary>
	/// Directory of the running executable; title.txt, main.exe and tetris.exe are all found by
	/// appending a backslash and the file name to it.
	/// </summary>
	private static Primitive smalltermdir;
	
	private static Primitive title2;
	
	private static Primitive input1;
	
	private static Primitive path1;
	
	private static Primitive nano1;
	
	private static Primitive line1;
	
	private static Primitive text1;
	
	private static Primitive time1;
	
	private static Primitive time2;
	
	private static Primitive num1;
	
	private static Primitive num2;
	
	private static Primitive calc1;
	
	private static Primitive calc2;
	
	private static Primitive calc3;
	
	private static Primitive calc4;
	
	private static Primitive delpath;
	
	private static Primitive bin1;
	
	private static Primitive bintext1;
	
	private static Primitive bintext2;
	
	private static Primitive bin2;
	
	private static Primitive text2;
	
	private static Primitive getclip1;
	
	private static Primitive title;
	
	private static Primitive run1;
	
	private static Primitive renpath1;
	
	private static Primitive renname1;
	
	private static Primitive google1;
	
	private static Primitive google2;
	
	private static Primitive youtube1;
	
	private static Primitive youtube2;
	
	private static Primitive dict1;
	
	private static Primitive dict2;
	
	private static Primitive ram1;
	
	private static Primitive path2;
	
	private static Primitive size1;
	
	private static Primitive user1;
	
	internal static void Main()
	{
		Microsoft.SmallBasic.Library.Internal.SmallBasicApplication.BeginProgram();
		// Set Application Title To 'SmallTerminal'
		// smalltermdir() = Sets the terminal's main directory so main.exe can be found
		TextWindow.Title = "SmallTerminal";
		smalltermdir = Program.Directory;
		// Only restart, shutdown and tetris clear this flag, and each then breaks the inner loop
		// so the outer loop test sees it.
		bool running = true;
		// Each pass of the outer loop begins with a cleared screen; nano and cls get a fresh
		// screen by breaking out of the inner loop back to here.
		while (running) {
			TextWindow.Clear();
			while (true) {
				// Read again before every prompt, so a title saved by the title command appears
				// from the next prompt on; only the file's first line is used.
				title2 = File.ReadLine(smalltermdir + "\\title.txt", 1);
				TextWindow.Title = title2;
				TextWindow.ForegroundColor = "DarkGray";
				TextWindow.Write(">");
				TextWindow.CursorLeft = 2;
				TextWindow.ForegroundColor = "Gray";
				input1 = TextWindow.Read();
				// Each test accepts only the all-lowercase or capitalized spelling, so input such
				// as NANO falls through to the unrecognised-command branch.
				if ((input1 == "nano" || input1 == "Nano")) {
					TextWindow.Write("Path: ");
					TextWindow.CursorLeft = 6;
					path1 = TextWindow.Read();
					TextWindow.Clear();
					// Editor loop: the file is reloaded and redrawn on each pass, so the previous
					// edit is visible before the next line number is asked for.
					while (true) {
						nano1 = File.ReadContents(path1);
						TextWindow.Clear();
						TextWindow.WriteLine(nano1);
						TextWindow.Write("Line: ");
						TextWindow.CursorLeft = 6;
						line1 = TextWindow.Read();
						// Only the exact lowercase word exit leaves the editor; the break after
						// this loop then returns to a cleared main prompt.
						if (line1 == "exit") {
							break;
						}
						TextWindow.Clear();
						TextWindow.WriteLine(nano1);
						text1 = TextWindow.Read();
						// Writes text1 as line line1 of the file; for example, entering 3 and then
						// hello makes hello the file's third line.
						File.WriteLine(path1, line1, text1);
					}
					break;
				} else if ((input1 == "time" || input1 == "Time")) {
					// Time and date come from the IOClock extension as values ready for display.
					time1 = IOExtension.IOClock.Time();
					time2 = IOExtension.IOClock.Date();
					TextWindow.WriteLine("Time: " + time1);
					TextWindow.WriteLine("Date: " + time2);
				} else if ((input1 == "help" || input1 == "Help")) {
					TextWindow.WriteLine("Help - Displays This Helpfull Message");
					TextWindow.WriteLine("Nano - A Text Editor That Creates And Modifies Files");
					TextWindow.WriteLine("Time - Displays The Current Time");
					TextWindow.WriteLine("Cls - Clears The Current Terminal Window");
					TextWindow.WriteLine("Calc - Calculates Math Equations For You");
					TextWindow.WriteLine("Del - Deletes The Specified File");
					TextWindow.WriteLine("Text-Bin - Converts Text To Binary");
					TextWindow.WriteLine("Bin-Text - Converts Binary To Text");
					TextWindow.WriteLine("Getclip - Displays Current Text Attached To Clipboard");
					TextWindow.WriteLine("Clip - Sets Clipboard Text");
					TextWindow.WriteLine("Restart - Restarts SmallTerminal");
					TextWindow.WriteLine("Shutdown - Shuts SmallTerminal Down");
					TextWindow.WriteLine("Title - Allows The Function Of Changing The Title");
					TextWindow.WriteLine("Run - Runs A Program From The Path Provided");
					TextWindow.WriteLine("Rename - Renames A File In Specified Directory");
					TextWindow.WriteLine("Google - Googles Your Input");
					TextWindow.WriteLine("Youtube - Searches Your Input On Youtube");
					TextWindow.WriteLine("Dict - Gets Dictionary Definition Of Inputted Word");
					TextWindow.WriteLine("Toram - Displays Total Ram Installed On System In Mb");
					TextWindow.WriteLine("Size - Displays Size Of Specified Path");
					TextWindow.WriteLine("User - Displays Current User");
					TextWindow.WriteLine("Tetris - Closes TerminalOS And Runs A Game Of Tetris");
				} else if ((input1 == "cls" || input1 == "Cls")) {
					break;
				} else if ((input1 == "calc" || input1 == "Calc")) {
					TextWindow.Write("Number1: ");
					num1 = TextWindow.Read();
					TextWindow.Write("Number2: ");
					num2 = TextWindow.Read();
					// Primitive arithmetic treats numeric input as numbers; for example, 6 and 3
					// give 9, 3, 2 and 18 for the four results.
					calc1 = num1 + num2;
					calc2 = num1 - num2;
					calc3 = num1 / num2;
					calc4 = num1 * num2;
					TextWindow.WriteLine("Addition: " + calc1);
					TextWindow.WriteLine("Subtraction: " + calc2);
					TextWindow.WriteLine("Division: " + calc3);
					TextWindow.WriteLine("Multiplication: " + calc4);
				} else if ((input1 == "del" || input1 == "Del")) {
					TextWindow.Write("Path: ");
					TextWindow.CursorLeft = 6;
					delpath = TextWindow.Read();
					File.DeleteFile(delpath);
				} else if ((input1 == "bin-text" || input1 == "Bin-Text")) {
					TextWindow.Write("Binary: ");
					TextWindow.CursorLeft = 8;
					bin1 = TextWindow.Read();
					// The two conversion commands are inverses through the SPExtra extension:
					// text-bin output pasted into bin-text gives the text back.
					bintext1 = SPExtra.ConvertBinaryToText(bin1);
					TextWindow.WriteLine(bintext1);
				} else if ((input1 == "text-bin" || input1 == "Text-Bin")) {
					TextWindow.Write("Text: ");
					TextWindow.CursorLeft = 6;
					bintext2 = TextWindow.Read();
					bin2 = SPExtra.ConvertTextToBinary(bintext2);
					TextWindow.WriteLine(bin2);
				} else if ((input1 == "clip" || input1 == "Clip")) {
					TextWindow.Write("Text: ");
					TextWindow.CursorLeft = 6;
					text2 = TextWindow.Read();
					FCClipboard.SetText(text2);
				} else if ((input1 == "getclip" || input1 == "Getclip")) {
					getclip1 = FCClipboard.GetText();
					TextWindow.WriteLine(getclip1);
				} else if ((input1 == "restart" || input1 == "Restart")) {
					// Starts a new copy of the shell from its own directory, then ends this
					// process, so the new instance opens with a fresh window.
					SPProcess.Start(smalltermdir + "\\main.exe");
					ESLCurrentProcess.KillProcess();
					running = false;
					break;
				} else if ((input1 == "shutdown" || input1 == "Shutdown")) {
					ESLCurrentProcess.KillProcess();
					running = false;
					break;
				} else if ((input1 == "title" || input1 == "Title")) {
					TextWindow.Write("Title: ");
					TextWindow.CursorLeft = 7;
					title = TextWindow.Read();
					// Overwrites the first line of title.txt, which is the line read before each
					// prompt.
					File.WriteLine(smalltermdir + "\\title.txt", 1, title);
				} else if ((input1 == "run" || input1 == "Run")) {
					TextWindow.Write("Program Path: ");
					TextWindow.CursorLeft = 14;
					run1 = TextWindow.Read();
					SPProcess.Start(run1);
				} else if ((input1 == "rename" || input1 == "Rename")) {
					TextWindow.Write("Path:");
					TextWindow.CursorLeft = 6;
					renpath1 = TextWindow.Read();
					TextWindow.Write("New Name:");
					TextWindow.CursorLeft = 10;
					renname1 = TextWindow.Read();
					SPFile.RenameFile(renpath1, renname1);
				} else if ((input1 == "google" || input1 == "Google")) {
					TextWindow.Write("Text:");
					TextWindow.CursorLeft = 6;
					google1 = TextWindow.Read();
					// The search result is both printed and put on the clipboard, here through
					// LDClipboard, while clip and getclip use FCClipboard.
					google2 = SPNetwork.SearchGoogle(google1);
					TextWindow.WriteLine(google2);
					TextWindow.WriteLine("Copied To Clipboard");
					LDClipboard.SetText(google2);
				} else if ((input1 == "youtube" || input1 == "Youtube")) {
					TextWindow.Write("Text:");
					TextWindow.CursorLeft = 6;
					youtube1 = TextWindow.Read();
					youtube2 = SPNetwork.SearchYoutube(youtube1);
					TextWindow.WriteLine(youtube2);
					TextWindow.WriteLine("Copied To Clipboard");
					LDClipboard.SetText(youtube2);
				} else if ((input1 == "dict" || input1 == "Dict")) {
					TextWindow.Write("Word: ");
					TextWindow.CursorLeft = 6;
					dict1 = TextWindow.Read();
					dict2 = LDDictionary.GetDefinition(dict1);
					TextWindow.WriteLine(dict2);
				} else if ((input1 == "toram" || input1 == "Toram")) {
					// The total RAM comes from SPWindows in megabytes and is printed without
					// further conversion.
					ram1 = SPWindows.TotalRAMinMB;
					TextWindow.WriteLine("Ram: " + ram1);
				} else if ((input1 == "size" || input1 == "Size")) {
					TextWindow.Write("Path:");
					TextWindow.CursorLeft = 6;
					path2 = TextWindow.Read();
					// The size is whatever LDFile reports for the given path, printed as is.
					size1 = LDFile.Size(path2);
					TextWindow.WriteLine("Size: " + size1);
				} else if ((input1 == "User" || input1 == "user")) {
					user1 = LDFile.UserName;
					TextWindow.WriteLine(user1);
				} else if ((input1 == "tetris" || input1 == "Tetris")) {
					// Follows the same pattern as restart: tetris.exe in the shell's directory is
					// started, then this process is ended.
					SPProcess.Start(smalltermdir + "\\tetris.exe");
					ESLCurrentProcess.KillProcess();
					running = false;
					break;
				} else {
					// Red lasts only for this message, because the next pass sets the prompt
					// colours again before drawing.
					TextWindow.ForegroundColor = "Red";
					TextWindow.WriteLine(input1 + " Not Recognised As A Internal Function. For A List Of All Available Commands Type 'help'");
				}
			}
		}
		// Reached once running is false and the outer loop ends; the process end calls above come
		// before this point.
		TextWindow.PauseIfVisible();
		Microsoft.SmallBasic.Library.Internal.SmallBasicApplication.EndProgram();
	}
}
