/*
 * Declares TTemplateAccountRowDataFrame, a TFrame subclass that adds no members.
 */
using CustomVisualRows;
using Borland.Vcl;
using AccountRowManagerTypes;
using AccountVisualRows;
namespace TemplateAccountRowDataFrameUnit
{
  using RowAttributeUnit;
  using RowUnit;
  using CustomDataRows;

  public class TTemplateAccountRowDataFrame : TFrame
  {
  }
}
