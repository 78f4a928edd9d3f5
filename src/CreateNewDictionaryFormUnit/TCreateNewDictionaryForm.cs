// 043: the create-new-dictionary dialog (only its unit shell is in the first commit): a source language and the
// new dictionary's file name; Execute is true when the user confirms (OK, its .dfm's mrOk) and false on Cancel.
using Borland.Delphi;
using Borland.Vcl;
namespace CreateNewDictionaryFormUnit
{
  public class TCreateNewDictionaryForm : TForm
  {
    public class MetaClass : __na21253d601aa31a4612b438b { public static new readonly MetaClass Instance = new MetaClass(); public MetaClass() : base(typeof(TCreateNewDictionaryForm)) { } }
    public TComboBox LanguageComboBox;
    public TEdit FileNameEdit;
    public TButton OKButton, CancelButton;
    public TCreateNewDictionaryForm(System.ComponentModel.Component AOwner) : base(AOwner) { }
    public static bool Execute(MetaClass Self, ref uint LanguageId, ref string FileName)
    {
      var Form = new TCreateNewDictionaryForm(null);
      try
      {
        Form.FileNameEdit.Text = FileName;
        if (Form.ShowModal() != Borland.Vcl.Units.Controls.mrOk) return false;
        FileName = Form.FileNameEdit.Text;
        if (Form.LanguageComboBox.ItemIndex >= 0) LanguageId = (uint)System.Convert.ToInt32(Form.LanguageComboBox.Items.get_Objects(Form.LanguageComboBox.ItemIndex));
        return true;
      }
      finally { Form.Free(); }
    }
  }
}
