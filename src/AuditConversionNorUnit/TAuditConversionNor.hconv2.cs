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
    /// <summary>2013.1: the bookkeeping principles go to the common layout (as Dan's 2013.1 step) and the assertions are converted.</summary>
    internal void Cnv2012_4_TO_2013_1()
    {
      BookkeepingPrinciplesNorToCommon();
      Cnv2013_1_TO_2013_1();
    }
  }
}
