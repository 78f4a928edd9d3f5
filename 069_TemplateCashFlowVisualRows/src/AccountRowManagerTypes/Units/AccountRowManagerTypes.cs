/*
 * Holds shared constants and the one shared empty TARMValues instance for the account row manager.
 * The static constructor builds ARMKindStrings from three AccountRowManagerStrings keys and sets
 * EmptyValues to null. It then forces the class constructors this class relies on and registers
 * Finalization with Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75. Last, it calls
 * Initialize, which creates EmptyValues. Finalization hands EmptyValues to SysUtils.FreeAndNil and
 * stores back whatever that leaves.
 */
namespace AccountRowManagerTypes.Units {
  using AccountRowManagerStrings.Units;
  using AccountsManagerInterfaceUnit.Units;
  using Borland.Delphi;
  using Borland.Vcl;
  using Borland.Vcl.Units;
  using EventObserverUnit.Units;
  using System;
  using System.Runtime.CompilerServices;

  public sealed class AccountRowManagerTypes {
    
    public const string AccountRowManagerGroupId = @"{61F9D936-A40D-4CB9-8D37-31316C22AC80}";
    
    public const string AccountRowManagerTemplateType = @"AccountRowManager";
    
    /// <summary>
    /// File names for the two per-kind data files and the single-file data file. As constants, they
    /// are copied into every caller at build time.
    /// </summary>
    public const string ARMBalanceSheetDataFile = @"BalanceSheet.xml";
    
    public const string ARMIncomeStatementDataFile = @"IncomeStatement.xml";
    
    public const string ARMSingleFileTemplateDataFile = @"data.xml";
    
    /// <summary>
    /// Flags union of the four row attribute kinds. Masking a set with it using &amp; tells whether
    /// the set contains any of these four.
    /// </summary>
    public const TRowAttributeKinds AllRowAttributeKinds = TRowAttributeKinds.rakRow | TRowAttributeKinds.rakInterval | TRowAttributeKinds.rakAccount | TRowAttributeKinds.rakSum;
    
    public static readonly string[] ARMKindStrings;

    
    static AccountRowManagerTypes() {
      RuntimeHelpers.RunClassConstructor(typeof(AccountRowManagerTypes).TypeHandle);
      // Each entry is the string Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d returns
      // for a key, computed once here. The array order Other, Incomestatement, BalanceSheet fixes
      // which index yields which text.
      ARMKindStrings = new string[] {
        Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(AccountRowManagerStrings), AccountRowManagerStrings.ARMKind_Other),
        Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(AccountRowManagerStrings), AccountRowManagerStrings.ARMKind_Incomestatement),
        Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(AccountRowManagerStrings), AccountRowManagerStrings.ARMKind_BalanceSheet)};
      // EmptyValues stays null from here until Initialize runs below. Any code reached from the
      // forced class constructors in between sees null.
      EmptyValues = null;
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(XmlIntf).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Contnrs).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Variants).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(AccountsManagerInterfaceUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(AccountRowManagerStrings).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(EventObserverUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
      // Finalization is handed over, wrapped in a _FinalizeHandler, before Initialize creates the
      // instance it frees.
      Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new _FinalizeHandler(Finalization));
      Initialize();
    }
    
    public static TARMValues EmptyValues;
    
    /// <summary>
    /// The ref parameter of FreeAndNil needs an object variable, so the field goes through a local
    /// and is cast back with as. A result that is not a TARMValues becomes null.
    /// </summary>
    public static void Finalization() {
      object values = EmptyValues;
      SysUtils.FreeAndNil(ref values);
      EmptyValues = values as TARMValues;
    }

    
    public static void Initialize() {
      Currency[] noValues = new Currency[0];
      EmptyValues = new TARMValues(noValues);
      // The shared empty instance reports value changes to its own EmptyValuesException method.
      // Every user of EmptyValues shares this one object and therefore this one handler.
      EmptyValues.OnValuesChanged = EmptyValues.EmptyValuesException;
    }

    
    /// <summary>
    /// Nothing in this class creates it; its private fields only name this class's types one by
    /// one.
    /// </summary>
    private sealed class TypeReferences {
      private TChooseRowMultiSelection TChooseRowMultiSelection;
      private TChooseRowKind TChooseRowKind;
      private TChooseRowKinds TChooseRowKinds;
      private TRowZone TRowZone;
      private TRowZones TRowZones;
      private TRowAttributeKind TRowAttributeKind;
      private TRowAttributeKinds TRowAttributeKinds;
      private TDataRowManagerState TDataRowManagerState;
      private TDataRowManagerStates TDataRowManagerStates;
      private TARMKind TARMKind;
      private TValueScale TValueScale;
      private TDecimals TDecimals;
      private TARMTimePoint TARMTimePoint;
      private TBaseRowAccountInterval TBaseRowAccountInterval;
      private TBaseRowAccountList TBaseRowAccountList;
      private TBaseRowAccount TBaseRowAccount;
      private TExclusionCommand TExclusionCommand;
      private TExclusionData TExclusionData;
      private TARMValuesChangedEvent TARMValuesChangedEvent;
      private TARMValues TARMValues;
      private TValueChangedNotification TValueChangedNotification;
      private TValueChangedObserverList TValueChangedObserverList;
      private TChangedCommand TChangedCommand;
      private TChangedNotification TChangedNotification;
      private TChangedObserverList TChangedObserverList;
    }
}
}
