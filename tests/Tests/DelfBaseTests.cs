using System;
using System.IO;
using Cyvevia.Engines.Delf.Base;
using Xunit;
using DType = Cyvevia.Engines.Delf.Base.Type;

namespace Tests
{
	/// <summary>The Delf engine base (045) driven as the host does: the rules root of tests/Rules (as the generated Root.dll), commands through DomKnow.run_dcNotify.</summary>
	[Collection("DelfEngine")]
	public class DelfBaseTests
	{
		static int nextRoot = 1000; // clear of the roots that DelfTypesTests make through TRootIdManager (0, 1, ...)
		readonly global::Root root; // tests/Rules' rules root: one form, Sum = A + B
		readonly int r;

		public DelfBaseTests()
		{
			DomKnow.standalone = true;
			Callback.OnDoBCallback = null;
			AttrValue.undoEnabled = false;
			root = new global::Root();
			r = nextRoot++;
			Assert.Same(BArg.OK, DomKnow.run_dcNotify(BArg.mkBArg(BArg.CmDCBCreateRoot, r, -1, -1, -1, -1, null)));
		}

		BArg Set(Attr at, int v) => DomKnow.run_dcNotify(BArg.mkBArg(BArg.CmDCBSetData, r, 0, at.nodeNo, 0, -1, new[] { new BParam(ValueInt.New(v), true, DType.typeInt) }));
		Value Get(Attr at) => BParam.getValue(BArg.getDataList(DomKnow.run_dcNotify(BArg.mkBArg(BArg.CmDCBGetData, r, 0, at.nodeNo, 0, -1, null)), 0));

		[Fact]
		public void FormTreeAndMetaFindTheAttributeByPathAndNumbers()
		{
			SectionEnv se = root.findPath(r + " B1 0 Sum");
			Assert.Same(root.f.sum, se.section);
			Assert.Equal(r + " B1 0", new Meta(r, 0, -1, 0, -1).Path);
			Assert.Equal(new[] { 0 }, root.f.getInstanceNo(new Env(r)));
		}

		[Fact]
		public void EnumValueParsedFromANumberIsOneOfItsIdentifiers()
		{
			var T = new TypeEnum(new[] { "a", "b" });
			Assert.Equal("b", T.toString(T.parseValue("1")));
			Assert.Throws<ParseError>(() => T.toString(T.parseValue("2")));
		}

		[Fact]
		public void SettingAnInputWakesAndRecalculatesTheSum()
		{
			Set(root.f.a, 2);
			Set(root.f.b, 3);
			Assert.Equal(5, Get(root.f.sum).Int);
			Set(root.f.a, 10);
			Assert.Equal(13, Get(root.f.sum).Int);
		}

		[Fact]
		public void RedrawOfAChangedValueGoesToTheHost()
		{
			BArg seen = null;
			Callback.OnDoBCallback = a => { if (a.command == BArg.CmNfBRedraw && a.attr == root.f.sum.nodeNo) seen = a; return BArg.OK; };
			Set(root.f.a, 1); Set(root.f.b, 1);
			Assert.Equal(2, BParam.getValue(seen.getParam(0)).Int);
		}

		[Fact]
		public void UndoReturnsToTheValueBeforeTheLastCommand()
		{
			DomKnow.run_dcNotify(new BArg(BArg.CmDCBEnableUndo));
			Set(root.f.a, 2);
			Set(root.f.a, 7);
			DomKnow.run_dcNotify(BArg.mkBArg(BArg.CmDCBUndo, r, -1, -1, -1, -1, null));
			Assert.Equal(2, Get(root.f.a).Int);
		}

		[Fact]
		public void CommandsOnAMissingRootOrFormFail()
		{
			Assert.Same(BArg.FAIL, DomKnow.run_dcNotify(BArg.mkBArg(BArg.CmDCBSetData, r + 1000, 0, 5, 0, -1, new[] { new BParam(ValueInt.New(1), DType.typeInt) })));
			Assert.Same(BArg.FAIL, DomKnow.run_dcNotify(BArg.mkBArg(BArg.CmDCBCreateRoot, r, -1, -1, -1, -1, null)));
			Assert.Same(BArg.FAIL, DomKnow.run_dcNotify(BArg.mkBArg(BArg.CmDCBCreateForm, r, 5, -1, 1, -1, null)));
		}

		[Fact]
		public void WriteDataThenReadDataBringsTheEnteredValuesBack()
		{
			string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "delfbase" + Guid.NewGuid() + ".dat");
			Set(root.f.a, 4); Set(root.f.b, 6);
			BParam[] p = { BParam.mkBParam(file), BParam.mkBParam("v1") };
			Assert.Same(BArg.OK, DomKnow.run_dcNotify(BArg.mkBArg(BArg.CmDCBWriteData, r, -1, -1, -1, -1, p)));
			Set(root.f.a, 0); Set(root.f.b, 0);
			Assert.Same(BArg.OK, DomKnow.run_dcNotify(BArg.mkBArg(BArg.CmDCBReadData, r, -1, -1, -1, -1, p)));
			Assert.Equal(10, Get(root.f.sum).Int);
			Assert.Same(BArg.FAIL, DomKnow.run_dcNotify(BArg.mkBArg(BArg.CmDCBReadData, r, -1, -1, -1, -1, new[] { p[0], BParam.mkBParam("v2") })));
			File.Delete(file);
		}

		[Fact]
		public void AFileReadIntoAFreshRootBringsItsValuesAndComputesTheRest()
		{
			string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "delfbase" + Guid.NewGuid() + ".dat");
			foreach (var at in new[] { root.f.a, root.f.b }) // values that the host set unlocked
				DomKnow.run_dcNotify(BArg.mkBArg(BArg.CmDCBSetData, r, 0, at.nodeNo, 0, -1, new[] { new BParam(ValueInt.New(at == root.f.a ? 4 : 6), false, DType.typeInt) }));
			BParam[] p = { BParam.mkBParam(file), BParam.mkBParam("v1") };
			Assert.Same(BArg.OK, DomKnow.run_dcNotify(BArg.mkBArg(BArg.CmDCBWriteData, r, -1, -1, -1, -1, p)));
			int r2 = nextRoot++;
			DomKnow.run_dcNotify(BArg.mkBArg(BArg.CmDCBCreateRoot, r2, -1, -1, -1, -1, null));
			Assert.Same(BArg.OK, DomKnow.run_dcNotify(BArg.mkBArg(BArg.CmDCBReadData, r2, -1, -1, -1, -1, p)));
			Assert.Equal(10, BParam.getValue(BArg.getDataList(DomKnow.run_dcNotify(BArg.mkBArg(BArg.CmDCBGetData, r2, 0, root.f.sum.nodeNo, 0, -1, null)), 0)).Int);
			File.Delete(file);
		}

		[Fact]
		public void ReEvaluateRecalculatesAFieldThatTakesAHostValue()
		{
			int rate = 2; // Net = A * Rate(), Rate a host function: the engine cannot see it change
			Callback.OnDoBCallback = a => a.command == BOpcode.EXT_FUN ? new BArg(BArg.CmDCBGetData, root, new Env(r), new BParam(ValueInt.New(rate), DType.typeInt)) : BArg.OK;
			var net = new Attr(root.f, root.f, "Net", 8, DType.typeInt);
			net.setExpr(new ExprMulInt(new VariableAttr(root.f.a), new ExprExtFun("Rate", DType.typeInt, new Expr[0], new DType[0])));
			root.f.a.observers = new AttrRef[] { root.f.sum, net };
			Set(root.f.a, 10);
			Assert.Equal(20, Get(net).Int);
			rate = 3;
			Assert.Same(BArg.OK, DomKnow.run_dcNotify(BArg.mkBArg(BArg.CmDCBReEvalAll, r, -1, -1, -1, -1, null)));
			Assert.Equal(30, Get(net).Int);
		}

		/// <summary>A host function's reply given as text ("1.5", untyped) is read as the rule declares it, with the engine's '.' as the
		/// decimal separator, also on a machine set to Swedish (',').</summary>
		[Fact]
		public void AHostValueGivenAsTextKeepsItsDecimalsOnASwedishMachine()
		{
			var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
			_ = Borland.Vcl.Units.SysUtils.DecimalSeparator; // the program's format settings are taken from the culture it started in, not this one
			System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("sv-SE");
			try
			{
				Callback.OnDoBCallback = a => a.command == BOpcode.EXT_FUN ? new BArg(BArg.CmDCBGetData, root, new Env(r), new BParam(ValueString.New("1.5"), DType.typeAny)) : BArg.OK;
				var rate = new Attr(root.f, root.f, "Rate", 8, DType.typeDouble);
				rate.setExpr(new ExprExtFun("Rate", DType.typeDouble, new Expr[0], new DType[0]));
				root.f.a.observers = new AttrRef[] { root.f.sum, rate };
				Set(root.f.a, 1);
				Assert.Equal(1.5, Get(rate).Double);
			}
			finally { System.Threading.Thread.CurrentThread.CurrentCulture = culture; }
		}

		[Fact]
		public void BArgTravelsInBinaryAndBackWithItsParams()
		{
			BArg a = BArg.mkBArg(BArg.CmDCBSetData, 2, 0, 5, 1, 3, new[] { new BParam(ValueInt.New(42), true, DType.typeInt) });
			var w = a.ToBin();
			w.BaseStream.Position = 0;
			BArg b = BArg.FromBin(new BinaryReader(w.BaseStream));
			Assert.Equal(new[] { 317, 2, 0, 5, 1, 3 }, new[] { b.command, b.root, b.form, b.attr, b.inst, b.row });
			Assert.Equal(42, BParam.getValue(b.getParam(0)).Int);
			Assert.Equal(1, BParam.getLocked(b.getParam(0)));
		}

		[Fact]
		public void PathTextAndBinaryPathConvertBothWays()
		{
			BParam p = BParam.strToBin(r + " B1 0");
			Assert.Equal(new[] { r, 0, 0 }, new[] { p.Meta.Root, p.Meta.Form, p.Meta.Inst });
			Assert.Null(BParam.strToBin(r + " B1 7"));
		}

		[Fact]
		public void ExpressionsComputeDatesAndStrings()
		{
			Env env = new Env();
			Assert.Equal(60, new ExprDiffDate(ValueDate.New(2024, 3, 1), ValueDate.New(2024, 1, 1)).eval(env).Int);
			Assert.Equal(ValueDate.New(2024, 3, 1).ToString(), new ExprAddDate(ValueDate.New(2024, 2, 28), ValueInt.New(2)).eval(env).ToString());
			Assert.True(new ExprIsLeap(ValueDate.New(2000, 1, 1)).eval(env).Int != 0);
			Assert.Equal("ABC", new ExprUpperCase(ValueString.New("abc")).eval(env).String);
		}

		[Fact]
		public void AForallThatMeetsAnUndefinedElementLeavesTheBindingsAsTheyWere()
		{
			Env env = new Env().push(ValueInt.New(7)); // slot 0: the function's argument; the forall's element is slot 1
			Value list = ValueList.New(new Value[] { ValueInt.New(1), ValueInt.New(2), ValueInt.New(3) });
			Assert.True(new ExprForall(ValueUndefined.valueUndefined, new VariableLocal(1), list, true).eval(env).Undefined);
			Assert.Equal(6.0, new ExprForall(ValueInt.New(1), new VariableLocal(1), list, true).eval(env).Double);
		}

		[Fact]
		public void AStringBeyondTheIntRangeConvertsToUndefined()
		{
			Assert.True(new ExprString2Int(ValueString.New("5566778899")).eval(new Env()).Undefined);
		}

		[Fact]
		public void TruncToTwoDecimalsKeepsAnAmountAbove21Million()
		{
			Assert.Equal(25000000.12, N.Trunc(25000000.129, 2));
		}

		[Fact]
		public void APathWithSwedishLettersTravelsInBinaryAndBack()
		{
			var ms = new MemoryStream();
			new FilePath("\u00c5rsredovisning", 3) { attr = "F\u00f6retag" }.ToBin(new BinaryWriter(ms));
			ms.Position = 0;
			FilePath p = FilePath.FromBin(new BinaryReader(ms));
			Assert.Equal(new object[] { "\u00c5rsredovisning", 3, "F\u00f6retag" }, new object[] { p.form, p.inst, p.attr });
		}

		[Fact]
		public void PersonNumbersCountriesAndLanguagesAreChecked()
		{
			Assert.True(ValueSsn.isValid("811218-9876", 752));
			Assert.False(ValueSsn.isValid("811218-9875", 752));
			Assert.Equal(578, Country.numCode("NO"));
			Assert.Equal(752, Country.numCode("XX"));
			Assert.Equal("da", Language.iso639("DAN"));
		}
	}
}
