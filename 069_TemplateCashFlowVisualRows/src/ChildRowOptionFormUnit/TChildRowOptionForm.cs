/*
 * Asks the user how a new child row relates to its owner row and returns that choice as an enum. A
 * static override flag can skip the dialog entirely.
 */
namespace ChildRowOptionFormUnit {
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using Borland.Delphi;
using Borland.Vcl;
[Borland.Delphi.TUnitName("ChildRowOptionFormUnit")]
public partial class TChildRowOptionForm : TForm {
  public TLabel Label1;
  public TRadioButton HeaderRowRadioButton;
  public TRadioButton SubRowRadioButton;
  public TButton OkButton;
  public TButton CancelButton;
  internal static bool FOverrideResult;
  internal static TChildRowOption FDefaultResult;
  
  public enum TChildRowOption : byte
  {
    croCancel,
    croOwnerAsHeader,
    croAddAsSubRow,
  }
  
  [Borland.Delphi.TMethodAttribute(4u)]
  public static TChildRowOption Execute(@MetaTChildRowOptionForm Self) {
    if (FOverrideResult)       return FDefaultResult;
    else {
      TChildRowOptionForm Form = new TChildRowOptionForm(null);
      try {
        if (Form.ShowModal()== Borland.Vcl.Units.Controls.mrOk)         if (Form.HeaderRowRadioButton.Checked)           return TChildRowOption.croOwnerAsHeader;
        else         return TChildRowOption.croAddAsSubRow;
        else         return TChildRowOption.croCancel;
      } finally {Form.Free();}
    }
  }
  
  /// <summary>
  /// Sets shared static state that affects every later Execute call until this is called again with
  /// aOverride false.
  /// </summary>
  public static void Test_OverrideResult(bool aOverride, TChildRowOption DefaultResult) {
    FOverrideResult = aOverride;
    FDefaultResult = DefaultResult;
  }
  
  static TChildRowOptionForm() {
    RuntimeHelpers.RunClassConstructor(typeof( ChildRowOptionFormUnit.Units.ChildRowOptionFormUnit).TypeHandle);
  }
  public TChildRowOptionForm(Component AOwner) : base(AOwner) {}
  [Borland.Delphi.TIdentifierAttribute("CreateNew")]
  public TChildRowOptionForm(Component AOwner, [DefaultParameterValue(0)] int Dummy, [In, DefaultParameterValue(default(TCustomForm.__n0be0df517a220723ab663310))] TCustomForm.__n0be0df517a220723ab663310 Program) : base(AOwner, Dummy, Program) {}
}

}
