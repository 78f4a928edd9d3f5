using System.Collections.Generic;
using Borland.Delphi;
using DataProviderItemInterfaceUnit;
using DataProviderUnit;
using IxreVo;
using LoopIteratorInterfaceUnit;
using LoopIteratorStackUnit;
using MideRex;
using NaNorteRen;
using NorvaTor;
using ProviderDefaultListUnit;
using Xunit;

public class DataProviderTests
{
  /// <summary>A report data source: named values (NA addresses) of one provider.</summary>
  class TValues : IDataProviderItem
  {
    public readonly Dictionary<string, object> V = new Dictionary<string, object>();
    object Get(ICyveviaAddress A) => V.TryGetValue(((TNaCyveviaAddress)A.GetAsObject()).Address, out var v) ? v : null;
    public object GetAsObject() => this;
    public bool InitSectionData(string SectionData) => false;
    public bool DoneSectionData(string SectionData) => false;
    public bool HandleFactoryId(string FactoryId) => FactoryId == "NA";
    public TAddressType ValueType(TLoopIteratorStack P, TProviderDefaultList D, ICyveviaAddress A)
      => Get(A) is double ? TAddressType.atFloat : Get(A) is int ? TAddressType.atInteger : Get(A) is string ? TAddressType.atString : TAddressType.atUnknown;
    public bool ValueAsBoolean(TLoopIteratorStack P, TProviderDefaultList D, ICyveviaAddress A) => (bool)Get(A);
    public int ValueAsInteger(TLoopIteratorStack P, TProviderDefaultList D, ICyveviaAddress A) => (int)Get(A);
    public double ValueAsFloat(TLoopIteratorStack P, TProviderDefaultList D, ICyveviaAddress A) => (double)Get(A);
    public string ValueAsString(TLoopIteratorStack P, TProviderDefaultList D, ICyveviaAddress A) => (string)Get(A);
    public TDateTime ValueAsDateTime(TLoopIteratorStack P, TProviderDefaultList D, ICyveviaAddress A) => default(TDateTime);
    public bool AnythingIn(TLoopIteratorStack P, TProviderDefaultList D, ICyveviaAddress A, bool EmptyIsAnything) => Get(A) != null;
    public ILoopIterator GetLoopIterator(TLoopIteratorStack P, TProviderDefaultList D, ICyveviaAddress A) => null;
  }

  static ICyveviaAddress Na(string Name) => new TNaCyveviaAddress(Name) { ProviderId = "P" };

  [Fact]
  public void ReportFormulaReadsTheProvidersValues()
  {
    AuditDelphiAssemblyStart.UnitInitialization.InitializeUnits();
    var Values = new TValues();
    Values.V["sales"] = 1250.5; Values.V["count"] = 3; Values.V["name"] = "ACME";
    var Provider = new TDataProvider();
    Provider.Add("P", Values);
    var Formula = new TCyveviaReportExprEval("S / N + 1", Provider);
    Formula.AddAddress("S", Na("sales"));
    Formula.AddAddress("N", Na("count"));
    Formula.AddAddress("T", Na("name"));
    Formula.AddAddress("X", Na("missing"));
    Formula.Evaluate();
    Assert.Equal(1250.5 / 3 + 1, Formula.FloatValue, 6);
    Formula.Expr = "ANYTHINGIN(T) AND ISEMPTY(X) AND T = 'ACME'";
    Formula.Evaluate();
    Assert.True(Formula.BooleanValue);
    // A copy keeps the formula and duplicates the addresses
    var Copy = Formula.Duplicate();
    Assert.Equal(4, Copy.AddressCount());
    Assert.True(Copy.GetAddress("S").Equal(Formula.GetAddress("S")));
    Formula.Expr = "UNKNOWN(S)";
    Assert.ThrowsAny<System.Exception>(() => Formula.Evaluate());
  }

  [Fact]
  public void AddressSavedAsXmlIsResolvedByTheAddressManager()
  {
    AuditDelphiAssemblyStart.UnitInitialization.InitializeUnits();
    var Address = Na("sales");
    string Xml = Address.GetAsXml();
    var Resolved = TCyveviaAddressManager.GetInstance().GetAddress(Xml);
    Assert.IsType<TNaCyveviaAddress>(Resolved.GetAsObject());
    Assert.Equal("P", Resolved.ProviderId);
    Assert.Equal(0, Resolved.Compare(Address));
    Assert.NotEqual(0, Resolved.Compare(Na("cost")));
  }
}
