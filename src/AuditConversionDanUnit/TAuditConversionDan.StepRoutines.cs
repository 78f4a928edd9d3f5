// AuditConversionDanUnit (001): nested routines of the conversion steps that the first commit calls and does not declare.
using MvNavigationTreeUnit;
namespace AuditConversionDanUnit
{
  public partial class TAuditConversionDan
  {
    /// <summary>2012.1: the routine description of area Key (form id) gets its new form model.</summary>
    private static void AccountBalanceRoutineDescription(TAuditConversionDan Self, string Key) => Self.CreateRoutineFormModel(Key);
    /// <summary>The stage's items (Stage under Root): documents the new program has and the file lacks are created.</summary>
    private static void InsertItemAfter(TAuditConversionDan Self, TItemMd Root, TItemMd Stage, bool SubItems) => CreateMissingFormModels(Stage, SubItems);
    private static void InsertAuditItemAfter(TAuditConversionDan Self, TItemMd Root, TItemMd Stage, bool SubItems) => CreateMissingFormModels(Stage, SubItems);
    /// <summary>Adds the "add-to-..." transfer marks Keys to the form of tree node Guid (Nor's bjt with the same node and keys).</summary>
    private static void ModifyGeneralControlAuditManaging(TAuditConversionDan Self, string Guid, string[] Keys) => InsertDocTypes(Self, Guid, Keys);
    private static void RenameMenuItemAndSubItems(TAuditConversionDan Self, TItemMd Root, TItemMd Stage, bool SubItems) => CreateMissingFormModels(Stage, SubItems);
  }
}
