// CustomDataRows: the class references (metaclasses) that the Delphi compiler generated and the first commit names
// without declaring: each stands for its class; a singleton field holds the instance that the code passes.
namespace CustomDataRows
{
  partial class TCustomDataRow {
    public class TCustomDataRowClass : Borland.Delphi.__na21253d601aa31a4612b438b { public static TCustomDataRowClass Instance = new TCustomDataRowClass(); public TCustomDataRowClass() { FInstanceTypeHandle = typeof(TCustomDataRow).TypeHandle; } public TCustomDataRowClass(System.Type t) { FInstanceTypeHandle = t.TypeHandle; } public virtual object __n44d8890f883820620ec58307(RowUnit.TRowManager aRowManager) => System.Activator.CreateInstance(InstanceType, aRowManager); public object Create(RowUnit.TRowManager aRowManager) => __n44d8890f883820620ec58307(aRowManager); } }
  partial class TCustomDataRowManager {
    public class u : Borland.Delphi.__na21253d601aa31a4612b438b { public u() { FInstanceTypeHandle = typeof(TCustomDataRowManager).TypeHandle; } public virtual string GetRMKind() => ""; } }
}
namespace CustomDataRows
{
  partial class TCustomDataRowManager {
    /// <summary>Writes the row manager as SaveStream does, in the drmsSaveAsTemplate state (the template's data.xml).</summary>
    public void SaveAsTemplate(Borland.Vcl.TStream Stream)
    {
      FState |= AccountRowManagerTypes.TDataRowManagerStates.drmsSaveAsTemplate;
      try { SaveStream(Stream); }
      finally { FState &= ~AccountRowManagerTypes.TDataRowManagerStates.drmsSaveAsTemplate; }
    }
  }
}
namespace CustomDataRows
{
  /// <summary>The data-row class references under the names the row managers pass to ReadChildren.</summary>
  partial class TCustomDataRow {
    public static class v { public static TCustomDataRowClass og => TCustomDataRowClass.Instance; }
    public static new class MetaClass { public static TCustomDataRowClass Instance => TCustomDataRowClass.Instance; }
    /// <summary>ReadChildren with the row class given as a .NET type.</summary>
    public static void ReadChildren(RowUnit.TRowManager aOwner, TCustomDataRow aParent, System.Type aClass, AccountRowManagerXml.IXMLDataRowsType aRows) => ReadChildren(TCustomDataRowClass.Instance, aOwner, aParent, new TCustomDataRowClass(aClass), aRows);
  }
}
namespace AccountRows { partial class TDataRow { public static class cv { public static readonly CustomDataRows.TCustomDataRow.TCustomDataRowClass rg = new CustomDataRows.TCustomDataRow.TCustomDataRowClass(typeof(TDataRow)); } } }
namespace TemplateAccountRows { partial class TTemplateDataRow { public static new class MetaClass { public static readonly CustomDataRows.TCustomDataRow.TCustomDataRowClass Instance = new CustomDataRows.TCustomDataRow.TCustomDataRowClass(typeof(TTemplateDataRow)); } } }
namespace CashFlowRows { partial class TCashFlowRow { public static class cp { public static readonly CustomDataRows.TCustomDataRow.TCustomDataRowClass ra = new CustomDataRows.TCustomDataRow.TCustomDataRowClass(typeof(TCashFlowRow)); } } }
namespace CustomDataRows
{
  partial class TCustomDataRowManager
  {
    /// <summary>Makes the row with id aId the round row of year YearIndex (none when no row has that id), as Read does for the saved ids.</summary>
    public void SelectRoundRow(int YearIndex, string aId) => SetRoundRow(YearIndex, FindRow(aId));
  }
}
