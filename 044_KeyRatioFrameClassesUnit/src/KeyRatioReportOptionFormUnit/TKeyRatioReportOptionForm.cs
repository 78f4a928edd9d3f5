/*
 * A modal dialog that chooses which key ratio rows to print (all, only selected, or the detailed
 * report), whether to include empty rows, the page orientation and the number of years. Execute
 * creates an unowned form and runs it; Init fills the controls and GetData, called only on OK,
 * writes the choices back. In registry mode the row choice and the empty-rows flag are read from
 * and written to TMEPSettings under the KeyRatioPrintOut section. Otherwise they come from and go
 * to the options object. The stored key differs depending on whether the Detailed choice is shown,
 * so the two-choice and three-choice dialogs remember their selections separately. Orientation and
 * years always come from and go to the options object.
 */
using Borland.Delphi;
using System.Runtime.InteropServices;
using Borland.Vcl;
using KeyRatioEngineModelUnit;
using KeyRatioResourceStrings;
using CYVEVIASettingsUnit;
using ReportGeneratorManagerUnit;

namespace KeyRatioReportOptionFormUnit
{
  [TUnitNameAttribute("KeyRatioReportOptionFormUnit")]
  public class TKeyRatioReportOptionForm : Borland.Vcl.TForm
  {
    public Borland.Vcl.TRadioButton AllRadioButton;
    public Borland.Vcl.TRadioButton SelectedRadioButton;
    public Borland.Vcl.TRadioButton DetailedReportRadioButton;
    public Borland.Vcl.TCheckBox IncludeEmptyRowsCheckBox;
    public Borland.Vcl.TButton OkButton;
    public Borland.Vcl.TButton CancelButton;
    public Borland.Vcl.TPanel Panel1;
    public Borland.Vcl.TRadioButton PortraitRadioButton;
    public Borland.Vcl.TRadioButton LandscapeRadioButton;
    public Borland.Vcl.TSpinEdit YearsSpinEdit;
    public Borland.Vcl.TLabel Label1;
    /// <summary>
    /// The settings section under which the row choice and the empty-rows flag are stored.
    /// </summary>
    internal const string cKeyRatioPrintOut = "KeyRatioPrintOut";
    /// <summary>
    /// Key for the three-choice dialog. The same key with "x" appended stores its
    /// include-empty-rows flag.
    /// </summary>
    internal const string cKeyRatioPrintOutDefaultSelection3 = "DefaultSelection3";
    internal const string cKeyRatioPrintOutDefaultSelection2 = "DefaultSelection2";
    /// <summary>
    /// Kept from Init so that GetData picks the same storage key and mode that were used when the
    /// dialog was filled.
    /// </summary>
    internal bool FUseRegistrySetting;
    internal bool FShowDetailedOption;
    
    internal void Init(KeyRatioUtilityClassesUnit.TKeyRatioVisualOptions Options, ref KeyRatioUtilityClassesUnit.TKeyRatioReportType aKeyRatioReportType, bool ShowDetailedOption, bool UseRegistrySetting)
    {
      FUseRegistrySetting = UseRegistrySetting;
      FShowDetailedOption = ShowDetailedOption;
      // Only Detailed is shown or hidden. With ShowDetailedOption false, All and Selected can be
      // chosen.
      DetailedReportRadioButton.Visible = ShowDetailedOption;
      SelectedRadioButton.Visible = true;
      if (FUseRegistrySetting)
      {
        string DefaultSelectionString;
        if (FShowDetailedOption)
        {
          DefaultSelectionString = cKeyRatioPrintOutDefaultSelection3;
        }
        else
        {
          DefaultSelectionString = cKeyRatioPrintOutDefaultSelection2;
        }
        // The stored index maps 0 to All, 1 to Selected and 2 to Detailed. When no value is
        // stored, the default 0 selects All, and any other number also falls back to All.
        switch (CYVEVIASettingsUnit.TMEPSettings.GetInstance().ReadInteger(cKeyRatioPrintOut, DefaultSelectionString, 0, false))
        {
          case 0:
            AllRadioButton.Checked = true;
            break;
          case 1:
            SelectedRadioButton.Checked = true;
            break;
          case 2:
            DetailedReportRadioButton.Checked = true;
            break;
          default:
            AllRadioButton.Checked = true;
            break;
        }
        // With no stored value, the default is true, so empty rows are included.
        IncludeEmptyRowsCheckBox.Checked = CYVEVIASettingsUnit.TMEPSettings.GetInstance().ReadBool(cKeyRatioPrintOut, (DefaultSelectionString + "x"), true, false);
      }
      else
      {
        // Without registry mode Detailed is never preselected; only All or Selected is restored
        // from the options.
        if (Options.PrintOnlySelectedRows)
        {
          SelectedRadioButton.Checked = true;
        }
        else
        {
          AllRadioButton.Checked = true;
        }
        // The check box is the inverse of PrintOnlyRowsWithValue. For example,
        // PrintOnlyRowsWithValue = true leaves the box unchecked.
        IncludeEmptyRowsCheckBox.Checked = !Options.PrintOnlyRowsWithValue;
      }
      PortraitRadioButton.Checked = Options.PortraitPage;
      // Landscape is always the complement of Portrait, so exactly one orientation is checked.
      LandscapeRadioButton.Checked = !PortraitRadioButton.Checked;
      // The upper bound is set before Value so that the year count is assigned against this
      // options object's limit.
      YearsSpinEdit.MaxValue = Options.MaxNumberOfYears;
      YearsSpinEdit.Value = Options.NumberOfYearsInPrintout;
    }

    /// <summary>
    /// The registry step runs only in registry mode. The options object is updated in both modes.
    /// </summary>
    internal void GetData(KeyRatioUtilityClassesUnit.TKeyRatioVisualOptions Options, ref KeyRatioUtilityClassesUnit.TKeyRatioReportType aKeyRatioReportType)
    {
      if (FUseRegistrySetting)
      {
        string DefaultSelectionString;
        int I;
        if (FShowDetailedOption)
        {
          DefaultSelectionString = cKeyRatioPrintOutDefaultSelection3;
        }
        else
        {
          DefaultSelectionString = cKeyRatioPrintOutDefaultSelection2;
        }
        // Produces the same 0/1/2 indexes that Init's switch reads back. If no button is checked,
        // 0 (All) is stored.
        if (AllRadioButton.Checked)
        {
          I = 0;
        }
        else if (SelectedRadioButton.Checked)
        {
          I = 1;
        }
        else if (DetailedReportRadioButton.Checked)
        {
          I = 2;
        }
        else
        {
          I = 0;
        }
        CYVEVIASettingsUnit.TMEPSettings.GetInstance().WriteInteger(cKeyRatioPrintOut, DefaultSelectionString, I, false);
        CYVEVIASettingsUnit.TMEPSettings.GetInstance().WriteBool(cKeyRatioPrintOut, (DefaultSelectionString + "x"), IncludeEmptyRowsCheckBox.Checked, false);
      }
      if (AllRadioButton.Checked)
      {
        Options.PrintOnlySelectedRows = false;
      }
      else if (SelectedRadioButton.Checked)
      {
        Options.PrintOnlySelectedRows = true;
      }
      else if (DetailedReportRadioButton.Checked)
      {
        // Detailed changes only the report type and leaves PrintOnlySelectedRows as it was.
        // Choosing All or Selected never resets a report type that was set earlier.
        aKeyRatioReportType = KeyRatioUtilityClassesUnit.TKeyRatioReportType.krtDetailed;
      }
      // Inverts the check box back, matching the mapping used in Init.
      Options.PrintOnlyRowsWithValue = !IncludeEmptyRowsCheckBox.Checked;
      Options.PortraitPage = PortraitRadioButton.Checked;
      Options.NumberOfYearsInPrintout = YearsSpinEdit.Value;
    }

    /// <summary>
    /// The Detailed choice is shown only when Options.DetailedReportAvaliable is true.
    /// aKeyRatioReportType changes only when the user accepts with OK after choosing Detailed.
    /// </summary>
    public static bool Execute(KeyRatioUtilityClassesUnit.TKeyRatioVisualOptions Options, ref KeyRatioUtilityClassesUnit.TKeyRatioReportType aKeyRatioReportType, bool UseRegistrySetting)
    {
      bool Result;
      KeyRatioReportOptionFormUnit.TKeyRatioReportOptionForm KeyRatioReportOptionForm;
      KeyRatioReportOptionForm = new KeyRatioReportOptionFormUnit.TKeyRatioReportOptionForm(null);
      try
      {
        KeyRatioReportOptionForm.Init(Options, ref aKeyRatioReportType, Options.DetailedReportAvaliable, UseRegistrySetting);
        Result = KeyRatioReportOptionForm.ShowModal() == Borland.Vcl.Units.Controls.mrOk;
        if (Result)
        {
          KeyRatioReportOptionForm.GetData(Options, ref aKeyRatioReportType);
        }
      }
      finally
      {
        KeyRatioReportOptionForm.Free();
      }
      return Result;
    }

    /// <summary>
    /// An overload without a report type. Detailed is always hidden, and the local Dummy takes the
    /// report-type parameter, whose value is then discarded.
    /// </summary>
    public static bool Execute(KeyRatioUtilityClassesUnit.TKeyRatioVisualOptions Options, bool UseRegistrySetting)
    {
      bool Result;
      KeyRatioReportOptionFormUnit.TKeyRatioReportOptionForm KeyRatioReportOptionForm;
      KeyRatioUtilityClassesUnit.TKeyRatioReportType Dummy = default(KeyRatioUtilityClassesUnit.TKeyRatioReportType);
      KeyRatioReportOptionForm = new KeyRatioReportOptionFormUnit.TKeyRatioReportOptionForm(null);
      try
      {
        KeyRatioReportOptionForm.Init(Options, ref Dummy, false, UseRegistrySetting);
        Result = KeyRatioReportOptionForm.ShowModal() == (Borland.Vcl.Units.Controls.mrOk);
        if (Result)
        {
          KeyRatioReportOptionForm.GetData(Options, ref Dummy);
        }
      }
      finally
      {
        KeyRatioReportOptionForm.Free();
      }
      return Result;
    }

    public TKeyRatioReportOptionForm(System.ComponentModel.Component AOwner) : base(AOwner)
    {
    }
    
    [TIdentifierAttribute("CreateNew")]
    public TKeyRatioReportOptionForm(System.ComponentModel.Component AOwner, [DefaultParameterValue(0)] int Dummy, [In] [DefaultParameterValue(default(Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310))] TCustomForm.__n0be0df517a220723ab663310 b) : base(AOwner, Dummy, b)
    {
      
    }
  }
  
}
