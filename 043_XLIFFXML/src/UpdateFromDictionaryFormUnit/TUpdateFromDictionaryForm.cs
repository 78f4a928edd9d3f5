/*
 * Shows a modal dialog that lets the user pick one of several dictionary translations for a source
 * text. Execute creates the form and fills it through Init, then shows it. Only on OK does it copy
 * the chosen entry out through GetData, and it frees the form afterwards.
 */
#pragma warning disable 1573, 162, 109, 219, 168, 108
using Borland.Delphi;
using Borland.Vcl;
using System.ComponentModel;

using Borland.Vcl.Units;


namespace UpdateFromDictionaryFormUnit { 


[Borland.Delphi.TUnitName("UpdateFromDictionaryFormUnit")]
public partial class TUpdateFromDictionaryForm : Borland.Vcl.TForm {

public Borland.Vcl.TLabel SourceLabel;
public Borland.Vcl.TListBox ListBox;
public Borland.Vcl.TButton SelectButton;
public Borland.Vcl.TButton CancelButton;
// Methods...
internal void Init(string Source, TStringList Targets)
{
    // The label's design-time caption is the format template, so it needs a %s placeholder where
    // Source goes.
    SourceLabel.Caption = Borland.Vcl.Units.SysUtils.Format(SourceLabel.Caption, new object[] {Source});
    this.ListBox.Items.Assign(Targets);
    // Preselects the first candidate, so pressing OK without a click returns Targets[0].
    this.ListBox.ItemIndex = 0;
}

internal void GetData(ref string SelectedTarget)
{
    SelectedTarget = this.ListBox.Items.get_Strings(this.ListBox.ItemIndex);
}

[Borland.Delphi.TMethod(4u)]
public static bool Execute(TUpdateFromDictionaryForm.MetaClass Self, 
                    string Source, TStringList Targets, 
                    ref string SelectedTarget)
{
    var Form = new TUpdateFromDictionaryForm(null);
    bool Result;
    try 
    {
        Form.Init(Source, Targets);
        Result = Form.ShowModal() == Borland.Vcl.Units.Controls.mrOk;
        if (Result)
        {
            Form.GetData(ref SelectedTarget);
        }
    }
    finally
    {
        // Frees the form even if Init or ShowModal throws. SelectedTarget is left as passed in
        // when the dialog is cancelled.
        Form.Free();
    }
    return Result;
}

static TUpdateFromDictionaryForm() {
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(UpdateFromDictionaryFormUnit.Units.UpdateFromDictionaryFormUnit).TypeHandle);
}

// Constructors...
public TUpdateFromDictionaryForm(System.ComponentModel.Component AOwner) : base(AOwner) { }
}


 } // UpdateFromDictionaryFormUnit
