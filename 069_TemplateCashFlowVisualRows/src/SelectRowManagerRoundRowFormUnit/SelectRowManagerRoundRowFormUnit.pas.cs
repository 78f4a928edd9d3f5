/*
 * Declares TSelectRowManagerRoundRowForm, a VCL form type deriving from TForm that adds no
 * members.
 */
using Borland.Vcl;
using AccountRowManagerTypes;
namespace SelectRowManagerRoundRowFormUnit
{
  using CustomDataRows;
  using CustomVisualRows;
  using RowAttributeUnit;
  using RowUnit;
  using CustomRuntimeRows;
  using SelectAccountsFormUnit;

  public class TSelectRowManagerRoundRowForm : TForm
  {
  }
}
