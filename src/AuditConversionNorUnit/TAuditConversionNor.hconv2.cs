// AuditConversionNorUnit (001): nested routines of the conversion steps that the first commit calls and does not declare.
using MvNavigationTreeUnit;
namespace AuditConversionNorUnit
{
  public partial class TAuditConversionNor
  {
    /// <summary>2012.1: the routine description of area Key (form id) gets its new form model.</summary>
    private static void ConvRoutineToModel(TAuditConversionNor Self, string Key) => Self.CreateRoutineFormModel(Key);
    /// <summary>The stage's documents that the new program has and the file lacks are created.</summary>
    private static void AddExistingMissingDocuments(TItemMd Root, TItemMd Stage, bool SubItems) => CreateMissingFormModels(Stage, SubItems);
  }
}
