// 033: the path dialog (EditPathDlgUnit.TChangePathForm.Execute) creates a folder that does not exist yet when asked to.
using Borland.Vcl;
using Xunit;

public class AboutDialogsTests
{
	[Fact]
	public void PathDialogCreatesAMissingFolder()
	{
		string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "path" + System.Guid.NewGuid().ToString("N"));
		TCustomForm.ShowModalHook = f => ((EditPathDlgUnit.TChangePathForm)f).OKButton.Click(); // the user presses OK
		try { Assert.True(EditPathDlgUnit.TChangePathForm.Execute(ref path, null, true, null)); }
		finally { TCustomForm.ShowModalHook = null; }
		Assert.True(System.IO.Directory.Exists(path));
	}
}
