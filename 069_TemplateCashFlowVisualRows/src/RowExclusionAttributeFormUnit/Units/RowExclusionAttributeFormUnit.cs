/*
 * Forces the class constructors of the Borland.Delphi System class, then Windows, Messages,
 * SysUtils, Variants, Classes, Graphics, Controls, Forms, Dialogs, StdCtrls and CheckLst, and
 * finally CustomDataRows and RowExclusionAttributeUnit. It then calls the empty Initialize. Its
 * nested TypeReferences only names TRowExclusionAttributeForm.
 */
namespace RowExclusionAttributeFormUnit.Units {
  using Borland.Delphi;
  using Borland.Vcl;
  using Borland.Vcl.Units;
  using CustomDataRows.Units;
  using RowExclusionAttributeUnit.Units;
  using System.Runtime.CompilerServices;

  public sealed class RowExclusionAttributeFormUnit {

    /// <summary>
    /// Order matters only where one class constructor relies on another. Each call returns at once
    /// for a class that is already initialized, so listing a class twice across units repeats no
    /// setup.
    /// </summary>
    static RowExclusionAttributeFormUnit() {
      RuntimeHelpers.RunClassConstructor(typeof(RowExclusionAttributeFormUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Messages).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Variants).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Graphics).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Controls).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Forms).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Dialogs).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(StdCtrls).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(CheckLst).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(CustomDataRows).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(RowExclusionAttributeUnit).TypeHandle);
      Initialize();
    }

    public static void Initialize() {
    }
    
    private sealed class TypeReferences {
      private TRowExclusionAttributeForm TRowExclusionAttributeForm;
    }
}
}
