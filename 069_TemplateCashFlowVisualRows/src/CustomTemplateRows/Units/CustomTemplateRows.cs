/*
 * Forces class constructors in a fixed order before calling the empty Initialize: Borland.Delphi
 * System first, then Classes, RowUnit, CustomDataRows, AccountRowManagerXml,
 * AccountRowManagerTypes, SysUtils, XmlIntf and RowAttributeUnit. Each call returns at once for a
 * class that is already initialized, so the list guarantees readiness, not repeated setup.
 */
namespace CustomTemplateRows.Units {
  using AccountRowManagerTypes.Units;
  using AccountRowManagerXml.Units;
  using Borland.Delphi;
  using Borland.Vcl;
  using Borland.Vcl.Units;
  using CustomDataRows.Units;
  using RowAttributeUnit.Units;
  using RowUnit.Units;
  using System.Runtime.CompilerServices;

  public sealed class CustomTemplateRows {

    static CustomTemplateRows() {
      RuntimeHelpers.RunClassConstructor(typeof(CustomTemplateRows).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(RowUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(CustomDataRows).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(AccountRowManagerXml).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(AccountRowManagerTypes).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(XmlIntf).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(RowAttributeUnit).TypeHandle);
      Initialize();
    }

    public static void Initialize() {
    }
    
    /// <summary>
    /// Only names TCustomTemplateDataRow and TCustomTemplateDataRowManager through private fields;
    /// nothing here creates it.
    /// </summary>
    private sealed class TypeReferences {
      private TCustomTemplateDataRow TCustomTemplateDataRow;
      private TCustomTemplateDataRowManager TCustomTemplateDataRowManager;
    }
}
}
