/*
 * Declares TSplitAccountRowAttributeForm, a TForm subclass with no members.
 */
using Borland.Vcl;
namespace SplitAccountRowAttributeFormUnit
{
  public class TSplitAccountRowAttributeForm : TForm
  {
  }
}
