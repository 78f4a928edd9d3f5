/*
 * Forces the class constructors of this class, the Borland.Delphi System class, Controls and
 * SysUtils to run, then calls an empty Initialize. The nested TypeReferences class only holds
 * private fields typed TAccountRowManagerDragKind and TAccountRowManagerDragObject, and nothing
 * shown creates it.
 */
namespace AccountRowManagerDragObjectUnit.Units {
  using Borland.Delphi;
  using Borland.Vcl;
  using Borland.Vcl.Units;
  using System.Runtime.CompilerServices;

  public sealed class AccountRowManagerDragObjectUnit {

    static AccountRowManagerDragObjectUnit() {
      RuntimeHelpers.RunClassConstructor(typeof(AccountRowManagerDragObjectUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Controls).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
      Initialize();
    }

    public static void Initialize() {
    }

    
    private sealed class TypeReferences {
      private TAccountRowManagerDragKind TAccountRowManagerDragKind;
      private TAccountRowManagerDragObject TAccountRowManagerDragObject;
    }
}
}
