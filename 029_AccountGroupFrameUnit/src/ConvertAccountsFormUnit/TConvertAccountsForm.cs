/*
 * Modal dialog that lets the user review and edit the new ids and names of account conversion
 * entries. Execute creates the form, Init copies the entries flagged Show into a non-owning list,
 * and BuildModel binds a four-column grid model to those same entry objects. Because of this,
 * edits in the grid write straight into the caller's entries. When a chart of accounts is given,
 * the form observes the new-account column and replaces a typed id with the matching chart
 * account's id and name. Convert validates every row before closing with mrOk, and Print renders
 * the rows through a nested report.
 */
using System;

using Borland.Vcl;
using Borland.Delphi;
using static Borland.Vcl.Units.Controls;
using static Borland.Vcl.Units.Windows;
namespace ConvertAccountsFormUnit
{
public class TConvertAccountsForm : Borland.Vcl.TForm, MvModelUnit.IObserver
{
public MvEndlessControlUnit.TMvEndless MvEndless;
public MvModelViewControlsUnit.TStrMvEdit AccountStrMvEdit;
public MvModelUnit.TModelManager ModelManager;
public MvViewUnit.TView View;
public MvModelViewControlsUnit.TStrMvEdit AccountNameStrMvEdit;
public MvModelViewControlsUnit.TStrMvEdit NewAccountNameStrMvEdit;
public Borland.Vcl.TButton PrintButton;
public Borland.Vcl.TButton ConvertButton;
public Borland.Vcl.TButton CancelButton;
public MvModelViewControlsUnit.TStrMvComboBox NewAccountStrMvComboBox;
public Borland.Vcl.TButton HelpButton;
/*private*/ internal AccountsManagerInterfaceUnit.IAccountsManager FAM;
/*private*/ internal AccountsManagerUIInterfaceUnit.IChartOfAccounts FCOA;
/*private*/ internal ConvertAccountListUnit.TConvertAccountList FAccounts;
/*private*/ internal bool FChanging;
public void NewAccountStrMvComboBoxDropDown (object Sender)
{
NewAccountStrMvComboBox.Items.Clear();
// MvEndless.Row is 1-based, hence Row-1; a row past the last entry leaves the dropdown empty.
if (MvEndless.Row <= FAccounts.Count) {
	ConvertAccountListUnit.TConvertAccount A = FAccounts[MvEndless.Row-1];
	// The dropdown offers the entry's alternative ids if it has any, otherwise just its current
	// new id.
	if (A.OptionalIds != null) {
	  NewAccountStrMvComboBox.Items.Assign(A.OptionalIds);
	}
	else {
	  NewAccountStrMvComboBox.Items.Add(A.NewId);
	}
}
}

public void ConvertButtonClick (object Sender)
{
if (Validation()) {
ModalResult = mrOk;
}
}

public void FormCloseQuery (object Sender, ref bool CanClose)
{
// This applies only on a cancel close: a Yes answer to the message sets CanClose false and keeps
// the form open.
if ((ModalResult == mrCancel) && (CYVEVIAMessagesUnit.TMEPMessages.AskMsg(2536, AccountsManagerUIStrings.Units.AccountsManagerUIStrings.CancelConvertAccounts, CYVEVIAMessagesUnit.TAskMsgBtn.ambYesNo) == CYVEVIAMessagesUnit.TAskMsgResult.assYes))
{
	CanClose = false;
}
}

public void PrintButtonClick (object Sender)
{
// Ends any open cell edit so its value is stored in the entry before the report reads it.
MvEndless.StopEditing();
ReportTypesUnit.IRendableReportData Rep = new TReport(this);
try
{
ReportGeneratorManagerUnit.TReportGeneratorManager.GetInstance().Print(Rep, null);
}
finally
{
Rep = null;
}
}

public void HelpButtonClick (object Sender)
{
HelpSystemUnit.THelpSystem.ShowHelp("ConvertAccountsForm");
}

public void FormKeyDown (object Sender, ref ushort Key, TShiftState Shift)
{
// Shift == 0 means F1 was pressed with no modifier keys.
if ((Key == VK_F1) && (Shift == 0)) {
	HelpButtonClick(Sender);
}
}

internal void Changed(MvModelUnit.IObserverMessage Msg)
{
// Writing Value below raises another field-change notification; FChanging makes that nested call
// do nothing.
if (!FChanging) {
	FChanging = true;
	try {
	if (Msg.GetEvent() == MvModelUnit.TObserverEvent.oeWhenChangeField) {
		MvModelUnit.TMd M = ModelManager.GetModelWithAddress(Msg.GetAddress());
		if (M != null) {
		        // Each cell's VirtualData is the TConvertAccount set by BuildModel, so the row's
		        // entry is reached directly.
		        ConvertAccountListUnit.TConvertAccount ConvA = (ConvertAccountListUnit.TConvertAccount)(((MvModelUnit.TFldMd)M).VirtualData);
		        if (FCOA != null) {
			  AccountsManagerUIInterfaceUnit.TAccountInfoObject AccountInfo = FCOA.GetAccountInfo(ConvA.NewId, false);
		          // With no exact match, a non-empty NewId shorter than four characters is looked
		          // up again with the second argument true; e.g. '12' is retried, '1234' is not.
		          if ((AccountInfo == null) && (StringType.StringCmp(ConvA.NewId, "") != 0)) {
			    string stemp1;
			    stemp1 = ConvA.NewId;
			    if (((stemp1 != null) ? stemp1.Length : 0) < 4) {
			          AccountInfo = FCOA.GetAccountInfo(ConvA.NewId, true);
			    }
		          }
		          if (AccountInfo != null) {
			    // Editing is stopped before the id is replaced with the chart's AccountId. The
			    // chart name is copied into the entry, and Invalidate repaints the grid.
			    MvEndless.StopEditing();
			    ((MvModelUnit.TStrMd)M).Value = AccountInfo.AccountId;
			    ConvA.NewName = AccountInfo.AccountName;
			    MvEndless.Invalidate();
		          }
		          AccountInfo?.Dispose();
		        }
		}
	}
	}
	finally
	{
	FChanging = false;
	}
}
}
void MvModelUnit.IObserver.Changed(MvModelUnit.IObserverMessage Msg)
{
	Changed(Msg);
}

internal string GetObserverName()
{
// For example, a form named ConvertAccountsForm gives 'ConvertAccountsForm
// [TConvertAccountsForm]'.
return Name + " [" + TControl.ClassName(this.ClassType()) + "]";
}
string MvModelUnit.IObserver.GetObserverName()
{
	return GetObserverName();
}

internal void /*procedure*/ Init(ConvertAccountListUnit.TConvertAccountList aAccounts, AccountsManagerInterfaceUnit.IAccountsManager aAccountsManager, AccountsManagerUIInterfaceUnit.IChartOfAccounts aCOA)
{
FCOA = aCOA;
FAM = aAccountsManager;
// Only entries flagged Show are listed; FAccounts does not own them, so they stay owned by
// aAccounts.
FAccounts.Clear();
int i;
for (i = 0; i <= aAccounts.Count - 1; i++) {
	if (aAccounts[i].Show) {
	        FAccounts.Add(aAccounts[i]);
	}
}
BuildModel();
}

internal void BuildModel()
{
MvModelUnit.TMd M = new MvModelUnit.TMd("base");
MvModelUnit.TGridMd GridMd = new MvModelUnit.TGridMd("grid");
M.AddModel(GridMd, true);
// Only the new-account and new-account-name columns get setters, so only they write back into the
// entry.
MvModelUnit.TColMd ColMd = new MvModelUnit.TColMd("account", new MvModelUnit.TStrMd(""));
((MvModelUnit.TStrMd)(ColMd.DefaultValue)).set_OnVirtualGetData(GetAccountIdEvent);
GridMd.AddModel(ColMd, true);
ColMd = new MvModelUnit.TColMd("account-name", new MvModelUnit.TStrMd(""));
((MvModelUnit.TStrMd)(ColMd.DefaultValue)).set_OnVirtualGetData(GetAccountNameEvent);
GridMd.AddModel(ColMd, true);
MvModelUnit.TColMd NewAccountColMd = new MvModelUnit.TColMd("new-account", new MvModelUnit.TStrMd(""));
((MvModelUnit.TStrMd)((NewAccountColMd).DefaultValue)).set_OnVirtualGetData(GetNewAccountIdEvent);
((MvModelUnit.TStrMd)((NewAccountColMd).DefaultValue)).set_OnVirtualSetData(SetNewAccountIdEvent);
GridMd.AddModel(NewAccountColMd, true);
ColMd = new MvModelUnit.TColMd("new-account-name", new MvModelUnit.TStrMd(""));
((MvModelUnit.TStrMd)(ColMd.DefaultValue)).set_OnVirtualGetData(GetNewAccountNameEvent);
((MvModelUnit.TStrMd)(ColMd.DefaultValue)).set_OnVirtualSetData(SetNewAccountNameEvent);
GridMd.AddModel(ColMd, true);
int i;
int M2Index;
for (i = 0; i <= FAccounts.Count - 1; i++) {
	GridMd.AddRow();
	// Every column's cell in row i points at the same entry FAccounts[i], which the Get and Set
	// events cast VirtualData back to.
	for (M2Index = 0; M2Index <= GridMd.ModelCount() - 1; M2Index++) {
	  ((MvModelUnit.TFldMd)(GridMd.GetModel(M2Index).GetModel(i))).VirtualData = FAccounts[i];
	}
}
ModelManager.Model = M;
if (FCOA != null) {
	// Without a chart of accounts there is nothing to resolve ids against, so no observer is
	// registered.
	ModelManager.RegisterObserverToModel(NewAccountColMd.GetAddress(), this, true);
}
}

internal bool Validation()
{
bool Result;
int i;
Result = true;
for (i = 0; i <= FAccounts.Count - 1; i++) {
	// Result is reset for each row and becomes true only when the id is valid and the name
	// non-empty; an empty list returns true.
	Result = false;
	if (!FAM.AccountIdIsValid(FAccounts[i].NewId)) {
	        CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.emsgError, 2534, Borland.Vcl.Units.SysUtils.Format(AccountsManagerUIStrings.Units.AccountsManagerUIStrings.InvalidAccountInConversion, new object[] { FAccounts[i].Original.AccountId }), "", "");
	}
	else if (StringType.StringCmp(FAccounts[i].NewName, "") == 0) {
	        CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.emsgError, 2535, Borland.Vcl.Units.SysUtils.Format(AccountsManagerUIStrings.Units.AccountsManagerUIStrings.InvalidAccountNameInConversion, new object[] { FAccounts[i].NewId }), "", "");
	}
	else {
	        Result = true;
	}
	if (!Result)
	{
	        // Stops at the first bad row and moves the grid there, converting the 0-based index to
	        // the 1-based Row.
	        MvEndless.Row = i+1;
	        break;
	}
}
return Result;
}
internal string GetAccountIdEvent(MvModelUnit.TStrMd Md)
{
return ((ConvertAccountListUnit.TConvertAccount)(Md.VirtualData)).Original.AccountId;
}
internal string GetAccountNameEvent(MvModelUnit.TStrMd Md)
{
return ((ConvertAccountListUnit.TConvertAccount)(Md.VirtualData)).Original.GetAccountName();
}
internal string GetNewAccountIdEvent(MvModelUnit.TStrMd Md)
{
return ((ConvertAccountListUnit.TConvertAccount)(Md.VirtualData)).NewId;
}
internal void SetNewAccountIdEvent(MvModelUnit.TStrMd Md, string Value)
{
((ConvertAccountListUnit.TConvertAccount)(Md.VirtualData)).NewId = Value;
}
internal string GetNewAccountNameEvent(MvModelUnit.TStrMd Md)
{
return ((ConvertAccountListUnit.TConvertAccount)(Md.VirtualData)).NewName;
}
internal void SetNewAccountNameEvent(MvModelUnit.TStrMd Md, string Value)
{
((ConvertAccountListUnit.TConvertAccount)(Md.VirtualData)).NewName = Value;
}
public TConvertAccountsForm(System.ComponentModel.Component AOwner)
: base(AOwner)

{
// Passing false means the form's list only references entries owned by the caller.
FAccounts = new ConvertAccountListUnit.TConvertAccountList(false);
}

public override void Destroy()
{
   if (!Disposed_) {
	// Freeing the non-owning list leaves the entries alive for the caller.
	FAccounts.Free();
   	base.Destroy();
	Disposed_ = true;
    }
}

/// <param name="aShowForm">Si es False no muestra el form.</param>
public static bool Execute(ConvertAccountListUnit.TConvertAccountList aAccounts, AccountsManagerInterfaceUnit.IAccountsManager aAccountsManager, AccountsManagerUIInterfaceUnit.IChartOfAccounts aCOA, bool aShowForm = true)

{
TConvertAccountsForm ConvertForm;
ConvertForm = new TConvertAccountsForm(null);
try
{
ConvertForm.Init(aAccounts, aAccountsManager, aCOA);
// With aShowForm false or nothing flagged Show, no dialog or validation runs and the result is
// true; the form is freed in every case.
if (aShowForm && (ConvertForm.FAccounts.Count > 0)) {
	return ConvertForm.ShowModal() == mrOk;
}
else {
  return true;
}
}
finally
{
ConvertForm.Free();
}
}
/// # Form TConvertAccountsForm.Report
/*private*/internal class TReport : AlreVia.TCyveviaReport
{
/*private*/ /*internal*/ private static readonly int[] PosColArr;
private TConvertAccountsForm FForm;
public TReport(TConvertAccountsForm aForm)
    : base(new DataProviderUnit.TDataProvider(), "")

{
FForm = aForm;
}

/// <summary>
/// Creation of the header lines for the report of conversion of accounts.
/// </summary>
public /*virtual*/ override void Header(int aPage)
{
int i;
for (i = 0; i <= 3; i ++) {
  // Prints the grid's first four column captions at the fixed positions in PosColArr.
  TextPrint(FForm.MvEndless.Columns[i].Caption, PosColArr[i], "BM", ReportTypesUnit.TTabAlignment.taLeft);
}
NewRow();
}

/// <summary>
/// Creation of the body of the Conversion of Accounts report.
/// </summary>
public /*virtual*/ override void Body()
{
int i;
ConvertAccountListUnit.TConvertAccount A;
for (i = 0; i <= FForm.FAccounts.Count - 1; i ++) {
  A = FForm.FAccounts[i];
  // Each field is clipped 5 units before the next column starts, e.g. the name at 20 runs to 75.
  // The last field stops 5 before the right margin.
  TextPrint(A.Original.AccountId, PosColArr[0], "NM", ReportTypesUnit.TTabAlignment.taLeft, PosColArr[1]-5);
  TextPrint(A.Original.GetAccountName(), PosColArr[1], "NM", ReportTypesUnit.TTabAlignment.taLeft, PosColArr[2]-5);
  TextPrint(A.NewId, PosColArr[2], "NM", ReportTypesUnit.TTabAlignment.taLeft, PosColArr[3]-5);
  TextPrint(A.NewName, PosColArr[3], "NM", ReportTypesUnit.TTabAlignment.taLeft, GlueToRightMargin()-5);
  NewRow();
}
}
static TReport()
{
// Left edges of the four report columns, in the order id, name, new id, new name.
PosColArr = new int [] {0, 20, 80, 100};
}
}
}
} /* namespace ConvertAccountsFormUnit */
