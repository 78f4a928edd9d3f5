/*
 * Shows and edits a company's fundamental data (company details, other data, accounting firm and
 * file import tabs) through model-view controls bound to FundamentalDataModelView. InitGui is the
 * entry point: it stores the storage unit and form model, builds the top panel frame, then runs
 * Init (binds the model view, fills the financial year grid, picks the start tab) and InitVisual
 * (colours, country-dependent visibility, import panel state), and finally fills the sales and
 * employee interval combo boxes. Event handlers check identity numbers, open dialogs for business
 * codes, financial years and import file paths, and run the closing-accounts import. Most handlers
 * cast FAppStorageUnit to TAuditStorageUnit, so InitGui must have been called with such a storage
 * unit first.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace MvFundamentalDataViewUnit
{
  [TUnitName("MvFundamentalDataViewUnit")]
  public partial class TMvFundamentalDataFrame : TFrame, AuditMvViewUnit.IAuditViewGui, AuditMvViewUnit.ILockView
  {
    /// <summary>
    /// Model view the edit controls bind through; Init sets its ModelManager and BaseAddress before
    /// anything reads a model from it.
    /// </summary>
    public MvViewUnit.TView FundamentalDataModelView = null;
    public TPanel MainTopPanel = null;
    public TPanel PageControl_Panel = null;
    public TBevel Bevel1 = null;
    public TPageControl BottomTabSheet = null;
    public TTabSheet CompanyDataTabSheet = null;
    public TScrollBox ScrollBox1 = null;
    public TPanel CompanyData_Panel = null;
    public TPanel Financial_Panel = null;
    public TShape Shape2 = null;
    public TLabel CompanyData_Label = null;
    public TLabel CompanyType_Label = null;
    public TLabel Financial_Year_List_Label = null;
    /// <summary>
    /// Filled by PopulateCompanyTypeComboBox: a blank first entry, then one CompanyType per company
    /// in the storage unit's CompanyList.
    /// </summary>
    public MvModelViewControlsUnit.TStrMvComboBox CompanyType_StrMvComboBox = null;
    /// <summary>
    /// One row per financial year, filled by Update_Financial_YearsList: column 0 holds the start
    /// and column 1 the end of the year.
    /// </summary>
    public TStringGrid Financial_Years_StringGrid = null;
    public TButton ModifyFinancialYearButton = null;
    public TButton NewFinancialYearButton = null;
    public TPanel Address_Panel = null;
    public TShape Shape1 = null;
    public TLabel Address_Label = null;
    public TLabel ContactPerson_Label = null;
    public TLabel Address_Street_Label = null;
    public TLabel Address_ZipCode_Label = null;
    public TLabel Address_Town_Label = null;
    public TLabel Address_Country_Label = null;
    public MvModelViewControlsUnit.TStrMvEdit ContactPerson_StrMvEdit = null;
    public MvModelViewControlsUnit.TStrMvEdit Address_Street_StrMvEdit = null;
    public MvModelViewControlsUnit.TStrMvEdit Address_ZipCode_StrMvEdit = null;
    public MvModelViewControlsUnit.TStrMvEdit Address_Town_StrMvEdit = null;
    public MvModelViewControlsUnit.TStrMvEdit Address_Country_StrMvEdit = null;
    public TPanel Internet_Panel = null;
    public TShape Shape4 = null;
    public TLabel Internet_Label = null;
    public TLabel Email_Label = null;
    public TLabel HomePage_Label = null;
    public MvModelViewControlsUnit.TStrMvEdit Email_StrMvEdit = null;
    public MvModelViewControlsUnit.TStrMvEdit HomePage_StrMvEdit = null;
    public TPanel Telephone_Panel = null;
    public TShape Shape3 = null;
    public TLabel Telephone_Label = null;
    public TLabel CellPhoneNo_Prefix_Label = null;
    public TLabel CellPhoneNo_AreaCode_Label = null;
    public TLabel CellPhoneNo_Label = null;
    public TLabel TelephoneNo_Prefix_Label = null;
    public TLabel TelephoneNo_AreaCode_Label = null;
    public TLabel TelephoneNo_Label = null;
    public TLabel TelephoneNo_Extension_Label = null;
    public TLabel FaxNo_Prefix_Label = null;
    public TLabel FaxNo_AreaCode_Label = null;
    public TLabel FaxNo_Label = null;
    public TLabel FaxNo_Extension_Label = null;
    public TLabel CellPhoneNo_Extension_Label = null;
    public TLabel TelephoneNo_Number_Label = null;
    public TLabel CellPhoneNo_Number_Label = null;
    public TLabel FaxNo_Number_Label = null;
    public MvModelViewControlsUnit.TStrMvEdit CellPhoneNo_Prefix_StrMvEdit = null;
    public MvModelViewControlsUnit.TStrMvEdit CellPhoneNo_AreaCode_StrMvEdit = null;
    public MvModelViewControlsUnit.TStrMvEdit TelephoneNo_Prefix_StrMvEdit = null;
    public MvModelViewControlsUnit.TStrMvEdit TelephoneNo_AreaCode_StrMvEdit = null;
    public MvModelViewControlsUnit.TStrMvEdit TelephoneNo_StrMvEdit = null;
    public MvModelViewControlsUnit.TStrMvEdit TelephoneNo_Extension_StrMvEdit = null;
    public MvModelViewControlsUnit.TStrMvEdit FaxNo_Prefix_StrMvEdit = null;
    public MvModelViewControlsUnit.TStrMvEdit FaxNo_AreaCode_StrMvEdit = null;
    public MvModelViewControlsUnit.TStrMvEdit FaxNo_StrMvEdit = null;
    public MvModelViewControlsUnit.TStrMvEdit FaxNo_Extension_StrMvEdit = null;
    public MvModelViewControlsUnit.TStrMvEdit CellPhoneNo_Extension_StrMvEdit = null;
    public MvModelViewControlsUnit.TStrMvEdit CellPhoneNo_StrMvEdit = null;
    public TPanel Panel1 = null;
    public TShape Shape8 = null;
    public TLabel Label4 = null;
    public TLabel FirmName_Label = null;
    public TLabel CIN_Label = null;
    public TLabel ClientNo_Label = null;
    public MvModelViewControlsUnit.TStrMvEdit FirmName_StrMvEdit = null;
    public MvModelViewControlsUnit.TStrMvEdit CIN_StrMvEdit = null;
    public MvModelViewControlsUnit.TStrMvEdit ClientNo_StrMvEdit = null;
    public TTabSheet OtherData_TabSheet = null;
    public TScrollBox ScrollBox2 = null;
    public TPanel OtherData_Panel = null;
    public TPanel OD_Other_CompanyData_Panel = null;
    public TShape Shape12 = null;
    public TLabel OtherCompanyData_Label = null;
    public TLabel AuthorizedSignatory_Label = null;
    public TLabel Domicile_Label = null;
    public TLabel ParentCompany_Id_Label = null;
    public TLabel DateOfRegistration_Label = null;
    public MvModelViewControlsUnit.TStrMvEdit AuthorizedSignatory1_StrMvEdit = null;
    public MvModelViewControlsUnit.TStrMvEdit Domicile_StrMvEdit = null;
    public MvModelViewControlsUnit.TStrMvEdit ParentCompany_Id_StrMvEdit = null;
    public MvModelViewControlsUnit.TStrMvEdit AuthorizedSignatory2_StrMvEdit = null;
    public MvModelViewControlsUnit.TDateMvEdit DateMvEdit1 = null;
    public TPanel OD_Shares_Panel = null;
    public TShape Shape5 = null;
    public TLabel Shares_Label = null;
    public TLabel NoOf_A_Shares_Label = null;
    public TLabel NoOf_B_Shares_Label = null;
    public TLabel NoOf_A_Votes_Label = null;
    public TLabel NoOf_B_Votes_Label = null;
    public TLabel NominalValue_Label = null;
    public TLabel Label2 = null;
    public TShape Shape7 = null;
    public TLabel Label3 = null;
    public MvEndlessControlUnit.TMvEndless StockAndShareholdersMvEndless = null;
    public MvModelViewControlsUnit.TIntMvEdit NoOf_A_Shares_IntMvEdit = null;
    public MvModelViewControlsUnit.TIntMvEdit NoOf_B_Shares_IntMvEdit = null;
    public MvModelViewControlsUnit.TIntMvEdit NoOf_A_Votes_IntMvEdit = null;
    public MvModelViewControlsUnit.TIntMvEdit NoOf_B_Votes_IntMvEdit = null;
    public MvModelViewControlsUnit.TStrMvEdit FirstNameStrMvEdit = null;
    public MvModelViewControlsUnit.TStrMvEdit LastNameStrMvEdit = null;
    public MvModelViewControlsUnit.TStrMvEdit SSNStrMvEdit = null;
    public MvModelViewControlsUnit.TIntMvEdit ShareAIntMvEdit = null;
    public MvModelViewControlsUnit.TIntMvEdit VoteAIntMvEdit = null;
    public MvModelViewControlsUnit.TIntMvEdit ShareBIntMvEdit = null;
    public MvModelViewControlsUnit.TIntMvEdit VoteBIntMvEdit = null;
    public MvModelViewControlsUnit.TIntMvEdit IntMvEdit1 = null;
    public MvModelViewControlsUnit.TIntMvEdit IntMvEdit2 = null;
    public MvModelViewControlsUnit.TIntMvEdit IntMvEdit3 = null;
    public MvModelViewControlsUnit.TIntMvEdit IntMvEdit4 = null;
    public MvModelViewControlsUnit.TFloatMvEdit ShareParticipationValueFloatMvEdit = null;
    public TPanel OD_BusinessData_Panel = null;
    public TShape Shape11 = null;
    public TLabel SalesInterval_Label = null;
    public TLabel BusinessData_Label = null;
    public TLabel EmployeeInterval_Label = null;
    public MvModelViewControlsUnit.TStrMvComboBox SalesInterval_StrMvComboBox = null;
    public MvModelViewControlsUnit.TStrMvComboBox EmployeeInterval_StrMvComboBox = null;
    public TPanel OD_BusinessOwner_Panel = null;
    public TShape Shape9 = null;
    public TLabel OwnersLabel = null;
    public MvEndlessControlUnit.TMvEndless OwnersMvEndless = null;
    public MvModelViewControlsUnit.TStrMvEdit NameStrMvEdit = null;
    public MvModelViewControlsUnit.TStrMvEdit SSNOwnerStrMvEdit = null;
    public MvModelViewControlsUnit.TStrMvEdit FunctionMvEdit = null;
    public TTabSheet Firm_of_accountants_TabSheet = null;
    public TScrollBox ScrollBox4 = null;
    public TPanel Firm_of_accountants_Panel = null;
    public TPanel GeneralData_Panel = null;
    public TShape LineShape = null;
    public TLabel AccountingSystem_Label = null;
    public TLabel BookKeepingAgency_Label = null;
    public TLabel Consult_Label = null;
    public TLabel Label1 = null;
    public MvModelViewControlsUnit.TStrMvEdit BookKeepingAgency_StrMvEdit = null;
    public TPanel Establish_Panel = null;
    public TLabel Label5 = null;
    public MvEndlessControlUnit.TMvEndless EstablishList_MvEndless = null;
    public MvModelViewControlsUnit.TMvCheckBox EstablishChkBox_MvCheckBox = null;
    public MvModelViewControlsUnit.TStrMvEdit EstablishLabelText_StrMvEdit = null;
    public MvModelViewControlsUnit.TStrMvEdit Consult_StrMvEdit = null;
    public MvModelViewControlsUnit.TStrMvEdit Telephone_StrMvEdit = null;
    public TTabSheet TabSheet3 = null;
    public TScrollBox ScrollBox3 = null;
    public TPanel Panel3 = null;
    public TPanel OD_FileImport_Panel = null;
    public TShape Shape10 = null;
    public TLabel FileImport_Label = null;
    public TLabel DateOfFileImport_Date_Label = null;
    public TLabel ApplicationName_Label = null;
    public TLabel FileName_Label = null;
    public MvModelViewControlsUnit.TStrMvEdit FileName_StrMvEdit = null;
    public MvModelViewControlsUnit.TStrMvEdit ApplicationName_StrMvEdit = null;
    public MvModelViewControlsUnit.TDateMvEdit DateOfFileImport_DateMvEdit = null;
    public TButton ChangePathButton = null;
    public MvModelViewControlsUnit.TFloatMvEdit NominalValue_FloatMvEdit = null;
    public TPanel SNI_Panel = null;
    public MvModelViewControlsUnit.TStrMvEdit BusinessCode_StrMvEdit = null;
    public TSpeedButton BusinessCode_SpeedButton = null;
    public TLabel BusinessCode_Label = null;
    /// <summary>
    /// Shown by SetCIState(false) when the entered identity number fails CheckSsn; hidden again by
    /// SetCIState(true).
    /// </summary>
    public TImage CIVarning_Image = null;
    /// <summary>
    /// Enabled by CIN_StrMvEditChange only while the identity number edit has text; InitVisual
    /// makes it visible for the NOR language.
    /// </summary>
    public TSpeedButton AkRegSpeedButton = null;
    public TPanel ClosingAcc_rowmanager_FileImport_Panel = null;
    public TLabel ClosingAcc_rowmanager_FileImport_Label = null;
    public TShape Shape6 = null;
    public TButton ClosingAcc_ChangePath_Button = null;
    public MvModelViewControlsUnit.TStrMvEdit ClosingAcc_FileName_StrMvEdit = null;
    public TLabel Label7 = null;
    public TLabel Label8 = null;
    public TButton ClosingAcc_Import_Button = null;
    public MvModelViewControlsUnit.TDateMvEdit ClosingAcc_DateOfFileImport_DateMvEdit = null;
    public MvModelViewControlsUnit.TDateMvEdit DateMvEdit2 = null;
    public TLabel Label6 = null;
    /// <summary>
    /// Together with AccManagerImport_CheckBox and FundamentalDataImport_CheckBox, chooses which
    /// parts ClosingAcc_Import_ButtonClick imports.
    /// </summary>
    public TCheckBox RowManagerImport_CheckBox = null;
    public TCheckBox AccManagerImport_CheckBox = null;
    public TLabel ExecutedByBK_Label = null;
    public TPanel FundamentalDataImport_Panel = null;
    public MvModelViewControlsUnit.TDateMvEdit DateMvEdit3 = null;
    public TCheckBox FundamentalDataImport_CheckBox = null;
    public TLabel Label9 = null;
    public TPanel TypeOfRowanager_Panel = null;
    public TLabel TypeOfRowanager_Description_Label = null;
    public TLabel TypeOfRowanager_Name_Label = null;
    /// <summary>
    /// Mirrors the RePaths multi-year transfer setting: InitVisual loads it and the click handler
    /// writes it back.
    /// </summary>
    public TCheckBox MultYearAccountsTransfer_CheckBox = null;
    public MvModelViewControlsUnit.TStrMvEdit StrMvEdit1 = null;
    public TLabel Address_Street2_Label = null;
    
    
    /// <summary>
    /// Last scale factor M/D from ChangeScale; InitGui resets it to 1.
    /// </summary>
    internal Double FScaleRatio;
    /// <summary>
    /// Set by InitGui; the handlers cast it to TAuditStorageUnit, so it must be of that type.
    /// </summary>
    internal BaseAppStorageUnit.TBaseAppStorageUnit FAppStorageUnit;
    /// <summary>
    /// The form model passed to InitGui, cast to TMvFundamentalDataModel; Init reads the
    /// fundamental model's address from it.
    /// </summary>
    internal MvFundamentalDataUnit.TMvFundamentalDataModel FFormData;
    /// <summary>
    /// Created by InitGui and placed inside MainTopPanel; Init sets MainTopPanel's height from the
    /// value its Init returns.
    /// </summary>
    internal TopPanelFrameUnit.TTopPanel_Frame TopPanel_Frame;
    
    /// <summary>
    /// Does nothing beyond the base constructor; all setup waits for InitGui.
    /// </summary>
    public TMvFundamentalDataFrame(System.ComponentModel.Component AOwner) : base(AOwner)
    {
    }
    
    /// <summary>
    /// CheckSsn gets the text by ref, with false as the second argument, and the text is written
    /// back only when the check succeeds, so a failed check leaves the user's input unchanged. The
    /// warning image follows the result, and focus moves to the client number edit only while the
    /// company data tab is active.
    /// </summary>
    public void CIN_StrMvEditExit(System.Object Sender)
    {
      bool IsOk = false;
      string CIN = ((MvModelViewControlsUnit.TStrMvEdit) Sender).Text;
      IsOk = SSNNumberUnit.Units.SSNNumberUnit.CheckSsn(ref CIN,false);
      if (IsOk)
        ((MvModelViewControlsUnit.TStrMvEdit) Sender).Text = CIN;
      SetCIState(IsOk);
      if (object.Equals(BottomTabSheet.ActivePage, CompanyDataTabSheet))
        ClientNo_StrMvEdit.SetFocus();
    }
    
    /// <summary>
    /// The dialog gets the index model and the full model and returns a row index through Row. A
    /// row is applied only when the dialog returns true and Row is not negative. The edit then gets
    /// that row of the full model joined with a single space.
    /// </summary>
    public void BusinessCode_SpeedButtonClick(System.Object Sender)
    {
      int Row = 0;
      if (SniFormUnit.TSniForm.ShowDlg(StructuredInfoUnit.TStructuredInfoManager.GetInstance().GetModel("sni2007index.xml", null, true), StructuredInfoUnit.TStructuredInfoManager.GetInstance().GetModel("sni2007.xml", null, true), out Row) && (Row >= 0))
        BusinessCode_StrMvEdit.Value = StructuredInfoUnit.TStructuredInfoManager.GetInstance().GetModel("sni2007.xml", null, true)[Row].ToString(" ");
    }
    
    /// <summary>
    /// Same ref-based check as CIN_StrMvEditExit, but it works on Value, passes true as the second
    /// argument and does not touch the warning image: a failed check simply leaves the value as
    /// typed.
    /// </summary>
    public void SSNStrMvEditExit(System.Object Sender)
    {
      string SSN = ((MvModelViewControlsUnit.TStrMvEdit) Sender).Value;
      if (SSNNumberUnit.Units.SSNNumberUnit.CheckSsn(ref SSN,true))
        ((MvModelViewControlsUnit.TStrMvEdit) Sender).Value = SSN;
    }
    
    /// <summary>
    /// Passes the storage unit's financial years, !IsBureauFile and IsBureauFile to the dialog;
    /// only when the dialog returns true is the grid rebuilt from the stored years.
    /// </summary>
    public void ModifyFinancialYearButtonClick(System.Object Sender)
    {
      if (UpdateFinancialYearFormUnit.TUpdateFinancialYearForm.ShowDlg(((AuditStorageUnit.TAuditStorageUnit) FAppStorageUnit).FinancialYears, !((AuditStorageUnit.TAuditStorageUnit) FAppStorageUnit).IsBureauFile, ((AuditStorageUnit.TAuditStorageUnit) FAppStorageUnit).IsBureauFile, ""))
        FinancialYearApply();
    }
    
    /// <summary>
    /// Handler is attached but does nothing.
    /// </summary>
    public void FirmName_StrMvEditPostExit(System.Object Sender)
    {
    }
    
    /// <summary>
    /// Uses bureau mode only when the bureau is both connected and used. The last dialog argument
    /// is false here and true in ClosingAcc_ChangePath_ButtonClick; this handler stores the chosen
    /// path as the file import file name.
    /// </summary>
    public void ChangePathButtonClick(System.Object Sender)
    {
      AuditStorageUnit.TAuditStorageUnit AuditStorageUnit = (AuditStorageUnit.TAuditStorageUnit) FAppStorageUnit;
      ClosingAccImpDlgUnit.TClosingAccImportDlg.MetaTClosingAccImportDlg DlgClass = ClosingAccImpDlgUnit.TClosingAccImportDlg.MetaTClosingAccImportDlg.Instance;
      bool UseBureau;
      if ((tiTigerConnectionUnit.Units.tiTigerConnectionUnit.IsBureauConnected() == true) && (tiTigerConnectionUnit.Units.tiTigerConnectionUnit.IsBureauUsed() == true))
        UseBureau = true;
      else
        UseBureau = false;
      if (ClosingAccImpDlgUnit.TClosingAccImportDlg.ShowDlg(DlgClass, out string FileName, UseBureau, false))
        CompDataUnit.TCompData.SetFileImport_FileName(AuditStorageUnit, FileName);
    }
    
    /// <summary>
    /// The new-period command runs only when a storage unit exists, financial year 1 has both a
    /// start and an end date other than zero, and FileShared() is not true. If AccessManager is
    /// null, the null-conditional gives null, which is not true, so the command still runs.
    /// </summary>
    public void NewFinancialYearButtonClick(System.Object Sender)
    {
      AuditStorageUnit.TAuditStorageUnit AuditStorageUnit = (AuditStorageUnit.TAuditStorageUnit) FAppStorageUnit;
      if ((AuditStorageUnit != null) && (CompDataUnit.TCompData.GetStartFinancialYearTDateTime(AuditStorageUnit, 1) != 0) && (CompDataUnit.TCompData.GetEndFinancialYearTDateTime(AuditStorageUnit, 1) != 0))
        if (AuditStorageUnit?.AccessManager.FileShared() != true)
          AuditAppUnit.Units.AuditAppUnit.AuditApp.ExecuteCommand("NewPeriodCommand");
    }
    
    /// <summary>
    /// Clear is followed by a blank first item, so index 0 means no company type and company n sits
    /// at index n + 1. ReconnectToView is called after refilling so the combo box picks up the new
    /// items. Only for bureau files with no stored company type is the first company whose
    /// DefaultCompany is true written back as the company type; the loop stops at that first match.
    /// </summary>
    public void PopulateCompanyTypeComboBox(bool IsBureauFile)
    {
      const bool defaultTrue = true;
      CompanyType_StrMvComboBox.Clear();
      CompanyType_StrMvComboBox.Items.Add("");
      for (int n = 0, loopTo = FAppStorageUnit.CompanyList.Count - 1; n <= loopTo; n++)
        CompanyType_StrMvComboBox.Items.Add((FAppStorageUnit.CompanyList[n] as TigerConnectionUnit.TCompanyObj).CompanyType);
      CompanyType_StrMvComboBox.ReconnectToView(null);
      if (IsBureauFile && ShouldApplyDefaultCompanyType(this))
      {
        for (int n = 0, loopTo1 = FAppStorageUnit.CompanyList.Count - 1; n <= loopTo1; n++)
        {
          if ((FAppStorageUnit.CompanyList[n] as TigerConnectionUnit.TCompanyObj).DefaultCompany == defaultTrue)
          {
            CompDataUnit.TCompData.SetCompanyType(FAppStorageUnit, (FAppStorageUnit.CompanyList[n] as TigerConnectionUnit.TCompanyObj).CompanyType);
            break;
          }
        }
      }
    }
    
    /// <summary>
    /// An empty or null text disables the lookup button, and any other text enables it.
    /// </summary>
    public void CIN_StrMvEditChange(System.Object Sender) => AkRegSpeedButton.Enabled = !string.IsNullOrEmpty(((MvModelViewControlsUnit.TStrMvEdit) Sender).Text);
    
    /// <summary>
    /// Same bureau test as ChangePathButtonClick, but it passes true as the last dialog argument
    /// and stores the result as the closing-accounts import file name.
    /// </summary>
    public void ClosingAcc_ChangePath_ButtonClick(System.Object Sender)
    {
      AuditStorageUnit.TAuditStorageUnit AuditStorageUnit = (AuditStorageUnit.TAuditStorageUnit) FAppStorageUnit;
      ClosingAccImpDlgUnit.TClosingAccImportDlg.MetaTClosingAccImportDlg DlgClass = ClosingAccImpDlgUnit.TClosingAccImportDlg.MetaTClosingAccImportDlg.Instance;
      bool UseBureau;
      if ((tiTigerConnectionUnit.Units.tiTigerConnectionUnit.IsBureauConnected() == true) && (tiTigerConnectionUnit.Units.tiTigerConnectionUnit.IsBureauUsed() == true))
        UseBureau = true;
      else
        UseBureau = false;
      if (ClosingAccImpDlgUnit.TClosingAccImportDlg.ShowDlg(DlgClass, out string FileName, UseBureau, true))
        CompDataUnit.TCompData.SetClosingAccFileImport_FileName(AuditStorageUnit, FileName);
    }
    
    /// <summary>
    /// Reads the stored closing-accounts file name once and uses it for the whole import.
    /// </summary>
    public void ClosingAcc_Import_ButtonClick(System.Object Sender)
    {
      AuditStorageUnit.TAuditStorageUnit AuditStorageUnit = (AuditStorageUnit.TAuditStorageUnit) FAppStorageUnit;
      bool ImportAccManager;
      bool ImportRowManager;
      bool ImportFundamentalData;
      string FileImport_FileName = CompDataUnit.TCompData.GetClosingAccFileImport_FileName(AuditStorageUnit);
      // Goes on when row manager or account manager import is checked, or when fundamental data is
      // checked and a file name is stored. Example: only row manager checked with no file name
      // still reaches the question, and then the FileExists test shows the error message.
      if ((RowManagerImport_CheckBox.Checked) || (AccManagerImport_CheckBox.Checked) || (FundamentalDataImport_CheckBox.Checked && !string.IsNullOrEmpty(FileImport_FileName)))
      {
        // Nothing is imported unless the user answers Yes.
        if (CYVEVIAMessagesUnit.TMEPMessages.AskMsg(7632, "Vill du importera valda delar från angiven bokslutsfil?", CYVEVIAMessagesUnit.TAskMsgBtn.MC_AskMsgBtnYesNoDef1) == CYVEVIAMessagesUnit.TAskMsgResult.MC_AskMsgResultYes)
        {
          // The checkbox states are read again after the question and passed to the transfer as
          // separate flags.
          if (SysUtils.FileExists(FileImport_FileName))
          {
            ImportAccManager = AccManagerImport_CheckBox.Checked;
            ImportRowManager = RowManagerImport_CheckBox.Checked;
            ImportFundamentalData = FundamentalDataImport_CheckBox.Checked;
            TransferAnnualAccountUnit.TTransferAnnualAccount.TransferDataFromAnnualAccountProgram(TransferAnnualAccountUnit.TTransferAnnualAccount.MetaTTransferAnnualAccount.Instance, AuditStorageUnit, FileImport_FileName, "", ImportAccManager, ImportRowManager, false, ImportFundamentalData, true);
            // One log entry is written per chosen part, after the transfer returns.
            if (ImportRowManager == true)
              LogNetUnit.TLog.Msg(LogNetUnit.TLog.MetaTLog.Instance, "{A7045911-1CB0-407F-B609-3D5C5FAEA927}", LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "TMvFundamentalDataFrame.ClosingAcc_Import and RowManagerImport is choosen");
            if (ImportAccManager == true)
              LogNetUnit.TLog.Msg(LogNetUnit.TLog.MetaTLog.Instance, "{4A27249C-6FEA-4597-A744-34D105826CA8}", LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "TMvFundamentalDataFrame.ClosingAcc_Import and AccManagerImport is choosen");
            if (ImportFundamentalData == true)
              LogNetUnit.TLog.Msg(LogNetUnit.TLog.MetaTLog.Instance, "{FFD343F6-8913-4DF8-99FF-2F34B69E48A8}", LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "TMvFundamentalDataFrame.ClosingAcc_Import and FundamentalDataImport is choosen");
            // When at least one part was chosen, the flag shown by ExecutedByBK_Label is cleared
            // in the stored data. Afterwards the navigation view returns to its default page.
            if ((ImportRowManager == true) || (ImportAccManager == true) || (ImportFundamentalData == true))
              CompDataUnit.TCompData.SetClosingAccFileImport_ExecutedByBK(AuditStorageUnit, false);
            NavigationViewInterface.TNavigationViewServices.NavigationView.SetDefaultPage();
          }
          else
            CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.MC_ErrMsgKindError, 7633, "Bokslutsfilen existerar inte på angiven plats. : " + FileImport_FileName, "", "");
        }
      }
    }
    
    /// <summary>
    /// Writes the checkbox state straight to the RePaths multi-year transfer setting.
    /// </summary>
    public void MultYearAccountsTransfer_CheckBoxClick(System.Object Sender) => RePaths.Units.RePaths.SetMultYearTransfer(((TCheckBox) Sender).Checked);
    
    /// <summary>
    /// Financial years are numbered from 1 in CompData, while grid rows start at 0. Example: with 3
    /// years the grid gets RowCount 3, and year 1 goes to row 0 and year 3 to row 2. With 0 years,
    /// RowCount is set to 0 and the loop does not run.
    /// </summary>
    internal void Update_Financial_YearsList()
    {
      int FinancialYearIndex;
      AuditStorageUnit.TAuditStorageUnit AuditStorageUnit = (AuditStorageUnit.TAuditStorageUnit) FAppStorageUnit;
      int FinancialYearCount = CompDataUnit.TCompData.GetFinancialYearCount(AuditStorageUnit);
      Financial_Years_StringGrid.RowCount = FinancialYearCount;
      for (FinancialYearIndex = 1; FinancialYearIndex <= FinancialYearCount; FinancialYearIndex++)
      {
        Financial_Years_StringGrid.set_Cells(0, FinancialYearIndex - 1, CompDataUnit.TCompData.GetStartFinancialYear(AuditStorageUnit, FinancialYearIndex));
        Financial_Years_StringGrid.set_Cells(1, FinancialYearIndex - 1, CompDataUnit.TCompData.GetEndFinancialYear(AuditStorageUnit, FinancialYearIndex));
      }
    }
    
    /// <summary>
    /// Applying a financial year change only rebuilds the grid from the stored years.
    /// </summary>
    internal void FinancialYearApply() => Update_Financial_YearsList();
    
    /// <summary>
    /// ModelManager and BaseAddress must be set first, because the top panel is initialised with
    /// the model read from this view by GetModel("").
    /// </summary>
    internal void Init()
    {
      FundamentalDataModelView.ModelManager = ((AuditStorageUnit.TAuditStorageUnit) FAppStorageUnit).ModelManager;
      FundamentalDataModelView.BaseAddress = FFormData.GetFundamentalModel().GetAddress().GetAsString();
      Update_Financial_YearsList();
      MainTopPanel.Height = TopPanel_Frame.Init(FAppStorageUnit, FundamentalDataModelView.GetModel(""), true);
      TopPanel_Frame.Align = TAlign.alClient;
      // Gives the firm name and identity number edits fixed addresses.
      FirmName_StrMvEdit.Address = "firmname-edit";
      CIN_StrMvEdit.Address = "corporate-idno-edit";
      // The navigation tree's "fundamental data" item carries a one-shot request: when
      // SetActivePage is set, TabSheet3 opens and the flag is cleared, so the next Init opens the
      // company data tab. The identity number warning starts hidden.
      MvNavigationTreeUnit.TMvFormItemMd MvFormMd = MvNavigationTreeUnit.TMvFormItemMd.FindMvForm(((AuditStorageUnit.TAuditStorageUnit) FAppStorageUnit).GetTreeModel(true), "fundamental data");
      if (MvFormMd.SetActivePage)
      {
        BottomTabSheet.ActivePage = TabSheet3;
        MvFormMd.SetActivePage = false;
      }
      else
        BottomTabSheet.ActivePage = CompanyDataTabSheet;
      SetCIState(true);
    }
    
    /// <summary>
    /// Applies the colour style to the panels, scroll boxes, grid and the three endless lists. It
    /// then sets control states for bureau files and adjusts visibility by the active storage
    /// unit's language.
    /// </summary>
    internal void InitVisual()
    {
      MainTopPanel.Color = ColorStyleUnit.TColorStyle.GetTopPanelColor(ColorStyleUnit.TColorStyle.MetaTColorStyle.Instance);
      ScrollBox1.Color = ColorStyleUnit.TColorStyle.GetMainPanelColor(ColorStyleUnit.TColorStyle.MetaTColorStyle.Instance);
      ScrollBox2.Color = ColorStyleUnit.TColorStyle.GetMainPanelColor(ColorStyleUnit.TColorStyle.MetaTColorStyle.Instance);
      ScrollBox3.Color = ColorStyleUnit.TColorStyle.GetMainPanelColor(ColorStyleUnit.TColorStyle.MetaTColorStyle.Instance);
      ScrollBox4.Color = ColorStyleUnit.TColorStyle.GetMainPanelColor(ColorStyleUnit.TColorStyle.MetaTColorStyle.Instance);
      PageControl_Panel.Color = ColorStyleUnit.TColorStyle.GetPageControlColor(ColorStyleUnit.TColorStyle.MetaTColorStyle.Instance);
      Financial_Years_StringGrid.FixedColor = ColorStyleUnit.TColorStyle.GetEndlessFixedColor(ColorStyleUnit.TColorStyle.MetaTColorStyle.Instance);
      ColorStyleUnit.TColorStyle.InitEndless(ColorStyleUnit.TColorStyle.MetaTColorStyle.Instance, EstablishList_MvEndless);
      ColorStyleUnit.TColorStyle.InitEndless(ColorStyleUnit.TColorStyle.MetaTColorStyle.Instance, StockAndShareholdersMvEndless);
      ColorStyleUnit.TColorStyle.InitEndless(ColorStyleUnit.TColorStyle.MetaTColorStyle.Instance, OwnersMvEndless);
      AuditStorageUnit.TAuditStorageUnit AuditStorageUnit = (AuditStorageUnit.TAuditStorageUnit) FAppStorageUnit;
      IsBureauFileVisualSettings(AuditStorageUnit.IsBureauFile);
      // For NOR, the phone area code and extension fields and the SNI panel are hidden, and the
      // lookup button next to the identity number is shown.
      if (SysUtils.AnsiSameText(AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit.LocalLanguage, "NOR"))
      {
        TelephoneNo_AreaCode_StrMvEdit.Visible = false;
        TelephoneNo_AreaCode_Label.Visible = false;
        CellPhoneNo_AreaCode_StrMvEdit.Visible = false;
        CellPhoneNo_AreaCode_Label.Visible = false;
        FaxNo_AreaCode_StrMvEdit.Visible = false;
        FaxNo_AreaCode_Label.Visible = false;
        TelephoneNo_Extension_Label.Visible = false;
        TelephoneNo_Extension_StrMvEdit.Visible = false;
        CellPhoneNo_Extension_StrMvEdit.Visible = false;
        CellPhoneNo_Extension_Label.Visible = false;
        FaxNo_Extension_StrMvEdit.Visible = false;
        FaxNo_Extension_Label.Visible = false;
        SNI_Panel.Visible = false;
        AkRegSpeedButton.Visible = true;
      }
      // The company type list is filled only for NOR and DAN.
      if (SysUtils.AnsiSameText(AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit.LocalLanguage, "NOR") || SysUtils.AnsiSameText(AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit.LocalLanguage, "DAN"))
        PopulateCompanyTypeComboBox(AuditStorageUnit.IsBureauFile);
      // The closing-accounts import panel is disabled when the file is shared or account
      // manipulation is locked.
      ClosingAcc_rowmanager_FileImport_Panel.Enabled = !(AuditStorageUnit.AccessManager.FileShared() || AuditStorageUnit.UserControlHandler.LockAccountManipulation());
      ExecutedByBK_Label.Visible = CompDataUnit.TCompData.ClosingAccFileImport_ExecutedByBK(AuditStorageUnit);
      // The name label is hidden even though its caption is set below; the panel holding both
      // labels is shown only when a row manager file has been imported.
      TypeOfRowanager_Name_Label.Visible = false;
      TypeOfRowanager_Description_Label.Caption = "Beskrivning: " + AuditStorageUnit.GetMetadataValue(BaseAppStorageUnit.TReMetaData.mdAccountsManagerDescription);
      TypeOfRowanager_Name_Label.Caption = "Bolagsform: " + AuditStorageUnit.GetMetadataValue(BaseAppStorageUnit.TReMetaData.mdAccountsManagerTemplateName);
      TypeOfRowanager_Panel.Visible = CompDataUnit.TCompData.ClosingAccRowMFileImport_IsImported(AuditStorageUnit);
      // For SVE and NOR, the fundamental data import panel is hidden and its checkbox unchecked,
      // so ClosingAcc_Import_ButtonClick never imports fundamental data from a box the user cannot
      // see. This also overrides the ExecutedByBK_Label visibility set above.
      if (SysUtils.AnsiSameText(AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit.LocalLanguage, "SVE") || SysUtils.AnsiSameText(AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit.LocalLanguage, "NOR"))
      {
        ExecutedByBK_Label.Visible = false;
        FundamentalDataImport_Panel.Visible = false;
        FundamentalDataImport_CheckBox.Checked = false;
      }
      MultYearAccountsTransfer_CheckBox.Checked = RePaths.Units.RePaths.GetMultYearTransfer();
    }
    
    /// <summary>
    /// Called from InitVisual with IsBureauFile as the state. It applies the state to Panel1 and
    /// Internet_Panel as a whole, then to the individual address and phone edits.
    /// </summary>
    internal void IsBureauFileVisualSettings(bool EnabledState)
    {
      MvFundamentalDataViewUnit.Units.MvFundamentalDataViewUnit.SetStateOnPanel(Panel1, EnabledState);
      MvFundamentalDataViewUnit.Units.MvFundamentalDataViewUnit.SetStateOnPanel(Internet_Panel, EnabledState);
      IsBureauConnectedVisualSettings(EnabledState);
    }
    
    /// <summary>
    /// The warning image is visible exactly when state is false.
    /// </summary>
    internal void SetCIState(bool state)
    {
      if (Panel1 != null)
        CIVarning_Image.Visible = state == false;
    }
    
    /// <summary>
    /// Applies the same enabled state to each address, telephone and cell phone edit.
    /// </summary>
    internal void IsBureauConnectedVisualSettings(bool EnabledState)
    {
      MvFundamentalDataViewUnit.Units.MvFundamentalDataViewUnit.SetControlState(CellPhoneNo_Prefix_StrMvEdit, EnabledState);
      MvFundamentalDataViewUnit.Units.MvFundamentalDataViewUnit.SetControlState(CellPhoneNo_AreaCode_StrMvEdit, EnabledState);
      MvFundamentalDataViewUnit.Units.MvFundamentalDataViewUnit.SetControlState(CellPhoneNo_Extension_StrMvEdit, EnabledState);
      MvFundamentalDataViewUnit.Units.MvFundamentalDataViewUnit.SetControlState(TelephoneNo_Prefix_StrMvEdit, EnabledState);
      MvFundamentalDataViewUnit.Units.MvFundamentalDataViewUnit.SetControlState(TelephoneNo_AreaCode_StrMvEdit, EnabledState);
      MvFundamentalDataViewUnit.Units.MvFundamentalDataViewUnit.SetControlState(TelephoneNo_Extension_StrMvEdit, EnabledState);
      MvFundamentalDataViewUnit.Units.MvFundamentalDataViewUnit.SetControlState(Address_Street_StrMvEdit, EnabledState);
      MvFundamentalDataViewUnit.Units.MvFundamentalDataViewUnit.SetControlState(StrMvEdit1, EnabledState);
      MvFundamentalDataViewUnit.Units.MvFundamentalDataViewUnit.SetControlState(Address_ZipCode_StrMvEdit, EnabledState);
      MvFundamentalDataViewUnit.Units.MvFundamentalDataViewUnit.SetControlState(Address_Town_StrMvEdit, EnabledState);
      MvFundamentalDataViewUnit.Units.MvFundamentalDataViewUnit.SetControlState(Address_Country_StrMvEdit, EnabledState);
      MvFundamentalDataViewUnit.Units.MvFundamentalDataViewUnit.SetControlState(TelephoneNo_AreaCode_StrMvEdit, EnabledState);
      MvFundamentalDataViewUnit.Units.MvFundamentalDataViewUnit.SetControlState(TelephoneNo_StrMvEdit, EnabledState);
      MvFundamentalDataViewUnit.Units.MvFundamentalDataViewUnit.SetControlState(TelephoneNo_Extension_StrMvEdit, EnabledState);
      MvFundamentalDataViewUnit.Units.MvFundamentalDataViewUnit.SetControlState(CellPhoneNo_AreaCode_StrMvEdit, EnabledState);
      MvFundamentalDataViewUnit.Units.MvFundamentalDataViewUnit.SetControlState(CellPhoneNo_StrMvEdit, EnabledState);
      MvFundamentalDataViewUnit.Units.MvFundamentalDataViewUnit.SetControlState(CellPhoneNo_Extension_StrMvEdit, EnabledState);
    }
    
    /// <summary>
    /// Returns true for any control and either lock value.
    /// </summary>
    internal bool LockControl(TControl AControl, bool Lock) => true;
    
    /// <summary>
    /// Explicit ILockView member that forwards to the internal LockControl.
    /// </summary>
    bool AuditMvViewUnit.ILockView.LockControl(TControl AControl, bool Lock) => LockControl(AControl, Lock);
    
    /// <summary>
    /// After a lock pass, the new financial year button is enabled.
    /// </summary>
    internal void AfterLock() => NewFinancialYearButton.Enabled = true;
    
    void AuditMvViewUnit.ILockView.AfterLock() => AfterLock();
    
    /// <summary>
    /// The ratio is computed before base scaling. D = 0 gives infinity, or NaN when M is also 0,
    /// and then an OverflowException is thrown before anything is rescaled. Example: M = 144 and D
    /// = 96 give 1.5; the grid row height becomes Math.Round(28.5) = 28 (to even), and a 64-pixel
    /// column becomes 96. Each column width is multiplied by its current value, so each call
    /// applies its own ratio on top of the previous ones.
    /// </summary>
    protected internal override void ChangeScale(int M, int D)
    {
      Double TempVar = (Double)(M/(Double) D);
      if (Double.IsInfinity(TempVar) || Double.IsNaN(TempVar))
        throw new System.OverflowException();
      FScaleRatio = TempVar;
      base.ChangeScale(M, D);
      Financial_Years_StringGrid.DefaultRowHeight = (int) (long) System.Math.Round(19 * FScaleRatio);
      for (int i = 0, loopTo = Financial_Years_StringGrid.ColCount - 1; i <= loopTo; i++)
        Financial_Years_StringGrid.set_ColWidths(i, (int) (long) System.Math.Round(FScaleRatio * Financial_Years_StringGrid.get_ColWidths(i)));
      ControlUtilsUnit.TCtrlUtils.UpdateEndlessControlWidth(ControlUtilsUnit.TCtrlUtils.MetaTCtrlUtils.Instance, StockAndShareholdersMvEndless, StockAndShareholdersMvEndless.Width, 1);
      ControlUtilsUnit.TCtrlUtils.UpdateEndlessControlWidth(ControlUtilsUnit.TCtrlUtils.MetaTCtrlUtils.Instance, OwnersMvEndless, OwnersMvEndless.Width, 0);
      ControlUtilsUnit.TCtrlUtils.UpdateEndlessControlWidth(ControlUtilsUnit.TCtrlUtils.MetaTCtrlUtils.Instance, EstablishList_MvEndless, EstablishList_MvEndless.Width, 0);
      // The warning image and the lookup button are scaled only when Panel1 exists; the business
      // code button is always scaled.
      if (Panel1 != null)
      {
        ScaleUtilsUnit.TScaleUtils.ScaleImageAutoTransparent(ScaleUtilsUnit.TScaleUtils.MetaTScaleUtils.Instance, CIVarning_Image, true);
        ScaleUtilsUnit.TScaleUtils.ScaleImageAutoTransparent(ScaleUtilsUnit.TScaleUtils.MetaTScaleUtils.Instance, AkRegSpeedButton);
      }
      ScaleUtilsUnit.TScaleUtils.ScaleImageAutoTransparent(ScaleUtilsUnit.TScaleUtils.MetaTScaleUtils.Instance, BusinessCode_SpeedButton);
    }
    
    /// <summary>
    /// Disposed_ makes sure base.Destroy runs only once, even if Destroy is called again.
    /// </summary>
    public override void Destroy()
    {
      if (!Disposed_)
      {
        base.Destroy();
        Disposed_ = true;
      }
    }
    
    /// <summary>
    /// The fields are set before Init and InitVisual because both read FAppStorageUnit and
    /// FFormData. The top panel frame is owned by this frame, given MainTopPanel's bounds and
    /// parented into it before Init sizes MainTopPanel.
    /// </summary>
    public void InitGui(TWinControl ParentGui, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, AuditFormMdUnit.TAuditFormMd AuditFormMd)
    {
      FScaleRatio = 1;
      FAppStorageUnit = AppStorageUnit;
      FFormData = (MvFundamentalDataUnit.TMvFundamentalDataModel) AuditFormMd;
      TopPanel_Frame = new TopPanelFrameUnit.TTopPanel_Frame(this);
      TopPanel_Frame.BoundsRect = MainTopPanel.BoundsRect;
      TopPanel_Frame.Parent = MainTopPanel;
      TopPanel_Frame.Visible = true;
      Init();
      InitVisual();
      // The model supplies interval texts by index from 0 for as long as it returns true, and each
      // text is added in that order. The same Interval variable and counter are reused for both
      // lists, and ReconnectToView runs after each list is refilled.
      int i = 0;
      string Interval = null;
      SalesInterval_StrMvComboBox.Clear();
      while (MvFundamentalDataUnit.TMvFundamentalDataModel.GetSalesInterval(MvFundamentalDataUnit.TMvFundamentalDataModel.MetaTMvFundamentalDataModel.Instance, i, ref Interval))
      {
        SalesInterval_StrMvComboBox.Items.Add(Interval);
        i++;
      }
      SalesInterval_StrMvComboBox.ReconnectToView(null);
      i = 0;
      EmployeeInterval_StrMvComboBox.Clear();
      while (MvFundamentalDataUnit.TMvFundamentalDataModel.GetEmployeeInterval(MvFundamentalDataUnit.TMvFundamentalDataModel.MetaTMvFundamentalDataModel.Instance, i, ref Interval))
      {
        EmployeeInterval_StrMvComboBox.Items.Add(Interval);
        i++;
      }
      EmployeeInterval_StrMvComboBox.ReconnectToView(null);
    }
    
    /// <summary>
    /// Nothing is released here.
    /// </summary>
    public void DoneGui()
    {
    }
    
    /// <summary>
    /// Asks the country-specific part for a help id keyed by the form model and this frame's type
    /// name. When it returns false, the fixed id "FundamentalData_MONITOR" is used.
    /// </summary>
    public string GetHelpId()
    {
      if (((AuditStorageUnit.TAuditStorageUnit) FAppStorageUnit).CountrySpecific.GetFormHelpId(FFormData, GetType().Name, 0, out string Temp))
        return Temp;
      else
        return "FundamentalData_MONITOR";
    }
    
    /// <summary>
    /// True only when no company type is stored (null or empty), so PopulateCompanyTypeComboBox
    /// never overwrites a type already chosen.
    /// </summary>
    private static bool ShouldApplyDefaultCompanyType(TMvFundamentalDataFrame Self)
    {
      return string.IsNullOrEmpty(CompDataUnit.TCompData.GetCompanyType(Self.FAppStorageUnit));
    }
  }
  
}
