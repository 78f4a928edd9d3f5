/*
 * Prepares the classes the main account list types depend on, then calls an empty Initialize. The
 * static constructor forces the class constructors of System, Windows, Classes,
 * SortedObjectListUnit, AccountRowIntervalUnit, RowAccountUnit, AccountsManagerInterfaceUnit,
 * Controls, SysUtils, MainAccountListXml, AMConstantsUnit, AccountRowManagerTypes and XmlIntf.
 */
namespace MainAccountListUnit.Units {
  using AccountRowIntervalUnit.Units;
  using AccountRowManagerTypes.Units;
  using AccountsManagerInterfaceUnit.Units;
  using AMConstantsUnit.Units;
  using Borland.Delphi;
  using Borland.Vcl;
  using Borland.Vcl.Units;
  using MainAccountListXml.Units;
  using RowAccountUnit.Units;
  using SortedObjectListUnit.Units;
  using System.Runtime.CompilerServices;

  public sealed class MainAccountListUnit {

    /// <summary>
    /// Forcing AccountRowManagerTypes here means its EmptyValues and ARMKindStrings exist before
    /// code reached from this class uses them. The exception is when that class is itself still
    /// initializing on this thread.
    /// </summary>
    static MainAccountListUnit() {
      RuntimeHelpers.RunClassConstructor(typeof(MainAccountListUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(SortedObjectListUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(AccountRowIntervalUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(RowAccountUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(AccountsManagerInterfaceUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Controls).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(MainAccountListXml).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(AMConstantsUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(AccountRowManagerTypes).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(XmlIntf).TypeHandle);
      Initialize();
    }

    public static void Initialize() {
    }

    
    /// <summary>
    /// Private holder whose fields name the command type, the two interfaces, the list class and
    /// the observer wrapper; nothing here creates it.
    /// </summary>
    private sealed class TypeReferences {
      private TMainAccountListCommand TMainAccountListCommand;
      private IMainAccountListObserver IMainAccountListObserver;
      private IMainAccountList IMainAccountList;
      private TMainAccountList TMainAccountList;
      private TAccountListObserverWrapper TAccountListObserverWrapper;
    }
}
}
