/*
 * Offers a modal dialog for adding a cash-flow row next to or under the selected visual row.
 * Execute creates the form, and Init reads the selected row's kind through GetKind and enables
 * only the row-kind buttons allowed there. After the user confirms, GetData turns the checked
 * button into a TCFKind, takes the caption from the edit box, and decides whether the new row goes
 * after the selected row or becomes its child. The form is created and freed inside Execute, so
 * callers see only the three out values and the boolean result.
 */
namespace CashFlowAddRowFormUnit
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using AccountRowManagerTypes;
    using Borland.Delphi;
    using Borland.Delphi.Classes;
    using Borland.Delphi.Data;
    using Borland.Delphi.Exceptions;
    using Borland.Delphi.Math;
    using Borland.Delphi.Retrieved;
    using Borland.Delphi.Strings;
    using Borland.Delphi.Strings.anonymous_method_types;
    using Borland.Delphi.System;
    using Borland.Vcl;
    using CashFlowRows;
    using CashFlowVisualRows;
    using CustomDataRows;
    using CustomVisualRows;
    using LabeledLine;
    using RowAccountUnit;
    using RowAttributeUnit;
    using RowUnit;
    using TemplateCashFlowVisualRows;
    using TemplateCashFlowRows;


    [TUnitName("CashFlowAddRowFormUnit")]
    public partial class TCashFlowAddRowForm : TForm
    {
        /// <summary>
        /// Bit flags that let Init hold several allowed row kinds in one value; each member is a
        /// distinct power of two and maps to one radio button.
        /// </summary>
        [Flags]
        internal enum TCFKindSet
        {
            cfHeader = 1,
            cfHeaderSum = 2,
            cfAccounts = 4,
            cfChange = 8,
            cfManualEntry = 16,
            cfAdditional = 32
        }

        public TLabel RowCaptionLabel;

        public TLabeledLine LabeledLine1;

        public TLabeledLine LabeledLine2;

        public TRadioButton HeaderRowRB;

        public TRadioButton IntervalRowRB;

        public TRadioButton DifferenceRowRB;

        public TRadioButton AmountRowRB;

        public TRadioButton CollectionRowRB;

        public TButton CreateButton;

        public TButton CancelButton;

        public TEdit RowCaptionEdit;

        public TRadioButton VifRowRB;

        /// <summary>
        /// Resolves the kind of the selected row. Null means the tree root, and a
        /// TCashFlowVisualRow yields its TCashFlowRow's CFKind. Any other row must be a
        /// TTemplateCashFlowVisualRow whose data row is a TTemplateCashFlowRow, or the cast throws.
        /// </summary>
        internal TCashFlowRow.TCFKind GetKind([In] TCustomVisualRow aCurrentRow)
        {
            if (aCurrentRow is null)
            {
                return TCashFlowRow.TCFKind.cfRoot;
            }
            else if ((aCurrentRow is TCashFlowVisualRow))
            {
                return ((TCashFlowRow)(((TCashFlowVisualRow)(aCurrentRow)).DataRow)).CFKind;
            }
            else
            {
                return ((TTemplateCashFlowRow)(((TTemplateCashFlowVisualRow)(aCurrentRow)).DataRow)).CFKind;
            }
        }

        /// <summary>
        /// Enables the buttons for the kinds that may be added from the current row. A selected
        /// header allows another header or a header sum. A selected accounts row allows only the
        /// four content kinds, so the header and collection buttons are disabled and AmountRowRB
        /// becomes the checked default.
        /// </summary>
        internal void Init([In] TCustomVisualRow aCurrentRow)
        {
            // Starts empty, so a kind the switch does not handle leaves every button disabled.
            TCFKindSet aKinds = 0;
            TCashFlowRow.TCFKind aKind = this.GetKind(aCurrentRow);
            switch (aKind)
            {
                // With nothing selected, only a top-level header can be added.
                case TCashFlowRow.TCFKind.cfRoot:
                    aKinds = TCFKindSet.cfHeader;
                    break;

                case TCashFlowRow.TCFKind.cfHeader:
                    aKinds = (TCFKindSet.cfHeader | TCFKindSet.cfHeaderSum);
                    break;

                // A header sum accepts another header sum beside it or any content kind beneath
                // it.
                case TCashFlowRow.TCFKind.cfHeaderSum:
                    aKinds = (TCFKindSet.cfHeaderSum | TCFKindSet.cfManualEntry | TCFKindSet.cfChange | TCFKindSet.cfAccounts | TCFKindSet.cfAdditional);
                    break;

                // Content rows accept only further content rows.
                case TCashFlowRow.TCFKind.cfAccounts:
                case TCashFlowRow.TCFKind.cfChange:
                case TCashFlowRow.TCFKind.cfManualEntry:
                case TCashFlowRow.TCFKind.cfAdditional:
                    aKinds = (TCFKindSet.cfManualEntry | TCFKindSet.cfChange | TCFKindSet.cfAccounts | TCFKindSet.cfAdditional);
                    break;
            }

            this.HeaderRowRB.Enabled = ((aKinds & TCFKindSet.cfHeader) != 0);
            this.CollectionRowRB.Enabled = ((aKinds & TCFKindSet.cfHeaderSum) != 0);
            this.AmountRowRB.Enabled = ((aKinds & TCFKindSet.cfManualEntry) != 0);
            this.IntervalRowRB.Enabled = ((aKinds & TCFKindSet.cfAccounts) != 0);
            this.DifferenceRowRB.Enabled = ((aKinds & TCFKindSet.cfChange) != 0);
            this.VifRowRB.Enabled = ((aKinds & TCFKindSet.cfAdditional) != 0);
            // A disabled header button may still be the checked one. The check therefore moves to
            // the collection button if it is allowed, and otherwise to the amount button.
            if (!this.HeaderRowRB.Enabled)
            {
                if (this.CollectionRowRB.Enabled)
                {
                    this.CollectionRowRB.Checked = true;
                }
                else
                {
                    this.AmountRowRB.Checked = true;
                }
            }
        }

        /// <summary>
        /// Converts the dialog state into the new row's kind, caption and placement relative to
        /// aCurrentRow. The buttons are tested in a fixed order and the first checked one wins; if
        /// none is checked, the kind falls back to cfHeader.
        /// </summary>
        internal void GetData([In] TCustomVisualRow aCurrentRow, out TCashFlowRow.TCFKind aCFKind,
            out string aCaption, out TRowZone aRowZone)
        {
            if (this.HeaderRowRB.Checked)
            {
                aCFKind = TCashFlowRow.TCFKind.cfHeader;
            }
            else if (this.IntervalRowRB.Checked)
            {
                aCFKind = TCashFlowRow.TCFKind.cfAccounts;
            }
            else if (this.DifferenceRowRB.Checked)
            {
                aCFKind = TCashFlowRow.TCFKind.cfChange;
            }
            else if (this.AmountRowRB.Checked)
            {
                aCFKind = TCashFlowRow.TCFKind.cfManualEntry;
            }
            else if (this.CollectionRowRB.Checked)
            {
                aCFKind = TCashFlowRow.TCFKind.cfHeaderSum;
            }
            else if (this.VifRowRB.Checked)
            {
                aCFKind = TCashFlowRow.TCFKind.cfAdditional;
            }
            else
            {
                aCFKind = TCashFlowRow.TCFKind.cfHeader;
            }

            // The caption is taken exactly as typed, including an empty string.
            aCaption = this.RowCaptionEdit.Text;
            // Placement depends on both the chosen kind and the selected row's kind, which is read
            // again through GetKind.
            TCashFlowRow.TCFKind aCurrentKind = this.GetKind(aCurrentRow);
            switch (aCFKind)
            {
                // Headers are always placed after the current row.
                case TCashFlowRow.TCFKind.cfHeader:
                    aRowZone = TRowZone.rzAfter;
                    break;

                // A header sum goes beside an existing header sum and otherwise beneath the
                // selected row. For example, choosing a header sum while a header is selected
                // gives rzAsChild.
                case TCashFlowRow.TCFKind.cfHeaderSum:
                    if (aCurrentKind == TCashFlowRow.TCFKind.cfHeaderSum)
                    {
                        aRowZone = TRowZone.rzAfter;
                    }
                    else
                    {
                        aRowZone = TRowZone.rzAsChild;
                    }

                    break;

                // Content rows go beneath a selected header sum, and after a selected content row,
                // which keeps them on the same level.
                case TCashFlowRow.TCFKind.cfAccounts:
                case TCashFlowRow.TCFKind.cfChange:
                case TCashFlowRow.TCFKind.cfManualEntry:
                case TCashFlowRow.TCFKind.cfAdditional:
                    if (aCurrentKind == TCashFlowRow.TCFKind.cfHeaderSum)
                    {
                        aRowZone = TRowZone.rzAsChild;
                    }
                    else
                    {
                        aRowZone = TRowZone.rzAfter;
                    }

                    break;

                default:
                    aRowZone = default(TRowZone);
                    break;
            }
        }

        /// <summary>
        /// Shows the dialog for aCurrentRow and returns true only when it closes with mrOk; only
        /// then do the out parameters hold the user's choice.
        /// </summary>
        public static bool Execute([In] TCustomVisualRow aCurrentRow, out TCashFlowRow.TCFKind aCFKind,
            out string aCaption, out TRowZone aRowZone)
        {
            // The out parameters get defaults first so they are defined when the user cancels.
            aCFKind = default(TCashFlowRow.TCFKind);
            aCaption = string.Empty;
            aRowZone = default(TRowZone);
            // No owner is passed, so the finally block below is what frees the form.
            TCashFlowAddRowForm AForm = new TCashFlowAddRowForm(null);
            bool Execute_;
            try
            {
                AForm.Init(aCurrentRow);
                // Init must run before ShowModal so the enabled and checked buttons match the
                // current row.
                Execute_ = AForm.ShowModal() == Borland.Vcl.Units.Controls.mrOk;
                if (Execute_)
                {
                    AForm.GetData(aCurrentRow, out aCFKind, out aCaption, out aRowZone);
                }
            }
            finally
            {
                // Runs even if Init, ShowModal or GetData throws.
                AForm.Free();
            }

            return Execute_;
        }

        /// <summary>
        /// Runs the unit's class constructor before this type is first used.
        /// </summary>
        static TCashFlowAddRowForm()
        {
            RuntimeHelpers.RunClassConstructor(typeof(CashFlowAddRowFormUnit.Units.CashFlowAddRowFormUnit)
                .TypeHandle);
        }

        public TCashFlowAddRowForm(Component AOwner) : base(AOwner)
        { }

        /// <summary>
        /// Constructor identified as CreateNew; it passes Dummy and Reserved unchanged to the
        /// matching base constructor.
        /// </summary>
        [TIdentifier("CreateNew")]
        public TCashFlowAddRowForm(Component AOwner, [DefaultParameterValue(default(int))] int Dummy,
            [In] [DefaultParameterValue(default(TCustomForm.__n0be0df517a220723ab663310))]
            TCustomForm.__n0be0df517a220723ab663310 Reserved) : base(AOwner,
            Dummy, Reserved)
        { }
    }
}
