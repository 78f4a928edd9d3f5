/*
 * Shows a modal dialog that displays a key-ratio, income-statement, balance-sheet or
 * additional-information view in a frame hosted by a scroll box. ShowDialog creates the form with
 * the storage unit and dialog type, shows it modally and frees it afterwards. FormShow makes the
 * matching tab control visible, extends the caption and calls InitTab. InitTab maps the active tab
 * to a group list, builds visual options from it and asks the key-ratio manager for a frame. The
 * frame and options fields are shared state: tab changes rebuild them, printing reads them and
 * FormDestroy frees them.
 */
using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Delphi.Classes;
using Borland.Vcl.Comctrls;
using Borland.Vcl.Buttons;
using Borland.Vcl.Controls;
using Borland.Vcl.Mask;
using Borland.Vcl.Extctrls;
using AuditStorageUnit;
using KeyRatioUtilityClassesUnit;
using CompDataUnit;
using BaseAppStorageUnit;
using KeyRatioListOfKeyRatioGroupsUnitSVE;
using TMkKeyRatioManager = KeyRatioModelManagerClassUnit.TKeyRatioModelManager;
using TObject = System.Object; // TObject is System.Object in Delphi for .NET: the handlers bind to the forms' TNotifyEvent

using System.ComponentModel;
namespace KeyRatioDlgUnit
{
  [TUnitName("KeyRatioDlgUnit")]
  public partial class TKeyRatioDlgForm : Borland.Vcl.TForm
  {
    public  TPanel ButtonsPanel;
    public  TButton CloseButton;
    public  TPanel MainPanel;
    public  TScrollBox KeyRatioScrollBox;
    public  TTabControl KeyRatioTabControl;
    public  TTabControl BalanceTabControl;
    public  TTabControl ResultTabControl;
    public  TStatusBar ResizeSymbolStatusBar;
    public  TPanel ResizeSymbolPanel;
    public  TPanel ResizeSymbolPanel2;
    public  TButton PrintButton;
    /// <summary>
    /// Declared as the base storage type but cast to TAuditStorageUnit wherever the key-ratio
    /// manager or data provider is needed, so the cast throws if another storage type is passed in.
    /// </summary>
    internal TBaseAppStorageUnit FAppStorageUnit;
    internal TKeyRatioDialogType FKeyRatioDialogType;
    /// <summary>
    /// The form owns this frame and the options object below; both are replaced on each tab change
    /// and freed in FormDestroy.
    /// </summary>
    internal TFrame FKeyRatioFrame;
    internal TKeyRatioVisualOptions FKeyRatioVisualOptions;
    internal bool FReadOnly;
    /// <summary>
    /// Caption of the active tab, set by InitTab and appended to the report name when printing;
    /// empty when the tab index is -1.
    /// </summary>
    internal string FTabName;

    public void FormDestroy(TObject Sender)
    {
      {      object TempObj = FKeyRatioFrame;
            // FreeAndNil takes an object by reference, so the field is copied into a local, freed
            // and nilled there, and the null is cast back into the field.
            SysUtils.FreeAndNil(ref TempObj);
            FKeyRatioFrame=(TFrame) TempObj;}

      {      object TempObj = FKeyRatioVisualOptions;
            SysUtils.FreeAndNil(ref TempObj);
            FKeyRatioVisualOptions=(TKeyRatioVisualOptions) TempObj;}
    }

    public void FormShow(TObject Sender)
    {
      TObjectList KeyRatioListOfKeyRatioGroups = null;
      string ErrorString = null;

    // Places the three resize-grip controls in the bottom-right corner of the buttons panel, two
    // of them offset by 12 pixels so the grip shapes sit side by side.
    ResizeSymbolStatusBar.Left = ButtonsPanel.Width-ResizeSymbolStatusBar.Width;
    ResizeSymbolStatusBar.Top = ButtonsPanel.Height-ResizeSymbolStatusBar.Height;
    ResizeSymbolPanel.Left = ButtonsPanel.Width-ResizeSymbolPanel.Width;
    ResizeSymbolPanel.Top = ButtonsPanel.Height-ResizeSymbolPanel.Height-12;
    ResizeSymbolPanel2.Left = ButtonsPanel.Width-ResizeSymbolPanel2.Width-12;
    ResizeSymbolPanel2.Top = ButtonsPanel.Height-ResizeSymbolPanel2.Height;


    switch (FKeyRatioDialogType) {
  case TKeyRatioDialogType.krdtAdditionalInfoNeeded:
                {
                // Unlike the tabbed types, this one builds its options and frame directly without
                // InitTab, so NumberOfYearsInPrintout and MaxNumberOfYears keep their defaults and
                // FTabName stays unset.
                KeyRatioListOfKeyRatioGroups = KeyRatioListOfKeyRatioGroupsUnitSVE.Units.KeyRatioListOfKeyRatioGroupsUnitSVE.FactoryListOfKeyRatioGroupsSVE(TKeyRatioGroupsTypeSVE.krgtAllForTaxationForm, out ErrorString);
                FKeyRatioVisualOptions = new TKeyRatioVisualOptions(KeyRatioListOfKeyRatioGroups, "", true);
                FKeyRatioVisualOptions.ShowCalcSignsColumn = true;
                FKeyRatioVisualOptions.LastFinancialYearEnd = TCompData.GetEndFinancialYearTDateTime(FAppStorageUnit, 1);
                // The first year shown is year min(count, 4): with 6 stored years the start comes
                // from year 4, with 3 years from year 3, so at most four years are covered.
                if(TCompData.GetFinancialYearCount(FAppStorageUnit) <= 4)
                  FKeyRatioVisualOptions.FirstFinancialYearStart = TCompData.GetStartFinancialYearTDateTime(FAppStorageUnit, TCompData.GetFinancialYearCount(FAppStorageUnit));
                else
                  FKeyRatioVisualOptions.FirstFinancialYearStart = TCompData.GetStartFinancialYearTDateTime(FAppStorageUnit, 4);
                FKeyRatioFrame = ((TAuditStorageUnit)(FAppStorageUnit)).KeyRatioManager.GetKeyRatioFrame(this,this.KeyRatioScrollBox,FKeyRatioVisualOptions);
                this.Caption = this.Caption+" - Tilläggsinformation";
                }
                break;
  case TKeyRatioDialogType.krdtKeyRatio:
                {
                this.KeyRatioTabControl.Visible = true;
                this.InitTab();
                }
                break;
  case TKeyRatioDialogType.krdtIncomeStatement:
                {
                this.ResultTabControl.Visible = true;
                // The caption takes the first tab's text, even if the tab control starts on a
                // different tab.
                this.Caption = this.Caption+" - "+ResultTabControl.Tabs[0];
                this.InitTab();
                }
                break;
  case TKeyRatioDialogType.krdtBalanceSheet:
                {
                this.BalanceTabControl.Visible = true;
                this.Caption = this.Caption+" - "+BalanceTabControl.Tabs[0];
                this.InitTab();
                }
                break;
          }
        }

    public void TabControlChange(TObject Sender)
    {
          {      object TempObj = FKeyRatioFrame;
            SysUtils.FreeAndNil(ref TempObj);
            FKeyRatioFrame=(TFrame) TempObj;}

          {      object TempObj = FKeyRatioVisualOptions;
            SysUtils.FreeAndNil(ref TempObj);
            FKeyRatioVisualOptions=(TKeyRatioVisualOptions) TempObj;}

          this.InitTab();
    }

    public void FormKeyPress(TObject Sender, ref char Key)
    {
      // Character 13 is Enter, which moves focus to the next tab-stop control instead of reaching
      // the focused control.
      if ( (Key == 13) )
        SelectNext(ActiveControl,true,true);
    }

    public void PrintButtonClick(TObject Sender)
    {
      // Needs the options built by FormShow or InitTab; for the additional-information type
      // FTabName was never set, so the name is the caption followed by a space.
      FKeyRatioVisualOptions.ReportName = this.Caption+" "+FTabName;
      FKeyRatioVisualOptions.PrintAsCalculation = true;
      ((TAuditStorageUnit)(FAppStorageUnit)).KeyRatioManager.PrintKeyRatioReport(((TAuditStorageUnit)(FAppStorageUnit)).GetDataProvider(),
                                                                                                          FKeyRatioVisualOptions,
                                                                                                          TKeyRatioReportType.rtNormal,
                                                                                                          "",
                                                                                                          CyveviaSystemTypes.TReportBehaviour.rbPreviewNormal,
                                                                                                          1,
                                                                                                          null);
    }

    internal void InitTab()
    {
      // FTabName is reset first so an index of -1 leaves it empty instead of holding the previous
      // tab's caption.
      FTabName = "";
      TObjectList KeyRatioListOfKeyRatioGroups = null;
      string ErrorString = null;

      switch (FKeyRatioDialogType) {
  case TKeyRatioDialogType.krdtKeyRatio:
                {
                // Tabs 0, 1 and 2 select the ratio, calculation and balance group lists; any other
                // index leaves the list null and it is passed on as is.
                switch (KeyRatioTabControl.TabIndex) {
  case 0:
    {
    KeyRatioListOfKeyRatioGroups = KeyRatioListOfKeyRatioGroupsUnitSVE.Units.KeyRatioListOfKeyRatioGroupsUnitSVE.FactoryListOfKeyRatioGroupsSVE(TKeyRatioGroupsTypeSVE.krgtKeyRatio, out ErrorString);
    break;
    }
  case 1:
    {
    KeyRatioListOfKeyRatioGroups = KeyRatioListOfKeyRatioGroupsUnitSVE.Units.KeyRatioListOfKeyRatioGroupsUnitSVE.FactoryListOfKeyRatioGroupsSVE(TKeyRatioGroupsTypeSVE.krgtKeyRatioCalculation, out ErrorString);
    break;
    }
  case 2:
    {
    KeyRatioListOfKeyRatioGroups = KeyRatioListOfKeyRatioGroupsUnitSVE.Units.KeyRatioListOfKeyRatioGroupsUnitSVE.FactoryListOfKeyRatioGroupsSVE(TKeyRatioGroupsTypeSVE.krgtKeyRatioBalance, out ErrorString);
    break;
    }
  }
                if(KeyRatioTabControl.TabIndex > -1)
                  FTabName  = KeyRatioTabControl.Tabs[KeyRatioTabControl.TabIndex];
                }
                break;
  case TKeyRatioDialogType.krdtIncomeStatement:
                {
                switch (ResultTabControl.TabIndex) {
  case 0:
    {
    KeyRatioListOfKeyRatioGroups = KeyRatioListOfKeyRatioGroupsUnitSVE.Units.KeyRatioListOfKeyRatioGroupsUnitSVE.FactoryListOfKeyRatioGroupsSVE(TKeyRatioGroupsTypeSVE.krgtIncomeStatement, out ErrorString);
    break;
    }
  case 1:
    {
    KeyRatioListOfKeyRatioGroups = KeyRatioListOfKeyRatioGroupsUnitSVE.Units.KeyRatioListOfKeyRatioGroupsUnitSVE.FactoryListOfKeyRatioGroupsSVE(TKeyRatioGroupsTypeSVE.krgtIncomeStatementCalculation, out ErrorString);
    break;
    }
  }
                if(ResultTabControl.TabIndex > -1)
                  FTabName  = ResultTabControl.Tabs[ResultTabControl.TabIndex];
                }
                break;
  case TKeyRatioDialogType.krdtBalanceSheet:
                {
                switch (BalanceTabControl.TabIndex) {
  case 0:
    {
    KeyRatioListOfKeyRatioGroups = KeyRatioListOfKeyRatioGroupsUnitSVE.Units.KeyRatioListOfKeyRatioGroupsUnitSVE.FactoryListOfKeyRatioGroupsSVE(TKeyRatioGroupsTypeSVE.krgtBalanceSheet, out ErrorString);
    break;
    }
  case 1:
    {
    KeyRatioListOfKeyRatioGroups = KeyRatioListOfKeyRatioGroupsUnitSVE.Units.KeyRatioListOfKeyRatioGroupsUnitSVE.FactoryListOfKeyRatioGroupsSVE(TKeyRatioGroupsTypeSVE.krgtBalanceSheetCalculation, out ErrorString);
    break;
    }
  }
                if(BalanceTabControl.TabIndex > -1)
                  FTabName  = BalanceTabControl.Tabs[BalanceTabControl.TabIndex];
                }
                break;
          }

      // After the switch, every tabbed dialog type gets the same options: a fixed four-year
      // window, a sign column, and the same first/last financial-year bounds as the
      // additional-information case.
      FKeyRatioVisualOptions = new TKeyRatioVisualOptions(KeyRatioListOfKeyRatioGroups, "", true);
      FKeyRatioVisualOptions.LastFinancialYearEnd = TCompData.GetEndFinancialYearTDateTime(FAppStorageUnit, 1);
      if(TCompData.GetFinancialYearCount(FAppStorageUnit) <= 4)
        FKeyRatioVisualOptions.FirstFinancialYearStart = TCompData.GetStartFinancialYearTDateTime(FAppStorageUnit, TCompData.GetFinancialYearCount(FAppStorageUnit));
      else
        FKeyRatioVisualOptions.FirstFinancialYearStart = TCompData.GetStartFinancialYearTDateTime(FAppStorageUnit, 4);
      FKeyRatioVisualOptions.NumberOfYearsInPrintout = 4;
      FKeyRatioVisualOptions.MaxNumberOfYears = 4;
      FKeyRatioVisualOptions.ShowCalcSignsColumn = true;
      // The old frame is released before the manager creates a new one in the same scroll box, so
      // two frames never coexist there.
      if(FKeyRatioFrame != null)
      {
            {      object TempObj = FKeyRatioFrame;
                  SysUtils.FreeAndNil(ref TempObj);
                  FKeyRatioFrame=(TFrame) TempObj;}
      }
      FKeyRatioFrame = ((TAuditStorageUnit)(FAppStorageUnit)).KeyRatioManager.GetKeyRatioFrame(this,this.KeyRatioScrollBox,FKeyRatioVisualOptions);
        }

    /// <summary>
    /// Only stores its arguments; no frame or options exist until FormShow runs.
    /// </summary>
    public TKeyRatioDlgForm(TBaseAppStorageUnit AppStorageUnit, Component aOwner, TKeyRatioDialogType KeyRatioDialogType, bool ReadOnly = false)
	: base(aOwner)
    {
      FAppStorageUnit = AppStorageUnit;
      FReadOnly = ReadOnly;
      FKeyRatioDialogType = KeyRatioDialogType;
    }

    [TMethod((uint)MethodKind.mkClassProcedure)]
    public static void ShowDialog(la Self, TBaseAppStorageUnit AppStorageUnit, TKeyRatioDialogType KeyRatioDialogType, bool ReadOnly = false)
    {
      // The form is created without an owner, so the finally block is what frees it, even if
      // ShowModal throws.
      TKeyRatioDlgForm localKeyRatioForm = new TKeyRatioDlgForm(AppStorageUnit, null, KeyRatioDialogType, ReadOnly);
      try
      {localKeyRatioForm.ShowModal();}
      finally
      {localKeyRatioForm.Free();}
    }
  }
}
