using DelfAddressUnit;
using DelfAttributesUnit;
using DelfInterfaceUnit;
using DelfModelManagerUnit;
using PelviZo;
using Xunit;

namespace Tests
{
	/// <summary>The Delf forms from the program's start (Host001): the model manager that the units register makes its root on the engine the
	/// program chooses (the managed one, 045, where the native bridge library is not installed), with tests/Rules' rules (form 1, Sum = A + B).</summary>
	[Collection("DelfEngine")]
	public class DelfEngine001Tests
	{
		internal static IDelfAddress At(TDelfModelManager M, string Attr) => TDelfAddressFactory.New(M.PackageId, M.RootId, "1", 0, "", "", "", -1, "", Attr);

		/// <summary>A storage unit with the Delf forms' model manager, on the engine the program's start chooses.</summary>
		internal static TDelfModelManager Forms(out TMEPStorageUnit Unit)
		{
			Host001.Start();
			DelfTypesTests.ProgramFolder();
			Cyvevia.Engines.Delf.Base.DomKnow.standalone = true; // DelfBaseTests drive the engine without the bridge's callback
			Unit = new TMEPStorageUnit(new FlyweighTests.Init(), false);
			return (TDelfModelManager)Unit.InsertModelManager(typeof(TDelfModelManager));
		}

		[Fact]
		public void FormValuesSavedAndOpenedIntoANewStorageUnitShowTheComputedField()
		{
			var Mgr = Forms(out var Unit);
			Assert.Equal(126, TDelfInterface.Environment);
			Assert.True(TDelfAttributes.SetIntAttribute(At(Mgr, "A"), 4) && TDelfAttributes.SetIntAttribute(At(Mgr, "B"), 6));
			string File = Audit001.Temp("forms.cyv");
			var Writers = new Borland.Vcl.TInterfaceList();
			Writers.Add(Unit);
			StorageManagerUnit.TStorageManager.SaveFile(Writers, new StorageTypes.TStorageMetaData(), File, null, null);
			var Opened = new TMEPStorageUnit(new FlyweighTests.Init(), false);
			StorageManagerUnit.TStorageManager.LoadFile(File, null, Opened); // its "DC_Data" entry makes the model manager and reads the root
			var M2 = (TDelfModelManager)Opened.FindModelManager(typeof(TDelfModelManager));
			Assert.NotEqual(Mgr.RootId, M2.RootId);
			Assert.Equal(10, TDelfAttributes.GetIntAttribute(At(M2, "Sum")));
		}
	}
}
