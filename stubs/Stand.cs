// Shared by the stand-ins in stubs/: Windows paths, and the "FAILED" answer of Small Basic's libraries.
using System;
using Microsoft.SmallBasic.Library;

internal static class Stand
{
	// A path written with '\' between folders, as on Windows, made a path of this machine.
	internal static string Path(Primitive path)
	{
		return path.ToString().Replace('\\', System.IO.Path.DirectorySeparatorChar);
	}

	// Does the work; where it throws, answers the failure instead, so the terminal goes on.
	internal static Primitive Try(Func<Primitive> work, string failure = "FAILED")
	{
		try {
			return work();
		} catch (Exception) {
			return failure;
		}
	}
}
