using System;
using System.IO;
using System.Text;
using CYVEVIAZipFileUnit;
using QueryEventUnit;
using WPTemplateManagerUnit;
using QueryGuideUtils;
using Xunit;

namespace Tests
{
	/// <summary>032: the word-processor template archive and the query event bus.</summary>
	public class IxroRexTests
	{
		[Fact]
		public void TemplateArchiveGivesANamedTemplateAsATempFile()
		{
			string Arc = Path.Combine(Path.GetTempPath(), "wpt" + Guid.NewGuid() + ".zip");
			IZipFile z = TZipFileFactory.GetZipFile(Arc);
			z.Zip(new MemoryStream(Encoding.ASCII.GetBytes("{\\rtf1 letter}")), "Letter.rtf");
			z.Close();
			Assert.ThrowsAny<Exception>(() => TWPTemplateManager.Init(null, Arc + ".missing"));
			TWPTemplateManager.Init(null, Arc);
			string F = TWPTemplateManager.GetInstance().GetTemplate("Letter.rtf");
			Assert.Equal("{\\rtf1 letter}", File.ReadAllText(F));
			File.Delete(F); File.Delete(Arc);
		}

		class Listener : IQueryEventListener
		{
			public object Got;
			public void EventReceived(TQueryEvent Event, object Value) { Got = Value; }
		}

		[Fact]
		public void FiredEventReachesOnlyItsListeners()
		{
			var M = TQueryEventManager.GetInstance(null);
			Listener A = new Listener(), B = new Listener();
			M.AddListener(TQueryEvent.evQueryDataProviderUpdated, A);
			M.AddListener(TQueryEvent.evQueryDataProviderTextToQueryOrWp, B);
			M.FireEvent(TQueryEvent.evQueryDataProviderUpdated, "x");
			Assert.Equal("x", A.Got);
			Assert.Null(B.Got);
			M.RemoveListener(A); M.RemoveListener(B);
		}

		class Once : IQueryEventListener
		{
			public object Got;
			public void EventReceived(TQueryEvent Event, object Value) { Got = Value; TQueryEventManager.GetInstance(null).RemoveListener(this); }
		}

		[Fact]
		public void ListenerThatRemovesItselfLetsTheNextOneReceive()
		{
			var M = TQueryEventManager.GetInstance(null);
			Once A = new Once(); Listener B = new Listener();
			M.AddListener(TQueryEvent.evQueryDataProviderUpdated, A);
			M.AddListener(TQueryEvent.evQueryDataProviderUpdated, B);
			M.FireEvent(TQueryEvent.evQueryDataProviderUpdated, "x");
			Assert.Equal("x", A.Got);
			Assert.Equal("x", B.Got);
			M.RemoveListener(B);
		}

		[Fact]
		public void QueryGuideUtilsCheckInputAndPaths()
		{
			Assert.True(TQGUtils.IsSsn("811228-9874"));
			Assert.False(TQGUtils.IsSsn("811228-9875"));
			Assert.Equal("12-31", TQGUtils.DelAllBlank(" 12 - 31 "));
			Assert.Equal("C:\\", TQGUtils.RemoveSlashInPath("C:\\"));
			Assert.Equal("C:\\Data", TQGUtils.RemoveSlashInPath("C:\\Data\\"));
		}

		[Fact]
		public void NewFolderDialogMakesTheFolderOnOkAndRefusesAnInvalidName()
		{
			string Dir = Path.Combine(Path.GetTempPath(), "nd" + Guid.NewGuid());
			Directory.CreateDirectory(Dir);
			var F = new NewDirUnit.TNewDirForm(null);
			F.OutDirList.Directory = Dir;
			F.EdtNewDir.Text = "a|b"; // the user types a name and presses OK: refused, the dialog stays
			Assert.NotEqual((int)Borland.Vcl.TModalResult.mrOk, DialogAcceptTests.Press(F, "BtnOk"));
			F.EdtNewDir.Text = "Case2026";
			Assert.Equal((int)Borland.Vcl.TModalResult.mrOk, DialogAcceptTests.Press(F, "BtnOk"));
			Assert.True(Directory.Exists(Path.Combine(Dir, "Case2026")));
			Directory.Delete(Dir, true);
		}
	}
}
