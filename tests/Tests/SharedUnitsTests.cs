using System.IO;
using Borland.Delphi;
using CYVEVIADateUnit;
using CyveviaFormattingUnit;
using CyveviaSystemUtils;
using Xunit;

// The program's shared units of src/: their rules, through the calls the parts make.
public class SharedUnitsTests
{
	[Fact]
	public void StreamStringsReadBackInOrder()
	{
		var S = new MemoryStream();
		TStreamHelper.WriteString(S, "Åre – 1");
		S.WriteByte(7);
		TStreamHelper.WriteShortString(S, (ShortString)"abc");
		TStreamHelper.WriteString(S, "");
		S.Position = 0;
		Assert.Equal("Åre – 1", TStreamHelper.ReadString(S));
		Assert.Equal(7, S.ReadByte());
		Assert.Equal("abc", (string)TStreamHelper.ReadShortString(S));
		Assert.Equal("", TStreamHelper.ReadString(S));
		Assert.ThrowsAny<System.Exception>(() => TStreamHelper.ReadString(S));
	}

	[Fact]
	public void TempNamesAndFileNames()
	{
		string Dir = TFileUtils.GetTempFileName(false, "");
		Assert.False(File.Exists(Dir));
		Assert.True(File.Exists(TFileUtils.GetTempFileName("~r", "iam", true)));
		Assert.StartsWith(TFileUtils.GetTempPath(), Dir);
		Assert.False(TFileUtils.IsValidFileName("a:b.txt", ""));
		Assert.Equal("a_b", TFileUtils.MakeFileNameValid("a?b"));
	}

	[Fact]
	public void DatesTypedInRulesAndShownInMasks()
	{
		var D = new TCyveviaDate();
		Assert.True(D.FromString("230105"));
		Assert.Equal("2023-01-05", D.ToStringRule(TDateRules.XXXX_YY_ZZ));
		Assert.True(TDateRules.GetInstance().GetDate(D, "31.12.2022"));
		Assert.Equal("20221231", D.ToString());
		Assert.False(TCyveviaDate.IsValidDate("2023-02-30"));
		var E = new TCyveviaDate(); E.Assign(D); E.AddMonthToDate(2);
		Assert.Equal("2023-02-28", TCyveviaDate.DateTimeToISO8601Str(E.DelphiDateFactor));
		Assert.Equal(2, E.MonthInPeriod(new TCyveviaDate(TCyveviaDate.ISO8601StrToDateTime("2023-03-31"))));
	}

	[Fact]
	public void NumbersFormattedByTheirOptions()
	{
		Assert.Equal("1 234 567,5", TCyveviaFormatting.FormatNumberExt(1234567.5, true, TShowZero.szAlways, TDecimalSeparator.dsComma, 0, 2,
			TShowThousandOptions.stoSpace, "", false));
		Assert.Equal("", TCyveviaFormatting.FormatNumberExt(0, false, TShowZero.szDefined, TDecimalSeparator.dsDot, 0, 2, TShowThousandOptions.stoNo, "", false));
		Assert.Equal("-1.50", TCyveviaFormatting.FormatNumberExt(-1.499, true, TShowZero.szAlways, TDecimalSeparator.dsDot, 2, 2, TShowThousandOptions.stoNo, "", false));
		Assert.Equal("Sida 2 av 5", TCyveviaFormatting.GetPageString(2, 5, "Sida %P av %T"));
	}

	[Fact]
	public void ExpressionsEvaluateWithCallersIdentifiers()
	{
		PsEval.TExpression Ident(string Name, PsEval.TParameterList P) =>
			Name == "ANYTHINGIN" ? new PsEval.TBooleanLiteral(P.get_Param(0).ExprType == PsEval.TExprType.etChar && P.get_Param(0).AsString() == "a_b")
			: new PsEval.TFloatLiteral(P == null ? 10 : 10 - double.Parse(P.get_Param(0).AsString()));
		var E = PsEval.Units.PsEval.CreateExpression("(a_b + a_b(1)) / 4 * -2", Ident);
		Assert.Equal(-9.5, E.AsFloat());
		Assert.True(PsEval.Units.PsEval.CreateExpression("ANYTHINGIN(a_b) AND NOT 1 > 2", Ident).AsBoolean());
		Assert.Equal(PsEval.TExprType.etString, PsEval.Units.PsEval.CreateExpression("'x' + 1", Ident).ExprType);
		var Error = PsEval.TExprError.eeNone;
		Assert.Equal(0, PsEval.Units.PsEval.CreateExpression("1 / (a_b - 10)", Ident).AsFloat(ref Error));
		Assert.NotEqual(PsEval.TExprError.eeNone, Error);
		Assert.Throws<PsEval.EExpression>(() => PsEval.Units.PsEval.CreateExpression("1 +", Ident));
	}

	[Fact]
	public void CryptRoundTrips()
	{
		string Plain = "hemligt lösen";
		AnsiString Enc = CYVEVIACryptUnit.TCrypt.SimpleEncrypt(Plain);
		Assert.NotEqual(Plain, (string)Enc);
		Assert.Equal(Plain, (string)CYVEVIACryptUnit.TCrypt.SimpleDecrypt(Enc));
		var Mode = CYVEVIACryptUnit.TCrypt.TCryptMode.cmScramble;
		AnsiString Scr = CYVEVIACryptUnit.TCrypt.ScrambleCrypt(Mode, Plain, "key");
		Assert.NotEqual(Plain, (string)Scr);
		Assert.Equal(Plain, (string)CYVEVIACryptUnit.TCrypt.ScrambleCrypt(Mode, Scr, "key"));
	}

	class Listener : CYVEVIAEventUnit.IMEPEventListener
	{
		public object Got;
		public void EventReceived(CYVEVIAEventUnit.TMEPEvent Event, object Value) { Got = Value; }
	}

	[Fact]
	public void EventsReachTheirListenersUnderEitherName()
	{
		var L = new Listener();
		var M = CYVEVIAEventUnit.TMEPEventManager.GetInstance();
		M.AddListener(CYVEVIAEventUnit.TMEPEvent.evStorageUnitManagerStorageUnitAdded, L);
		M.FireEvent(CYVEVIAEventUnit.TMEPEvent.mevCreatedStorageUnit, "unit");
		M.RemoveListener(L);
		M.FireEvent(CYVEVIAEventUnit.TMEPEvent.mevCreatedStorageUnit, "again");
		Assert.Equal("unit", L.Got);
	}

	class Clonable : System.ICloneable { public object Clone() => this; }

	[Fact]
	public void TypeRegistryResolvesRegisteredTypes()
	{
		var U = DelphiUnityUnit.TDelphiUnity.GetInstance();
		U.RegisterType(typeof(System.ICloneable), typeof(Clonable));
		Assert.IsType<Clonable>(U.Resolve(typeof(System.ICloneable)));
		U.RegisterTypeAsSingelton(typeof(System.IFormatProvider), System.Globalization.CultureInfo.InvariantCulture);
		Assert.Same(U.Resolve(typeof(System.IFormatProvider)), U.Resolve(typeof(System.IFormatProvider)));
	}
}
