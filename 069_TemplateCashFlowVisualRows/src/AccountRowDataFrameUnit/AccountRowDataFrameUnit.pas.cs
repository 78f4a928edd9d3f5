/*
 * Declares TAccountRowDataFrame, a VCL frame type that adds no members to TFrame.
 */
using Borland.Vcl;
using AccountRowManagerTypes;
namespace AccountRowDataFrameUnit
{
  using CustomDataRows;
  using CustomVisualRows;
  using RowAttributeUnit;
  using RowUnit;
  using CustomRuntimeRows;

  public class TAccountRowDataFrame : TFrame
  {
  }
}
