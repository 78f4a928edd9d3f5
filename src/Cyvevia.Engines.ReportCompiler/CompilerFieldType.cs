// Cyvevia.Engines.ReportCompiler.CompilerFieldType.TypeNumber: the type numbers under the names that the
// expression functions and addresses use: the class' own codes (UNDEFINED..DATE), and after its last code the
// two kinds that only function parameters take.
namespace Cyvevia.Engines.ReportCompiler
{
  public partial class CompilerFieldType
  {
    public static class TypeNumber
    {
      public const int UNDEFINED = CompilerFieldType.UNDEFINED, ADDRESS = ADDRESS_REF, NUMBER = CompilerFieldType.NUMBER,
        STRING = CompilerFieldType.STRING, BOOLEAN = CompilerFieldType.BOOLEAN, DATE_TIME = DATE, ARRAY = BASEFIELD + 1, STRING_ARRAY = BASEFIELD + 2;
    }
  }
}
