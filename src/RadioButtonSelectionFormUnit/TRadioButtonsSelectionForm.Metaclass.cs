// The class reference of TRadioButtonsSelectionForm (TMetaClass in the first commit, named but not declared).
namespace RadioButtonSelectionFormUnit
{
  public partial class TRadioButtonsSelectionForm
  {
    public class TMetaClass : Borland.Delphi.__na21253d601aa31a4612b438b
    {
      public static new readonly TMetaClass Instance = new TMetaClass();
      public TMetaClass() { FInstanceTypeHandle = typeof(TRadioButtonsSelectionForm).TypeHandle; }
    }
  }
}
