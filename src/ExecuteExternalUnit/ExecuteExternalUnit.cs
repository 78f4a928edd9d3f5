// ExecuteExternalUnit: starting outside programs for the user (the HTML browser on an address).
using System.Diagnostics;

namespace ExecuteExternalUnit
{
	public class TExecuteExternal
	{
		/// <summary>Opens the address in the system's browser.</summary>
		public static void StartHtmlBrowser(string Url)
		{
			Process.Start(new ProcessStartInfo(Url) { UseShellExecute = true });
		}
	}
}

namespace ExecuteExternalUnit.Units
{
	public sealed class ExecuteExternalUnit { }
}
