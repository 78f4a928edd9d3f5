/*
 * Shows the evaluation of internal control planning form. InitGui binds PlanningModelView to the
 * storage unit's model manager and the planning model's address. It creates the top panel frame,
 * sizes MainTopPanel to the height its Init returns, gives EvalOfInternalControlMemo the disabled
 * color and focuses the first control. Double-clicking that memo opens a modal editor, and the
 * edited text is written back only when the editor reports success. GetHelpId falls back to a
 * fixed id when no country-specific one is found.
 */
using Borland.Delphi;
using Borland.Vcl;
using System;
using MvModelViewControlsUnit;
using MvViewUnit;
using TopPanelFrameUnit;
using BaseAppStorageUnit;
using MvPlanningUnit;
using AuditMvViewUnit;
using AuditFormMdUnit;
using ColorStyleUnit;
using AuditStorageUnit;
using MvMemoEditFormUnit;
using AuditAppUnit;

namespace MvPlanning_EvaluationOfInternalControlViewUnit
{
    [TUnitName("MvPlanning_EvaluationOfInternalControlViewUnit")]
    public partial class TMvPlanning_EvaluationOfInternalControlFrame : TFrame, IAuditViewGui
    {
        public TScrollBox BottomScrollBox;
        public TPanel BottomPanel;
        public TScrollBox ScrollBox1;
        public TLabel Label1;
        public TLabel Label2;
        public TShape Shape1;
        public TShape Shape2;
        public TLabel Label4;
        public TShape Shape4;
        public TMvLinkLabel MvLinkLabel1;
        public TMvMemo MvMemo1;
        public TMvMemo InternalControlTextMvMemo;
        public TMemo EvalOfInternalControlMemo;
        public TPanel MainTopPanel;
        public TView PlanningModelView;
        public TShape Shape3;
        internal TBaseAppStorageUnit FAppStorageUnit;
        internal TMvEvalOfInternalControlPlanningModel FFormData;
        internal TTopPanel_Frame TopPanel_Frame;

        public TMvPlanning_EvaluationOfInternalControlFrame(System.ComponentModel.Component AOwner) : base(AOwner)
        {
        }

        internal void FetchConclusionFromInternalControlButtonClick(System.Object Sender)
        {
        }

        /// <summary>
        /// Works on whichever TMemo raised the event, through Sender; the cast throws if Sender is
        /// not a TMemo.
        /// </summary>
        internal void EvalOfInternalControlMemoDblClick(System.Object Sender)
        {
            TMemo Memo;
            System.String Str;
            TMvMemoEditForm.TMvMemoEditMode MvMemoEditMode;
            bool ReadOnly;
            Memo = (TMemo)Sender;
            Str = Memo.Text;
            MvMemoEditMode = TMvMemoEditForm.TMvMemoEditMode.meSignature;
            // The editor opens read-only unless the memo is both editable and enabled, which is
            // the same as Memo.ReadOnly || !Memo.Enabled.
            ReadOnly = !(!Memo.ReadOnly && Memo.Enabled);
            // Str goes in as the current text and comes back edited; the memo changes only when
            // CreateModal returns true.
            if (TMvMemoEditForm.CreateModal(MvMemoEditMode, ReadOnly, ref Str))
                Memo.Text = Str;
        }

        public void InitGui(TWinControl ParentGui, TBaseAppStorageUnit AppStorageUnit, TAuditFormMd AuditFormMd)
        {
            FAppStorageUnit = AppStorageUnit;
            FFormData = (TMvEvalOfInternalControlPlanningModel)AuditFormMd;
            {
                PlanningModelView.ModelManager = (FAppStorageUnit as TAuditStorageUnit).ModelManager;
                // Model manager and base address are set before GetModel is called for the top
                // panel.
                PlanningModelView.BaseAddress = FFormData.GetPlanningModel().GetAddress().GetAsString();
                TopPanel_Frame = new TTopPanel_Frame(MainTopPanel);
                EvalOfInternalControlMemo.Color = TColorStyle.GetDisabledColor(TColorStyle.hg.bom);
                MainTopPanel.Height = TopPanel_Frame.Init(FAppStorageUnit, PlanningModelView.GetModel(""), true);
                TopPanel_Frame.Align = TAlign.alClient;
                this.SelectFirst();
            }
        }

        public void DoneGui()
        {
        }

        public System.String GetHelpId()
        {
            string HelpId;
            if (((TAuditStorageUnit)FAppStorageUnit).CountrySpecific.GetFormHelpId(FFormData, this.ClassName(), 0, out HelpId))
                return HelpId;
            else
                return "EvalOfInternalControlPlanning_MONITOR";
        }
    }
}
