/*
 * Edits a single accounting object in a modal dialog: a type chosen from a combo box, an id and a
 * name. ShowDlg creates the form and calls Init, which loads the type list and the object's
 * current values. It then shows the form modally and, only when the dialog ends with mrOk, calls
 * GetData to write the trimmed edits back into the object it was given. SaveButtonClick decides
 * whether mrOk is reached: it rejects empty fields, and ids or names already used by another
 * object of the selected type. Nothing here stores the object; the caller does that after ShowDlg
 * returns true.
 */
using System;

namespace AccountingObjectFormUnit
{
    using AccountsManagerInterfaceUnit;
    using Borland.Vcl;
    using HelpSystemUnit;
    using CYVEVIAMessagesUnit;

    [Borland.Delphi.TUnitNameAttribute("AccountingObjectFormUnit")]
    public class TAccountingObjectForm : Borland.Vcl.TForm
    {
        public Borland.Vcl.TComboBox TypeComboBox;
        public Borland.Vcl.TLabel TypeLabel;
        public Borland.Vcl.TLabel IdLabel;
        public Borland.Vcl.TEdit IdEdit;
        public Borland.Vcl.TLabel NameLabel;
        public Borland.Vcl.TEdit NameEdit;
        public Borland.Vcl.TButton SaveButton;
        public Borland.Vcl.TButton CancelButton;
        public Borland.Vcl.TButton HelpButton;
        /// <summary>
        /// Accounts manager passed to Init; it is used to load the types and, on save, the objects
        /// of the chosen type.
        /// </summary>
        internal IAccountsManager FAM;
        internal IAccountingObjectTypeList FTypeList;
        /// <summary>
        /// The object being added or edited. Its id, name and type are the baseline that
        /// SaveButtonClick compares against, and GetData writes into it.
        /// </summary>
        internal IAccountingObject FAccountingObject;

        /// <summary>
        /// Key code 0x70 with an empty shift state opens the same help topic as the help button;
        /// holding any modifier skips it.
        /// </summary>
        public void FormKeyDown(System.Object Sender, ref ushort Key, Borland.Vcl.TShiftState Shift)
        {
            if ((Key == 0x70) && (Shift == default(TShiftState)))
                HelpButtonClick(Sender);
        }

        public void HelpButtonClick(System.Object Sender)
        {
            THelpSystem.ShowHelp("AccountingObject_DLG");
        }

        /// <summary>
        /// Checks run in this order: empty id, empty name, duplicate id, duplicate name. The first
        /// failure shows its error and leaves the dialog open, because ModalResult is only set at
        /// the end. Both fields are trimmed first, so an entry of only spaces counts as empty.
        /// </summary>
        public void SaveButtonClick(System.Object Sender)
        {
            int I;
            IAccountingObjectList AOList;

            if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Borland.Vcl.Units.SysUtils.Trim(IdEdit.Text), "") == 0)
                TMEPMessages.ErrMsg(TErrMsgKind.Error, 2512, Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(AccountsManagerUIStrings.Units.AccountsManagerUIStrings), "AccountsManagerUIStrings:ObjectIdEmptyStr"), "", "");
            else
                if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Borland.Vcl.Units.SysUtils.Trim(NameEdit.Text), "") == 0)
                    TMEPMessages.ErrMsg(TErrMsgKind.Error, 2513, Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(AccountsManagerUIStrings.Units.AccountsManagerUIStrings), "AccountsManagerUIStrings:ObjectNameEmptyStr"), "", "");
                else
                {
                    // Only objects of the type now selected in the combo box are fetched, so the
                    // same id or name under a different type is not a conflict.
                    IAccountingObjectQuery Query = FAM.NewAccountingObjectQuery();
                    Query.SetAccountingObjectTypeUniqueId(FTypeList.GetAccountingObjectType(TypeComboBox.ItemIndex).GetUniqueId());
                    AOList = FAM.GetAccountingObjectList(Query);
                    // The duplicate search is skipped when the trimmed id equals the object's
                    // current id and the type is the object's current type. This lets an edited
                    // object keep its own id without matching itself in the list.
                    if ((Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Borland.Vcl.Units.SysUtils.Trim(IdEdit.Text), FAccountingObject.GetObjectId()) != 0) || (FTypeList.GetAccountingObjectType(TypeComboBox.ItemIndex).GetUniqueId() != FAccountingObject.GetAccountingObjectTypeUniqueId()))
                    {
                        // The match uses SameText under the user locale, so letter case is
                        // ignored: entering "ab1" collides with an existing "AB1".
                        int __stop1 = (AOList.GetCount() - 1);
                        for (I = 0; I <= __stop1; ++I)
                            if (Borland.Vcl.Units.SysUtils.SameText(Borland.Vcl.Units.SysUtils.Trim(IdEdit.Text), AOList.GetAccountingObject(I).GetObjectId(), TLocaleOptions.loUserLocale))
                            {
                                TMEPMessages.ErrMsg(TErrMsgKind.Error, 2514, Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(AccountsManagerUIStrings.Units.AccountsManagerUIStrings), "AccountsManagerUIStrings:ObjectIdExistsStr"), "", "");
                                return;
                            }
                    }
                    // The same skip applies to the name: an unchanged name under an unchanged type is
                    // not searched for, so the object does not collide with itself.
                    if ((Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Borland.Vcl.Units.SysUtils.Trim(NameEdit.Text), FAccountingObject.GetObjectName()) != 0) || (FTypeList.GetAccountingObjectType(TypeComboBox.ItemIndex).GetUniqueId() != FAccountingObject.GetAccountingObjectTypeUniqueId()))
                    {
                        // Same case-insensitive scan as for the id, over the same list of objects
                        // of the selected type.
                        int __stop2 = (AOList.GetCount() - 1);
                        for (I = 0; I <= __stop2; ++I)
                            if (Borland.Vcl.Units.SysUtils.SameText(Borland.Vcl.Units.SysUtils.Trim(NameEdit.Text), AOList.GetAccountingObject(I).GetObjectName(), TLocaleOptions.loUserLocale))
                            {
                                TMEPMessages.ErrMsg(TErrMsgKind.Error, 2515, Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(AccountsManagerUIStrings.Units.AccountsManagerUIStrings), "AccountsManagerUIStrings:ObjectNameExistsStr"), "", "");
                                return;
                            }
                    }
                    // A non-zero ModalResult ends the modal loop, so ShowModal in ShowDlg returns
                    // mrOk and GetData follows.
                    ModalResult = TModalResult.mrOk;
                }
        }

        /// <summary>
        /// Returns false when no object types exist, leaving the controls unfilled; ShowDlg then
        /// skips showing the form. Otherwise it fills the combo box in FTypeList order, preselects
        /// the object's type and copies in the id and name.
        /// </summary>
        internal bool Init(IAccountingObject aAccountingObject, IAccountsManager aAccountsManager, bool AddNotEdit)
        {
            bool Result;
            IAccountingObjectTypeQuery TypeQuery;
            int I;
            int ItemIndex;
            if (AddNotEdit)
                Caption = Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(AccountsManagerUIStrings.Units.AccountsManagerUIStrings), "AccountsManagerUIStrings:AddObjectStr");
            else
                Caption = Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(AccountsManagerUIStrings.Units.AccountsManagerUIStrings), "AccountsManagerUIStrings:EditObjectStr");
            FAM = aAccountsManager;
            FAccountingObject = aAccountingObject;
            TypeQuery = FAM.NewAccountingObjectTypeQuery();
            TypeQuery.SetSortOrder(TAccountingObjectTypeSortOrder.aotsoObjectTypeName);
            FTypeList = FAM.GetAccountingObjectTypeList(TypeQuery);
            Result = FTypeList.GetCount() > 0;
            if (Result)
            {
                TypeComboBox.Items.Clear();
                // Stays 0 when no listed type has the object's type unique id, so the first type
                // by name is preselected.
                ItemIndex = 0;
                int __stop1 = (FTypeList.GetCount() - 1);
                for (I = 0; I <= __stop1; ++I)
                {
                    TypeComboBox.Items.Add(FTypeList.GetAccountingObjectType(I).GetObjectTypeName());
                    if (FTypeList.GetAccountingObjectType(I).GetUniqueId() == aAccountingObject.GetAccountingObjectTypeUniqueId())
                        ItemIndex = I;
                }
                TypeComboBox.ItemIndex = ItemIndex;
                IdEdit.Text = aAccountingObject.GetObjectId();
                NameEdit.Text = aAccountingObject.GetObjectName();
            }
            return Result;
        }

        /// <summary>
        /// Call only after Init returned true and the dialog closed with mrOk. The type id is read
        /// from FTypeList at the combo box index, which relies on the shared order set in Init.
        /// </summary>
        internal void GetData()
        {
            FAccountingObject.SetObjectId(Borland.Vcl.Units.SysUtils.Trim(IdEdit.Text));
            FAccountingObject.SetObjectName(Borland.Vcl.Units.SysUtils.Trim(NameEdit.Text));
            FAccountingObject.SetAccountingObjectTypeUniqueId(FTypeList.GetAccountingObjectType(TypeComboBox.ItemIndex).GetUniqueId());
        }

        /// <summary>
        /// Returns true only when types exist, the user saved and the edits were copied into
        /// aAccountingObject; on false the object is left untouched. The form has no owner and is
        /// freed in the finally block, even if Init or ShowModal throws.
        /// </summary>
        public static bool ShowDlg(IAccountingObject aAccountingObject, IAccountsManager aAccountsManager, bool AddNotEdit)
        {
            bool Result;
            AccountingObjectFormUnit.TAccountingObjectForm F = new AccountingObjectFormUnit.TAccountingObjectForm(null);
            try
            {
                if (F.Init(aAccountingObject, aAccountsManager, AddNotEdit))
                {
                    Result = F.ShowModal() == (int)TModalResult.mrOk;
                    if (Result)
                        F.GetData();
                }
                else
                    Result = false;
            }
            finally
            {
                F.Free();
            }
            return Result;
        }

        public TAccountingObjectForm(System.ComponentModel.Component AOwner)
            :
            base(AOwner)
        {
        }

        [Borland.Delphi.TIdentifierAttribute("CreateNew")]
        public TAccountingObjectForm(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue(default(Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310))] Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310 CreateMode)
            :
            base(AOwner, Dummy, CreateMode)
        {
        }

        /// <summary>
        /// Forces the class constructor of AccountingObjectFormUnit.Units.AccountingObjectFormUnit
        /// to run before this form type is first used.
        /// </summary>
        static TAccountingObjectForm()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountingObjectFormUnit.Units.AccountingObjectFormUnit).TypeHandle);
        }
    }
}
