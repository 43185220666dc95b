// Stand-in for the FC extension for Small Basic: only what SmallTerminal calls.
using System.Windows.Forms;
using Microsoft.SmallBasic.Library;

namespace FC
{
	// The system clipboard, which Mono reaches through X.
	public static class FCClipboard
	{
		public static Primitive SetText(Primitive text)
		{
			return Stand.Try(() => {
				Clipboard.SetText(text.ToString());
				return "SUCCESS";
			});
		}

		public static Primitive GetText() => Stand.Try(() => Clipboard.GetText());
	}
}
