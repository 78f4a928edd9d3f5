using System;
using System.IO;
using DelfModelManagerUnit;
using DelfPackageDataUnit;
using PelviZo;
using QueryGuideManagerUnit;
using Xunit;

namespace Tests
{
	/// <summary>055: the query guide manager makes a new query guide (a Delf model manager and the guide's form) in a client file.</summary>
	[Collection("DelfEngine")]
	public class QueryGuideTests
	{
		public QueryGuideTests() { new FlyweighTests(); } // the engine of tests/Rules and the program's unit initialisation

		[Fact]
		public void NewQueryGuideInsertsTheDelfModelManagerAndItsForm()
		{
			string Dir = Path.Combine(Path.GetTempPath(), "delf" + Guid.NewGuid()) + Path.DirectorySeparatorChar;
			Directory.CreateDirectory(Dir);
			new FlyweighTests.PackageWriter().Write(Dir + "TDelfData.dat");
			TDelfPackageData.GetInstance().LoadData(Dir, "T");
			try
			{
				var Unit = new TMEPStorageUnit(new FlyweighTests.Init(), false);
				var Guides = TQueryGuideManager.GetInstance();
				Assert.Same(Guides, TQueryGuideManager.GetInstance());
				Assert.False(Guides.CreateQueryGuide("", Unit, false));
				Assert.True(Guides.CreateQueryGuide("1", Unit, false));
				var Mgr = (TDelfModelManager)Unit.FindModelManager(typeof(TDelfModelManager));
				Assert.Equal(1, Mgr.ModelsCount);
				Assert.Equal("1", Mgr[0].FormId);
				Assert.False(Guides.CreateQueryGuide("9", Unit, false)); // a form the package does not hold
			}
			finally
			{
				// the query guide's manager lives in the query-guide program only: the other tests' storage units are not its own
				foreach (var E in new[] { CYVEVIAEventUnit.TMEPEvent.evStorageUnitManagerStorageUnitAdded, CYVEVIAEventUnit.TMEPEvent.evStorageUnitManagerStorageUnitDeleted, CYVEVIAEventUnit.TMEPEvent.evModelManagerModelInserted })
					CYVEVIAEventUnit.TMEPEventManager.GetInstance().RemoveListener(E, TQueryGuideManager.GetInstance());
				TDelfPackageData.GetInstance().ClearData(); Directory.Delete(Dir, true);
			}
		}

		[Fact]
		public void FormWithoutQueryAttributesIsNoQueryDocument()
		{
			int R = -1;
			Assert.True(DelfPackageUnit.TDelfPackage.CreateRoot("P", ref R));
			var Form = DelfAddressUnit.TDelfAddressFactory.New("P", R, "1", 0, "", "", "", -1, "", "");
			Assert.False(IxroRex.TDelfQueryGuide.IsQueryForm(Form));
			Assert.ThrowsAny<Exception>(() => IxroRex.TDelfQueryGuide.IsCaseParent(Form));
		}
	}
}
