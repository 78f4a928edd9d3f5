/*
 * Shows a modal list of accounting objects taken from an IAccountsManager and lets the user add,
 * edit and delete them. ShowDlg creates the form, calls Init to store the manager and run
 * FillGrid, then shows the form modally and frees it. FillGrid queries the objects, keeps the
 * result in FList and sizes the grid, while StringGridDrawCell paints each data row straight from
 * FList instead of from stored cell text. Each add, edit or delete is written to the manager and
 * followed by FillGrid, so FList and the grid stay in step.
 */
namespace AccountingObjectSettingsFormUnit
{
    using AccountsManagerInterfaceUnit;
    using Borland.Delphi;
    using System.ComponentModel;
    using System.Windows.Forms;
    using Borland.Vcl;
    /// <summary>
    /// enables user to add, edit, and delete accounting objects
    /// through the Account Manager
    /// </summary>
    [Borland.Delphi.TUnitNameAttribute("AccountingObjectSettingsFormUnit")]
    public class TAccountingObjectSettingsForm : Borland.Vcl.TForm
    {
        public Borland.Vcl.TButton AddButton = default;
        public Borland.Vcl.TButton DeleteButton = default;
        public Borland.Vcl.TBevel Bevel = default;
        public Borland.Vcl.TButton CloseButton = default;
        public Borland.Vcl.TButton HelpButton = default;
        public Borland.Vcl.TButton EditObjectTypesButton = default;
        public Borland.Vcl.TButton EditButton = default;
        public Borland.Vcl.TStringGrid StringGrid = default;
        public Borland.Vcl.TActionList ActionList = default;
        public Borland.Vcl.TAction EditAction = default;
        public Borland.Vcl.TAction DeleteAction = default;
        /// <summary>
        /// Manager behind every query and change on this form; only Init sets it, so Init must run
        /// before the form is shown or any handler fires.
        /// </summary>
        internal IAccountsManager FAM = null;
        /// <summary>
        /// Current query result: grid row r (r ≥ 1) reads index r - 1. FillGrid replaces it after
        /// each change, and the draw, action and update handlers all index into it.
        /// </summary>
        internal IAccountingObjectList FList = null;

        public void FormKeyDown(object Sender, ref ushort Key, Borland.Vcl.TShiftState Shift)
        {
            // Opens help only when key code 112 arrives with an empty shift state, so the same key
            // pressed with any modifier does nothing here.
            if ((Key == 112) && (Shift == 0))
            {
                this.HelpButtonClick(Sender);
            }
        }

        public void EditObjectTypesButtonClick(object Sender)
        {
            AccountingObjectTypeSettingsFormUnit.TAccountingObjectTypeSettingsForm.ShowDlg(FAM);
        }

        public void AddButtonClick(object Sender)
        {
            // A new object is offered only when the manager holds at least one accounting object
            // type; otherwise the user is asked whether to open the type settings dialog.
            if ((FAM.GetAccountingObjectTypeList(FAM.NewAccountingObjectTypeQuery()).GetCount() > 0))
            {
                IAccountingObject AccountingObject = FAM.NewAccountingObject();
                // Passes true here and false in EditActionExecute; the object is stored and the
                // grid reloaded only when the dialog returns true, so cancelling leaves the
                // manager unchanged.
                if (AccountingObjectFormUnit.TAccountingObjectForm.ShowDlg(AccountingObject,  FAM, true))
                {
                    FAM.AddOrModifyAccountingObject(AccountingObject);
                    this.FillGrid();
                }

            }
            else
            {
                // After the type dialog closes, no object is created in this pass and the grid is
                // not reloaded.
                if ((CYVEVIAMessagesUnit.TMEPMessages.AskMsg(2511, Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(AccountsManagerUIStrings.Units.AccountsManagerUIStrings), "AccountsManagerUIStrings:NoAccountingObjectTypes"), CYVEVIAMessagesUnit.TAskMsgBtn.amYesNo) == CYVEVIAMessagesUnit.TAskMsgResult.amYes))
                {
                    AccountingObjectTypeSettingsFormUnit.TAccountingObjectTypeSettingsForm.ShowDlg(FAM);
                }

            }
        }

        public void HelpButtonClick(object Sender)
        {
            HelpSystemUnit.THelpSystem.ShowHelp("AccountingObjectSettings_DLG");
        }

        public void StringGridDrawCell(object Sender, int ACol, int ARow, Borland.Vcl.TRect Rect, Borland.Vcl.TGridDrawState State)
        {
            // Row 0 holds the header text set by FillGrid, so data rows start at 1. With an empty
            // list FillGrid still leaves row 1, and 0 < 0 fails, so that row stays blank. Example:
            // three objects give rows 1 to 3, which draw indices 0 to 2.
            if (((ARow > 0) && ((ARow - 1) < FList.GetCount())))
            {
                IAccountingObject AccountingObject = FList.GetAccountingObject((ARow - 1));
                // Columns 0, 1 and 2 show type name, object ID and object name in the header order
                // from FillGrid; any other column is left undrawn.
                switch (ACol)
                {
                    case 0:
                        this.StringGrid.Canvas.TextRect(Rect, (Rect.Left + 1), (Rect.Top + 1), AccountingObject.GetObjectType().GetObjectTypeName());
                        break;
                    case 1:
                        this.StringGrid.Canvas.TextRect(Rect, (Rect.Left + 1), (Rect.Top + 1), AccountingObject.GetObjectId());
                        break;
                    case 2:
                        this.StringGrid.Canvas.TextRect(Rect, (Rect.Left + 1), (Rect.Top + 1), AccountingObject.GetObjectName());
                        break;
                }

            }

        }

        public void EditActionExecute(object Sender)
        {
            // Same row-to-index rule as StringGridDrawCell, so a selected header row or the blank
            // row of an empty list does nothing.
            if (((this.StringGrid.Row > 0) && ((this.StringGrid.Row - 1) < FList.GetCount())))
            {
                IAccountingObject AccountingObject = FList.GetAccountingObject((this.StringGrid.Row - 1));
                if (AccountingObjectFormUnit.TAccountingObjectForm.ShowDlg(AccountingObject, FAM, false))
                {
                    FAM.AddOrModifyAccountingObject(AccountingObject);
                    this.FillGrid();
                }

            }

        }

        public void DeleteActionExecute(object Sender)
        {
            if (((this.StringGrid.Row > 0) && ((this.StringGrid.Row - 1) < FList.GetCount())))
            {
                IAccountingObject AccountingObject = FList.GetAccountingObject((this.StringGrid.Row - 1));
                // The query finds ledger entries that use the object's unique ID; it is built here
                // but only run after the first confirmation.
                ILedgerEntryQuery LedgerEntryQuery = FAM.NewLedgerEntryQuery();
                LedgerEntryQuery.SetAccountingObjectUniqueId(AccountingObject.GetUniqueId());
                // The first confirmation names the object by lower-cased type name, ID and name,
                // and defaults to No.
                if ((CYVEVIAMessagesUnit.TMEPMessages.AskMsg(2544, Borland.Vcl.Units.SysUtils.Format(Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(AccountsManagerUIStrings.Units.AccountsManagerUIStrings), "AccountsManagerUIStrings:DoYouWantToDeleteObjectStr"), new object[] { Borland.Vcl.Units.SysUtils.LowerCase(AccountingObject.GetObjectType().GetObjectTypeName(), Borland.Vcl.TLocaleOptions.loUserLocale), AccountingObject.GetObjectId(), AccountingObject.GetObjectName() }), CYVEVIAMessagesUnit.TAskMsgBtn.amYesNo, "", "", CYVEVIAMessagesUnit.TAskMsgDefaultBtn.amNo) == CYVEVIAMessagesUnit.TAskMsgResult.amYes))
                {
                    // When ledger entries reference the object, a second question is asked, also
                    // defaulting to No, and any answer other than Yes returns before deletion.
                    // Without entries the second question is skipped.
                    if (((FAM.GetLedgerEntryList(LedgerEntryQuery).GetCount() != 0) && (CYVEVIAMessagesUnit.TMEPMessages.AskMsg(2516, Borland.Vcl.Units.SysUtils.Format(Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(AccountsManagerUIStrings.Units.AccountsManagerUIStrings), "AccountsManagerUIStrings:ObjectIsUsedQueryStr"), new object[] { AccountingObject.GetObjectName() }), CYVEVIAMessagesUnit.TAskMsgBtn.amYesNo, "", "", CYVEVIAMessagesUnit.TAskMsgDefaultBtn.amNo) != CYVEVIAMessagesUnit.TAskMsgResult.amYes)))
                    {
                        return;
                    }

                    // The grid is reloaded because FList still holds the removed object and later
                    // rows shift up by one.
                    FAM.DeleteAccountingObject(AccountingObject);
                    this.FillGrid();
                }

            }

        }

        /// <summary>
        /// Enables the action only when the selected row maps to an entry of FList, the same test
        /// EditActionExecute makes; DeleteActionUpdate applies it to deletion.
        /// </summary>
        public void EditActionUpdate(object Sender)
        {
            (this.EditAction).Enabled = ((this.StringGrid.Row > 0) 
                        && ((this.StringGrid.Row - 1) < FList.GetCount()));
        }

        public void DeleteActionUpdate(object Sender)
        {
            (this.DeleteAction).Enabled = ((this.StringGrid.Row > 0) && ((this.StringGrid.Row - 1) < FList.GetCount()));
        }

        internal void Init(IAccountsManager AccountsManager)
        {
            // Must be stored before FillGrid, which queries through FAM.
            FAM = AccountsManager;
            this.FillGrid();
        }

        internal void FillGrid()
        {
            // Leaves cell editing mode before the row count changes.
            this.StringGrid.EditorMode = false;
            IAccountingObjectQuery AccountingObjectQuery = FAM.NewAccountingObjectQuery();
            // Sorted by type name, then object ID, so objects of one type appear together.
            AccountingObjectQuery.SetSortOrder(AccountsManagerInterfaceUnit.TAccountingObjectSortOrder.aosoObjectTypeNameObjectId);
            FList = FAM.GetAccountingObjectList(AccountingObjectQuery);
            // Example: five objects give six rows, one header and five data rows; an empty list
            // gives two rows, a header and one blank row.
            if ((FList.GetCount() > 0))
            {
                this.StringGrid.RowCount = (FList.GetCount() + 1);
            }
            else
            {
                this.StringGrid.RowCount = 2;
            }

            // Only header cells hold text; data cells are painted from FList, which is why the
            // grid is invalidated once the headers are set.
            this.StringGrid.set_Cells(0, 0, Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(AccountsManagerUIStrings.Units.AccountsManagerUIStrings), "AccountsManagerUIStrings:AccountingObjectTypeHeaderStr"));
            this.StringGrid.set_Cells(1, 0, Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(AccountsManagerUIStrings.Units.AccountsManagerUIStrings), "AccountsManagerUIStrings:AccountingObjectIdHeaderStr"));
            this.StringGrid.set_Cells(2, 0, Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(AccountsManagerUIStrings.Units.AccountsManagerUIStrings), "AccountsManagerUIStrings:AccountingObjectNameHeaderStr"));
            (this.StringGrid).Invalidate();
        }

        /// <summary>
        /// displays a dialog with a list of all accounting objects in the Account Manager.
        /// Provides buttons to allow the user to add, edit or delete accounting objects, as
        /// needed.  Also, an additional button enables users to edit the list of accounting
        /// object types detailed on another dialog, should they need to.
        /// </summary>
        /// <returns>true if the dialog was closed with a modal result of 1</returns>
        public static bool ShowDlg(IAccountsManager AccountsManager)
        {
            bool result = false;
            // Created with no owner, so the finally block frees it even when Init or ShowModal
            // throws.
            TAccountingObjectSettingsForm AccountingObjectSettingsForm = new TAccountingObjectSettingsForm(null);
            try
            {
                AccountingObjectSettingsForm.Init(AccountsManager);
                // Init runs before ShowModal, so FAM and FList exist before the first paint or
                // action update.
                result = (AccountingObjectSettingsForm.ShowModal() == Borland.Vcl.Units.Controls.mrOk);
            }
            finally
            {
                AccountingObjectSettingsForm.Free();
            }

            return result;
        }

        public TAccountingObjectSettingsForm(System.ComponentModel.Component AOwner) 
                    : base(AOwner)
        {
        }

        [Borland.Delphi.TIdentifierAttribute("CreateNew")]
        public TAccountingObjectSettingsForm(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValueAttribute(0)] int Dummy, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(((Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310)(0)))] Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310 Unused) 
                    : base(AOwner, Dummy, Unused)
        {
        }

        /// <summary>
        /// Runs the class constructor of the unit's Units class, so its unit-level initialization
        /// has happened before this form type is used.
        /// </summary>
        static TAccountingObjectSettingsForm()
        {
            // This is generated.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountingObjectSettingsFormUnit.Units.AccountingObjectSettingsFormUnit).TypeHandle);
        }
    }
}
