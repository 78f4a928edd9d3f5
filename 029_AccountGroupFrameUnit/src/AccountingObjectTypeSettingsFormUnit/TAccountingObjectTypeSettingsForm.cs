/*
 * Lists every accounting object type in a string grid and lets the user add, edit and delete them.
 * Add and edit open TAccountingObjectTypeForm.ShowDlg. When it returns true, the type goes to
 * FAM.AddOrModifyAccountingObjectType and FillGrid reloads FList and redraws the grid. Grid row r
 * (r at least 1) shows FList item r - 1, with row 0 as the header. The edit, delete and action
 * update handlers all use this mapping, so FillGrid must run before any of them, as Init ensures.
 */
using System;

namespace AccountingObjectTypeSettingsFormUnit
{
    using AccountingObjectTypeFormUnit;
    using AccountsManagerInterfaceUnit;
    using Borland.Vcl;
    using HelpSystemUnit;
    using CYVEVIAMessagesUnit;

    [Borland.Delphi.TUnitNameAttribute("AccountingObjectTypeSettingsFormUnit")]
    public class TAccountingObjectTypeSettingsForm : TForm
    {
        public Borland.Vcl.TButton CloseButton;
        public Borland.Vcl.TButton AddButton;
        public Borland.Vcl.TButton DeleteButton;
        public Borland.Vcl.TBevel Bevel;
        public Borland.Vcl.TButton EditButton;
        public Borland.Vcl.TButton HelpButton;
        public Borland.Vcl.TStringGrid StringGrid;
        public Borland.Vcl.TActionList ActionList;
        public Borland.Vcl.TAction EditAction;
        public Borland.Vcl.TAction DeleteAction;
        internal IAccountsManager FAM;
        /// <summary>
        /// Types sorted by name from the last FillGrid call; each refresh replaces it together with
        /// the grid rows, so row and item stay in step.
        /// </summary>
        internal IAccountingObjectTypeList FList;

        public void FormKeyDown(System.Object Sender, ref ushort Key, Borland.Vcl.TShiftState Shift)
        {
            if ((Key == 0x70) && (Shift == default(TShiftState)))
                HelpButtonClick(Sender);
        }

        /// <summary>
        /// A fresh type from FAM is stored only if the dialog is saved; cancelling drops it and
        /// leaves the grid unchanged.
        /// </summary>
        public void AddButtonClick(System.Object Sender)
        {
            IAccountingObjectType AOType;
            AOType = FAM.NewAccountingObjectType();
            if (TAccountingObjectTypeForm.ShowDlg(FAM, AOType, true))
            {
                FAM.AddOrModifyAccountingObjectType(AOType);
                FillGrid();
            }
        }

        public void HelpButtonClick(System.Object Sender)
        {
            THelpSystem.ShowHelp("AccountingObjectTypeSettings_DLG");
        }

        public void EditActionExecute(System.Object Sender)
        {
            IAccountingObjectType FAOType;
            // The second test matters when the list is empty: FillGrid still keeps a blank row 1,
            // which maps to no item (Row - 1 is 0 while the count is 0).
            if ((StringGrid.Row > 0) && ((StringGrid.Row - 1) < FList.GetCount()))
            {
                FAOType = FList.GetAccountingObjectType(StringGrid.Row - 1);
                if (TAccountingObjectTypeForm.ShowDlg(FAM, FAOType, false))
                {
                    FAM.AddOrModifyAccountingObjectType(FAOType);
                    FillGrid();
                }
            }
        }

        /// <summary>
        /// Deletion is refused when another type names this one as its parent, or when any
        /// accounting object has this type. Only then is the user asked, and only a Yes answer
        /// deletes the type and refreshes the grid.
        /// </summary>
        public void DeleteActionExecute(System.Object Sender)
        {
            int I;
            IAccountingObjectType FAOType;
            IAccountingObjectQuery FAOQuery;
            if ((StringGrid.Row > 0) && ((StringGrid.Row - 1) < FList.GetCount()))
            {
                FAOType = FList.GetAccountingObjectType(StringGrid.Row - 1);
                int __stop1 = (FList.GetCount() - 1);
                for (I = 0; I <= __stop1; ++I)
                {
                    // The first test excludes the selected type itself, so a type recorded as its
                    // own parent does not block its own deletion.
                    if ((FAOType.GetUniqueId() != FList.GetAccountingObjectType(I).GetUniqueId()) && (FList.GetAccountingObjectType(I).GetParentObjectTypeUniqueId() == FAOType.GetUniqueId()))
                    {
                        TMEPMessages.ErrMsg(TErrMsgKind.Error, 2517, Borland.Vcl.Units.SysUtils.Format(Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(AccountsManagerUIStrings.Units.AccountsManagerUIStrings), "AccountsManagerUIStrings:AccountingObjectTypeIsUsedAsParentStr"), new System.Object[] { FAOType.GetObjectTypeName(), FList.GetAccountingObjectType(I).GetObjectTypeName() }), "", "");
                        return;
                    }
                }
                FAOQuery = FAM.NewAccountingObjectQuery();
                FAOQuery.SetAccountingObjectTypeUniqueId(FAOType.GetUniqueId());
                // Objects are queried by this type's unique id alone; any non-zero count blocks
                // deletion and names the type in the message.
                if (FAM.GetAccountingObjectList(FAOQuery).GetCount() != 0)
                    TMEPMessages.ErrMsg(TErrMsgKind.Error, 2510, Borland.Vcl.Units.SysUtils.Format(Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(AccountsManagerUIStrings.Units.AccountsManagerUIStrings), "AccountsManagerUIStrings:AccountingObjectsExistsStr"), new System.Object[] { FAOType.GetObjectTypeName() }), "", "");
                else
                    if (TMEPMessages.AskMsg(2545, Borland.Vcl.Units.SysUtils.Format(Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(AccountsManagerUIStrings.Units.AccountsManagerUIStrings), "AccountsManagerUIStrings:DoYouWantToDeleteObjectTypeStr"), new System.Object[] { FAOType.GetObjectTypeId(), FAOType.GetObjectTypeName() }), TAskMsgBtn.amYesNo) == TAskMsgResult.amYes)
                    {
                        FAM.DeleteAccountingObjectType(FAOType);
                        FillGrid();
                    }
            }
        }

        /// <summary>
        /// Action update handlers apply the same row test as the execute handlers. This disables
        /// the edit and delete actions on the header and on the blank row of an empty grid.
        /// </summary>
        public void EditActionUpdate(System.Object Sender)
        {
            EditAction.Enabled = (StringGrid.Row > 0) && ((StringGrid.Row - 1) < FList.GetCount());
        }

        public void DeleteActionUpdate(System.Object Sender)
        {
            DeleteAction.Enabled = (StringGrid.Row > 0) && ((StringGrid.Row - 1) < FList.GetCount());
        }

        internal void Init(IAccountsManager AM)
        {
            FAM = AM;
            FillGrid();
        }

        /// <summary>
        /// Setting RowCount to 1 first drops all earlier data rows, then one row is added per type.
        /// The columns are id, name, parent id and parent name. A parent unique id of -1 means no
        /// parent and leaves both parent cells blank.
        /// </summary>
        internal void FillGrid()
        {
            int I;
            IAccountingObjectTypeQuery ObjectQuery;

            StringGrid.RowCount = 1;

            ObjectQuery = FAM.NewAccountingObjectTypeQuery();
            ObjectQuery.SetSortOrder(TAccountingObjectTypeSortOrder.aotsoObjectTypeName);
            FList = FAM.GetAccountingObjectTypeList(ObjectQuery);
            int __stop1 = (FList.GetCount() - 1);
            for (I = 0; I <= __stop1; ++I)
            {
                StringGrid.RowCount = StringGrid.RowCount + 1;
                StringGrid.set_Cells(0, I + 1, FList.GetAccountingObjectType(I).GetObjectTypeId());
                StringGrid.set_Cells(1, I + 1, FList.GetAccountingObjectType(I).GetObjectTypeName());
                if (FList.GetAccountingObjectType(I).GetParentObjectTypeUniqueId() != -1)
                {
                    StringGrid.set_Cells(2, I + 1, FList.GetAccountingObjectType(I).GetParentObjectType().GetObjectTypeId());
                    StringGrid.set_Cells(3, I + 1, FList.GetAccountingObjectType(I).GetParentObjectType().GetObjectTypeName());
                }
                else
                {
                    StringGrid.set_Cells(2, I + 1, "");
                    StringGrid.set_Cells(3, I + 1, "");
                }
            }
            // With no types a blank data row is added, because a VCL grid needs more rows than
            // fixed rows and FixedRows is set to 1 below.
            if (StringGrid.RowCount == 1)
            {
                StringGrid.RowCount = StringGrid.RowCount + 1;
                StringGrid.set_Cells(0, 1, "");
                StringGrid.set_Cells(1, 1, "");
                StringGrid.set_Cells(2, 1, "");
                StringGrid.set_Cells(3, 1, "");
            }
            StringGrid.FixedRows = 1;
            StringGrid.set_Cells(0, 0, Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(AccountsManagerUIStrings.Units.AccountsManagerUIStrings), "AccountsManagerUIStrings:ObjectTypeIdHeaderStr"));
            StringGrid.set_Cells(1, 0, Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(AccountsManagerUIStrings.Units.AccountsManagerUIStrings), "AccountsManagerUIStrings:ObjectTypeNameHeaderStr"));
            StringGrid.set_Cells(2, 0, Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(AccountsManagerUIStrings.Units.AccountsManagerUIStrings), "AccountsManagerUIStrings:ParentObjectTypeIdHeaderStr"));
            StringGrid.set_Cells(3, 0, Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(AccountsManagerUIStrings.Units.AccountsManagerUIStrings), "AccountsManagerUIStrings:ParentObjectTypeNameHeaderStr"));
        }

        /// <summary>
        /// The dialog is modal and returns nothing, because all changes are saved through FAM while
        /// it is open. The form is freed in the finally block.
        /// </summary>
        public static void ShowDlg(IAccountsManager AM)
        {
            AccountingObjectTypeSettingsFormUnit.TAccountingObjectTypeSettingsForm Form = new AccountingObjectTypeSettingsFormUnit.TAccountingObjectTypeSettingsForm(null);
            try
            {
                Form.Init(AM);
                Form.ShowModal();
            }
            finally
            {
                Form.Free();
            }
        }

        public TAccountingObjectTypeSettingsForm(System.ComponentModel.Component AOwner)
            :
            base(AOwner)
        {
        }

        [Borland.Delphi.TIdentifierAttribute("CreateNew")]
        public TAccountingObjectTypeSettingsForm(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue(default(Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310))] Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310 CreateMode)
            :
            base(AOwner, Dummy, CreateMode)
        {
        }

        /// <summary>
        /// Forces the class constructor of
        /// AccountingObjectTypeSettingsFormUnit.Units.AccountingObjectTypeSettingsFormUnit to run
        /// before this form type is first used.
        /// </summary>
        static TAccountingObjectTypeSettingsForm()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountingObjectTypeSettingsFormUnit.Units.AccountingObjectTypeSettingsFormUnit).TypeHandle);
        }
    }
}
