// 068: the class-reference types that RenviMex's class methods take as Self (d, i, MetaTCyveviaImportManager): the
// classes' __ClassType records under the names those methods use.
namespace RenviMex
{
  public partial class EExchangeException { public class d : __ClassType { } }
  internal partial class TInteger { public class i : __ClassType { } }
  public class MetaTCyveviaImportManager : TCyveviaImportManager.__ClassType { }
}
