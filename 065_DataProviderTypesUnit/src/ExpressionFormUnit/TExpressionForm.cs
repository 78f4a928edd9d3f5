/*
 * Provides a modal editor for a report expression and its list of named addresses, opened through
 * ShowDialog. Init takes a working copy of the evaluator through Duplicate, and the insert
 * buttons, the address grid buttons and Evaluate all act on that copy; ShowDialog passes it back
 * with AssignFrom only when the dialog closes with OK. FEvaluatedOK drives the buttons: a
 * successful Evaluate, Clear or an empty text sets it, text edits clear it when PsEval is in use,
 * and UpdateButtons enables OK only while it is set. The insert buttons splice text in at the
 * caret position saved in CursorIndex when the edit loses focus.
 */
using System;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
using ExpressionFormUnit.Units;

namespace ExpressionFormUnit
{
    [TUnitName("ExpressionFormUnit")]
    public partial class TExpressionForm : TForm
    {
        /// <summary>
        /// The Win32 key-down message and End key code; after each insertion both are sent to the
        /// edit so its caret jumps to the end of the text.
        /// </summary>
        const uint WM_KEYDOWN = 0x0100;
        const int VK_END = 0x23;

        public TEdit ExpressionEdit;
        public TButton OKButton;
        public TButton CancelButton;
        public TButton AnythingInButton;
        public TButton IsEmptyButton;
        public TButton ANDButton;
        public TButton ORButton;
        public TButton NOTButton;
        public TButton EqualButton;
        public TButton DiffrentFormButton;
        public TButton GreaterOrEqualButton;
        public TButton LesserOrEqualButton;
        public TButton XORButton;
        public TButton LesserButton;
        public TButton GreaterButton;
        public TButton EvaluateButton;
        public TStatusBar StatusBar;
        public TButton ClearButton;
        public TButton HelpButton;
        public TButton GetIntegerDataButton;
        public TButton GetFloatDataButton;
        public TButton GetStringDataButton;
        public TButton GetBooleanDataButton;
        public TButton AddButton;
        public TButton EditButton;
        public TButton DeleteButton;
        public TLabel Label2;
        public TStringGrid AddressStringGrid;
        /// <summary>
        /// Set when the current text counts as valid; OK is enabled only while it is set, and
        /// Evaluate only while it is clear.
        /// </summary>
        internal bool FEvaluatedOK;
        /// <summary>
        /// Holds one past the caret position saved on exit, or 0 when the caret was at position 0;
        /// InsertText subtracts the one again.
        /// </summary>
        internal int CursorIndex;
        internal bool FMustEvaluateToBoolean;
        /// <summary>
        /// When false, Init disables the expression-building buttons, and text edits no longer
        /// clear FEvaluatedOK.
        /// </summary>
        internal bool FUsePsEval;

        /// <summary>
        /// Inserts a call template whose argument is the literal placeholder "AddrId", with a space
        /// added first when the edit already has text; a sender that matches none of the six
        /// buttons inserts only that space and sends no End key.
        /// </summary>
        public void InsertCommand(object Sender)
        {
            TEdit edit = ExpressionEdit;
            ExpressionEdit.SetFocus();
            if (!string.IsNullOrEmpty(ExpressionEdit.Text))
            {
                InsertText(" ");
            }
            if (object.Equals(Sender, AnythingInButton))
            {
                InsertText("AnythingIn(\"AddrId\")");
                edit.Perform(WM_KEYDOWN, new IntPtr(VK_END), IntPtr.Zero);
            }
            else if (object.Equals(Sender, IsEmptyButton))
            {
                InsertText("IsEmpty(\"AddrId\")");
                edit.Perform(WM_KEYDOWN, new IntPtr(VK_END), IntPtr.Zero);
            }
            else if (object.Equals(Sender, GetIntegerDataButton))
            {
                InsertText("GetIntegerData(\"AddrId\")");
                edit.Perform(WM_KEYDOWN, new IntPtr(VK_END), IntPtr.Zero);
            }
            else if (object.Equals(Sender, GetFloatDataButton))
            {
                InsertText("GetFloatData(\"AddrId\")");
                edit.Perform(WM_KEYDOWN, new IntPtr(VK_END), IntPtr.Zero);
            }
            else if (object.Equals(Sender, GetStringDataButton))
            {
                InsertText("GetStringData(\"AddrId\")");
                edit.Perform(WM_KEYDOWN, new IntPtr(VK_END), IntPtr.Zero);
            }
            else if (object.Equals(Sender, GetBooleanDataButton))
            {
                InsertText("GetBooleanData(\"AddrId\")");
                edit.Perform(WM_KEYDOWN, new IntPtr(VK_END), IntPtr.Zero);
            }
        }

        /// <summary>
        /// The starting expression counts as valid without being evaluated, and the grid is filled
        /// from the working copy.
        /// </summary>
        public void FormShow(object Sender)
        {
            FEvaluatedOK = true;
            UpdateAddressList(FTmpExprEval);
            UpdateButtons();
        }

        public void ExpressionEditChange(object Sender)
        {
            // Without PsEval the flag keeps its value, so OK stays enabled after edits.
            if (FUsePsEval)
            {
                FEvaluatedOK = false;
                UpdateButtons();
            }
        }

        public void EvaluateButtonClick(object Sender)
        {
            // An empty expression counts as valid without calling the evaluator.
            if (string.IsNullOrEmpty(ExpressionEdit.Text))
            {
                Writestatus("OK...");
                FEvaluatedOK = true;
                UpdateButtons();
            }
            else if (Borland.Delphi.Units.System.Pos("'", ExpressionEdit.Text) == 0)
            {
                // The text is stored on the working copy before Evaluate runs, so the expression
                // checked is exactly the one shown.
                FTmpExprEval.Expr = ExpressionEdit.Text;
                try
                {
                    // Only EExpression is caught below; any other exception from Evaluate leaves
                    // this handler.
                    FTmpExprEval.Evaluate();
                    // Writestatus calls UpdateButtons while the flag still holds its old value, so
                    // the flag is set afterward and UpdateButtons is called again.
                    Writestatus("OK...");
                    FEvaluatedOK = true;
                    UpdateButtons();
                }
                catch (PsEval.EExpression E)
                {
                    // The evaluator's message goes to the status bar, and Evaluate stays enabled
                    // so the user can retry.
                    Writestatus(E.Message);
                    FEvaluatedOK = false;
                    UpdateButtons();
                }
            }
            else
            {
                // Text containing a single quote gets only this message; Pos returns 0 only when
                // the quote is absent, and FEvaluatedOK keeps its value.
                Borland.Vcl.Units.Dialogs.ShowMessage("The sign ' is no longer allowed, use \".");
            }
        }

        /// <summary>
        /// Inserts the keyword with a space on each side at the saved caret position, then sends
        /// End; End is sent even when the sender matches no button.
        /// </summary>
        public void InsertLogical(object Sender)
        {
            TEdit edit = ExpressionEdit;
            ExpressionEdit.SetFocus();
            if (object.Equals(Sender, ANDButton))
            {
                InsertText(" AND ");
            }
            else if (object.Equals(Sender, ORButton))
            {
                InsertText(" OR ");
            }
            else if (object.Equals(Sender, NOTButton))
            {
                InsertText(" NOT ");
            }
            else if (object.Equals(Sender, XORButton))
            {
                InsertText(" XOR ");
            }
            edit.Perform(WM_KEYDOWN, new IntPtr(VK_END), IntPtr.Zero);
        }

        /// <summary>
        /// Operators get only a trailing space, so they join directly onto the text before the
        /// saved caret; End is sent even when the sender matches no button.
        /// </summary>
        public void InsertRelational(object Sender)
        {
            TEdit edit = ExpressionEdit;
            ExpressionEdit.SetFocus();
            if (object.Equals(Sender, EqualButton))
            {
                InsertText("= ");
            }
            else if (object.Equals(Sender, DiffrentFormButton))
            {
                InsertText("<> ");
            }
            else if (object.Equals(Sender, GreaterOrEqualButton))
            {
                InsertText(">= ");
            }
            else if (object.Equals(Sender, LesserButton))
            {
                InsertText("< ");
            }
            else if (object.Equals(Sender, GreaterButton))
            {
                InsertText("> ");
            }
            else if (object.Equals(Sender, LesserOrEqualButton))
            {
                InsertText("<= ");
            }
            edit.Perform(WM_KEYDOWN, new IntPtr(VK_END), IntPtr.Zero);
        }

        public void ClearButtonClick(object Sender)
        {
            ExpressionEdit.Clear();
            // The flag is set after Clear, so a change notification raised by clearing cannot
            // leave the form marked as unevaluated.
            FEvaluatedOK = true;
            UpdateButtons();
        }

        public void FormCreate(object Sender)
        {
            // With 0, InsertText puts text at the start until the edit has lost focus once.
            CursorIndex = 0;
        }

        public void FormClose(object Sender, ref TCloseAction Action)
        {
        }

        public void HelpButtonClick(object Sender)
        {
        }

        /// <summary>
        /// Runs when focus leaves the edit, for example to a button that is clicked. For example, a
        /// caret at 5 stores 6, and InsertText then inserts at 5; a caret at 0 stores 0, which also
        /// inserts at 0.
        /// </summary>
        public void ExpressionEditExit(object Sender)
        {
            TEdit edit = ExpressionEdit;
            if (edit.SelStart == 0)
            {
                CursorIndex = edit.SelStart;
            }
            else
            {
                CursorIndex = edit.SelStart + 1;
            }
        }

        /// <summary>
        /// Both ref values start as null; the pair is added to the working copy and the grid
        /// redrawn only when the dialog is confirmed.
        /// </summary>
        public void AddButtonClick(object Sender)
        {
            IxreVo.ICyveviaAddress address = null;
            string id = null;
            if (AddressFormUnit.TChangeAddressForm.Show(true, ref id, false, ref address))
            {
                FTmpExprEval.AddAddress(id, address);
                UpdateAddressList(FTmpExprEval);
            }
        }

        public void EditButtonClick(object Sender)
        {
            // Grid row 0 holds the headers, so row 1 maps to address 0. With no addresses the grid
            // still shows one blank row; selecting it gives index 0, which the count check
            // rejects.
            int index = AddressStringGrid.Row - 1;
            if (index >= 0 && index < FTmpExprEval.AddressCount())
            {
                string id = FTmpExprEval.GetId(index);
                // The dialog receives the result of Duplicate, and ChangeAddress stores the edited
                // value only when the dialog is confirmed.
                IxreVo.ICyveviaAddress address = FTmpExprEval.GetAddress(index).Duplicate();
                if (AddressFormUnit.TChangeAddressForm.Show(true, ref id, false, ref address))
                {
                    FTmpExprEval.ChangeAddress(index, id, address);
                    UpdateAddressList(FTmpExprEval);
                }
            }
        }

        public void DeleteButtonClick(object Sender)
        {
            // Uses the same row-to-index mapping and bounds check as EditButtonClick.
            int index = AddressStringGrid.Row - 1;
            if (index >= 0 && index < FTmpExprEval.AddressCount())
            {
                FTmpExprEval.DeleteAddress(index);
                UpdateAddressList(FTmpExprEval);
            }
        }

        public void FormCloseQuery(object Sender, ref bool CanClose)
        {
            // Only a close with OK copies the text into the working copy. The text is not
            // evaluated here, so without PsEval any unevaluated edits are kept.
            if (ModalResult == TModalResult.mrOk)
            {
                FTmpExprEval.Expr = ExpressionEdit.Text;
            }
        }

        /// <summary>
        /// Within this method, OK and Evaluate are always set to opposite enabled states.
        /// </summary>
        internal void UpdateButtons()
        {
            OKButton.Enabled = FEvaluatedOK;
            EvaluateButton.Enabled = !FEvaluatedOK;
            if (FEvaluatedOK)
            {
                OKButton.SetFocus();
            }
        }

        /// <summary>
        /// Writes to the first status panel; callers that change FEvaluatedOK afterward must call
        /// UpdateButtons again.
        /// </summary>
        internal void Writestatus(string aString)
        {
            TStatusBar bar = StatusBar;
            bar.Panels[0].Text = aString;
            UpdateButtons();
        }

        internal void InsertText(string Txt)
        {
            TEdit edit = ExpressionEdit;
            // A null text is treated as empty.
            string s = edit.Text ?? "";
            // The index is clamped to 0..length so Insert cannot throw. CursorIndex 6 gives 5,
            // CursorIndex 0 gives 0, and CursorIndex 10 on a two-character text gives 2, which
            // appends.
            int position = System.Math.Max(0, System.Math.Min(CursorIndex - 1, s.Length));
            edit.Text = s.Insert(position, Txt);
        }

        internal void UpdateAddressList(MideRex.TCyveviaReportExprEval ExprEval)
        {
            // The grid keeps at least one body row under the header: three addresses give four
            // rows, and none gives two.
            AddressStringGrid.RowCount = System.Math.Max(2, ExprEval.AddressCount() + 1);
            AddressStringGrid.set_Cells(0, 0, "Addr id");
            AddressStringGrid.set_Cells(1, 0, "Addr info");
            // Row 1 is blanked so an empty list shows an empty row rather than an old entry; when
            // there are addresses, the loop overwrites it.
            AddressStringGrid.set_Cells(0, 1, "");
            AddressStringGrid.set_Cells(1, 1, "");
            AddressStringGrid.set_ColWidths(0, 100);
            AddressStringGrid.set_ColWidths(1, 250);
            int count = ExprEval.AddressCount();
            // Address i goes into row i+1, below the header.
            for (int i = 0; i < count; i++)
            {
                AddressStringGrid.set_Cells(0, i + 1, ExprEval.GetId(i));
                AddressStringGrid.set_Cells(1, i + 1, ExprEval.GetAddress(i).GetAsDebugString());
            }
        }

        internal void Init(MideRex.TCyveviaReportExprEval ExprEval, bool MustEvaluateToBoolean, bool UsePsEval)
        {
            FUsePsEval = UsePsEval;
            // Sixteen buttons that build PsEval syntax are disabled; the Evaluate, Clear, Add,
            // Edit, Delete and Help buttons are not touched here.
            if (!FUsePsEval)
            {
                AnythingInButton.Enabled = false;
                IsEmptyButton.Enabled = false;
                ANDButton.Enabled = false;
                ORButton.Enabled = false;
                NOTButton.Enabled = false;
                EqualButton.Enabled = false;
                DiffrentFormButton.Enabled = false;
                GreaterOrEqualButton.Enabled = false;
                LesserOrEqualButton.Enabled = false;
                XORButton.Enabled = false;
                LesserButton.Enabled = false;
                GreaterButton.Enabled = false;
                GetIntegerDataButton.Enabled = false;
                GetFloatDataButton.Enabled = false;
                GetStringDataButton.Enabled = false;
                GetBooleanDataButton.Enabled = false;
            }
            FExprEval = ExprEval;
            // All later edits in the dialog go to this copy; ExprEval gets them only through
            // AssignFrom in ShowDialog.
            FTmpExprEval = FExprEval.Duplicate();
            FMustEvaluateToBoolean = MustEvaluateToBoolean;
            if (ExprEval != null)
            {
                ExpressionEdit.Text = ExprEval.Expr;
            }
        }

        /// <summary>
        /// Returns true only when the dialog closes with OK, after AssignFrom has copied the
        /// working copy into ExprEval; on any other result AssignFrom is not called and false is
        /// returned.
        /// </summary>
        public static bool ShowDialog(MideRex.TCyveviaReportExprEval ExprEval, bool MustEvaluateToBoolean, bool UsePsEval = true)
        {
            bool Result = false;
            // The form is created with no owner, so the finally block is what frees it.
            TExpressionForm ExpressionForm = new TExpressionForm(null);
            try
            {
                ExpressionForm.Init(ExprEval, MustEvaluateToBoolean, UsePsEval);
                if (ExpressionForm.ShowModal() == (int)TModalResult.mrOk)
                {
                    ExprEval.AssignFrom(ExpressionForm.FTmpExprEval);
                    Result = true;
                }
                ExpressionForm.FTmpExprEval.Free();
            }
            finally
            {
                ExpressionForm.Free();
            }
            return Result;
        }

        static TExpressionForm()
        {
            // Makes the ExpressionFormUnit unit initializer run before the form type is first
            // used.
            RuntimeHelpers.RunClassConstructor(typeof(ExpressionFormUnit.Units.ExpressionFormUnit).TypeHandle);
        }

        public TExpressionForm(System.ComponentModel.Component AOwner)
            : base(AOwner)
        {
        }
    }
}
