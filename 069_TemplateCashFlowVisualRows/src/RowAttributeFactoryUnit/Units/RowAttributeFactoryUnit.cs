/*
 * Keeps the assembly-wide RowAttributeFactoryInstance field. The static constructor sets it to
 * null, forces the class constructors it depends on, and registers Finalization. Finalization
 * passes the field to SysUtils.FreeAndNil and stores back the result. Nothing shown assigns a
 * factory, so the field stays null until other code in the assembly sets it.
 */
namespace RowAttributeFactoryUnit.Units {
  using AccountRowManagerTypes.Units;
  using Borland.Delphi;
  using Borland.Vcl;
  using Borland.Vcl.Units;
  using RowAttributeUnit.Units;
  using System.Runtime.CompilerServices;

  public sealed class RowAttributeFactoryUnit {
    internal static TRowAttributeFactory RowAttributeFactoryInstance;
    
    static RowAttributeFactoryUnit() {
      RuntimeHelpers.RunClassConstructor(typeof(RowAttributeFactoryUnit).TypeHandle);
      RowAttributeFactoryInstance = null;
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(RowAttributeUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Contnrs).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(AccountRowManagerTypes).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
      Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new _FinalizeHandler(Finalization));
      Initialize();
    }

    public static void Initialize() {
    }
    
    /// <summary>
    /// FreeAndNil takes an object ref, so the field round-trips through a local and is cast back
    /// with as. If the field is still null, null is what gets passed.
    /// </summary>
    public static void Finalization() {
      object factory = RowAttributeFactoryInstance;
      SysUtils.FreeAndNil(ref factory);
      RowAttributeFactoryInstance = factory as TRowAttributeFactory;
    }

    
    private sealed class TypeReferences {
      private IRowAttributeConstructor IRowAttributeConstructor;
      private TRowAttributeFactory TRowAttributeFactory;
    }
}
}
