// The class-reference singletons of TTaQueryData(List) that TaLedgerEntryRelationshipExpressionUnit.cs assigns and lacks.
namespace TaQueryDataUnit
{
  public partial class TTaQueryData { public partial class p { public static p gd; } }
  public partial class TTaQueryDataList { internal static o gc; }
}
