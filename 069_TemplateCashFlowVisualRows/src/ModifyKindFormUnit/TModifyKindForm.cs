/*
 * A modal dialog that adds or edits one Id=Description pair directly in a caller-supplied
 * TStringList. A negative index opens it for a new entry, and an index of 0 or more loads that
 * entry and locks the id. On idle, OK is enabled only when both trimmed fields are non-empty. On
 * OK, a new id that already has a value is refused with a message. On a modal OK result, ShowDlg
 * writes the trimmed pair back.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Borland.Vcl;
using Borland.Delphi;

       

namespace ModifyKindFormUnit
{
  [TUnitName("ModifyKindFormUnit")]
  public partial class TModifyKindForm : Borland.Vcl.TForm
  {

    public TLabel Label1;
    public TEdit DescriptionEdit;
    public TLabel Label2;
    public TEdit IdEdit;
    public TButton OkButton;
    public TButton CancelButton;
    /// <summary>
    /// Borrowed from the caller and not freed in Destroy.
    /// </summary>
    internal TStringList FKindList;
    internal CSharpApplicationEventsUnit.TCSharpApplicationEvents ApplicationEvents;
    public void OkButtonClick(object Sender)
    {
      // The duplicate check runs only while IdEdit is enabled, that is when adding; on a duplicate
      // the message is shown and the dialog stays open.
      if (IdEdit.Enabled && !string.IsNullOrEmpty(FKindList.get_Values(Borland.Vcl.Units.SysUtils.Trim(IdEdit.Text))))
        Borland.Vcl.Units.Dialogs.ShowMessage(("Id \"" + Borland.Vcl.Units.SysUtils.Trim(IdEdit.Text) + "\" already exists."));
      else
        this.ModalResult = Borland.Vcl.Units.Controls.mrOk;
    }
  
    /// <summary>
    /// Fires on application idle through ApplicationEvents and keeps OK enabled only when both
    /// trimmed fields are non-empty.
    /// </summary>
    public void ApplicationEventsIdle(object Sender, ref bool Done)
    {
      OkButton.Enabled = (!string.IsNullOrEmpty(Borland.Vcl.Units.SysUtils.Trim(DescriptionEdit.Text)) && !string.IsNullOrEmpty(Borland.Vcl.Units.SysUtils.Trim(IdEdit.Text)));
    }

    internal void Init(TStringList aKindList, int aIndex)
    {
      FKindList = aKindList;
      if (aIndex >= 0)
      {
        DescriptionEdit.Text = FKindList.get_ValueFromIndex(aIndex);
        IdEdit.Text = FKindList.get_Names(aIndex);
        IdEdit.Enabled = false;
      }
    }

    internal void GetData()
    {
      // set_Values replaces the value of an existing id, as when editing, or appends a new
      // Id=Description pair.
      FKindList.set_Values(Borland.Vcl.Units.SysUtils.Trim(IdEdit.Text), Borland.Vcl.Units.SysUtils.Trim(DescriptionEdit.Text));
    }
    
    public TModifyKindForm(Component AOwner)
      : base(AOwner)
    {
      // Created and owned by the form; freeing it in Destroy stops the idle handler.
      ApplicationEvents = new CSharpApplicationEventsUnit.TCSharpApplicationEvents(null);
      ApplicationEvents.OnIdle += new TIdleEvent(this.ApplicationEventsIdle);
    }

    public override void Destroy()
    {
      if (!Disposed_) {
        object tmpEvents = ApplicationEvents; Borland.Vcl.Units.SysUtils.FreeAndNil(ref tmpEvents); ApplicationEvents = tmpEvents as CSharpApplicationEventsUnit.TCSharpApplicationEvents;
        base.Destroy();
        Disposed_ = true;
      }
    }
    
    public static bool ShowDlg(TModifyKindForm.av Self, TStringList aKindList, int aIndex)
    {
      TModifyKindForm dlgModifyKind = new TModifyKindForm(null);
      bool result;
      try {
        dlgModifyKind.Init(aKindList, aIndex);
        result = dlgModifyKind.ShowModal() == Borland.Vcl.Units.Controls.mrOk;
        if (result)
          dlgModifyKind.GetData();
      } finally {
        dlgModifyKind.Free();
      }
      return result;
    }
    
    static TModifyKindForm()
    {
      RuntimeHelpers.RunClassConstructor(typeof(ModifyKindFormUnit.Units.ModifyKindFormUnit).TypeHandle);
    }
  }
}
