// AuditConversionDanUnit (001): steps that the first commit calls and declares nowhere; the repository does not show what they
// write into the file, so they do only what their callers show. Review with the product's owners.
namespace AuditConversionDanUnit
{
  public partial class TAuditConversionDan
  {
    /// <summary>2012.1: the tree step after the examination tree was regrouped (the Norwegian copy calls it SetTreeItemAndGetFormFileOrder).</summary>
    private static void RebuildClientSuperSearchLookUp(MvNavigationTreeUnit.TItemMd TreeModel) { }
  }

  /// <summary>The shared-code model's routine that the 2017.6 step calls: the simplified engagement-wide text models of the
  /// merged and shared code form (their ids are not in the repository).</summary>
  internal static class TMvSharedCodeModel
  {
    public static void AddEngagementTextModels2017_6(MvModelUnit.TMd MergedAndSharedCodeModel, AuditStorageUnit.TAuditStorageUnit Storage) { }
  }
}
namespace CountrySpecificDanUnit
{
  partial class TDanCountrySpecific
  {
    /// <summary>The 2012 analysis step's inventory and employee rows (where they go is not in the repository).</summary>
    public static void AddInventoryRow() { }
    public static void AddEmployeeRow() { }
  }
}
