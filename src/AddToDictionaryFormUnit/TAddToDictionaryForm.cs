// 043: the add-to-dictionary dialog (only its unit shell is in the first commit): shows the translations already
// in the dictionary for a source (Dupes, TDictionaryElement) and asks whether to add Target as another one: OK (its .dfm's
// mrOk) adds it, Cancel does not.
using Borland.Delphi;
using Borland.Vcl;
namespace AddToDictionaryFormUnit
{
  public class TAddToDictionaryForm : TForm
  {
    public class MetaClass : __na21253d601aa31a4612b438b { public static new readonly MetaClass Instance = new MetaClass(); public MetaClass() : base(typeof(TAddToDictionaryForm)) { } }
    public TListBox ListBox;
    public TLabel TargetLabel;
    public TButton OKButton, CancelButton;
    public TAddToDictionaryForm(System.ComponentModel.Component AOwner) : base(AOwner) { }
    public static bool Execute(MetaClass Self, TObjectList Dupes, string TargetLanguage, string Target)
    {
      var Form = new TAddToDictionaryForm(null);
      try
      {
        Form.TargetLabel.Caption = Target;
        for (int I = 0; I < Dupes.Count; I++)
          Form.ListBox.Items.Add(((LocalizationDictionaryUnit.TDictionaryElement)Dupes.get_Items(I)).Translations.get_Values(TargetLanguage));
        return Form.ShowModal() == Borland.Vcl.Units.Controls.mrOk;
      }
      finally { Form.Free(); }
    }
  }
}
