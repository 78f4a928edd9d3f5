// AuditBasicUnit (001): HTMLBrowserLauncher, which the engagement letter frame's links call: the URL in the user's browser.
namespace AuditBasicUnit
{
	public partial class TAuditBasic
	{
		public static void HTMLBrowserLauncher(string Url) => ExecuteExternalUnit.TExecuteExternal.StartHtmlBrowser(Url);
	}
}
