/*
 * Edits a budget grid whose hour columns belong to assignment staff, showing five staff at a time
 * together with per-column and total sums. FStartIndex is the staff index in the first of the five
 * slots, and FNoOfAssignmentStaff is the staff count. InitGui syncs and counts the staff, then
 * runs SetButtonStatus, UpdateAssignmentStaffColumns and CalculateColumnSums. Each move button
 * shifts FStartIndex by one and reruns the same three steps in the same order. Slot k maps to
 * staff index FStartIndex + k for both grid bindings and sum labels, and any update from
 * PlanningModelView recomputes the sums.
 */
using Borland.Delphi;
using Borland.Vcl;
using System;
using System.Runtime.InteropServices;
using MvEndlessControlUnit;
using MvModelViewControlsUnit;
using MvViewUnit;
using TopPanelFrameUnit;
using MvModelUnit;
using BaseAppStorageUnit;
using MvPlanningUnit;
using AuditMvViewUnit;
using AuditFormMdUnit;
using SignatureFrameUnit;
using ColorStyleUnit;
using AuditStorageUnit;
using CYVEVIAMessagesUnit;
using AuditAppUnit;

namespace MvPlanning_BudgetViewUnit
{
    [TUnitName("MvPlanning_BudgetViewUnit")]
    public partial class TMvPlanning_BudgetFrame : TFrame, IAuditViewGui
    {
        public TScrollBox BottomScrollBox;
        public TPanel BottomPanel;
        public TScrollBox ScrollBox1;
        public TLabel Label1;
        public TSpeedButton MoveRightSpeedButton;
        public TSpeedButton MoveLeftSpeedButton;
        public TLabel Label2;
        public TLabel Label3;
        public TLabel Label6;
        public TShape Shape2;
        public TShape Shape6;
        public TLabel Position1Label;
        public TLabel Position2Label;
        public TLabel Position3Label;
        public TLabel Position4Label;
        public TLabel Position5Label;
        public TLabel SumHoursCol1Label;
        public TLabel SumMoneyCol1Label;
        public TLabel SumHoursCol2Label;
        public TLabel SumMoneyCol2Label;
        public TLabel SumHoursCol3Label;
        public TLabel SumMoneyCol3Label;
        public TLabel SumHoursCol4Label;
        public TLabel SumMoneyCol4Label;
        public TLabel SumHoursCol5Label;
        public TLabel SumMoneyCol5Label;
        public TLabel TotalSumHoursLabel;
        public TLabel TotalSumMoneyLabel;
        public TLabel TotalSumMoneyLastYearLabel;
        public TLabel AnnotationsLabel;
        public TShape Shape3;
        public TShape Shape1;
        public TMvEndless BudgetMvEndless;
        public TStrMvEdit CodeStrMvEdit;
        public TStrMvEdit OperationStrMvEdit;
        public TFloatMvEdit Time1FloatMvEdit;
        public TFloatMvEdit Time2FloatMvEdit;
        public TFloatMvEdit Time3FloatMvEdit;
        public TFloatMvEdit Time4FloatMvEdit;
        public TFloatMvEdit Time5FloatMvEdit;
        public TFloatMvEdit SumTimeFloatMvEdit;
        public TFloatMvEdit SumMoneyFloatMvEdit;
        public TFloatMvEdit SumMoneyLastYearFloatMvEdit;
        public TMvMemo MvMemo1;
        public TFloatMvEdit Tariff1FloatMvEdit;
        public TFloatMvEdit Tariff2FloatMvEdit;
        public TFloatMvEdit Tariff3FloatMvEdit;
        public TFloatMvEdit Tariff4FloatMvEdit;
        public TFloatMvEdit Tariff5FloatMvEdit;
        public TStrMvEdit StartDateStrMvEdit;
        public TStrMvEdit EndDateStrMvEdit;
        public TPanel MainTopPanel;
        public TView PlanningModelView;
        internal TBaseAppStorageUnit FAppStorageUnit;
        internal TMvBudgetPlanningModel FFormData;
        internal TTopPanel_Frame TopPanel_Frame;
        /// <summary>
        /// Staff index shown in slot 0. InitGui sets it to 0 and each move button click changes it
        /// by one. SetButtonStatus keeps it between 0 and FNoOfAssignmentStaff − 5 when there are
        /// more than five staff, and at 0 otherwise.
        /// </summary>
        internal int FStartIndex;
        /// <summary>
        /// Staff count read once in InitGui, after UpdateAssignmentStaffInBudget; the move handlers
        /// do not re-read it.
        /// </summary>
        internal int FNoOfAssignmentStaff;

        public TMvPlanning_BudgetFrame(System.ComponentModel.Component AOwner) : base(AOwner)
        {
        }

        /// <summary>
        /// Focus moves to the grid before the columns are rebound. The decrement relies on this
        /// button being disabled at FStartIndex 0, so the index never goes negative.
        /// </summary>
        public void MoveLeftSpeedButtonClick(System.Object Sender)
        {
            BudgetMvEndless.SetFocus();
            FStartIndex--;
            this.SetButtonStatus();
            this.UpdateAssignmentStaffColumns();
            this.CalculateColumnSums();
        }

        public void MoveRightSpeedButtonClick(System.Object Sender)
        {
            BudgetMvEndless.SetFocus();
            FStartIndex++;
            this.SetButtonStatus();
            this.UpdateAssignmentStaffColumns();
            this.CalculateColumnSums();
        }

        /// <summary>
        /// Any update message from the view recomputes all sums; Msg is not inspected.
        /// </summary>
        public void PlanningModelViewUpdated(TView View, IObserverMessage Msg)
        {
            this.CalculateColumnSums();
        }

        /// <summary>
        /// Returns true only when the first button (Yes) of the yes/no prompt with message number
        /// 289 is pressed.
        /// </summary>
        public bool BudgetMvEndlessDeleteEndlessRow(System.Object Sender, int Row)
        {
            return TMEPMessages.AskMsg(289, "Vill du ta bort raden?", TAskMsgBtn.Btn_YesNo) == TAskMsgResult.Btn1Pressed;
        }

        internal void SetButtonStatus()
        {
            // Left is enabled only while FStartIndex is above 0. Right is enabled only while more
            // than five staff remain from FStartIndex on. Example: with 7 staff and FStartIndex 1,
            // 7 − 1 = 6 > 5, so right is enabled. After one more click, 7 − 2 = 5, so right is
            // disabled and the slots show staff 2 to 6.
            MoveLeftSpeedButton.Enabled = FStartIndex > 0;
            MoveRightSpeedButton.Enabled = FNoOfAssignmentStaff - FStartIndex > 5;
        }

        /// <summary>
        /// Rebinds the five slots to staff FStartIndex through FStartIndex + 4, clears slots that
        /// have no staff member, then reconnects the grid.
        /// </summary>
        internal void UpdateAssignmentStaffColumns()
        {
            {
                // Builds the hint text from the position, first and last name, Perscode and
                // Employeeno, one per line, separated by CR LF.
                string GuidColumnForm(TAssignmentPerson Person)
                {
                    return Person.Position + "\r\n" + Person.FirstName + " " + Person.Surname + "\r\n" + Person.Perscode + "\r\n" + Person.Employeeno;
                }

                // Binds one slot. The test compares the count with Column alone. It stays in range
                // because FStartIndex only grows while the count minus FStartIndex exceeds five,
                // so after any click FStartIndex + 4 is still below the count. With five or fewer
                // staff, FStartIndex stays 0.
                void FormColumnForm(TMvPlanning_BudgetFrame Self, int Column, TLabel PositionLabel, TFloatMvEdit TariffCol, TFloatMvEdit TimeCol)
                {
                    string Guid;
                    string AssignmentTariffAddress;
                    TAssignmentPerson Person;
                    // Fixed path of the tariff field; the person's FoundInRow value is appended as
                    // an index.
                    AssignmentTariffAddress = "/root/years[1]/fundamentaldata/AssignmentEntry/assignmentstaff-model-endless/tariff-floatedit";
                    if (Self.FNoOfAssignmentStaff > Column)
                    {
                        Guid = TMvBudgetPlanningModel.GetGuidForAssignmentStaffPerson(TMvBudgetPlanningModel.pc.bwa, Self.FAppStorageUnit, Column + Self.FStartIndex);
                        TSignatureFrame.AssignmentstaffSignersFromGuid(Self.FAppStorageUnit, Guid, out Person);
                        {
                            // Hours are stored under the grid's address plus the person's guid, so
                            // the binding follows the person, not the slot.
                            TimeCol.Address = Self.BudgetMvEndless.Address + "/" + Guid;
                            TimeCol.Enabled = true;
                            // Staff slots start at grid column 2, so slot 0 is column 2 and slot 4
                            // is column 6. The caption is the person's Sign.
                            Self.BudgetMvEndless.Columns[2 + Column].Caption = Person.Sign;
                            TariffCol.Address = AssignmentTariffAddress + "[" + Borland.Vcl.Units.SysUtils.IntToStr(Person.FoundInRow) + "]";
                            TariffCol.Enabled = true;
                            PositionLabel.Caption = TSignatureFrame.ShortPosition(Person, false);
                            PositionLabel.Hint = GuidColumnForm(Person);
                            PositionLabel.ShowHint = true;
                        }
                    }
                    else
                    {
                        // A slot with no staff member loses its addresses, caption and hint
                        // display and is disabled, so nothing stays bound from before the last
                        // move.
                        TimeCol.Address = "";
                        TimeCol.Enabled = false;
                        Self.BudgetMvEndless.Columns[2 + Column].Caption = "";
                        PositionLabel.Caption = "";
                        PositionLabel.ShowHint = false;
                        TariffCol.Address = "";
                        TariffCol.Enabled = false;
                    }
                }

                FormColumnForm(this, 0, Position1Label, Tariff1FloatMvEdit, Time1FloatMvEdit);
                FormColumnForm(this, 1, Position2Label, Tariff2FloatMvEdit, Time2FloatMvEdit);
                FormColumnForm(this, 2, Position3Label, Tariff3FloatMvEdit, Time3FloatMvEdit);
                FormColumnForm(this, 3, Position4Label, Tariff4FloatMvEdit, Time4FloatMvEdit);
                FormColumnForm(this, 4, Position5Label, Tariff5FloatMvEdit, Time5FloatMvEdit);
                // Called once, after all five slots have their new addresses.
                BudgetMvEndless.ReconnectToView(null);
            }
        }

        /// <summary>
        /// Gets the guid of the staff member at GuidColumnNo and looks up that person for the
        /// tariff. It then asks the model for two named-column results under that guid: hours with
        /// arguments 1, 1 and money with the tariff and 0. Both results come back through the ref
        /// parameters.
        /// </summary>
        internal void CalculateColumn(int GuidColumnNo, ref string Hours, ref string Money)
        {
            double Tariff;
            string Guid;
            TAssignmentPerson TempPerson;
            Guid = TMvBudgetPlanningModel.GetGuidForAssignmentStaffPerson(TMvBudgetPlanningModel.pc.bwa, FAppStorageUnit, GuidColumnNo);
            TSignatureFrame.AssignmentstaffSignersFromGuid(FAppStorageUnit, Guid, out TempPerson);
            Tariff = TempPerson.Tariff;
            Hours = TMvBudgetPlanningModel.CalculateNamedColumn(TMvBudgetPlanningModel.pc.bwa, FAppStorageUnit, Guid, 1, 1);
            Money = TMvBudgetPlanningModel.CalculateNamedColumn(TMvBudgetPlanningModel.pc.bwa, FAppStorageUnit, Guid, Tariff, 0);
        }

        internal void CalculateColumnSums()
        {
            // Both strings are reused; each CalculateColumn call overwrites them before the
            // captions are set. Slot k uses staff index FStartIndex + k, the same mapping
            // UpdateAssignmentStaffColumns uses.
            string Tmp1 = null;
            string Tmp2 = null;
            this.CalculateColumn(FStartIndex + 0, ref Tmp1, ref Tmp2);
            SumHoursCol1Label.Caption = Tmp1;
            SumMoneyCol1Label.Caption = Tmp2;
            this.CalculateColumn(FStartIndex + 1, ref Tmp1, ref Tmp2);
            SumHoursCol2Label.Caption = Tmp1;
            SumMoneyCol2Label.Caption = Tmp2;
            this.CalculateColumn(FStartIndex + 2, ref Tmp1, ref Tmp2);
            SumHoursCol3Label.Caption = Tmp1;
            SumMoneyCol3Label.Caption = Tmp2;
            this.CalculateColumn(FStartIndex + 3, ref Tmp1, ref Tmp2);
            SumHoursCol4Label.Caption = Tmp1;
            SumMoneyCol4Label.Caption = Tmp2;
            this.CalculateColumn(FStartIndex + 4, ref Tmp1, ref Tmp2);
            SumHoursCol5Label.Caption = Tmp1;
            SumMoneyCol5Label.Caption = Tmp2;
            // The three totals come from fixed column names and do not depend on FStartIndex, so
            // moving the window leaves them unchanged.
            TotalSumHoursLabel.Caption = TMvBudgetPlanningModel.CalculateNamedColumn(TMvBudgetPlanningModel.pc.bwa, FAppStorageUnit, "tot-operation-hours", 1, 1);
            TotalSumMoneyLabel.Caption = TMvBudgetPlanningModel.CalculateNamedColumn(TMvBudgetPlanningModel.pc.bwa, FAppStorageUnit, "cost", 1, 0);
            TotalSumMoneyLastYearLabel.Caption = TMvBudgetPlanningModel.CalculateNamedColumn(TMvBudgetPlanningModel.pc.bwa, FAppStorageUnit, "cost-last-year", 1, 0);
        }

        public void InitGui(TWinControl ParentGui, TBaseAppStorageUnit AppStorageUnit, TAuditFormMd AuditFormMd)
        {
            FAppStorageUnit = AppStorageUnit;
            FFormData = (TMvBudgetPlanningModel)AuditFormMd;
            {
                // The view gets its model manager and base address before GetModel is called on it
                // for the top panel.
                PlanningModelView.ModelManager = (FAppStorageUnit as TAuditStorageUnit).ModelManager;
                PlanningModelView.BaseAddress = FFormData.GetAddress().GetAsString();
                TopPanel_Frame = new TTopPanel_Frame(MainTopPanel);
                MainTopPanel.Height = TopPanel_Frame.Init(FAppStorageUnit, PlanningModelView.GetModel(""), true);
                TopPanel_Frame.Align = TAlign.alClient;
                // Turning off ParentBackground lets the panel paint its own Color instead of the
                // parent's background.
                BottomPanel.ParentBackground = false;
                BottomPanel.Color = TColorStyle.GetMainPanelColor(TColorStyle.hg.bom);
                BudgetMvEndless.Color = TColorStyle.GetMainEndlessColor(TColorStyle.hg.bom);
                BudgetMvEndless.ColorActiveCell = TColorStyle.GetEndlessActiveCellColor(TColorStyle.hg.bom);
                BudgetMvEndless.ColorActiveRow = TColorStyle.GetEndlessActiveRowColor(TColorStyle.hg.bom);
                BudgetMvEndless.ColorEvenRow = TColorStyle.GetEndlessEvenRowColor(TColorStyle.hg.bom);
                BudgetMvEndless.ColorOddRow = TColorStyle.GetEndlessOddRowColor(TColorStyle.hg.bom);
                BudgetMvEndless.FixedColor = TColorStyle.GetEndlessFixedColor(TColorStyle.hg.bom);
                FStartIndex = 0;
                // Staff are synced into the budget before counting, so FNoOfAssignmentStaff
                // reflects the synced list.
                TMvBudgetPlanningModel.UpdateAssignmentStaffInBudget(TMvBudgetPlanningModel.pc.bwa, FAppStorageUnit);
                FNoOfAssignmentStaff = TMvBudgetPlanningModel.NumberOfAssignmentStaffInBudget(TMvBudgetPlanningModel.pc.bwa, FAppStorageUnit);
                // Same three steps in the same order as the move handlers: button state, then slot
                // bindings, then sums.
                this.SetButtonStatus();
                this.UpdateAssignmentStaffColumns();
                this.CalculateColumnSums();
                this.SelectFirst();
            }
        }

        public void DoneGui()
        {
        }

        public System.String GetHelpId()
        {
            string HelpId;
            // Falls back to a fixed id when GetFormHelpId reports no country-specific id.
            if (((TAuditStorageUnit)FAppStorageUnit).CountrySpecific.GetFormHelpId(FFormData, this.ClassName(), 0, out HelpId))
                return HelpId;
            else
                return "BudgetPlanning_MONITOR";
        }
    }
}
