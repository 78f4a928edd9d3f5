/*
 * Declares TRowAttributeCommandData, a public class with no base type and no members.
 */
namespace CustomDataRows
{
  using CustomRuntimeRows;
  using RowAttributeUnit;
  using AccountVisualRows;

  public class TRowAttributeCommandData
  {
  }
}
