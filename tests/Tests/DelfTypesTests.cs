using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Borland.Vcl;
using DelfAddressUnit;
using DelfAttributesUnit;
using DelfCommandLineParametersUnit;
using DelfExternalFunctionUnit;
using DelfInterfaceUnit;
using DelfPackageUnit;
using DelfTypesUnit;
using DelfXmlStorageUnit;
using Xunit;
using DB = Cyvevia.Engines.Delf.Base;

namespace Tests
{
	/// <summary>The engine is one per process (static root, callbacks) and TDelfNetDirect hooks the domain's
	/// assembly resolution: its tests run alone, after the others.</summary>
	[CollectionDefinition("DelfEngine", DisableParallelization = true)]
	public class DelfEngineCollection { }

	/// <summary>007: TDelfInterface on the managed engine bridge, which it chooses where the native one is not installed (TDelfNetDirect loads tests/Rules' Root.dll: form 1, Sum = A + B).</summary>
	[Collection("DelfEngine")]
	public class DelfTypesTests
	{
		readonly TDelfInterface Delf;
		int R = -1;

		public DelfTypesTests()
		{
			Cyvevia.Engines.Delf.Base.DomKnow.standalone = true;
			// The program runs every unit's initialisation at its start: 007's here
			foreach (var T in typeof(TDelfInterface).Assembly.GetTypes())
				if (T.Namespace != null && T.Namespace.StartsWith("Delf") && T.Namespace.EndsWith(".Units")) System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(T.TypeHandle);
			ProgramFolder();
			Delf = TDelfInterface.GetInstance(); // the program's engine: the managed one here, where the native bridge is not installed
			Root.mkRoot(); // DelfBaseTests share the engine: the rules root again
			Assert.True(TDelfPackage.CreateRoot("P", ref R));
		}

		/// <summary>The test host gives the application folder (where the engine finds Root.dll) without its closing separator (a program has it).</summary>
		internal static void ProgramFolder()
		{
			if (!AppDomain.CurrentDomain.BaseDirectory.EndsWith("/"))
				((AppDomainSetup)typeof(AppDomain).GetProperty("SetupInformationNoCopy", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
					.GetValue(AppDomain.CurrentDomain)).ApplicationBase = AppDomain.CurrentDomain.BaseDirectory + "/";
		}

		IDelfAddress At(string Attr) => TDelfAddressFactory.New("P", R, "1", 0, "", "", "", -1, "", Attr);

		[Fact]
		public void EngineBridgeRunsTheRulesAndTheInterfaceReadsTheComputedField()
		{
			Assert.True(TDelfAttributes.SetIntAttribute(At("A"), 2));
			Assert.True(TDelfAttributes.SetIntAttribute(At("B"), 5));
			Assert.Equal(7, TDelfAttributes.GetIntAttribute(At("Sum")));
			Assert.Equal(R + " B1 0 Sum", At("Sum").BinPath.ToStringPath());
		}

		[Fact]
		public void BinPDataFileWrittenAndReadBackRestoresTheValues()
		{
			string file = Path.Combine(Path.GetTempPath(), "delf" + Guid.NewGuid() + ".dat"), v = "v1";
			TDelfAttributes.SetIntAttribute(At("A"), 4); TDelfAttributes.SetIntAttribute(At("B"), 6);
			Assert.True(Delf.Writedata("P", R, file, v));
			TDelfAttributes.SetIntAttribute(At("A"), 0);
			Assert.True(Delf.ReadData("P", R, file, ref v));
			Assert.Equal(10, TDelfAttributes.GetIntAttribute(At("Sum")));
			File.Delete(file);
		}

		[Fact]
		public void DcXmlStorageWritesTheRootAndReadsItIntoAnother()
		{
			TDelfAttributes.SetIntAttribute(At("A"), 3); TDelfAttributes.SetIntAttribute(At("B"), 8);
			string xml = null, v = null;
			Assert.True(TDelfXmlStorage.WriteRoot(R, ref xml, true));
			int R2 = -1;
			Assert.True(TDelfPackage.CreateRoot("P", ref R2));
			Assert.True(TDelfXmlStorage.ReadToRoot(R2, xml, ref v));
			Assert.Equal(11, TDelfAttributes.GetIntAttribute(TDelfAddressFactory.New("P", R2, "1", 0, "", "", "", -1, "", "Sum")));
		}

		/// <summary>A rules root whose form 1 holds an endless section E1 as the rules compiler gives one: its row count, least and
		/// most rows and current row, then the column C.</summary>
		class EndlessRoot : DB.DomKnow
		{
			class E : DB.Endless
			{
				public E(DB.Form f) : base(f, f, new[] { "E1" }, 5)
				{
					DB.Attr Ctrl(DB.Attr a, int v) { a.EndlessCtrl = true; a.setExpr(v); return a; }
					subNode = new DB.Section[] { new DB.AttrRowCount(f, this, "RowCount", 6, DB.Type.typeInt, 0) { EndlessCtrl = true }, Ctrl(new DB.Attr(f, this, "MinRows", 7, DB.Type.typeInt), 0),
						Ctrl(new DB.Attr(f, this, "MaxRows", 8, DB.Type.typeInt), 99), Ctrl(new DB.Attr(f, this, "CurrRow", 9, DB.Type.typeInt), 0), new DB.AttrInt(f, this, "C", 10, DB.Type.typeInt, 0) };
				}
			}
			class F : DB.Form
			{
				public F() : base(null, null, null, 0)
				{
					name = new[] { "B1" }; node = new DB.Section[11]; attr = new DB.Attr[11];
					__FormDep = new DB.Attr(this, this, "_Dep", 1, DB.Type.typeInt);
					__FormDepNotUnusedConstants = new DB.Attr(this, this, "_DepNUC", 2, DB.Type.typeInt);
					_RootNo = new DB.Attr(this, this, "_RootNo", 3, DB.Type.typeInt);
					_MultNo = new DB.Attr(this, this, "_MultNo", 4, DB.Type.typeInt);
					subNode = new DB.Section[] { new E(this) };
					initHeaderAttr();
				}
			}
			public EndlessRoot() { droot = this; var f = new F(); subNode = new DB.Section[] { f }; subNodeName = new[] { "B1" }; f.buildRef(); }
		}

		[Fact]
		public void DcXmlStorageWritesEachEndlessRowOnce()
		{
			new EndlessRoot();
			try
			{
				int R3 = -1;
				Assert.True(TDelfPackage.CreateRoot("P", ref R3));
				Assert.True(TDelfAttributes.SetIntAttribute(TDelfAddressFactory.New("P", R3, "1", 0, "", "", "E1", -1, "", "RowCount"), 2));
				for (int Row = 0; Row < 2; Row++)
					Assert.True(TDelfAttributes.SetIntAttribute(TDelfAddressFactory.New("P", R3, "1", 0, "", "", "E1", Row, "", "C"), 10 + Row));
				string xml = null;
				Assert.True(TDelfXmlStorage.WriteRoot(R3, ref xml, true));
				Assert.Equal(new[] { "E1 0 C<v>10", "E1 1 C<v>11" }, Regex.Matches(xml, @"E1 \d C<v>\d+").Cast<Match>().Select(M => M.Value));
			}
			finally { Root.mkRoot(); }
		}

		[Fact]
		public void ExternalFunctionCallbackRunsTheRegisteredHostFunction()
		{
			TDelfExternalFunctionManager.GetInstance().Add("Twice", (Name, P) => P.ResultAsInteger = P[0].AsInteger * 2);
			var Msg = new TBinMsgArgObj();
			Msg.BinDataList.AddNew().AsString = "twice";
			Msg.BinDataList.AddNew().AsInteger = 21;
			Delf.NotifyApp(TNotifyAppCommand.nacExternalFunction, Msg);
			Assert.Equal(42, Msg.BinDataList[0].AsInteger);
			TDelfExternalFunctionManager.GetInstance().Delete("Twice");
		}

		/// <summary>The standard rule functions (registered by StandardExternalFunctionsUnit): PnrOk by the SSN rules, StrToInt.</summary>
		[Fact]
		public void StandardFunctionsCheckAnSsnAndConvertAString()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StandardExternalFunctionsUnit.Units.StandardExternalFunctionsUnit).TypeHandle);
			TBinMsgArgObj Call(string Func, string Arg)
			{
				var Msg = new TBinMsgArgObj();
				Msg.BinDataList.AddNew().AsString = Func;
				Msg.BinDataList.AddNew().AsString = Arg;
				Delf.NotifyApp(TNotifyAppCommand.nacExternalFunction, Msg);
				return Msg;
			}
			Assert.True(Call("PnrOk", "811218-9876").BinDataList[0].AsBoolean);
			Assert.False(Call("PnrOk", "811218-9877").BinDataList[0].AsBoolean);
			Assert.Equal(47, Call("StrToInt", "47").BinDataList[0].AsInteger);
			Assert.Equal(258, Call("StrToInt", "4x7").BinDataList[0].ValueType); // not a number: nothing
		}

		[Fact]
		public void StrMessageWithoutADataListIsFreedAndTakesANewList()
		{
			var Msg = new TStrMsgArgObj { StrDataList = null };
			Msg.StrDataList = new TStrParamList();
			Msg.StrDataList = null;
			Msg.Dispose();
		}

		[Fact]
		public void CommandLineSwitchesViperAndStartForm()
		{
			var Cmds = new TStringList(); Cmds.Add("/V\"doc1\""); Cmds.Add("/SFf12");
			var P = new TDelfCommandLineParameters(Cmds);
			Assert.True(P.LaunchedByViper);
			Assert.Equal("DOC1", P.ViperDocument);
			Assert.Equal("F12", P.StartForm);
		}
	}
}
