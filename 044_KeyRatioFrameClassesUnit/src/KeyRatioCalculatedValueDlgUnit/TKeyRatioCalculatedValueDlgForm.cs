/*
 * A modal dialog that shows the texts and print flags of one calculated key-ratio term and lets
 * the user edit them. ShowDlg builds the form and binds each memo and check box to an address
 * under the term's entry in the model manager. It then shows the form modally and frees it
 * afterwards. FormShow hides each text panel whose memo is empty and shrinks the form to match.
 * When the dialog closes with mrYes, UpdateCheckboxesOnAllTerms copies the shown print flags to
 * every term held by the same owner.
 */
using System;
using System.ComponentModel;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using Forms = Borland.Vcl.Units.Forms;

using MvViewUnit;
using MvModelViewControlsUnit;
using KeyRatioCalculatedValueModelUnit;
using HelpSystemUnit;
using KeyRatioEngineModelUnit;
using MvModelUnit;

namespace KeyRatioCalculatedValueDlgUnit
{
    [TUnitNameAttribute("KeyRatioCalculatedValueDlgUnit")]
    public partial class TKeyRatioCalculatedValueDlgForm : TForm
    {
        public TButton HelpButton;
        public TButton OKButton;
        public TBevel Bevel1;
        public TView View;
        public TPanel DefinitionPanel;
        public TLabel Label1;
        public TMvMemo DefinitionMvMemo;
        public TMvCheckBox PrintDefinitionMvCheckBox;
        public TPanel MeaningPanel;
        public TLabel Label3;
        public TMvMemo MeaningMvMemo;
        public TMvCheckBox PrintMeaningMvCheckBox;
        public TPanel CommentsPanel;
        public TLabel Label4;
        public TMvMemo CommentsMvMemo;
        public TMvCheckBox PrintCommentsMvCheckBox;
        public TPanel OurCommentsPanel;
        public TLabel Label5;
        public TMvMemo OurCommentsMvMemo;
        public TMvCheckBox PrintOurCommentsMvCheckBox;
        public TPanel OwnCommentsPanel;
        public TLabel Label2;
        public TMvMemo UserCommentsMvMemo;
        public TMvCheckBox PrintOwnCommentsMvCheckBox;
        public TButton KeyRatioHelpButton;
        public TButton SetOnAllKeyRatioButton;
        /// <summary>
        /// Model of the term being shown. ShowDlg sets it before the form appears, and the
        /// key-ratio help button reads it.
        /// </summary>
        internal TKeyRatioCalculatedValueModel FKeyRatioCalculatedValueModel;
        public TKeyRatioCalculatedValueDlgForm(Component AOwner)
            : base(AOwner)
        {
        }
        public void HelpButtonClick(object Sender)
        {
            THelpSystem.ShowHelp("DLG_KeyRatio_SelectText");
        }
        public void FormKeyDown(object Sender, ref ushort Key, TShiftState Shift)
        {
            // Key code 112 opens the same help topic as the Help button.
            if (Key == 112)
            {
                HelpButtonClick(Sender);
            }
        }
        /// <summary>
        /// Runs on show, after ShowDlg has bound the memos, so each Value holds the term's stored
        /// text. Four of the five panels are hidden when their memo is empty; the user-comments
        /// panel is never hidden here.
        /// </summary>
        public void FormShow(object Sender)
        {
            OurCommentsPanel.Visible = !string.IsNullOrEmpty(OurCommentsMvMemo.Value);
            CommentsPanel.Visible = !string.IsNullOrEmpty(CommentsMvMemo.Value);
            MeaningPanel.Visible = !string.IsNullOrEmpty(MeaningMvMemo.Value);
            DefinitionPanel.Visible = !string.IsNullOrEmpty(DefinitionMvMemo.Value);
            // Each hidden panel's height is taken off the form. For example, with empty Meaning
            // and Comments texts the form loses both panel heights.
            if (!OurCommentsPanel.Visible)
            {
                this.Height -= OurCommentsPanel.Height;
            }
            if (!CommentsPanel.Visible)
            {
                this.Height -= CommentsPanel.Height;
            }
            if (!MeaningPanel.Visible)
            {
                this.Height -= MeaningPanel.Height;
            }
            if (!DefinitionPanel.Visible)
            {
                this.Height -= DefinitionPanel.Height;
            }
        }
        public void KeyRatioHelpButtonClick(object Sender)
        {
            FKeyRatioCalculatedValueModel.ShowHelp();
        }
        /// <summary>
        /// Copies the print flags from the dialog's check boxes onto every calculated-value model
        /// held by the term's owner. That owner must be a TKeyRatioTermsModel.
        /// </summary>
        [TMethodAttribute(TMethodKind.mkClassProcedure)]
        internal static void UpdateCheckboxesOnAllTerms(MetaClass Self, TKeyRatioCalculatedValueModel aKeyRatioCalculatedValueModel, TMvCheckBox PrintDefinitionMvCheckBox, TMvCheckBox PrintMeaningMvCheckBox, TMvCheckBox PrintCommentsMvCheckBox, TMvCheckBox PrintOwnCommentsMvCheckBox, TMvCheckBox PrintOurCommentsMvCheckBox)
        {
            TKeyRatioCalculatedValueModel CalculatedValueModel;
            int Index;

            TKeyRatioTermsModel TermsModel = aKeyRatioCalculatedValueModel.Owner as TKeyRatioTermsModel;
            int LastIndex = TermsModel.ModelCount() - 1;
            for (Index = 0; Index <= LastIndex; Index++)
            {
                CalculatedValueModel = TermsModel.GetModel(Index) as TKeyRatioCalculatedValueModel;
                // Only visible check boxes are applied; a hidden box leaves that flag unchanged on
                // every term. ShowDlg shows or hides all five together, so either all five flags
                // are copied or none.
                if (PrintDefinitionMvCheckBox.Visible)
                {
                    CalculatedValueModel.PrintDefinition = PrintDefinitionMvCheckBox.Checked;
                }
                if (PrintMeaningMvCheckBox.Visible)
                {
                    CalculatedValueModel.PrintMeaning = PrintMeaningMvCheckBox.Checked;
                }
                if (PrintCommentsMvCheckBox.Visible)
                {
                    CalculatedValueModel.PrintComments = PrintCommentsMvCheckBox.Checked;
                }
                if (PrintOwnCommentsMvCheckBox.Visible)
                {
                    CalculatedValueModel.PrintUserComments = PrintOwnCommentsMvCheckBox.Checked;
                }
                if (PrintOurCommentsMvCheckBox.Visible)
                {
                    CalculatedValueModel.PrintOurComments = PrintOurCommentsMvCheckBox.Checked;
                }
            }
        }
        /// <summary>
        /// Creates the dialog with no owner, so the finally block must free it on every path,
        /// including the early return.
        /// </summary>
        [TMethodAttribute(TMethodKind.mkClassProcedure)]
        public static void ShowDlg(MetaClass Self, TKeyRatioCalculatedValueModel aKeyRatioCalculatedValueModel, bool aShowCheckboxes)
        {
            TKeyRatioCalculatedValueDlgForm Dialog = new TKeyRatioCalculatedValueDlgForm(null);
            try
            {
                Dialog.FKeyRatioCalculatedValueModel = aKeyRatioCalculatedValueModel;
                // A term with no models gets no dialog at all; the return still passes through the
                // finally block.
                if (Dialog.FKeyRatioCalculatedValueModel.ModelCount() == 0)
                {
                    return;
                }
                Dialog.Caption = Dialog.FKeyRatioCalculatedValueModel.Term + "  " + Dialog.FKeyRatioCalculatedValueModel.Name;
                Dialog.View.ModelManager = Dialog.FKeyRatioCalculatedValueModel.ModelManager;
                // Every memo and check box address is built from this prefix, so the controls read
                // and write the data stored under this term's entry.
                string BaseAddress = "key-ratio-engine/term-list/" + Dialog.FKeyRatioCalculatedValueModel.Term + "/";
                Dialog.DefinitionMvMemo.Address = BaseAddress + "def";
                Dialog.MeaningMvMemo.Address = BaseAddress + "mean";
                Dialog.CommentsMvMemo.Address = BaseAddress + "comts";
                Dialog.OurCommentsMvMemo.Address = BaseAddress + "our-comts";
                // User comments are bound under the first entry of the term's value list rather
                // than directly under the term.
                Dialog.UserCommentsMvMemo.Address = BaseAddress + "value-list" + "[1]/" + "user-comts";
                Dialog.PrintDefinitionMvCheckBox.Address = BaseAddress + "prt-def";
                Dialog.PrintMeaningMvCheckBox.Address = BaseAddress + "prt-mean";
                Dialog.PrintCommentsMvCheckBox.Address = BaseAddress + "prt-comts";
                Dialog.PrintOurCommentsMvCheckBox.Address = BaseAddress + "prt-our-comts";
                Dialog.PrintOwnCommentsMvCheckBox.Address = BaseAddress + "prt-user-comts";
                // User comments become read-only when YearExists(0) is false.
                Dialog.UserCommentsMvMemo.ReadOnly = !Dialog.FKeyRatioCalculatedValueModel.YearExists(0);
                Dialog.PrintDefinitionMvCheckBox.Visible = aShowCheckboxes;
                Dialog.PrintMeaningMvCheckBox.Visible = aShowCheckboxes;
                Dialog.PrintCommentsMvCheckBox.Visible = aShowCheckboxes;
                Dialog.PrintOwnCommentsMvCheckBox.Visible = aShowCheckboxes;
                Dialog.PrintOurCommentsMvCheckBox.Visible = aShowCheckboxes;
                // The apply-to-all button appears only together with the check boxes, and only
                // when the model has an owner, because UpdateCheckboxesOnAllTerms walks that
                // owner's models.
                Dialog.SetOnAllKeyRatioButton.Visible = aShowCheckboxes && aKeyRatioCalculatedValueModel != null && aKeyRatioCalculatedValueModel.Owner != null;
                // Only a close with mrYes copies the flags to the other terms; any other result
                // skips that step.
                if ((TModalResult)Dialog.ShowModal() == TModalResult.mrYes)
                {
                    UpdateCheckboxesOnAllTerms(MetaClass.Instance, aKeyRatioCalculatedValueModel, Dialog.PrintDefinitionMvCheckBox, Dialog.PrintMeaningMvCheckBox, Dialog.PrintCommentsMvCheckBox, Dialog.PrintOwnCommentsMvCheckBox, Dialog.PrintOurCommentsMvCheckBox);
                }
            }
            finally
            {
                // Runs whether ShowModal returned normally, raised an exception or was never
                // reached.
                Dialog.Free();
            }
        }
    }
}
