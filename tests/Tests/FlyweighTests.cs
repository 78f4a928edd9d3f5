using System;
using System.IO;
using Borland.Vcl;
using CYVEVIAZipFileUnit;
using DataModelTypes;
using DelfInterfaceUnit;
using DelfModelManagerUnit;
using DelfPackageDataUnit;
using PelviZo;
using Xunit;

namespace Tests
{
	/// <summary>004: the Delf model manager (a storage unit's plug-in) on the engine of tests/Rules (form 1, Sum = A + B) and
	/// a form package written by the part's own Save methods.</summary>
	[Collection("DelfEngine")]
	public class FlyweighTests
	{
		internal class Init : IMEPModelManagerInitializator { public void InitModelManager(object s) { } }
		internal class PackageWriter : TDelfPackageData
		{
			public void Write(string FileName)
			{
				FZipArchive = TZipFileFactory.GetZipFile(FileName);
				FDelfForms.Add(new TDelfFormData(null) { FormId = "1", FormDescription = "Sum", NumberOfPages = 1 });
				FDelfPages.Add(new TDelfPageData(null) { ModuleId = MelneDex.TModuleTyp.B, PageNo = '1', PageId = "1-0", Caption = "Page 1" });
				SaveDelfPages(); SaveDelfForms(); SaveDelfTargets(); SaveDelfEndless();
				Dispose();
			}
		}

		public FlyweighTests()
		{
			Cyvevia.Engines.Delf.Base.DomKnow.standalone = true;
			AuditDelphiAssemblyStart.UnitInitialization.InitializeUnits();
			DelfTypesTests.ProgramFolder();
			TDelfInterface.GetInstance();
			Root.mkRoot();
		}

		[Fact]
		public void ModelManagerFromTheFactoryKeepsOneModelPerFormInstance()
		{
			string Dir = Path.Combine(Path.GetTempPath(), "delf" + Guid.NewGuid()) + Path.DirectorySeparatorChar;
			Directory.CreateDirectory(Dir);
			new PackageWriter().Write(Dir + "TDelfData.dat");
			TDelfPackageData.GetInstance().LoadData(Dir, "T");
			try
			{
				var Unit = new TMEPStorageUnit(new Init(), false);
				var Mgr = (TDelfModelManager)Unit.InsertModelManager(typeof(TDelfModelManager));
				var M = Mgr.InsertModel("1", 0);
				Assert.Same(M, Mgr.InsertModel("1", 0));
				Assert.Same(M, Mgr.FindModel("1", 0));
				Assert.ThrowsAny<Exception>(() => Mgr.InsertModel("9", 0)); // no such form in the package
				// a view on the model gets its bridge (the page itself needs the rules' page sections, which tests/Rules lacks)
				var V = new DelfViewUnit.TDelfView(null);
				((IMEPView)V).SetModel(M, new DelfViewOptionsUnit.TDelfViewOptions());
				Assert.Same(M, ((IMEPView)V).GetModel());
				Mgr.DeleteModel("1", 0);
				Assert.Null(Mgr.FindModel("1", 0));
				// the unit initialisation registered the "DC_Data" entry: a second registration is refused
				Assert.ThrowsAny<Exception>(() => StorageEntryFactoryUnit.TStorageEntryFactory.RegisterEntry("DC_Data", typeof(DelfModelManagerStorageReadEntryUnit.TDelfModelManagerStorageReadEntry)));
			}
			finally { TDelfPackageData.GetInstance().ClearData(); Directory.Delete(Dir, true); }
		}

		[Fact]
		public void LabelCaptionWithABracketClosedBeforeTheLastOneOpensPaintsAsItIs()
		{
			// a label paints its caption with the tags removed; this one has no tag (the last '[' is never closed)
			string Text = "Belopp (tkr] enligt not [";
			CtlLabel.Units.CtlLabel.RemoveTags(ref Text);
			Assert.Equal("Belopp (tkr] enligt not [", Text);
		}
	}
}
