/*
 * Edits an assignment-entry form and handles its multi-user sharing. The form covers a staff grid,
 * other services and annotations, and a budget grid that shows five staff columns at a time.
 * InitGui points the model view at the storage unit's model manager, builds the topic tree and
 * user list, and applies colours and a column layout that depends on the storage language. It then
 * binds the budget columns and computes their sums. Share writes one copy of the storage per user,
 * each stamped with that user's owner guid. MergeFiles reads each copy exclusively and moves the
 * topics that user had access to back into the open storage. Complete clears the share data,
 * restores the original file name and moves the shared file to the backup folder.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;

namespace MvAssignmentEntryViewUnit {

	[Borland.Delphi.TUnitNameAttribute("MvAssignmentEntryViewUnit")]
	public partial class TMvAssignmentEntryFrame : Borland.Vcl.TFrame, AuditMvViewUnit.IAuditViewGui, AuditMvViewUnit.ILockView {
		/// <summary>
		/// Hosts TopPanel_Frame, which InitGui creates with this panel as its parent; Init sets the
		/// panel height to the value returned by the frame's own Init.
		/// </summary>
		public Borland.Vcl.TPanel MainTopPanel;
		public Borland.Vcl.TPanel PageControl_Panel;
		/// <summary>
		/// Its OnChanging and OnChange handlers run focus handling and a budget refresh on every
		/// tab switch; Destroy detaches both before the frame is torn down.
		/// </summary>
		public Borland.Vcl.TPageControl AssignmetEntry_PageControl;
		public Borland.Vcl.TTabSheet TabSheet1;
		public Borland.Vcl.TScrollBox ScrollBox1;
		public Borland.Vcl.TPanel TabSheet1_Panel;
		public Borland.Vcl.TPanel AssignmentStaff_Panel;
		public Borland.Vcl.TShape Shape1;
		public Borland.Vcl.TLabel AssignmentStaffLabel;
		public Borland.Vcl.TLabel Label1;
		/// <summary>
		/// Staff grid bound to "assignmentstaff-model-endless"; its Row property is the 1-based row
		/// used to build the model addresses in the staff edit handlers and UpdateSign. InitGui
		/// deletes some of its columns depending on the storage language.
		/// </summary>
		public MvEndlessControlUnit.TMvEndless AssignmentStaff_MvEndless;
		public MvModelViewControlsUnit.TStrMvEdit AssignStaff_FirstName_StrMvEdit;
		public MvModelViewControlsUnit.TStrMvEdit AssignStaff_Surname_StrMvEdit;
		public MvModelViewControlsUnit.TStrMvEdit AssignStaff_PersCodeNo_StrMvEdit;
		/// <summary>
		/// InitGui fills the item list with fixed positions plus a trailing blank entry;
		/// addPostionBUttonClick and DeleteButtonClick edit the list so that the blank entry stays
		/// last.
		/// </summary>
		public MvModelViewControlsUnit.TStrMvComboBox AssignStaff_Position_StrMvComboBox;
		public MvModelViewControlsUnit.TStrMvEdit AssignStaff_Initials_StrMvEdit;
		public MvModelViewControlsUnit.TStrMvEdit AssignStaff_EmployeNo_StrMvEdit;
		public MvModelViewControlsUnit.TDateMvEdit ElectedStartDateMvEdit;
		/// <summary>
		/// Shows or hides MultiUserTabSheet; Init enables it only when the multi-user extended
		/// function is on and the file is not a bureau file, and unchecks it when it is disabled.
		/// </summary>
		public MvModelViewControlsUnit.TMvCheckBox MultiUserCheckBox;
		public Borland.Vcl.TPanel ExtentPanel;
		public Borland.Vcl.TTabSheet TabSheet2;
		public Borland.Vcl.TScrollBox ScrollBox2;
		public Borland.Vcl.TPanel TabSheet2_Panel;
		public Borland.Vcl.TPanel OtherServices_Panel;
		public Borland.Vcl.TShape Shape3;
		public Borland.Vcl.TLabel OtherServicesLabel;
		public MvEndlessControlUnit.TMvEndless OtherServices_MvEndless;
		public MvModelViewControlsUnit.TStrMvEdit OtherServices_Label_StrMvEdit;
		public MvModelViewControlsUnit.TMvCheckBox OtherServicesChkBox_MvCheckBox;
		public Borland.Vcl.TPanel OthAnnotationsText_Panel;
		public Borland.Vcl.TShape Shape4;
		public Borland.Vcl.TLabel AnnotationsLabel;
		public MvModelViewControlsUnit.TMvMemo OtherAnnotationsText_MvMemo;
		public Borland.Vcl.TTabSheet MultiUserTabSheet;
		public Borland.Vcl.TScrollBox ScrollBox3;
		public Borland.Vcl.TPanel Panel1;
		public Borland.Vcl.TShape Shape5;
		public Borland.Vcl.TLabel Label3;
		/// <summary>
		/// ShareBtn, MergeBtn and CompleteBtn are enabled in MultiUserTabSheetShow from
		/// AccessManager.FileShared: Share only while unshared, Merge and Complete only while
		/// shared.
		/// </summary>
		public Borland.Vcl.TButton ShareBtn;
		public Borland.Vcl.TButton MergeBtn;
		public Borland.Vcl.TButton CompleteBtn;
		/// <summary>
		/// Holds the Topics tree (stages, with a user assigned per topic) and the Users list (staff
		/// display name and guid) that Share and the access-list methods read and write.
		/// </summary>
		public ReMultiUserUnit.TMultiUserFrame MultiUserFrame;
		/// <summary>
		/// Resolves relative addresses such as "assignmentstaff-model-endless/initials-edit[n]"
		/// against the BaseAddress set in InitGui and Init.
		/// </summary>
		public MvViewUnit.TView AssignmentEntryModelView;
		public Borland.Vcl.TPopupMenu AssignmentStaff_PopupMenu;
		public Borland.Vcl.TMenuItem UpdateSignAndDate;
		public Borland.Vcl.TOpenDialog MergeOpenDialog;
		public Borland.Vcl.TTabSheet TabSheet3;
		public Borland.Vcl.TScrollBox ScrollBox4;
		public Borland.Vcl.TLabel Label4;
		/// <summary>
		/// MoveLeftSpeedButton and MoveRightSpeedButton slide the five-column budget window by one
		/// staff member through FStartIndex.
		/// </summary>
		public Borland.Vcl.TSpeedButton MoveRightSpeedButton;
		public Borland.Vcl.TSpeedButton MoveLeftSpeedButton;
		public Borland.Vcl.TLabel Label5;
		public Borland.Vcl.TLabel Label6;
		public Borland.Vcl.TLabel Label7;
		public Borland.Vcl.TShape Shape2;
		public Borland.Vcl.TShape Shape6;
		/// <summary>
		/// Position1Label to Position5Label show the short position of the staff member in each
		/// budget column; UpdateBudgetColumn sets them together with their hints.
		/// </summary>
		public Borland.Vcl.TLabel Position1Label;
		public Borland.Vcl.TLabel Position2Label;
		public Borland.Vcl.TLabel Position3Label;
		public Borland.Vcl.TLabel Position4Label;
		public Borland.Vcl.TLabel Position5Label;
		/// <summary>
		/// Each SumHours/SumMoney pair shows the totals of one visible budget column;
		/// CalculateColumnSums rewrites all five pairs and the three total labels.
		/// </summary>
		public Borland.Vcl.TLabel SumHoursCol1Label;
		public Borland.Vcl.TLabel SumMoneyCol1Label;
		public Borland.Vcl.TLabel SumHoursCol2Label;
		public Borland.Vcl.TLabel SumMoneyCol2Label;
		public Borland.Vcl.TLabel SumHoursCol3Label;
		public Borland.Vcl.TLabel SumMoneyCol3Label;
		public Borland.Vcl.TLabel SumHoursCol4Label;
		public Borland.Vcl.TLabel SumMoneyCol4Label;
		public Borland.Vcl.TLabel SumHoursCol5Label;
		public Borland.Vcl.TLabel SumMoneyCol5Label;
		public Borland.Vcl.TLabel TotalSumHoursLabel;
		public Borland.Vcl.TLabel TotalSumMoneyLabel;
		public Borland.Vcl.TLabel TotalSumMoneyLastYearLabel;
		public Borland.Vcl.TLabel Label8;
		public Borland.Vcl.TShape Shape7;
		public Borland.Vcl.TShape Shape8;
		/// <summary>
		/// Budget grid whose columns 2 to 6 carry the staff columns; UpdateBudgetColumn sets each
		/// of those captions to the signature of the staff member shown in it.
		/// </summary>
		public MvEndlessControlUnit.TMvEndless BudgetMvEndless;
		public MvModelViewControlsUnit.TStrMvEdit CodeStrMvEdit;
		public MvModelViewControlsUnit.TStrMvEdit OperationStrMvEdit;
		/// <summary>
		/// Time1 to Time5 are rebound by UpdateBudgetColumn to "budget-grid/&lt;guid&gt;" of the
		/// staff member in that column, or unbound and disabled when the column is empty.
		/// </summary>
		public MvModelViewControlsUnit.TFloatMvEdit Time1FloatMvEdit;
		public MvModelViewControlsUnit.TFloatMvEdit Time2FloatMvEdit;
		public MvModelViewControlsUnit.TFloatMvEdit Time3FloatMvEdit;
		public MvModelViewControlsUnit.TFloatMvEdit Time4FloatMvEdit;
		public MvModelViewControlsUnit.TFloatMvEdit Time5FloatMvEdit;
		public MvModelViewControlsUnit.TFloatMvEdit SumTimeFloatMvEdit;
		public MvModelViewControlsUnit.TFloatMvEdit SumMoneyFloatMvEdit;
		public MvModelViewControlsUnit.TFloatMvEdit SumMoneyLastYearFloatMvEdit;
		public MvModelViewControlsUnit.TMvMemo AnnotationMvMemo;
		/// <summary>
		/// Tariff1 to Tariff5 are bound to "tariff-floatedit[&lt;row&gt;]" of the staff grid row in
		/// which the column's staff member was found.
		/// </summary>
		public MvModelViewControlsUnit.TFloatMvEdit Tariff1FloatMvEdit;
		public MvModelViewControlsUnit.TFloatMvEdit Tariff2FloatMvEdit;
		public MvModelViewControlsUnit.TFloatMvEdit Tariff3FloatMvEdit;
		public MvModelViewControlsUnit.TFloatMvEdit Tariff4FloatMvEdit;
		public MvModelViewControlsUnit.TFloatMvEdit Tariff5FloatMvEdit;
		public MvModelViewControlsUnit.TStrMvEdit StartDateStrMvEdit;
		public MvModelViewControlsUnit.TStrMvEdit EndDateStrMvEdit;
		public Borland.Vcl.TButton addPostionBUtton;
		public Borland.Vcl.TButton DeleteButton;
		public MvModelViewControlsUnit.TDateMvEdit ElectedEndDateMvEdit;
		public Borland.Vcl.TLabel Label2;
		/// <summary>
		/// Init shows this panel instead of enabling MultiUserCheckBox when multi-user is on but
		/// the file is a bureau file.
		/// </summary>
		public Borland.Vcl.TPanel BureauInfo_Panel;
		public Borland.Vcl.TLabel Bureau_MultiUser_Info_Label;
		public Borland.Vcl.TImage Info_Image;
		public MvModelViewControlsUnit.TMvCheckBox LockSignedNodesMvCheckBox;
		public Borland.Vcl.TMemo LockInfo_Memo;
		public MvModelViewControlsUnit.TStrMvEdit AssignStaff_MNENo_StrMvEdit;
		/// <summary>
		/// Visible only when the active storage language is "DAN"; its fee edits are kept in step
		/// by the two fee change handlers.
		/// </summary>
		public Borland.Vcl.TPanel StanKort_Panel;
		public Borland.Vcl.TLabel audit_fees_Label;
		public Borland.Vcl.TLabel Label10;
		public Borland.Vcl.TLabel Label11;
		/// <summary>
		/// audit_fees_FloatMvEdit, fee_for_other_tasks_FloatMvEdit and fee_in_total_FloatMvEdit map
		/// to the "audit-fees", "fee-for-other-tasks" and "fee-in-total" models that the change
		/// handlers combine.
		/// </summary>
		public MvModelViewControlsUnit.TFloatMvEdit audit_fees_FloatMvEdit;
		public MvModelViewControlsUnit.TFloatMvEdit fee_for_other_tasks_FloatMvEdit;
		public MvModelViewControlsUnit.TFloatMvEdit fee_in_total_FloatMvEdit;
		/// <summary>
		/// Ratio M/D from the most recent ChangeScale call, e.g. 144/96 = 1.5; InitGui resets it to
		/// 1.
		/// </summary>
		internal double FScaleRatio;
		/// <summary>
		/// Set in InitGui and cast to TAuditStorageUnit everywhere, so InitGui must run before any
		/// event handler that reads it.
		/// </summary>
		internal BaseAppStorageUnit.TBaseAppStorageUnit FAppStorageUnit;
		/// <summary>
		/// Form model passed to InitGui; the fee handlers look up their models under it and Init
		/// derives the view's base address from it.
		/// </summary>
		internal MvAssignmentEntryUnit.TMvAssignmentEntryModel FFormData;
		/// <summary>
		/// Created in InitGui with MainTopPanel as its parent; Init sizes the panel from it.
		/// </summary>
		internal TopPanelFrameUnit.TTopPanel_Frame TopPanel_Frame;
		/// <summary>
		/// Created in InitGui inside ExtentPanel; Init sets ExtentPanel.Height from its Init
		/// result.
		/// </summary>
		internal ExtentEndlessFrameUnit.TExtentEndlessFrame EndlessCheckList_Frame;
		/// <summary>
		/// Zero-based index of the staff member shown in the first budget column. The move buttons
		/// change it by one, SetButtonStatus keeps it within range, and the column sums and
		/// bindings are offset by it.
		/// </summary>
		internal int FStartIndex;
		/// <summary>
		/// Number of staff members in the budget, re-read from the model in InitGui and
		/// UpdateAssignmentStaffColumns; SetButtonStatus and UpdateBudgetColumn compare against it.
		/// </summary>
		internal int FNoOfAssignmentStaff;

		/// <summary>
		/// Carries the target tree root and the merging user's name into the static helpers
		/// DocumentAttachedInTree and UserFileName during one Merge call.
		/// </summary>
		private struct Merges {
			internal MvModelUnit.TMd LTargetTreeMd;
			internal string AUserName;
		}

		/// <summary>
		/// Constructs only the VCL frame; the storage, model view and sub-frames are wired later by
		/// InitGui.
		/// </summary>
		public TMvAssignmentEntryFrame(System.ComponentModel.Component AOwner)
			: base(AOwner) {
		}

		/// <summary>
		/// Forces the unit's class constructor to run before this type is first used.
		/// </summary>
		static TMvAssignmentEntryFrame() {
			RuntimeHelpers.RunClassConstructor(typeof(Units.MvAssignmentEntryViewUnit).TypeHandle);
		}

		public void MultiUserTabSheetHide(object Sender) {
		}

		/// <summary>
		/// Logs start and end with the active storage unit, and calls Complete with a confirmation
		/// text so that the user can still cancel with the Yes/Cancel dialog.
		/// </summary>
		public void CompleteBtnClick(object Sender) {
			{
				LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{720793BE-9088-4834-B62B-EC0DD16D297B}", LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "TMvAssignmentEntryFrame.CompleteBtnClick START [" + AuditBasicUnit.TAuditBasic.StorageUnitToString(AuditBasicUnit.TAuditBasic.fd.bmj, AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit) + "]");
				Complete("Filen kommer att återställas. Eventuella utdelade filer, som är kopplade till denna klientfil, kommer samtidigt att tas bort. Vill du fortsätta?");
				LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{C413E3C1-3419-4C57-92CD-0E759098430C}", LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "TMvAssignmentEntryFrame.CompleteBtnClick END [" + AuditBasicUnit.TAuditBasic.StorageUnitToString(AuditBasicUnit.TAuditBasic.fd.bmj, AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit) + "]");
			}
		}

		/// <summary>
		/// Keeps the multi-user tab's visibility in line with the checkbox; InitGui applies the
		/// same rule from the stored "multiuser-chkbox" model.
		/// </summary>
		public void MultiUserCheckBoxClick(object Sender) {
			MultiUserTabSheet.TabVisible = MultiUserCheckBox.Checked;
		}

		/// <summary>
		/// Merges the distributed copies back; MergeFiles returns false only when the shared-file
		/// dialog reports Complete as false.
		/// </summary>
		public void MergeBtnClick(object Sender) {
			{
				LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{6EFE82C4-D207-4AF2-B852-365C51431CE3}", LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "TMvAssignmentEntryFrame.MergeBtnClick START [" + AuditBasicUnit.TAuditBasic.StorageUnitToString(AuditBasicUnit.TAuditBasic.fd.bmj, AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit) + "]");
				// In that case the merged file is shared out again at once, with HideFileListDlg
				// true so that the file-name dialog is skipped.
				if (!MergeFiles()) {
					Share(true);
				}

				LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{D2C53FA1-C1D2-4B20-A8CF-9E2EA9463EE9}", LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "TMvAssignmentEntryFrame.MergeBtnClick END [" + AuditBasicUnit.TAuditBasic.StorageUnitToString(AuditBasicUnit.TAuditBasic.fd.bmj, AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit) + "]");
			}
		}

		/// <summary>
		/// Rebuilds the user list and sets the share buttons from the shared state; Complete calls
		/// it with a null Sender to refresh the tab after unsharing.
		/// </summary>
		public void MultiUserTabSheetShow(object Sender) {
			AuditStorageUnit.TAuditStorageUnit LAppStorageUnit = (AuditStorageUnit.TAuditStorageUnit) FAppStorageUnit;
			PrepareUserList();
			ShareBtn.Enabled = !LAppStorageUnit.AuditManager.AccessManager.FileShared();
			MergeBtn.Enabled = LAppStorageUnit.AuditManager.AccessManager.FileShared();
			CompleteBtn.Enabled = LAppStorageUnit.AuditManager.AccessManager.FileShared();
			// While the file is shared, topic-to-user assignments are read-only, because each copy
			// has already been written with its own access list.
			MultiUserFrame.ReadOnly = LAppStorageUnit.AuditManager.AccessManager.FileShared();
		}

		public void ShareBtnClick(object Sender) {
			{
				LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{ED01A172-C5E2-4C4C-BC78-E177F9141EB4}", LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "TMvAssignmentEntryFrame.ShareBtnClick START [" + AuditBasicUnit.TAuditBasic.StorageUnitToString(AuditBasicUnit.TAuditBasic.fd.bmj, AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit) + "]");
				// Passing false shows the file-name dialog before any copies are written.
				Share(false);
				LogNetUnit.TLog.Msg(LogNetUnit.TLog.ev.bmb, "{42C9BBC7-A2D9-4046-A574-D047F8B0FF71}", LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "TMvAssignmentEntryFrame.ShareBtnClick END [" + AuditBasicUnit.TAuditBasic.StorageUnitToString(AuditBasicUnit.TAuditBasic.fd.bmj, AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit) + "]");
			}
		}

		public void SetHintText(object Sender) {
			string LText = (Sender as MvModelViewControlsUnit.TStrMvEdit).Text;
			(Sender as MvModelViewControlsUnit.TStrMvComboBox).Hint = LText;
		}

		/// <summary>
		/// Normalises the personal code through CheckSsn, which can change LText by ref, and writes
		/// the result to the model at the edit's address instead of to the edit.
		/// </summary>
		public void AssignStaff_PersCodeNo_StrMvEditChange(object Sender) {
			MvModelUnit.TMd LModel;
			string LText = (Sender as MvModelViewControlsUnit.TStrMvEdit).Text;
			LModel = AssignmentEntryModelView.GetModel((Sender as MvModelViewControlsUnit.TStrMvEdit).Address);
			SSNNumberUnit.Units.SSNNumberUnit.CheckSsn(ref LText, false);
			((object) LModel as MvModelUnit.TStrMd).Value = LText;
		}

		/// <summary>
		/// Staff rows are deleted without confirmation, unlike budget rows, which
		/// BudgetMvEndlessDeleteEndlessRow asks about first.
		/// </summary>
		public bool AssignmentStaff_MvEndlessDeleteEndlessRow(object Sender, int Row) {
			return true;
		}

		/// <summary>
		/// Initials are stored in upper case whatever the user typed.
		/// </summary>
		public void AssignStaff_Initials_StrMvEditExit(object Sender) {
			AssignStaff_Initials_StrMvEdit.Text = Borland.Vcl.Units.SysUtils.AnsiUpperCase(AssignStaff_Initials_StrMvEdit.Text);
		}

		/// <summary>
		/// Pairs the first name just edited with the surname model of the same grid row, so that
		/// UpdateSign can derive initials once both are present.
		/// </summary>
		public void AssignStaff_FirstName_StrMvEditExit(object Sender) {
			MvModelUnit.TStrMd LSurname;
			LSurname = (MvModelUnit.TStrMd) AssignmentEntryModelView.GetModel("assignmentstaff-model-endless/surname-edit[" + Borland.Vcl.Units.SysUtils.IntToStr(AssignmentStaff_MvEndless.Row) + "]");
			UpdateSign(AssignStaff_FirstName_StrMvEdit.Text, LSurname.Value);
		}

		/// <summary>
		/// Mirror of the first-name handler: takes the first name from the model of the current row
		/// and the surname from the edit.
		/// </summary>
		public void AssignStaff_Surname_StrMvEditExit(object Sender) {
			MvModelUnit.TStrMd LFirstName;
			LFirstName = (MvModelUnit.TStrMd) AssignmentEntryModelView.GetModel("assignmentstaff-model-endless/first-name-edit[" + Borland.Vcl.Units.SysUtils.IntToStr(AssignmentStaff_MvEndless.Row) + "]");
			UpdateSign(LFirstName.Value, AssignStaff_Surname_StrMvEdit.Text);
		}

		/// <summary>
		/// Signs with the initials stored in the current staff row, read from the model rather than
		/// from the edit.
		/// </summary>
		public void UpdateSignAndDateClick(object Sender) {
			MvModelUnit.TStrMd LInitials;
			LInitials = (MvModelUnit.TStrMd) AssignmentEntryModelView.GetModel("assignmentstaff-model-endless/initials-edit[" + Borland.Vcl.Units.SysUtils.IntToStr(AssignmentStaff_MvEndless.Row) + "]");
			SigningUtilsUnit.TSign.SetSignumAndDate(SigningUtilsUnit.TSign.xb.cdz, LInitials.Value);
		}

		/// <summary>
		/// SetButtonStatus disables this button when FStartIndex is 0, so the index only drops
		/// while it is positive. The bindings are refreshed before the sums because both use the
		/// new FStartIndex.
		/// </summary>
		public void MoveLeftSpeedButtonClick(object Sender) {
			BudgetMvEndless.SetFocus();
			FStartIndex--;
			SetButtonStatus();
			UpdateAssignmentStaffColumns();
			CalculateColumnSums();
		}

		/// <summary>
		/// The button is enabled only while more than five staff remain from FStartIndex, which
		/// keeps the last window full.
		/// </summary>
		public void MoveRightSpeedButtonClick(object Sender) {
			BudgetMvEndless.SetFocus();
			FStartIndex++;
			SetButtonStatus();
			UpdateAssignmentStaffColumns();
			CalculateColumnSums();
		}

		/// <summary>
		/// The dialog returns an empty string when no position is entered. Otherwise the trailing
		/// blank item is removed, the new position appended and a blank appended again, e.g. [...,
		/// "Sekreterare (Sek)", " "] becomes [..., "Sekreterare (Sek)", new, ""].
		/// </summary>
		public void addPostionBUttonClick(object Sender) {
			string AStr;
			AStr = AddPositionDlgUnit.TAddPositionDlg.ShowDlg(AddPositionDlgUnit.TAddPositionDlg.xd.ceb);
			if (!string.IsNullOrEmpty(AStr)) {
				AssignStaff_Position_StrMvComboBox.Items.Delete(AssignStaff_Position_StrMvComboBox.Items.Count - 1);
				AssignStaff_Position_StrMvComboBox.Items.Add(AStr);
				AssignStaff_Position_StrMvComboBox.Items.Add("");
			}

		}

		/// <summary>
		/// Removes the item just before the trailing blank, i.e. the last position appended, or the
		/// last fixed position when none was added.
		/// </summary>
		public void DeleteButtonClick(object Sender) {
			AssignStaff_Position_StrMvComboBox.Items.Delete(AssignStaff_Position_StrMvComboBox.Items.Count - 2);
		}

		/// <summary>
		/// Switching tabs copies the current staff into the budget model first, so that the budget
		/// columns, their bindings and sums reflect staff edited on another tab.
		/// </summary>
		public void AssignmetEntry_PageControlChange(object Sender) {
			AuditStorageUnit.TAuditStorageUnit LAppStorageUnit;
			LAppStorageUnit = (AuditStorageUnit.TAuditStorageUnit) FAppStorageUnit;
			SetButtonStatus();
			MvAssignmentEntryUnit.TMvAssignmentEntryModel.UpdateAssignmentStaffInBudget(LAppStorageUnit);
			UpdateAssignmentStaffColumns();
			CalculateColumnSums();
			// Moves focus to the first control of the frame after the refresh.
			SelectFirst();
		}

		public void TabSheet3Hide(object Sender) {
		}

		/// <summary>
		/// Any change reported by the model view recomputes the visible column sums and totals.
		/// </summary>
		public void AssignmentEntryModelViewUpdated(MvViewUnit.TView View, MvModelUnit.IObserverMessage Msg) {
			CalculateColumnSums();
		}

		/// <summary>
		/// Only when leaving the multi-user tab, focus goes to the first enabled of Share and
		/// Merge, and otherwise to the topic tree; AllowChange is never altered.
		/// </summary>
		public void AssignmetEntry_PageControlChanging(object Sender, ref bool AllowChange) {
			if (AssignmetEntry_PageControl.ActivePage == MultiUserTabSheet) {
				if (ShareBtn.Enabled) {
					ShareBtn.SetFocus();
				}
				else {
					if (MergeBtn.Enabled) {
						MergeBtn.SetFocus();
					}
					else {
						MultiUserFrame.TopicsTreeView.SetFocus();
					}
				}

			}

		}

		/// <summary>
		/// The setting changes which controls count as locked, so the user control handler is told
		/// to re-evaluate activation.
		/// </summary>
		public void LockSignedNodesMvCheckBoxClick(object Sender) {
			((AuditStorageUnit.TAuditStorageUnit) FAppStorageUnit).UserControlHandler.ActivationChanged();
		}

		/// <summary>
		/// Budget rows are deleted only when the user answers Yes; No or closing the dialog keeps
		/// the row.
		/// </summary>
		public bool BudgetMvEndlessDeleteEndlessRow(object Sender, int Row) {
			string AMsgStr;
			int LResult;
			bool result;
			result = false;
			AMsgStr = "Vill du ta bort raden?";
			LResult = AuditMessageDlg.Units.AuditMessageDlg.AuMessageDlg(AMsgStr, Borland.Vcl.TMsgDlgType.mtConfirmation, new Borland.Vcl.TMsgDlgBtn[] {Borland.Vcl.TMsgDlgBtn.mbYes, Borland.Vcl.TMsgDlgBtn.mbNo}, 0);
			if (LResult == Borland.Vcl.Units.Controls.mrYes) {
				result = true;
			}

			return result;
		}

		public void AssignStaff_MNENo_StrMvEditExit(object Sender) {
		}

		/// <summary>
		/// Keeps fee-in-total as the sum of the two fee models, e.g. 1000 + 250 = 1250. It reads
		/// the model values rather than the edit text and does nothing when no total model exists.
		/// </summary>
		public void audit_fees_FloatMvEditChange(object Sender) {
			if (FFormData.FindModel("fee-in-total", false) != null) {
				((MvModelUnit.TFloatMd) FFormData.FindModel("fee-in-total", false)).Value = ((MvModelUnit.TFloatMd) FFormData.FindModel("audit-fees", false)).Value + ((MvModelUnit.TFloatMd) FFormData.FindModel("fee-for-other-tasks", false)).Value;
			}

		}

		/// <summary>
		/// Same sum with the operands in the other order, so either fee edit keeps the total
		/// current.
		/// </summary>
		public void fee_for_other_tasks_FloatMvEditChange(object Sender) {
			if (FFormData.FindModel("fee-in-total", false) != null) {
				((MvModelUnit.TFloatMd) FFormData.FindModel("fee-in-total", false)).Value = ((MvModelUnit.TFloatMd) FFormData.FindModel("fee-for-other-tasks", false)).Value + ((MvModelUnit.TFloatMd) FFormData.FindModel("audit-fees", false)).Value;
			}

		}

		/// <summary>
		/// Turns a shared file back into an ordinary one: it clears the share data, saves the
		/// storage under its pre-share file name and moves the shared copy to the backup folder.
		/// Nothing happens when the file is not shared.
		/// </summary>
		internal void Complete(string MessageString) {
			AuditStorageUnit.TAuditStorageUnit LAppStorageUnit;
			ReMultiUser.TAccessManager LAccessManager;
			int pos;
			string OriginalPath, OriginalFile, DestFile;
			string TempStr;
			LAppStorageUnit = (AuditStorageUnit.TAuditStorageUnit) FAppStorageUnit;
			if (LAppStorageUnit.AuditManager.AccessManager.FileShared()) {
				// An empty MessageString skips the confirmation, which MergeFiles relies on when
				// it completes automatically after a full merge.
				if (!string.IsNullOrEmpty(MessageString)) {
					if (AuditMessageDlg.Units.AuditMessageDlg.AuMessageDlg(MessageString, Borland.Vcl.TMsgDlgType.mtConfirmation, new Borland.Vcl.TMsgDlgBtn[] {Borland.Vcl.TMsgDlgBtn.mbYes, Borland.Vcl.TMsgDlgBtn.mbCancel}, 0) != Borland.Vcl.Units.Controls.mrYes) {
						return;
					}

				}

				// The finally block pops the cursor and returns the navigation view to its default
				// page even when a step fails.
				ScreenCursorStackUnit.Units.ScreenCursorStackUnit.PushScreenCursor(Borland.Vcl.Units.Controls.crHourGlass);
				try {
					// The lock is released before the file is renamed and rewritten under another
					// name.
					LAppStorageUnit.UnlockFile();
					LAccessManager = LAppStorageUnit.AuditManager.AccessManager;
					// Clearing both guids makes the saved file no longer count as shared.
					LAccessManager.OwnerGuid = "";
					LAccessManager.ShareGuid = "";
					OriginalPath = LAppStorageUnit.FileName;
					OriginalFile = Borland.Vcl.Units.SysUtils.ExtractFileName(LAppStorageUnit.FileName);
					// The storage takes its pre-share name in the same folder; OriginalFileName is
					// cleared afterwards so that the restored file holds no link back.
					LAppStorageUnit.FileName = Borland.Vcl.Units.SysUtils.ExtractFilePath(LAppStorageUnit.FileName) + LAccessManager.OriginalFileName;
					LAccessManager.OriginalFileName = "";
					AuditAppUnit.Units.AuditAppUnit.AuditApp.WriteAll(true, false, LAppStorageUnit, false);
					// DestFile is the name before the first occurrence of the extension, e.g.
					// "client.xyz" with ".xyz" at Pos 7 gives Substring(0, 6) = "client"; Max
					// guards against Pos returning 0.
					TempStr = Borland.Vcl.Units.SysUtils.ExtractFileExt(OriginalFile);
					pos = Borland.Delphi.Units.System.Pos(TempStr, OriginalFile);
					DestFile = (OriginalFile ?? "").Substring(0, System.Math.Max(pos - 1, 0));
					// Any older backup with the same base name is deleted first, so the rename
					// that follows can take that name.
					Borland.Vcl.Units.SysUtils.DeleteFile(RePaths.Units.RePaths.GetBackupPath2(true) + DestFile + AuditAppRes.Properties.Resources.MvAssignmentEntryView_FileShareBackupExtension);
					Borland.Vcl.Units.SysUtils.RenameFile(OriginalPath, RePaths.Units.RePaths.GetBackupPath2(true) + Borland.Vcl.Units.SysUtils.ChangeFileExt(OriginalFile, AuditAppRes.Properties.Resources.MvAssignmentEntryView_FileShareBackupExtension));
					// Removes the no-access suffix from the main form header and unlocks the view
					// now that the file is editable again.
					AuditAppUnit.Units.AuditAppUnit.NewMainForm.HeaderText = Borland.Vcl.Units.SysUtils.StringReplace(AuditAppUnit.Units.AuditAppUnit.NewMainForm.HeaderText, " (Ingen åtkomst)", "", default(Borland.Vcl.TReplaceFlags));
					AuditAppUnit.Units.AuditAppUnit.NewMainForm.ViewLocked = false;
					MultiUserTabSheetShow(null);
				}
				finally {
					NavigationViewInterface.TNavigationViewServices.NavigationView.SetDefaultPage();
					ScreenCursorStackUnit.Units.ScreenCursorStackUnit.PopScreenCursor();
				}

			}

		}

		/// <summary>
		/// Merges every shared copy listed in the shared-file dialog back into the open storage. It
		/// returns true when the dialog is cancelled or the file is not shared, and otherwise the
		/// dialog's Complete flag.
		/// </summary>
		internal bool MergeFiles() {
			bool Result;
			AuditStorageUnit.TAuditStorageUnit LSourceAppStorage = null;
			AuditStorageUnit.TAuditStorageUnit LTargetAppStorage;
			int i, j;
			TMergeFiles LMergeFiles;
			Borland.Vcl.TObjectList LTopicListTarget;
			Borland.Vcl.TObjectList LTopicListSource;
			SharedFileListFormUnit.TSharedFormResObj SharedForm;
			int pos;
			string TempStr;
			// ShareGuid stays empty when the storage has no access manager, which skips the whole
			// merge and leaves Result true.
			string ShareGuid = "";
			string OriginalFile, DestFile;
			Result = true;
			SharedForm = null;
			LTopicListTarget = null;
			LTopicListSource = null;
			ScreenCursorStackUnit.Units.ScreenCursorStackUnit.PushScreenCursor(Borland.Vcl.Units.Controls.crHourGlass);
			LMergeFiles = new TMergeFiles();
			try {
				TempStr = "";
				LTargetAppStorage = (AuditStorageUnit.TAuditStorageUnit) FAppStorageUnit;
				if (LTargetAppStorage.AccessManager != null) {
					ShareGuid = LTargetAppStorage.AccessManager.ShareGuid;
					TempStr = Borland.Vcl.Units.SysUtils.ChangeFileExt(LTargetAppStorage.AccessManager.OriginalFileName, "");
				}

				if (!string.IsNullOrEmpty(ShareGuid)) {
					// A null result means the dialog was cancelled; true is returned so that
					// MergeBtnClick does not share again.
					SharedForm = SharedFileListFormUnit.TSharedFileListForm.ShowDlg(SharedFileListFormUnit.TSharedFileListForm.wv.cdt, LTargetAppStorage);
					if (SharedForm != null) {
						Result = SharedForm.Complete;
					}
					else {
						Result = true;
						return Result;
					}

					// The open storage itself is skipped by a case-insensitive name match, so only
					// the other users' copies are merged.
					if ((SharedForm != null) && (SharedForm.FileList.Count != 0)) {
						for (i = 0; i <= SharedForm.FileList.Count - 1; i++) {
							if (!Borland.Vcl.Units.SysUtils.SameText(SharedForm.FileList.get_Strings(i), LTargetAppStorage.FileName)) {
								LMergeFiles.Add().FileName = SharedForm.FileList.get_Strings(i);
							}

						}

						// Each copy is opened exclusively. On failure an error is shown and the
						// merge stops; the remaining copies stay unmarked, so AllCompleted is
						// false and Complete is not called.
						for (i = 0; i <= LMergeFiles.Count - 1; i++) {
							try {
								if (!AuditAppUnit.Units.AuditAppUnit.AuditApp.ReadExclusiveStorage(LMergeFiles[i].FileName, out LSourceAppStorage, false)) {
									CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.Error, 10234, Borland.Vcl.Units.SysUtils.Format("Sammanslagningen kommer att avbrytas. Kan ej öppna filen %0:S.", new object[] {Borland.Vcl.Units.SysUtils.ExtractFileName(LMergeFiles[i].FileName)}), "", "");
									return Result;
								}

								// Application lists are read fresh for each copy, so rows merged
								// from an earlier copy are already in the target list before this
								// copy is processed.
								LTopicListTarget = ReadApplicationList(LTargetAppStorage);
								LTopicListSource = ReadApplicationList(LSourceAppStorage);
								// Only topics the copy's access manager grants are moved, each
								// tagged with the user name used in renamed attachment files.
								for (j = 0; j <= LSourceAppStorage.AccessManager.Count - 1; j++) {
									if (LSourceAppStorage.AccessManager.HasAccess(j)) {
										Merge(LSourceAppStorage, LTargetAppStorage, LSourceAppStorage.AccessManager[j].TopicGuid, LSourceAppStorage.AccessManager[j].UserName, LTopicListTarget, LTopicListSource);
									}

								}

								WriteApplicationList(LTopicListTarget, LTargetAppStorage);
								LTopicListTarget.Free();
								LTopicListSource.Free();
								// Work papers are added, deleted and copied in that order; a false
								// return from any step aborts the merge with the current Result
								// and leaves this copy unmarked.
								if (!HandelWpDoc_Add(LSourceAppStorage, LTargetAppStorage, MvNavigationTreeUnit.TWpMdTypeSet.wmtWp)) {
									return Result;
								}

								if (!HandelWpDoc_Delete(LSourceAppStorage, LTargetAppStorage, MvNavigationTreeUnit.TWpMdTypeSet.wmtWp)) {
									return Result;
								}

								if (!HandelWpDoc_Copy(LSourceAppStorage, LTargetAppStorage, MvNavigationTreeUnit.TWpMdTypeSet.wmtWp)) {
									return Result;
								}

								HandelAptaQuery(LSourceAppStorage, LTargetAppStorage);
								// Only copies marked completed are saved back and moved to the
								// backup folder below.
								LMergeFiles[i].Result = TMergeResult.mrCompleted;
							}
							finally {
								// The exclusive storage of the copy is released whether its merge
								// succeeded or not.
								if (LSourceAppStorage != null) {
									AuditAppUnit.Units.AuditAppUnit.AuditApp.DeleteExclusiveStorage(LSourceAppStorage);
								}

							}

						}

					}

				}

				// The target is saved once, after all copies, and only when at least one was
				// merged.
				if (LMergeFiles.CompletedCount > 0) {
					AuditAppUnit.Units.AuditAppUnit.AuditApp.WriteAll(true, false, FAppStorageUnit, false);
					for (i = 0; i <= LMergeFiles.Count - 1; i++) {
						if ((LMergeFiles[i].Result == TMergeResult.mrCompleted) && (SharedForm != null)) {
							TempStr = Borland.Vcl.Units.SysUtils.ExtractFileExt(LMergeFiles[i].FileName);
							OriginalFile = Borland.Vcl.Units.SysUtils.ExtractFileName(LMergeFiles[i].FileName);
							pos = Borland.Delphi.Units.System.Pos(TempStr, OriginalFile);
							DestFile = (OriginalFile ?? "").Substring(0, System.Math.Max(pos - 1, 0));
							// The same base-name rule as in Complete; an existing backup is
							// removed before the merged copy is moved there.
							Borland.Vcl.Units.SysUtils.DeleteFile(RePaths.Units.RePaths.GetBackupPath2(true) + DestFile + AuditAppRes.Properties.Resources.MvAssignmentEntryView_FileShareBackupExtension);
							Borland.Vcl.Units.SysUtils.RenameFile(LMergeFiles[i].FileName, RePaths.Units.RePaths.GetBackupPath2(true) + DestFile + AuditAppRes.Properties.Resources.MvAssignmentEntryView_FileShareBackupExtension);
						}

					}

				}

			}
			finally {
				ScreenCursorStackUnit.Units.ScreenCursorStackUnit.PopScreenCursor();
				// Completion runs without a prompt only when the dialog was shown and every listed
				// copy merged; an early return still reaches this block.
				if (LMergeFiles.AllCompleted() && (SharedForm != null)) {
					Complete("");
				}

				LMergeFiles.Free();
			}

			return Result;
		}

		/// <summary>
		/// Writes one copy of the storage per topic user, each with that user's OwnerGuid and file
		/// name, then moves the original file to the backup folder. HideFileListDlg skips the
		/// file-name dialog, as used after an incomplete merge.
		/// </summary>
		internal void Share(bool HideFileListDlg = false) {
			int i;
			ShareFileNamesFormUnit.TShareFileNamesForm ShareFileNamesForm;
			AuditStorageUnit.TAuditStorageUnit AppStorage;
			bool DoNext;
			bool DoShare;
			string SourcePath;
			string TempStr;
			int pos;
			string OriginalPath;
			string NewFileName = default;
			string OriginalFileName = default;
			// Sharing needs a start of financial year, a company id number and more than one staff
			// user; otherwise an error is shown and nothing is written.
			if (string.IsNullOrEmpty(CompDataUnit.TCompData.GetStartFinancialYear(FAppStorageUnit, 1)) || string.IsNullOrEmpty(CompDataUnit.TCompData.GetCompanyIdNo(FAppStorageUnit)) || (MultiUserFrame.Users.Count <= 1)) {
				CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.Error, 1414, "Org. nr, räkenskapsår samt uppdragsbemanning måste finnas innan fildelning kan ske.", "", "");
			}
			else {
				SourcePath = "";
				DoShare = false;
				AppStorage = (AuditStorageUnit.TAuditStorageUnit) FAppStorageUnit;
				// The form is owned by this frame and freed in the finally block, including on the
				// early returns.
				ShareFileNamesForm = new ShareFileNamesFormUnit.TShareFileNamesForm(this);
				try {
					for (i = 0; i <= MultiUserFrame.Topics.Count - 1; i++) {
						ShareFileNamesForm.Files.Add(MultiUserFrame.Topics[i].UserName, MultiUserFrame.Topics[i].UserGuid);
					}

					// Files is filled from every topic's user; fewer than two entries there stops
					// the share.
					if (ShareFileNamesForm.Files.Count < 2) {
						CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.Error, 1371, "Någon utdelning av uppdraget har inte gjorts. Utdelning måste ske till MINST två personer.", "", "");
						return;
					}

					// The current state is saved first, and the share is abandoned if that save
					// fails.
					if (!AuditAppUnit.Units.AuditAppUnit.AuditApp.WriteAll(true, false, FAppStorageUnit, false)) {
						return;
					}

					ShareFileNamesForm.FileName = Borland.Vcl.Units.SysUtils.ExtractFileName(AppStorage.FileName);
					if (HideFileListDlg || (ShareFileNamesForm.ShowModal() == Borland.Vcl.Units.Controls.mrOk)) {
						// A new share guid and the share time are stamped before the copies are
						// written; Merge later compares attachment LastUpdated values against this
						// ShareDate.
						AppStorage.AccessManager.ShareGuid = AuditBasicUnit.TAuditBasic.CreateGUID(false);
						AppStorage.AccessManager.ShareDate = Borland.Vcl.Units.SysUtils.Now();
						AppStorage.AccessManager.OriginalFileName = Borland.Vcl.Units.SysUtils.ExtractFileName(AppStorage.FileName);
						SourcePath = Borland.Vcl.Units.SysUtils.ExtractFilePath(AppStorage.FileName);
						// The current OwnerGuid is kept in TempStr and restored after the loop,
						// because the loop overwrites it for each copy.
						TempStr = AppStorage.AccessManager.OwnerGuid;
						for (i = 0; i <= ShareFileNamesForm.Files.Count - 1; i++) {
							AppStorage.AccessManager.OwnerGuid = ShareFileNamesForm.Files[i].UserGuid;
							AppStorage.FileName = SourcePath + ShareFileNamesForm.Files[i].FileName;
							// Each copy is written without a locking file; an existing file is
							// replaced only when AskMsg returns 0.
							AppStorage.StorageUnit.FileStorage.UseLockingFile = false;
							DoNext = true;
							if (Borland.Vcl.Units.SysUtils.FileExists(AppStorage.FileName)) {
								DoNext = CYVEVIAMessagesUnit.TMEPMessages.AskMsg(229, Borland.Vcl.Units.SysUtils.Format("Filen %0:S finns redan. Vill du ersätta den befintliga filen?", new object[] {Borland.Vcl.Units.SysUtils.ExtractFileName(AppStorage.FileName)}), 0) == 0;
							}

							if (DoNext) {
								AuditAppUnit.Units.AuditAppUnit.AuditApp.WriteAll(true, false, FAppStorageUnit, false);
							}

						}

						// The storage returns to its original name and owner before the backup
						// names are derived.
						AppStorage.FileName = SourcePath + AppStorage.AccessManager.OriginalFileName;
						AppStorage.AccessManager.OwnerGuid = TempStr;
						TempStr = Borland.Vcl.Units.SysUtils.ExtractFileExt(AppStorage.AccessManager.OriginalFileName);
						pos = Borland.Delphi.Units.System.Pos(TempStr, AppStorage.AccessManager.OriginalFileName);
						// OriginalPath is the base name without extension, with the same Pos rule
						// as in Complete.
						OriginalPath = (AppStorage.AccessManager.OriginalFileName ?? "").Substring(0, System.Math.Max(pos - 1, 0));
						Borland.Vcl.Units.SysUtils.DeleteFile(RePaths.Units.RePaths.GetBackupPath2(true) + OriginalPath + AuditAppRes.Properties.Resources.MvAssignmentEntryView_FileShareBackupExtension);
						NewFileName = Borland.Vcl.Units.SysUtils.ExtractFilePath(AppStorage.FileName) + AppStorage.AccessManager.OriginalFileName;
						// OriginalFileName here is the backup target: the original name with the
						// backup extension in the backup folder.
						OriginalFileName = RePaths.Units.RePaths.GetBackupPath2(true) + Borland.Vcl.Units.SysUtils.ChangeFileExt(AppStorage.AccessManager.OriginalFileName, AuditAppRes.Properties.Resources.MvAssignmentEntryView_FileShareBackupExtension);
						DoShare = true;
						AuditAppUnit.Units.AuditAppUnit.NewMainForm.AnalyticSendSingleEvent("FileShare", "FileIsShared", Borland.Vcl.Units.SysUtils.IntToStr(ShareFileNamesForm.Files.Count), "");
					}

				}
				finally {
					ShareFileNamesForm.Free();
				}

				// The original file is unlocked, a delete-all command is queued and the original
				// is renamed into the backup folder, so only the per-user copies remain in the
				// source folder.
				if (DoShare) {
					AppStorage.StorageUnit.FileStorage.UseLockingFile = false;
					AppStorage.UnlockFile();
					AuditAppUnit.Units.AuditAppUnit.AuditApp.EnqueueCommand("DeleteAllCommand");
					Borland.Vcl.Units.SysUtils.RenameFile(NewFileName, OriginalFileName);
				}

			}

		}

		/// <summary>
		/// For access items flagged NewItem, the work paper with that topic guid is copied from the
		/// copy into the target with the final flag true; the first failed copy ends the loop.
		/// </summary>
		internal bool HandelWpDoc_Add(AuditStorageUnit.TAuditStorageUnit SourceAppStorage, AuditStorageUnit.TAuditStorageUnit TargetAppStorage, MvNavigationTreeUnit.TWpMdTypeSet WpMdTypeSet) {
			int i;
			WordProcessorModelUnit.TWordProcessorModel WpMd;
			bool Result;
			Result = true;
			for (i = 0; i <= SourceAppStorage.AccessManager.Count - 1; i++) {
				if (SourceAppStorage.AccessManager[i].NewItem) {
					WpMd = AuditWpRoutinesUnit.TWpRoutines.FindWpWithUniqueGuid(SourceAppStorage, SourceAppStorage.AccessManager[i].TopicGuid);
					if (WpMd != null) {
						if (!AuditWpRoutinesUnit.TWpRoutines.CopyWpModelFromOtherStorage(SourceAppStorage, TargetAppStorage, WpMd, true)) {
							break;
						}

						Result = true;
					}

				}

			}

			return Result;
		}

		/// <summary>
		/// Copies back the work papers on topics owned by the copy's own user, i.e. items whose
		/// UserGuid equals the copy's OwnerGuid; the first failed copy returns false.
		/// </summary>
		internal bool HandelWpDoc_Copy(AuditStorageUnit.TAuditStorageUnit SourceAppStorage, AuditStorageUnit.TAuditStorageUnit TargetAppStorage, MvNavigationTreeUnit.TWpMdTypeSet WpMdTypeSet) {
			int i;
			WordProcessorModelUnit.TWordProcessorModel WpMd;
			bool Result;
			Result = true;
			for (i = 0; i <= SourceAppStorage.AccessManager.Count - 1; i++) {
				if (string.Equals(SourceAppStorage.AccessManager[i].UserGuid ?? "", SourceAppStorage.AccessManager.OwnerGuid ?? "")) {
					WpMd = AuditWpRoutinesUnit.TWpRoutines.FindWpWithUniqueGuid(SourceAppStorage, SourceAppStorage.AccessManager[i].TopicGuid);
					if (WpMd != null) {
						if (!AuditWpRoutinesUnit.TWpRoutines.CopyWpModelFromOtherStorage(SourceAppStorage, TargetAppStorage, WpMd, false)) {
							Result = false;
							break;
						}

					}

				}

			}

			return Result;
		}

		/// <summary>
		/// For access items flagged Removed in the copy, the work paper with that topic guid is
		/// deleted from the target together with its access item. The Removed flag is cleared
		/// whether or not the work paper is found.
		/// </summary>
		internal bool HandelWpDoc_Delete(AuditStorageUnit.TAuditStorageUnit SourceAppStorage, AuditStorageUnit.TAuditStorageUnit TargetAppStorage, MvNavigationTreeUnit.TWpMdTypeSet WpMdTypeSet) {
			int i;
			WordProcessorModelUnit.TWordProcessorModel WpMd;
			AuditStorageUnit.TAuditStorageUnit LSourceAppStorage, LTargetAppStorage;
			bool Result;
			Result = true;
			LSourceAppStorage = SourceAppStorage;
			LTargetAppStorage = TargetAppStorage;
			for (i = 0; i <= LSourceAppStorage.AccessManager.Count - 1; i++) {
				if (LSourceAppStorage.AccessManager[i].Removed) {
					WpMd = AuditWpRoutinesUnit.TWpRoutines.FindWpWithUniqueGuid(LTargetAppStorage, LSourceAppStorage.AccessManager[i].TopicGuid);
					LSourceAppStorage.AccessManager[i].Removed = false;
					if (WpMd != null) {
						AuditWpAttributeUnit.TAuditWpAttribute WpAttribute = AuditWpRoutinesUnit.TWpRoutines.GetWpAttribute(WpMd);
						LTargetAppStorage.DeleteAccessItem(WpAttribute.UniqueGuid, false);
						LTargetAppStorage.WpModelManager.DeleteModel(WpMd.Identifier);
					}
				}

			}

			return Result;
		}

		/// <summary>
		/// Test questions are moved by saving them from the copy to a stream and loading that
		/// stream into the target, only when the copy grants that topic and has test questions.
		/// </summary>
		internal void HandelAptaQuery(AuditStorageUnit.TAuditStorageUnit ASourceStorageUnit, AuditStorageUnit.TAuditStorageUnit ATargetStorageUnit) {
			if (ASourceStorageUnit.AuditManager.AccessManager.HasAccess("{4EBE44A8-E938-433C-9069-1461104F8648}") && (ASourceStorageUnit.AptaQueryManager != null) && (ASourceStorageUnit.AptaQueryManager.TestQuestions != null)) {
				Borland.Vcl.TStream MemoryStream;
				MemoryStream = ASourceStorageUnit.AptaQueryManager.SaveTestQuestionsToStream();
				ATargetStorageUnit.AptaQueryManager.LoadTestQuestionsFromStream(MemoryStream);
			}

		}

		/// <summary>
		/// Wires the frame to a storage and form model and builds every tab. FAppStorageUnit and
		/// FFormData are set before Init because Init reads both. Must run before any other method.
		/// </summary>
		internal void InitGui(Borland.Vcl.TWinControl ParentGui, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, AuditFormMdUnit.TAuditFormMd AuditFormMd) {
			FScaleRatio = 1d;
			FAppStorageUnit = AppStorageUnit;
			FFormData = (MvAssignmentEntryUnit.TMvAssignmentEntryModel) AuditFormMd;
			AssignmentEntryModelView.ModelManager = ((AuditStorageUnit.TAuditStorageUnit) FAppStorageUnit).ModelManager;
			AssignmentEntryModelView.BaseAddress = FFormData.GetAddress().GetAsString();
			TopPanel_Frame = new TopPanelFrameUnit.TTopPanel_Frame(MainTopPanel);
			EndlessCheckList_Frame = new ExtentEndlessFrameUnit.TExtentEndlessFrame(ExtentPanel);
			base.Parent = ParentGui;
			// Init runs once before the multi-user frame is prepared and once again afterwards.
			Init();
			MvModelUnit.TGridMd LGridModel;
			// The staff grid of the first year gets one empty row when it has none, so that the
			// grid always has a row to edit.
			MvAssignmentEntryUnit.TMvAssignmentEntryModel LFormData = MvAssignmentEntryUnit.TMvAssignmentEntryModel.GetAssignmentEntryModel(FAppStorageUnit, "/root/years[1]/");
			LGridModel = (MvModelUnit.TGridMd) LFormData.GetModelWithAddress("assignmentstaff-model-endless");
			if ((LGridModel != null) && (LGridModel.RowCount() == 0)) {
				LGridModel.AddRow();
			}

			PrepareMultiUserFrame();
			// The tab follows the stored "multiuser-chkbox" value and stays hidden when that model
			// is missing.
			MvModelUnit.TBoolMd LChkBoxModel = LFormData.GetModelWithAddress("multiuser-chkbox") as MvModelUnit.TBoolMd;
			if (LChkBoxModel != null) {
				MultiUserTabSheet.TabVisible = LChkBoxModel.Value;
			}
			else {
				MultiUserTabSheet.TabVisible = false;
			}

			Init();
			MainTopPanel.Color = ColorStyleUnit.TColorStyle.GetTopPanelColor(ColorStyleUnit.TColorStyle.hg.bom);
			ScrollBox1.Color = ColorStyleUnit.TColorStyle.GetMainPanelColor(ColorStyleUnit.TColorStyle.hg.bom);
			ScrollBox2.Color = ColorStyleUnit.TColorStyle.GetMainPanelColor(ColorStyleUnit.TColorStyle.hg.bom);
			ScrollBox3.Color = ColorStyleUnit.TColorStyle.GetMainPanelColor(ColorStyleUnit.TColorStyle.hg.bom);
			ScrollBox4.Color = ColorStyleUnit.TColorStyle.GetMainPanelColor(ColorStyleUnit.TColorStyle.hg.bom);
			PageControl_Panel.Color = ColorStyleUnit.TColorStyle.GetPageControlColor(ColorStyleUnit.TColorStyle.hg.bom);
			{
				var assignment_StaffmvEndless = AssignmentStaff_MvEndless;
				assignment_StaffmvEndless.Color = ColorStyleUnit.TColorStyle.GetMainEndlessColor(ColorStyleUnit.TColorStyle.hg.bom);
				assignment_StaffmvEndless.ColorActiveCell = ColorStyleUnit.TColorStyle.GetEndlessActiveCellColor(ColorStyleUnit.TColorStyle.hg.bom);
				assignment_StaffmvEndless.ColorActiveRow = ColorStyleUnit.TColorStyle.GetEndlessActiveRowColor(ColorStyleUnit.TColorStyle.hg.bom);
				assignment_StaffmvEndless.ColorEvenRow = ColorStyleUnit.TColorStyle.GetEndlessEvenRowColor(ColorStyleUnit.TColorStyle.hg.bom);
				assignment_StaffmvEndless.ColorOddRow = ColorStyleUnit.TColorStyle.GetEndlessOddRowColor(ColorStyleUnit.TColorStyle.hg.bom);
				assignment_StaffmvEndless.FixedColor = ColorStyleUnit.TColorStyle.GetEndlessFixedColor(ColorStyleUnit.TColorStyle.hg.bom);
			}
			// The list ends with a blank entry that the add and delete buttons keep at the end.
			AssignStaff_Position_StrMvComboBox.Items.Clear();
			AssignStaff_Position_StrMvComboBox.Items.Add("Klientansvarig (KA)");
			AssignStaff_Position_StrMvComboBox.Items.Add("Revisionsansvarig (RA)");
			AssignStaff_Position_StrMvComboBox.Items.Add("Dataansvarig (DA)");
			AssignStaff_Position_StrMvComboBox.Items.Add("Bokslutsansvarig (BA)");
			AssignStaff_Position_StrMvComboBox.Items.Add("Redovisningsansvarig (RED)");
			AssignStaff_Position_StrMvComboBox.Items.Add("Medarbetare 1 (Med1)");
			AssignStaff_Position_StrMvComboBox.Items.Add("Medarbetare 2 (Med2)");
			AssignStaff_Position_StrMvComboBox.Items.Add("Medarbetare 3 (Med3)");
			AssignStaff_Position_StrMvComboBox.Items.Add("Medarbetare 4 (Med4)");
			AssignStaff_Position_StrMvComboBox.Items.Add("Medarbetare 5 (Med5)");
			AssignStaff_Position_StrMvComboBox.Items.Add("Sekreterare (Sek)");
			AssignStaff_Position_StrMvComboBox.Items.Add(" ");
			// Column indices shift on every Delete. For non-SVE storages, Delete(3) then Delete(4)
			// removes what were columns 3 and 5, and Columns[3] is then what was column 4, widened
			// to 178.
			if (!Borland.Vcl.Units.SysUtils.AnsiSameText(AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit.LocalLanguage, "DAN")) {
				{
					var assignment_StaffmvEndless = AssignmentStaff_MvEndless;
					assignment_StaffmvEndless.Columns.Delete(6);
				}
			}

			if (!Borland.Vcl.Units.SysUtils.AnsiSameText(AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit.LocalLanguage, "SVE")) {
				{
					var assignment_StaffmvEndless = AssignmentStaff_MvEndless;
					assignment_StaffmvEndless.Columns.Delete(3);
					assignment_StaffmvEndless.Columns.Delete(4);
					// The grid width is the sum of the four remaining column widths plus 22, and
					// Shape1 is kept 8 wider than the grid.
					assignment_StaffmvEndless.Columns[3].Width = 178;
					{ assignment_StaffmvEndless.Width = assignment_StaffmvEndless.Columns[0].Width + assignment_StaffmvEndless.Columns[1].Width + assignment_StaffmvEndless.Columns[2].Width + assignment_StaffmvEndless.Columns[3].Width + 22; }
				}
				Shape1.Width = AssignmentStaff_MvEndless.Width + 8;
			}

			// Rebuilds the access manager from the topic tree unless the file is already shared.
			WriteAllAccessList();
			BudgetMvEndless.Color = ColorStyleUnit.TColorStyle.GetMainEndlessColor(ColorStyleUnit.TColorStyle.hg.bom);
			BudgetMvEndless.ColorActiveCell = ColorStyleUnit.TColorStyle.GetEndlessActiveCellColor(ColorStyleUnit.TColorStyle.hg.bom);
			BudgetMvEndless.ColorActiveRow = ColorStyleUnit.TColorStyle.GetEndlessActiveRowColor(ColorStyleUnit.TColorStyle.hg.bom);
			BudgetMvEndless.ColorEvenRow = ColorStyleUnit.TColorStyle.GetEndlessEvenRowColor(ColorStyleUnit.TColorStyle.hg.bom);
			BudgetMvEndless.ColorOddRow = ColorStyleUnit.TColorStyle.GetEndlessOddRowColor(ColorStyleUnit.TColorStyle.hg.bom);
			BudgetMvEndless.FixedColor = ColorStyleUnit.TColorStyle.GetEndlessFixedColor(ColorStyleUnit.TColorStyle.hg.bom);
			// The budget window always starts at the first staff member when the frame is
			// initialised.
			FStartIndex = 0;
			FNoOfAssignmentStaff = MvAssignmentEntryUnit.TMvAssignmentEntryModel.NumberOfAssignmentStaffInBudget(FAppStorageUnit);
			SetButtonStatus();
			UpdateAssignmentStaffColumns();
			CalculateColumnSums();
			// The fee panel is shown only for DAN storages, matching the fee handlers that act
			// only when a total model exists.
			StanKort_Panel.Visible = Borland.Vcl.Units.SysUtils.AnsiSameText(AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit.LocalLanguage, "DAN");
			SelectFirst();
		}

		void AuditMvViewUnit.IAuditViewGui.InitGui(Borland.Vcl.TWinControl ParentGui, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, AuditFormMdUnit.TAuditFormMd AuditFormMd) {
			this.InitGui(ParentGui, AppStorageUnit, AuditFormMd);
		}

		internal void DoneGui() {
		}

		void AuditMvViewUnit.IAuditViewGui.DoneGui() {
			this.DoneGui();
		}

		/// <summary>
		/// The country-specific help id is looked up with page 1 for the multi-user tab and page 0
		/// otherwise; "AssignmentEntry_MONITOR" is returned when no id is found.
		/// </summary>
		internal string GetHelpId() {
			string Result;
			int PageNum;
			PageNum = 0;
			if (AssignmetEntry_PageControl.ActivePage == MultiUserTabSheet) {
				PageNum = 1;
			}

			if (((AuditStorageUnit.TAuditStorageUnit) FAppStorageUnit).CountrySpecific.GetFormHelpId(FFormData, this.GetType().Name, PageNum, out Result)) {
				return Result;
			}
			else
				Result = "AssignmentEntry_MONITOR";
			return Result;
		}

		string AuditMvViewUnit.IAuditViewGui.GetHelpId() {
			return this.GetHelpId();
		}

		/// <summary>
		/// Reports every control as handled without changing it.
		/// </summary>
		internal bool LockControl(Borland.Vcl.TControl AControl, bool Lock) {
			return true;
		}

		bool AuditMvViewUnit.ILockView.LockControl(Borland.Vcl.TControl AControl, bool Lock) {
			return this.LockControl(AControl, Lock);
		}

		internal void AfterLock() {
		}

		void AuditMvViewUnit.ILockView.AfterLock() {
			this.AfterLock();
		}

		/// <summary>
		/// With 7 staff, start 0 gives 7 − 0 = 7 &gt; 5, so Right is enabled; start 2 gives 5 &gt;
		/// 5 = false, so the last window shows staff 2 to 6.
		/// </summary>
		internal void SetButtonStatus() {
			MoveLeftSpeedButton.Enabled = (FStartIndex > 0);
			MoveRightSpeedButton.Enabled = (FNoOfAssignmentStaff - FStartIndex) > 5;
		}

		/// <summary>
		/// Looks up the staff member at GuidColumnNo, counts the hours in that member's named
		/// column with factor 1 and the money with the member's tariff as factor; the final
		/// argument is 1 for hours and 0 for money.
		/// </summary>
		internal void CalculateColumn(int GuidColumnNo, ref string Hours, ref string Money) {
			string LGuid;
			SignatureFrameUnit.TAssignmentPerson LAssignmentPerson;
			double LTariff;
			LGuid = MvAssignmentEntryUnit.TMvAssignmentEntryModel.GetGuidForAssignmentStaffPerson(FAppStorageUnit, GuidColumnNo);
			SignatureFrameUnit.TSignatureFrame.AssignmentstaffSignersFromGuid(FAppStorageUnit, LGuid, out LAssignmentPerson);
			LTariff = LAssignmentPerson.Tariff;
			Hours = MvAssignmentEntryUnit.TMvAssignmentEntryModel.CalculateNamedColumn(FAppStorageUnit, LGuid, 1, 1);
			Money = MvAssignmentEntryUnit.TMvAssignmentEntryModel.CalculateNamedColumn(FAppStorageUnit, LGuid, LTariff, 0);
		}

		/// <summary>
		/// The five visible columns are FStartIndex to FStartIndex+4; the totals come from the
		/// named columns "tot-operation-hours", "cost" and "cost-last-year" and ignore the window.
		/// </summary>
		internal void CalculateColumnSums() {
			string sHours = default, sMoney = default;
			CalculateColumn(FStartIndex + 0, ref sHours, ref sMoney);
			SumHoursCol1Label.Caption = sHours;
			SumMoneyCol1Label.Caption = sMoney;
			CalculateColumn(FStartIndex + 1, ref sHours, ref sMoney);
			SumHoursCol2Label.Caption = sHours;
			SumMoneyCol2Label.Caption = sMoney;
			CalculateColumn(FStartIndex + 2, ref sHours, ref sMoney);
			SumHoursCol3Label.Caption = sHours;
			SumMoneyCol3Label.Caption = sMoney;
			CalculateColumn(FStartIndex + 3, ref sHours, ref sMoney);
			SumHoursCol4Label.Caption = sHours;
			SumMoneyCol4Label.Caption = sMoney;
			CalculateColumn(FStartIndex + 4, ref sHours, ref sMoney);
			SumHoursCol5Label.Caption = sHours;
			SumMoneyCol5Label.Caption = sMoney;
			TotalSumHoursLabel.Caption = MvAssignmentEntryUnit.TMvAssignmentEntryModel.CalculateNamedColumn(FAppStorageUnit, "tot-operation-hours", 1, 1);
			TotalSumMoneyLabel.Caption = MvAssignmentEntryUnit.TMvAssignmentEntryModel.CalculateNamedColumn(FAppStorageUnit, "cost", 1, 0);
			TotalSumMoneyLastYearLabel.Caption = MvAssignmentEntryUnit.TMvAssignmentEntryModel.CalculateNamedColumn(FAppStorageUnit, "cost-last-year", 1, 0);
		}

		/// <summary>
		/// Fills empty initials from the first letters of both names, e.g. "anna" and "berg" give
		/// "AB"; initials that are already set, or a missing name, leave the model unchanged.
		/// </summary>
		protected internal void UpdateSign(string Name, string Surname) {
			MvModelUnit.TStrMd LInitials;
			LInitials = (MvModelUnit.TStrMd) AssignmentEntryModelView.GetModel("assignmentstaff-model-endless/initials-edit[" + Borland.Vcl.Units.SysUtils.IntToStr(AssignmentStaff_MvEndless.Row) + "]");
			if (!string.IsNullOrEmpty(Name) && !string.IsNullOrEmpty(Surname) && string.IsNullOrEmpty(LInitials.Value)) {
				LInitials.Value = Borland.Vcl.Units.SysUtils.AnsiUpperCase(Name.Substring(0, 1) + Surname.Substring(0, 1));
			}

		}

		/// <summary>
		/// Re-binds the model view and sets which multi-user controls apply: the checkbox for
		/// ordinary files, the info panel for bureau files. It then opens the first tab and focuses
		/// the staff grid when it can take focus.
		/// </summary>
		protected internal void Init() {
			AssignmentEntryModelView.ModelManager = ((AuditStorageUnit.TAuditStorageUnit) FAppStorageUnit).ModelManager;
			AssignmentEntryModelView.BaseAddress = FFormData.GetAssignmentEntryModel().GetAddress().GetAsString();
			ExtentPanel.Height = EndlessCheckList_Frame.Init(FAppStorageUnit, AssignmentEntryModelView, true);
			BureauInfo_Panel.Visible = false;
			MultiUserCheckBox.Enabled = (AuditAppUnit.Units.AuditAppUnit.AuditApp.IsExtendedFunctionOn(AuditAppUnit.TExtededFunction.efMultiUser) && !((AuditStorageUnit.TAuditStorageUnit) FAppStorageUnit).IsBureauFile);
			Bureau_MultiUser_Info_Label.Caption = "Revisionsfilen måste checkas ut från Byrå innan den kan delas. (Filen måste sen vara hopslagen igen innan incheckning i Byrå.)";
			BureauInfo_Panel.Visible = (AuditAppUnit.Units.AuditAppUnit.AuditApp.IsExtendedFunctionOn(AuditAppUnit.TExtededFunction.efMultiUser) && ((AuditStorageUnit.TAuditStorageUnit) FAppStorageUnit).IsBureauFile);
			MultiUserCheckBox.Checked = (MultiUserCheckBox.Checked && MultiUserCheckBox.Enabled);
			MainTopPanel.Height = TopPanel_Frame.Init(FAppStorageUnit, AssignmentEntryModelView.GetModel(""), true);
			TopPanel_Frame.Align = Borland.Vcl.TAlign.alClient;
			AssignmetEntry_PageControl.ActivePage = TabSheet1;
			if (AssignmentStaff_MvEndless.Enabled && AssignmentStaff_MvEndless.Visible) {
				AssignmentStaff_MvEndless.SetFocus();
			}

		}

		/// <summary>
		/// Adds Item under ParentNode and recurses into its children, so that each child attaches
		/// to the node just created. Null or invisible items and the two excluded ids are skipped
		/// together with their whole subtree.
		/// </summary>
		protected internal void GenerateVisualTreeFromModel(ReMultiUserUnit.TTopicTreeNode ParentNode, MvNavigationTreeUnit.TItemMd Item) {
			int i;
			if ((Item != null) && Item.GetVisible(AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit) && !string.Equals(Item.Id ?? "", "{19F99288-442A-4C57-B34A-FA73E494E9FF}") && !string.Equals(Item.Id ?? "", "{0FE2733A-CE54-40C3-964C-3049C5222EE2}")) {
				ParentNode = MultiUserFrame.Topics.Add(ParentNode);
				ParentNode.TopicName = Item.Caption;
				ParentNode.TopicGuid = Item.Id;
				for (i = 0; i <= Item.ModelCount() - 1; i++) {
					GenerateVisualTreeFromModel(ParentNode, (MvNavigationTreeUnit.TItemMd) Item.GetModel(i));
				}

			}

		}

		/// <summary>
		/// Depth-first search for the first menu item whose ActiveStageStr matches Text
		/// case-insensitively; a match is returned without searching below it, and null is returned
		/// when nothing matches.
		/// </summary>
		protected internal MvNavigationTreeUnit.TItemMd FindProgramOrStageItemFromText(MvNavigationTreeUnit.TItemMd StartItem, string Text) {
			int i;
			MvNavigationTreeUnit.TItemMd Result;
			Result = null;
			if (StartItem != null) {
				if (StartItem.IsMenu && Borland.Vcl.Units.SysUtils.AnsiSameText(StartItem.ActiveStageStr, Text)) {
					Result = StartItem;
				}
				else {
					for (i = 0; i <= StartItem.ModelCount() - 1; i++) {
						Result = FindProgramOrStageItemFromText((MvNavigationTreeUnit.TItemMd) StartItem.GetModel(i), Text);
						if (Result != null) {
							break;
						}

					}

				}

			}

			return Result;
		}

		/// <summary>
		/// Copies the stored user name and guid from each access item onto the topic node with the
		/// same topic guid; items whose topic is not in the tree are ignored.
		/// </summary>
		protected internal void ReadAccessList(AuditStorageUnit.TAuditStorageUnit AuditStorageUnit) {
			int i;
			ReMultiUserUnit.TTopicTreeNode Topic;
			for (i = 0; i <= AuditStorageUnit.AuditManager.AccessManager.Count - 1; i++) {
				Topic = MultiUserFrame.Topics.FindByTopicGuid(AuditStorageUnit.AuditManager.AccessManager[i].TopicGuid);
				if (Topic != null) {
					Topic.UserName = AuditStorageUnit.AuditManager.AccessManager[i].UserName;
					Topic.UserGuid = AuditStorageUnit.AuditManager.AccessManager[i].UserGuid;
				}

			}

		}

		/// <summary>
		/// OnUserChanged handler for a single topic. Clearing a topic's user frees its existing
		/// access item and returns; otherwise the item is created if needed and given the topic's
		/// user.
		/// </summary>
		protected internal void WriteAccessList(object Sender, ReMultiUserUnit.TTopicTreeNode Topic) {
			ReMultiUser.TAccessItem LAccessItem;
			AuditStorageUnit.TAuditStorageUnit LAppStorageUnit;
			LAppStorageUnit = (AuditStorageUnit.TAuditStorageUnit) FAppStorageUnit;
			LAccessItem = LAppStorageUnit.AuditManager.AccessManager.Find(Topic.TopicGuid);
			if (LAccessItem != null) {
				if (string.IsNullOrEmpty(Topic.UserGuid)) {
					LAccessItem.Free();
					return;
				}

			}
			else {
				LAccessItem = LAppStorageUnit.AuditManager.AccessManager.Add();
				LAccessItem.TopicName = Topic.TopicName;
				LAccessItem.TopicGuid = Topic.TopicGuid;
			}

			LAccessItem.UserName = Topic.UserName;
			LAccessItem.UserGuid = Topic.UserGuid;
		}

		/// <summary>
		/// Replaces the whole access list with one item per topic that has a user. It is skipped
		/// while the file is shared, so distributed access rights are not overwritten.
		/// </summary>
		protected internal void WriteAllAccessList() {
			int Index;
			ReMultiUser.TAccessItem LAccessItem;
			ReMultiUserUnit.TTopicTreeNode TopicNode;
			AuditStorageUnit.TAuditStorageUnit LAppStorageUnit;
			LAppStorageUnit = (AuditStorageUnit.TAuditStorageUnit) FAppStorageUnit;
			if (!LAppStorageUnit.AuditManager.AccessManager.FileShared()) {
				LAppStorageUnit.AuditManager.AccessManager.Clear();
				TopicNode = MultiUserFrame.Topics.GetFirstNode();
				for (Index = 0; Index <= MultiUserFrame.Topics.Count - 1; Index++) {
					if (!string.IsNullOrEmpty(MultiUserFrame.Topics[Index].UserGuid)) {
						LAccessItem = LAppStorageUnit.AuditManager.AccessManager.Add();
						LAccessItem.TopicName = MultiUserFrame.Topics[Index].TopicName;
						LAccessItem.TopicGuid = MultiUserFrame.Topics[Index].TopicGuid;
						LAccessItem.UserName = MultiUserFrame.Topics[Index].UserName;
						LAccessItem.UserGuid = MultiUserFrame.Topics[Index].UserGuid;
					}

				}

			}

		}

		/// <summary>
		/// OnUserChanged is detached during the rebuild so that filling the tree does not write to
		/// the access list, and reattached in the finally block.
		/// </summary>
		protected internal void PrepareMultiUserFrame() {
			MultiUserFrame.set_OnUserChanged(null);
			MultiUserFrame.Topics.BeginUpdate();
			try {
				MultiUserFrame.Init();
				MultiUserFrame.Topics.Clear();
				ReMultiUserUnit.TTopicTreeNode TopicNode;
				AuditStorageUnit.TAuditStorageUnit LAppStorageUnit = (AuditStorageUnit.TAuditStorageUnit) FAppStorageUnit;
				// The planning, examining and conclusion stages are added as top-level topics in
				// that order; a stage that is not found adds nothing.
				GenerateVisualTreeFromModel(null, FindProgramOrStageItemFromText(LAppStorageUnit.GetTreeModel(true), "planning"));
				GenerateVisualTreeFromModel(null, FindProgramOrStageItemFromText(LAppStorageUnit.GetTreeModel(true), "examening"));
				GenerateVisualTreeFromModel(null, FindProgramOrStageItemFromText(LAppStorageUnit.GetTreeModel(true), "conclusion"));
				// Only the top-level nodes are expanded, by walking the first node's siblings.
				TopicNode = MultiUserFrame.Topics.GetFirstNode();
				if (TopicNode != null) {
					do {
						TopicNode.Expanded = true;
						TopicNode = TopicNode.getNextSibling();
					} while (TopicNode != null);
				}

				PrepareUserList();
				// Stored access rights are applied after the tree and user list exist, since
				// ReadAccessList needs the topic nodes.
				if (LAppStorageUnit.AuditManager.AccessManager.Count > 0) {
					ReadAccessList(LAppStorageUnit);
				}

			}
			finally {
				MultiUserFrame.Topics.EndUpdate();
				MultiUserFrame.set_OnUserChanged(new ReMultiUserUnit.TUserChanged(WriteAccessList));
			}

		}

		/// <summary>
		/// Rebuilds the user list from the staff grid, whose rows are 1-based. A row is listed when
		/// either name is set, as the trimmed "first surname" text, e.g. "anna" with an empty
		/// surname gives "anna", with the row's guid.
		/// </summary>
		protected internal void PrepareUserList() {
			MultiUserFrame.Users.BeginUpdate();
			try {
				MultiUserFrame.Users.Clear();
				MvModelUnit.TStrMd Fname;
				MvModelUnit.TStrMd Surname;
				MvModelUnit.TStrMd GuidModel;
				MvModelUnit.TMd AssignmentStaff;
				int i;
				AssignmentStaff = AssignmentEntryModelView.GetModel("assignmentstaff-model-endless");
				if ((AssignmentStaff != null) && AssignmentStaff is MvModelUnit.TGridMd) {
					for (i = 1; i <= (AssignmentStaff as MvModelUnit.TGridMd).RowCount(); i++) {
						Fname = AssignmentEntryModelView.GetModel(Borland.Vcl.Units.SysUtils.Format("%s/%s[%d]", new object[] {"assignmentstaff-model-endless", "first-name-edit", i})) as MvModelUnit.TStrMd;
						Surname = AssignmentEntryModelView.GetModel(Borland.Vcl.Units.SysUtils.Format("%s/%s[%d]", new object[] {"assignmentstaff-model-endless", "surname-edit", i})) as MvModelUnit.TStrMd;
						GuidModel = AssignmentEntryModelView.GetModel(Borland.Vcl.Units.SysUtils.Format("%s/%s[%d]", new object[] {"assignmentstaff-model-endless", "guid", i})) as MvModelUnit.TStrMd;
						if (Fname != null) {
							if (!string.IsNullOrEmpty(Fname.Value) || !string.IsNullOrEmpty(Surname.Value)) {
								MultiUserFrame.Users.Add(Borland.Vcl.Units.SysUtils.Trim(Fname.Value + " " + Surname.Value), GuidModel.Value);
							}

						}

					}

				}

			}
			finally {
				MultiUserFrame.Users.EndUpdate();
			}

		}

		/// <summary>
		/// Updates the stored user name of every access item whose user guid matches a listed user,
		/// so that renamed staff show their current name.
		/// </summary>
		protected internal void UpdateAccessManagerList(AuditStorageUnit.TAuditStorageUnit AuditStorageUnit) {
			int User, Access;
			System.String UserName;
			System.String UserGuid;
			for (User = 0; User <= MultiUserFrame.Users.Count - 1; User++) {
				UserGuid = MultiUserFrame.Users[User];
				UserName = MultiUserFrame.Users.get_Names(User);
				if (!string.IsNullOrEmpty(UserGuid)) {
					for (Access = 0; Access <= AuditStorageUnit.AuditManager.AccessManager.Count - 1; Access++) {
						if (string.Equals(AuditStorageUnit.AuditManager.AccessManager[Access].UserGuid ?? "", UserGuid) && !string.Equals(UserName ?? "", AuditStorageUnit.AuditManager.AccessManager[Access].UserName ?? "")) {
							AuditStorageUnit.AuditManager.AccessManager[Access].UserName = UserName;
						}

					}

				}

			}

		}

		/// <summary>
		/// Re-counts the budget staff; when it is below the staff grid's Rows − 1, the grid model
		/// is notified of changed visibility and counted again. All five columns are then rebound
		/// and the budget grid is reconnected.
		/// </summary>
		protected internal void UpdateAssignmentStaffColumns() {
			FNoOfAssignmentStaff = MvAssignmentEntryUnit.TMvAssignmentEntryModel.NumberOfAssignmentStaffInBudget(FAppStorageUnit);
			if ((FNoOfAssignmentStaff < (AssignmentStaff_MvEndless.Rows - 1))) {
				MvModelUnit.TGridMd LGridModel;
				LGridModel = MvUtilsUnit.TMvUtil.GetGridModel(FAppStorageUnit, "/root/years[1]/fundamentaldata/AssignmentEntry/assignmentstaff-model-endless");
				LGridModel.NotifyObservers(new MvModelUnit.TObserverMessage(default(MvModelUnit.TObserverEvent), LGridModel.GetAddress(), "Item visibile updated"));
				FNoOfAssignmentStaff = MvAssignmentEntryUnit.TMvAssignmentEntryModel.NumberOfAssignmentStaffInBudget(FAppStorageUnit);
			}

			TMvAssignmentEntryFrame.UpdateBudgetColumn(this, 0, Position1Label, Tariff1FloatMvEdit, Time1FloatMvEdit);
			TMvAssignmentEntryFrame.UpdateBudgetColumn(this, 1, Position2Label, Tariff2FloatMvEdit, Time2FloatMvEdit);
			TMvAssignmentEntryFrame.UpdateBudgetColumn(this, 2, Position3Label, Tariff3FloatMvEdit, Time3FloatMvEdit);
			TMvAssignmentEntryFrame.UpdateBudgetColumn(this, 3, Position4Label, Tariff4FloatMvEdit, Time4FloatMvEdit);
			TMvAssignmentEntryFrame.UpdateBudgetColumn(this, 4, Position5Label, Tariff5FloatMvEdit, Time5FloatMvEdit);
			BudgetMvEndless.ReconnectToView(null);
		}

		/// <summary>
		/// Moves one topic from a shared copy into the target: first its attached files, then its
		/// form model, and for work papers or routine descriptions the linked post or process
		/// model. It returns early when either tree or the topic is missing in either storage.
		/// </summary>
		protected internal void Merge(AuditStorageUnit.TAuditStorageUnit ASourceStorageUnit, AuditStorageUnit.TAuditStorageUnit ATargetStorageUnit, string ATopicGuid, string AUserName, Borland.Vcl.TObjectList TargetApplicationList, Borland.Vcl.TObjectList SourceApplicationList) {
			string MergeFileName;
			int TempPos;
			int TempInt = 0;
			int i;
			string TempStr;
			MvAuditStepModelsUnit.TPostMd SourcePostModel;
			MvAuditStepModelsUnit.TPostMd TargetPostModel;
			MvModelUnit.TMd TargetTempModel, SourceTempModel, LErrorNotationGroup, LErrorNoteMd, TargetErrorNotationGroup, TargetErrorNoteMd;
			MvModelUnit.TMd SourceModel, TargetGroupModel, TargetModel, PostOwnerModel;
			AttachedFileExtenderUnit.TAttachedFile AttachedFile;
			AttachedFileExtenderUnit.TAttachedFilesExtender SourceExtender, LNewExtender;
			ExternalDocumentUnit.TExternalDocument ExternalDocument, LFindExternalDocument;
			Merges LValues;
			AccountUnit.IAccountList SourceAccountList;
			AccountUnit.IAccountYears Account;
			MvAccountReferenceModelUnit.TMvAccountReferenceModel SourceReferenceModel, TargetReferenceModel;
			MvAuditStepModelsUnit.TProcessMd SourceProcessModel, TargetProcessMd;
			MvModelUnit.TMd SourceProcessList, TargetProcessList;
			LValues.AUserName = AUserName;
			MvModelUnit.TMd SourceRootTreeMd = ASourceStorageUnit.GetTreeModel(true);
			LValues.LTargetTreeMd = ATargetStorageUnit.GetTreeModel(true);
			if ((SourceRootTreeMd == null) || (LValues.LTargetTreeMd == null)) {
				return;
			}

			SourceTempModel = SourceRootTreeMd.FindModel(ATopicGuid, true);
			TargetTempModel = LValues.LTargetTreeMd.FindModel(ATopicGuid, true);
			if ((SourceTempModel == null) || (TargetTempModel == null)) {
				return;
			}

			// The target topic's attachments are cleared, then the loop takes the copy's first
			// attachment until none is left. Every path either extracts it or deletes it, so the
			// count falls each pass.
			SourceExtender = MvUtilsUnit.TMvUtil.GetAttachedFilesExtender(SourceTempModel);
			if (SourceExtender != null) {
				LNewExtender = MvUtilsUnit.TMvUtil.GetOrCreateAttachedFilesExtender(TargetTempModel);
				LNewExtender.Clear();
				while (SourceExtender.Count > 0) {
					AttachedFile = SourceExtender[0];
					ExternalDocument = AttachedFile.GetExternalDocument();
					if (ExternalDocument != null) {
						LFindExternalDocument = TMvAssignmentEntryFrame.FindDocumentByUniqueId(ATargetStorageUnit.ExternalDocumentManager, ExternalDocument);
						if (LFindExternalDocument != null) {
							// A document that is also attached in the target tree and was changed
							// there after the share date is kept. If the copy changed it too, the
							// copy's file is renamed with the user's name and attached next to it.
							if (TMvAssignmentEntryFrame.DocumentAttachedInTree(ref LValues, LFindExternalDocument, null)) {
								if (LFindExternalDocument.LastUpdated > ASourceStorageUnit.AccessManager.ShareDate) {
									if (ExternalDocument.LastUpdated > ASourceStorageUnit.AccessManager.ShareDate) {
										TempStr = TMvAssignmentEntryFrame.UserFileName(ref LValues, ExternalDocument.TempFile);
										CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.Warning, 1393, Borland.Vcl.Units.SysUtils.Format("Två olika  användare har ändrat samma fil. %0:S blir ändrat till %1:S.", new object[] {Borland.Vcl.Units.SysUtils.ExtractFileName(ExternalDocument.OriginalFilename), Borland.Vcl.Units.SysUtils.ExtractFileName(TempStr)}), "", "");
										Borland.Vcl.Units.SysUtils.RenameFile(ExternalDocument.TempFile, TempStr);
										LNewExtender.AddFile(TempStr, Borland.Vcl.Units.SysUtils.ExtractFileName(TempStr), false);
									}

								}
								else {
									// Otherwise the target's document is replaced by the copy's
									// document.
									ATargetStorageUnit.ExternalDocumentManager.Delete(LFindExternalDocument, true);
									ASourceStorageUnit.ExternalDocumentManager.Extract(ExternalDocument);
									ATargetStorageUnit.ExternalDocumentManager.AddDocument(ExternalDocument);
								}

							}
							else {
								ATargetStorageUnit.ExternalDocumentManager.Delete(LFindExternalDocument, true);
								ASourceStorageUnit.ExternalDocumentManager.Extract(ExternalDocument);
								ATargetStorageUnit.ExternalDocumentManager.AddDocument(ExternalDocument);
							}

						}
						else if (ATargetStorageUnit.ExternalDocumentManager.Find(ExternalDocument.OriginalFilename) != null) {
							TempStr = TMvAssignmentEntryFrame.UserFileName(ref LValues, ExternalDocument.TempFile);
							CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.Warning, 1394, Borland.Vcl.Units.SysUtils.Format("När ett försök att kopiera in filen: %0:S i filarkivet visade det sig redan existera en med samma namn. Filen får därför namnet %1:S", new object[] {Borland.Vcl.Units.SysUtils.ExtractFileName(ExternalDocument.OriginalFilename), Borland.Vcl.Units.SysUtils.ExtractFileName(TempStr)}), "", "");
							Borland.Vcl.Units.SysUtils.RenameFile(ExternalDocument.TempFile, TempStr);
							LNewExtender.AddFile(TempStr, Borland.Vcl.Units.SysUtils.ExtractFileName(TempStr), false);
							SourceExtender.Delete(SourceExtender.IndexOf(AttachedFile));
							AttachedFile = null;
						}
						else {
							ASourceStorageUnit.ExternalDocumentManager.Extract(ExternalDocument);
							ATargetStorageUnit.ExternalDocumentManager.AddDocument(ExternalDocument);
						}

					}

					if (AttachedFile != null) {
						SourceExtender.Extract(AttachedFile);
						LNewExtender.Add(AttachedFile);
					}

				}

			}

			// Only form items carry a form model; other topics stop after the attachment step.
			if (!(SourceTempModel is MvNavigationTreeUnit.TMvFormItemMd) || !(TargetTempModel is MvNavigationTreeUnit.TMvFormItemMd)) {
				return;
			}

			MergeFileName = (SourceTempModel as MvNavigationTreeUnit.TMvFormItemMd).GetMvAddress();
			SourceModel = ASourceStorageUnit.ModelManager.GetModelWithAddress(MergeFileName);
			// The form is merged only when the form exists in the copy and the first two address
			// parts exist in the target.
			if ((SourceModel != null) && (ATargetStorageUnit.ModelManager.GetModelWithAddress(TMvAssignmentEntryFrame.AddressPart(MergeFileName, 1)) != null)) {
				// The third and fourth address parts are equal only when the address has three
				// parts or fewer, since AddressPart clamps. Then the group is the two-part
				// address; otherwise it is the three-part address, created from the form type when
				// missing.
				if (!Borland.Vcl.Units.SysUtils.AnsiSameText(TMvAssignmentEntryFrame.AddressPart(MergeFileName, 3), TMvAssignmentEntryFrame.AddressPart(MergeFileName, 2))) {
					TargetGroupModel = ATargetStorageUnit.ModelManager.GetModelWithAddress(TMvAssignmentEntryFrame.AddressPart(MergeFileName, 2));
					if (TargetGroupModel == null) {
						var FoundFormID = AuditMvViewUnit.TAuditMvView.GetFormMdType((SourceTempModel as MvNavigationTreeUnit.TMvFormItemMd).AuditFormMdStr);
						TargetGroupModel = MvUtilsUnit.TMvUtil.GetGroupModel(ATargetStorageUnit, (SourceTempModel as MvNavigationTreeUnit.TMvFormItemMd).GetYearStr(), FoundFormID.GroupString(), true);
					}

				}
				else {
					TargetGroupModel = ATargetStorageUnit.ModelManager.GetModelWithAddress(TMvAssignmentEntryFrame.AddressPart(MergeFileName, 1));
				}

				if (TargetGroupModel != null) {
					// The target's own form at that address is removed before the copy's form is
					// moved in, so each form exists only once.
					TargetModel = ATargetStorageUnit.ModelManager.GetModelWithAddress(TMvAssignmentEntryFrame.AddressPart(MergeFileName, 3));
					if (TargetModel != null) {
						TargetGroupModel.RemoveModel(TargetModel);
						TargetModel = null;
					}

					// The application rows are merged before the routine model is moved out of the
					// copy's tree.
					if ((SourceModel is MvRoutineDescriptionUnit.TMvRoutineDescriptionModel) && (SourceModel as MvRoutineDescriptionUnit.TMvRoutineDescriptionModel).IsProcess()) {
						TMvAssignmentEntryFrame.MergeApplicationRows(SourceModel, TargetApplicationList, SourceApplicationList);
					}

					SourceModel.Owner.ExtractModel(SourceModel);
					TargetGroupModel.AddModel(SourceModel, true);
					// For work papers, the copy's post model replaces the target's at the same
					// index; account references and error notes for that post are carried over.
					if (SourceModel is MvWorkPaperUnit.TMvWorkPaperModel) {
						SourcePostModel = MvAuditStepModelsUnit.TAuditStepHandler.FindAuditPostModel(ASourceStorageUnit, SourceModel.Id, 1);
						TargetPostModel = MvAuditStepModelsUnit.TAuditStepHandler.FindAuditPostModel(ATargetStorageUnit, SourceModel.Id, 1);
						if ((SourcePostModel != null) && (TargetPostModel != null)) {
							PostOwnerModel = TargetPostModel.Owner;
							TempInt = PostOwnerModel.IndexOf(TargetPostModel);
							PostOwnerModel.RemoveModel(TargetPostModel);
							TargetPostModel = null;
							SourcePostModel.Owner.ExtractModel(SourcePostModel);
							PostOwnerModel.InsertModel(TempInt, SourcePostModel, true);
							SourceReferenceModel = MvAccountReferenceModelUnit.TMvAccountReferenceModel.GetReferenceModel(MvAccountReferenceModelUnit.TMvAccountReferenceModel.hy.bpe, ASourceStorageUnit);
							TargetReferenceModel = MvAccountReferenceModelUnit.TMvAccountReferenceModel.GetReferenceModel(MvAccountReferenceModelUnit.TMvAccountReferenceModel.hy.bpe, ATargetStorageUnit);
							SourceAccountList = ASourceStorageUnit.PostAccountList.GetAccountList(SourcePostModel.Id);
							if ((SourceAccountList != null) && (SourceAccountList.GetAccountCount() > 0)) {
								for (i = 0; i <= SourceAccountList.GetAccountCount() - 1; i++) {
									Account = SourceAccountList.GetAccount(i);
									// Only non-empty references are written, so a reference the
									// copy lacks does not erase the target's.
									TempStr = SourceReferenceModel.GetReference(Account.GetAccountNo());
									if (!string.IsNullOrEmpty(TempStr)) {
										TargetReferenceModel.SetReference(Account.GetAccountNo(), TempStr);
									}

								}

							}

							LErrorNotationGroup = MvErrorOnPostUnit.TErrorOnPost.GetErrorNotationGroupModel(ASourceStorageUnit, false);
							if (LErrorNotationGroup != null) {
								LErrorNoteMd = LErrorNotationGroup.FindModel(SourcePostModel.Id, false);
								if (LErrorNoteMd != null) {
									// The target error note for this post is removed before the
									// copy's note is added, so that only one note per post id
									// remains.
									TargetErrorNotationGroup = MvErrorOnPostUnit.TErrorOnPost.GetErrorNotationGroupModel(ATargetStorageUnit, true);
									TargetErrorNoteMd = TargetErrorNotationGroup.FindModel(SourcePostModel.Id, false);
									if (TargetErrorNoteMd != null) {
										TargetErrorNotationGroup.RemoveModel(TargetErrorNoteMd);
										TargetErrorNoteMd = null;
									}

									TempPos = LErrorNotationGroup.IndexOf(LErrorNoteMd);
									LErrorNotationGroup.ExtractModel(LErrorNoteMd);
									TargetErrorNotationGroup.AddModel(LErrorNoteMd, true);
								}

							}

						}

					}
					else if (SourceModel is MvRoutineDescriptionUnit.TMvRoutineDescriptionModel) {
						// For routine descriptions, the copy's process model takes the index of
						// the target's process model; when the target had none, TempInt stays 0
						// and the model is inserted first.
						SourceProcessList = MvAuditStepModelsUnit.TAuditStepHandler.FindAuditProcessList(ASourceStorageUnit, 1);
						TargetProcessList = MvAuditStepModelsUnit.TAuditStepHandler.FindAuditProcessList(ATargetStorageUnit, 1);
						SourceProcessModel = MvAuditStepModelsUnit.TAuditStepHandler.FindAuditProcessModel(ASourceStorageUnit, SourceModel.Id, 1);
						TargetProcessMd = MvAuditStepModelsUnit.TAuditStepHandler.FindAuditProcessModel(ATargetStorageUnit, SourceModel.Id, 1);
						if (SourceProcessModel != null) {
							if (TargetProcessMd != null) {
								TempInt = TargetProcessList.IndexOf(TargetProcessMd);
								TargetProcessList.RemoveModel(TargetProcessMd);
								TargetProcessMd = null;
							}

							TempPos = SourceProcessList.IndexOf(SourceProcessModel);
							SourceProcessList.ExtractModel(SourceProcessModel);
							TargetProcessList.InsertModel(TempInt, SourceProcessModel, true);
						}

					}

				}

			}

		}

		/// <summary>
		/// Records the scale ratio and lets the base class scale the controls. The two grids are
		/// then fitted within their frame shapes and the images and speed buttons rescaled.
		/// </summary>
		protected internal override void ChangeScale(int M, int D) {
			FScaleRatio = M / ((double) D);
			base.ChangeScale(M, D);
			int LMaxWidth = Shape1.Width - (AssignmentStaff_MvEndless.Left - Shape1.Left);
			ControlUtilsUnit.TCtrlUtils.UpdateEndlessControlWidth(ControlUtilsUnit.TCtrlUtils.jc.bqe, AssignmentStaff_MvEndless, LMaxWidth, 1);
			LMaxWidth = Shape3.Width - (OtherServices_MvEndless.Left - Shape3.Left);
			ControlUtilsUnit.TCtrlUtils.UpdateEndlessControlWidth(ControlUtilsUnit.TCtrlUtils.jc.bqe, OtherServices_MvEndless, LMaxWidth, 0);
			ScaleUtilsUnit.TScaleUtils.ScaleImageAutoTransparent(ScaleUtilsUnit.TScaleUtils.he.bok, Info_Image, true);
			ScaleUtilsUnit.TScaleUtils.ScaleImageAutoTransparent(ScaleUtilsUnit.TScaleUtils.he.bok, MoveLeftSpeedButton);
			ScaleUtilsUnit.TScaleUtils.ScaleImageAutoTransparent(ScaleUtilsUnit.TScaleUtils.he.bok, MoveRightSpeedButton);
		}

		/// <summary>
		/// The page control events are detached before the base teardown so that their handlers
		/// cannot run on a frame being destroyed; Disposed_ makes a second call do nothing.
		/// </summary>
		public override void Destroy() {
			if (!Disposed_) {
				AssignmetEntry_PageControl.OnChange = null;
				AssignmetEntry_PageControl.OnChanging = null;
				base.Destroy();
				Disposed_ = true;
			}

		}

		/// <summary>
		/// Merges application rows by index, and only when both lists have the same length. For a
		/// routine where IsItProcess is true it copies the Effective flags; for one where IsProcess
		/// is true it sets or clears the routine id in each target row's Connections to match the
		/// copy.
		/// </summary>
		private static void MergeApplicationRows(MvModelUnit.TMd SourceMd, Borland.Vcl.TObjectList TargetApplicationList, Borland.Vcl.TObjectList SourceApplicationList) {
			int i;
			MvRoutineDescriptionUnit.TMvRoutineDescriptionModel Routine;
			Routine = (MvRoutineDescriptionUnit.TMvRoutineDescriptionModel) SourceMd;
			if ((TargetApplicationList != null) && (SourceApplicationList != null) && (TargetApplicationList.Count == SourceApplicationList.Count)) {
				if (Routine.IsItProcess()) {
					for (i = 0; i <= TargetApplicationList.Count - 1; i++) {
						(TargetApplicationList.get_Items(i) as TApplicationRow).Effective = (SourceApplicationList.get_Items(i) as TApplicationRow).Effective;
					}

				}
				else if (Routine.IsProcess()) {
					for (i = 0; i <= TargetApplicationList.Count - 1; i++) {
						bool LHasConnection;
						string Tempstr;
						LHasConnection = MvUtilsUnit.TMvUtil.ExistInList(SourceMd.Id, (SourceApplicationList.get_Items(i) as TApplicationRow).Connections);
						Tempstr = MvUtilsUnit.TMvUtil.SetStrInList(LHasConnection, SourceMd.Id, (TargetApplicationList.get_Items(i) as TApplicationRow).Connections);
						(TargetApplicationList.get_Items(i) as TApplicationRow).Connections = Tempstr;
					}

				}

			}

		}

		/// <summary>
		/// Joins the first Index+1 path parts of AAddress, each followed by "/", e.g. parts a, b,
		/// c, d with Index 2 give "a/b/c/". An Index past the end is clamped to the last part, and
		/// a negative Index returns the input unchanged.
		/// </summary>
		private static string AddressPart(string AAddress, int Index) {
			int LSplitCounter;
			MvModelUnit.TAddress LAddress;
			string result;
			if (Index < 0) {
				return AAddress;
			}

			LAddress = new MvModelUnit.TAddress();
			try {
				LAddress.SetPath(AAddress);
				result = "";
				for (LSplitCounter = 0; LSplitCounter <= Borland.Vcl.Units.Math.Min(Index, LAddress.PathIndexCount() - 1); LSplitCounter++) {
					result = result + LAddress.GetAddressPathIndex(LSplitCounter) + "/";
				}

			}
			finally {
				LAddress.Free();
			}

			return result;
		}

		/// <summary>
		/// Linear search by the "uniqueid" metadata element, returning the first match or null. A
		/// null and an empty id compare equal, so documents without an id all match each other.
		/// </summary>
		private static ExternalDocumentUnit.TExternalDocument FindDocumentByUniqueId(ExternalDocumentUnit.TExternalDocumentManager AExternalDocumentManager, ExternalDocumentUnit.TExternalDocument AExternalDocument) {
			int i;
			ExternalDocumentUnit.TExternalDocument Result = null;
			string UnicId = BasicXmlUnit.TXml.GetTextElement(AExternalDocument.MetaData.GetDocumentElement(), "uniqueid");
			for (i = 0; i <= AExternalDocumentManager.Count - 1; i++) {
				string LUnicId = BasicXmlUnit.TXml.GetTextElement(AExternalDocumentManager[i].MetaData.GetDocumentElement(), "uniqueid");
				if (string.Equals(LUnicId ?? "", UnicId ?? "")) {
					Result = AExternalDocumentManager[i];
					break;
				}

			}

			return Result;
		}

		/// <summary>
		/// Depth-first search of the target tree below AParentTreeMd, or below the root from a when
		/// null, for an attachment with the same "uniqueid". Only the children's extenders are
		/// checked, not the start node's own.
		/// </summary>
		private static bool DocumentAttachedInTree([System.Runtime.InteropServices.In] ref Merges a, ExternalDocumentUnit.TExternalDocument AExternalDocument, MvModelUnit.TMd AParentTreeMd = null) {
			ExternalDocumentUnit.TExternalDocument IterationExternalDocument;
			int i, j;
			AttachedFileExtenderUnit.TAttachedFilesExtender IterationExtender;
			bool Result = false;
			if (AParentTreeMd == null) {
				AParentTreeMd = a.LTargetTreeMd;
			}

			MvModelUnit.TMd ChildTreeMd;
			string UnicId = BasicXmlUnit.TXml.GetTextElement(AExternalDocument.MetaData.GetDocumentElement(), "uniqueid");
			for (i = 0; i <= AParentTreeMd.ModelCount() - 1; i++) {
				ChildTreeMd = AParentTreeMd.GetModel(i);
				IterationExtender = MvUtilsUnit.TMvUtil.GetOrCreateAttachedFilesExtender(ChildTreeMd);
				if (IterationExtender != null) {
					for (j = 0; j <= IterationExtender.Count - 1; j++) {
						IterationExternalDocument = IterationExtender[j].GetExternalDocument();
						if (IterationExternalDocument != null) {
							string LUnicId = BasicXmlUnit.TXml.GetTextElement(IterationExternalDocument.MetaData.GetDocumentElement(), "uniqueid");
							if (string.Equals(LUnicId ?? "", UnicId ?? "")) {
								Result = true;
								return Result;
							}

						}

					}

				}

				if ((ChildTreeMd.ModelCount() > 0) && TMvAssignmentEntryFrame.DocumentAttachedInTree(ref a, AExternalDocument, ChildTreeMd)) {
					Result = true;
					break;
				}

			}

			return Result;
		}

		/// <summary>
		/// Inserts the merging user's name before the extension, e.g. "C:\tmp\report.docx" for user
		/// "User1" gives "C:\tmp\report (User1).docx"; a name without extension just gets the
		/// suffix.
		/// </summary>
		private static string UserFileName([System.Runtime.InteropServices.In] ref Merges a, [System.Runtime.InteropServices.In] string AFileName) {
			string Result;
			string Extension = Borland.Vcl.Units.SysUtils.ExtractFileExt(AFileName);
			string LFileName = AFileName ?? "";
			Result = LFileName.Substring(0, LFileName.Length - (Extension ?? "").Length);
			Result = Borland.Vcl.Units.SysUtils.Format("%s (%s)%s", new object[] {Result, a.AUserName, Extension});
			return Result;
		}

		/// <summary>
		/// Snapshots the application grid as TApplicationRow objects in row order; the list is
		/// empty when the grid is missing, and the caller frees it.
		/// </summary>
		private static Borland.Vcl.TObjectList ReadApplicationList(AuditStorageUnit.TAuditStorageUnit AppStorage) {
			MvModelUnit.TGridMd InformationSystemGridModel;
			int i;
			string Application;
			bool Effective;
			string Connections;
			Borland.Vcl.TObjectList Result = new Borland.Vcl.TObjectList();
			InformationSystemGridModel = MvCompanyDescriptionUnit.TInformationSystemCompanyDescriptionModel.GetApplicationGrid(MvCompanyDescriptionUnit.TInformationSystemCompanyDescriptionModel.iv.bpx, AppStorage);
			if (InformationSystemGridModel != null) {
				for (i = 0; i <= InformationSystemGridModel.RowCount() - 1; i++) {
					Application = ((MvModelUnit.TStrMd) InformationSystemGridModel.GetModelWithAddress("application").GetModel(i)).Value;
					Effective = ((MvModelUnit.TBoolMd) InformationSystemGridModel.GetModelWithAddress("effective").GetModel(i)).Value;
					Connections = ((MvModelUnit.TStrMd) InformationSystemGridModel.GetModelWithAddress("connections").GetModel(i)).Value;
					Result.Add(new TApplicationRow(Application, Effective, Connections));
				}

			}

			return Result;
		}

		/// <summary>
		/// Replaces every row of the application grid with the list's rows in order; nothing is
		/// written when the grid is missing.
		/// </summary>
		private static void WriteApplicationList(Borland.Vcl.TObjectList ApplicationList, AuditStorageUnit.TAuditStorageUnit AppStorage) {
			int i;
			MvModelUnit.TGridMd InformationSystemGridModel;
			string Application;
			bool Effective;
			string Connections;
			InformationSystemGridModel = MvCompanyDescriptionUnit.TInformationSystemCompanyDescriptionModel.GetApplicationGrid(MvCompanyDescriptionUnit.TInformationSystemCompanyDescriptionModel.iv.bpx, AppStorage);
			if (InformationSystemGridModel != null) {
				InformationSystemGridModel.DeleteAllRows();
				for (i = 0; i <= ApplicationList.Count - 1; i++) {
					InformationSystemGridModel.AddRow();
					Application = (ApplicationList.get_Items(i) as TApplicationRow).Application;
					Effective = (ApplicationList.get_Items(i) as TApplicationRow).Effective;
					Connections = (ApplicationList.get_Items(i) as TApplicationRow).Connections;
					((MvModelUnit.TStrMd) InformationSystemGridModel.GetModelWithAddress("application").GetModel(i)).Value = Application;
					((MvModelUnit.TBoolMd) InformationSystemGridModel.GetModelWithAddress("effective").GetModel(i)).Value = Effective;
					((MvModelUnit.TStrMd) InformationSystemGridModel.GetModelWithAddress("connections").GetModel(i)).Value = Connections;
				}

			}

		}

		/// <summary>
		/// Hint of four lines: position, full name, personal code and employee number.
		/// </summary>
		private static string PersonHint(SignatureFrameUnit.TAssignmentPerson Person) {
			return Person.Position + "\r\n" + Person.FirstName + " " + Person.Surname + "\r\n" + Person.Perscode + "\r\n" + Person.Employeeno;
		}

		/// <summary>
		/// Binds budget column Column to the staff member at Column + FStartIndex when enough staff
		/// exist. Time is bound to that member's budget cell; tariff, position label and hint are
		/// bound only when the member has a signature. Otherwise every control of the column is
		/// cleared and disabled.
		/// </summary>
		private static void UpdateBudgetColumn([System.Runtime.InteropServices.In] TMvAssignmentEntryFrame Self, int Column, Borland.Vcl.TLabel PositionLabel, MvModelViewControlsUnit.TFloatMvEdit TariffCol, MvModelViewControlsUnit.TFloatMvEdit TimeCol) {
			string LGuid;
			SignatureFrameUnit.TAssignmentPerson LAssignmentPerson;
			string LAddress = "/root/years[1]/fundamentaldata/AssignmentEntry/assignmentstaff-model-endless/tariff-floatedit";
			if (Self.FNoOfAssignmentStaff > Column) {
				LGuid = MvAssignmentEntryUnit.TMvAssignmentEntryModel.GetGuidForAssignmentStaffPerson(Self.FAppStorageUnit, Column + Self.FStartIndex);
				SignatureFrameUnit.TSignatureFrame.AssignmentstaffSignersFromGuid(Self.FAppStorageUnit, LGuid, out LAssignmentPerson);
				TimeCol.Address = "/root/years[1]/fundamentaldata/AssignmentEntry/budget-grid/" + LGuid;
				TimeCol.Enabled = true;
				Self.BudgetMvEndless.Columns[2 + Column].Caption = LAssignmentPerson.Sign;
				if (!string.IsNullOrEmpty(LAssignmentPerson.Sign)) {
					// FoundInRow is the staff grid row in which the member was found, so the
					// tariff edit writes that member's tariff directly.
					TariffCol.Address = LAddress + "[" + Borland.Vcl.Units.SysUtils.IntToStr(LAssignmentPerson.FoundInRow) + "]";
					TariffCol.Enabled = true;
					PositionLabel.Caption = SignatureFrameUnit.TSignatureFrame.ShortPosition(LAssignmentPerson, false);
					PositionLabel.Hint = PersonHint(LAssignmentPerson);
					PositionLabel.ShowHint = true;
				}

			}
			else {
				TimeCol.Address = "";
				TimeCol.Enabled = false;
				Self.BudgetMvEndless.Columns[2 + Column].Caption = "";
				PositionLabel.Caption = "";
				PositionLabel.ShowHint = false;
				TariffCol.Address = "";
				TariffCol.Enabled = false;
			}

		}

	}

}
