/*
 * A modal dialog that edits the print options held in a TKeyRatioVisualOptions object: six check
 * boxes for which parts of a key ratio to print, and three spin edits for the number of decimals
 * for money, percent and other values. Excecute creates the form, Init copies the option values
 * into the controls, and ShowModal runs the dialog. Only when the user accepts with OK does
 * GetSettings copy the control values back onto the same options object. The form is freed in a
 * finally block, whether the dialog was accepted, cancelled or raised an exception. Init and
 * GetSettings mirror each other field for field, so any new option must be added to both.
 */
using Borland.Delphi;
using Borland.Vcl;
using ReportTypesUnit;
using KeyRatioEngineModelUnit;
using KeyRatioUtilityClassesUnit;
using CYVEVIASettingsUnit;
using KeyRatioResourceStrings;
using System.Runtime.InteropServices;
using Borland.Vcl.Units;
using Borland.Vcl.Samples.Spin;
using KeyRatioComparativeFileModelUnit;
using KeyRatioComparativeValueModelUnit;
using System.ComponentModel;

namespace KeyRatioPrintSettingsDetailedDlgUnit
{
  [TUnitNameAttribute("KeyRatioPrintSettingsDetailedDlgUnit")]
  public partial class TKeyRatioPrintSettingsDetailed : Borland.Vcl.TForm
  {
    public Borland.Vcl.TButton OKButton;
    public Borland.Vcl.TButton CancelButton;
    public Borland.Vcl.TCheckBox TermCheckBox;
    public Borland.Vcl.TCheckBox DefinitionCheckBox;
    public Borland.Vcl.TCheckBox MeaningCheckBox;
    public Borland.Vcl.TCheckBox CommentsCheckBox;
    public Borland.Vcl.TCheckBox OurCommentsCheckBox;
    public Borland.Vcl.TCheckBox UserCommentsCheckBox;
    public Borland.Vcl.TLabel Label1;
    public Borland.Vcl.TLabel Label2;
    public Borland.Vcl.TLabel Label3;
    public Borland.Vcl.TSpinEdit DecimalsCurrencySpinEdit;
    public Borland.Vcl.TSpinEdit DecimalsPercentSpinEdit;
    public Borland.Vcl.TSpinEdit DecimalsOthersSpinEdit;
    
    /// <summary>
    /// Must run before ShowModal so that the dialog opens showing the caller's current values
    /// rather than the form's design-time defaults.
    /// </summary>
    internal void Init(KeyRatioUtilityClassesUnit.TKeyRatioVisualOptions KeyRatioVisualOptions)
    {
      TermCheckBox.Checked = KeyRatioVisualOptions.PrintKeyRatioTermGlobal;
      DefinitionCheckBox.Checked = KeyRatioVisualOptions.PrintDefinitionGlobal;
      MeaningCheckBox.Checked = KeyRatioVisualOptions.PrintMeaningGlobal;
      CommentsCheckBox.Checked = KeyRatioVisualOptions.PrintCommentsGlobal;
      OurCommentsCheckBox.Checked = KeyRatioVisualOptions.PrintOurCommentsGlobal;
      UserCommentsCheckBox.Checked = KeyRatioVisualOptions.PrintUserCommentsGlobal;
      // The three decimal counts map one-to-one onto the three spin edits: money to currency,
      // percent to percent, everything else to others.
      DecimalsCurrencySpinEdit.Value = KeyRatioVisualOptions.NumberOfDecimalsMoney;
      DecimalsPercentSpinEdit.Value = KeyRatioVisualOptions.NumberOfDecimalsPercent;
      DecimalsOthersSpinEdit.Value = KeyRatioVisualOptions.NumberOfDecimalsOthers;
    }

    /// <summary>
    /// Sets the properties of the passed options object directly. It is called only after OK, so
    /// Cancel leaves the caller's options exactly as they were.
    /// </summary>
    internal void GetSettings(KeyRatioUtilityClassesUnit.TKeyRatioVisualOptions KeyRatioVisualOptions)
    {
      KeyRatioVisualOptions.PrintKeyRatioTermGlobal = TermCheckBox.Checked;
      KeyRatioVisualOptions.PrintDefinitionGlobal = DefinitionCheckBox.Checked;
      KeyRatioVisualOptions.PrintMeaningGlobal = MeaningCheckBox.Checked;
      KeyRatioVisualOptions.PrintCommentsGlobal = CommentsCheckBox.Checked;
      KeyRatioVisualOptions.PrintOurCommentsGlobal = OurCommentsCheckBox.Checked;
      KeyRatioVisualOptions.PrintUserCommentsGlobal = UserCommentsCheckBox.Checked;
      KeyRatioVisualOptions.NumberOfDecimalsMoney = DecimalsCurrencySpinEdit.Value;
      KeyRatioVisualOptions.NumberOfDecimalsPercent = DecimalsPercentSpinEdit.Value;
      KeyRatioVisualOptions.NumberOfDecimalsOthers = DecimalsOthersSpinEdit.Value;
    }

    /// <summary>
    /// Returns true only when the dialog closes with mrOk. Any other modal result returns false and
    /// writes nothing back.
    /// </summary>
    [TMethodAttribute(4)]
    public static bool Excecute(MetaClass Self, KeyRatioUtilityClassesUnit.TKeyRatioVisualOptions KeyRatioVisualOptions)
    {
      bool Result;
      KeyRatioPrintSettingsDetailedDlgUnit.TKeyRatioPrintSettingsDetailed KeyRatioPrintSettingsDetailed;
      // The form is created with no owner, so nothing else will release it. The Free call in the
      // finally block is the only release.
      KeyRatioPrintSettingsDetailed = new KeyRatioPrintSettingsDetailedDlgUnit.TKeyRatioPrintSettingsDetailed(null);
      try
      {
        KeyRatioPrintSettingsDetailed.Init(KeyRatioVisualOptions);
        Result = KeyRatioPrintSettingsDetailed.ShowModal() == Borland.Vcl.Units.Controls.mrOk;
        if (Result)
        {
          KeyRatioPrintSettingsDetailed.GetSettings(KeyRatioVisualOptions);
        }
      }
      finally
      {
        // Runs even if Init, ShowModal or GetSettings raises, so the form never outlives this
        // call.
        KeyRatioPrintSettingsDetailed.Free();
      }

      return Result;
    }

    public TKeyRatioPrintSettingsDetailed(System.ComponentModel.Component AOwner) : base(AOwner)
    {
    }
    
    /// <summary>
    /// Passes every argument unchanged to the matching base form constructor.
    /// </summary>
    [TIdentifierAttribute("CreateNew")]
    public TKeyRatioPrintSettingsDetailed(System.ComponentModel.Component AOwner, [DefaultParameterValue(0)] int Dummy, [In] [DefaultParameterValue(default(Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310))] TCustomForm.__n0be0df517a220723ab663310 b) : base(AOwner, Dummy, b)
    {
      
    }
  }
  
}
