// MvNavigationTreeUnit (001): FindFormItemMd as TCompData and TMvWorkPaperModel call it, without the class reference (Self is TMvFormItemMd's own).
namespace MvNavigationTreeUnit
{
  partial class TMvFormItemMd
  {
    public static TMvFormItemMd FindFormItemMd(string ReDocTypeStr, TItemMd StartNode) => FindFormItemMd(fk.bmq, ReDocTypeStr, StartNode);
    public static TMvFormItemMd FindFormItemMd(string ReDocTypeStr, string FormId, TItemMd StartNode) => FindFormItemMd(fk.bmq, ReDocTypeStr, FormId, StartNode);
  }
}
