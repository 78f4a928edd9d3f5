/*
 * Edits one accounting object type in a modal dialog: its id, its name and an optional parent
 * type. ShowDlg calls Init, which loads every type sorted by name into FAllObjectTypes and fills
 * the parent combo box. It then shows the form and, on mrOk, calls GetData to write the trimmed
 * values and the parent's unique id into the given type. The combo box starts with a none entry
 * and leaves out the edited type itself, so combo positions and list indexes are offset.
 * InitComboBox and GetComboBoxUniqueId both rely on FCurrentObjectTypeIndex to translate between
 * them.
 */
using System;

namespace AccountingObjectTypeFormUnit
{
    using AccountsManagerInterfaceUnit;
    using Borland.Vcl;
    using HelpSystemUnit;
    using CYVEVIAMessagesUnit;

    [Borland.Delphi.TUnitNameAttribute("AccountingObjectTypeFormUnit")]
    public class TAccountingObjectTypeForm : TForm
    {
        public Borland.Vcl.TLabel IdLabel;
        public Borland.Vcl.TEdit IdEdit;
        public Borland.Vcl.TLabel NameLabel;
        public Borland.Vcl.TEdit NameEdit;
        public Borland.Vcl.TLabel ParentTypeNameLabel;
        public Borland.Vcl.TComboBox ParentTypeNameComboBox;
        public Borland.Vcl.TButton SaveButton;
        public Borland.Vcl.TButton CancelButton;
        public Borland.Vcl.TButton HelpButton;
        internal IAccountsManager FAM;
        internal IAccountingObjectType FObjectType;
        /// <summary>
        /// All types sorted by name, loaded in InitComboBox. It serves the duplicate id check and
        /// maps the parent selection back to a unique id.
        /// </summary>
        internal IAccountingObjectTypeList FAllObjectTypes;
        /// <summary>
        /// Position of the edited type in FAllObjectTypes, or -1 when it is not in the list; the
        /// combo box has no entry for this position.
        /// </summary>
        internal int FCurrentObjectTypeIndex;

        /// <summary>
        /// Key code 0x70 with no modifier held runs the help button's handler.
        /// </summary>
        public void FormKeyDown(System.Object Sender, ref ushort Key, Borland.Vcl.TShiftState Shift)
        {
            if ((Key == 0x70) && (Shift == default(TShiftState)))
                HelpButtonClick(Sender);
        }

        /// <summary>
        /// Validation order is empty id, duplicate id, empty name; the first failure shows its
        /// error and keeps the dialog open. The name is only checked for being empty, not for
        /// duplicates.
        /// </summary>
        public void SaveButtonClick(System.Object Sender)
        {
            int I;
            System.String ObjectId = Borland.Vcl.Units.SysUtils.Trim(IdEdit.Text);
            if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(ObjectId, "") == 0)
                TMEPMessages.ErrMsg(TErrMsgKind.Error, 2507, Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(AccountsManagerUIStrings.Units.AccountsManagerUIStrings), "AccountsManagerUIStrings:ObjectTypeIdCannotBeEmptyStr"), "", "");
            else
            {
                // The duplicate search runs only when the trimmed id differs from the type's
                // current id, so an edited type keeps its own id without matching itself. The
                // search covers every type and uses SameText under the user locale, so letter case
                // is ignored.
                if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(ObjectId, FObjectType.GetObjectTypeId()) != 0)
                {
                    int __stop1 = (FAllObjectTypes.GetCount() - 1);
                    for (I = 0; I <= __stop1; ++I)
                        if (Borland.Vcl.Units.SysUtils.SameText(ObjectId, FAllObjectTypes.GetAccountingObjectType(I).GetObjectTypeId(), TLocaleOptions.loUserLocale))
                        {
                            TMEPMessages.ErrMsg(TErrMsgKind.Error, 2506, Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(AccountsManagerUIStrings.Units.AccountsManagerUIStrings), "AccountsManagerUIStrings:ObjectTypeIdAlreadyExistsStr"), "", "");
                            return;
                        }
                }
                if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Borland.Vcl.Units.SysUtils.Trim(NameEdit.Text), "") == 0)
                    TMEPMessages.ErrMsg(TErrMsgKind.Error, 2509, Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(AccountsManagerUIStrings.Units.AccountsManagerUIStrings), "AccountsManagerUIStrings:ObjectTypeNameEmptyStr"), "", "");
                else
                    ModalResult = TModalResult.mrOk;
            }
        }

        public void HelpButtonClick(System.Object Sender)
        {
            THelpSystem.ShowHelp("AccountingObjectType_DLG");
        }

        /// <summary>
        /// FCurrentObjectTypeIndex must be reset to -1 before InitComboBox, which sets it only if
        /// it finds the edited type in the list.
        /// </summary>
        internal void Init(IAccountsManager aAM, IAccountingObjectType aObjectType, bool AddNotEdit)
        {
            if (AddNotEdit)
                Caption = Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(AccountsManagerUIStrings.Units.AccountsManagerUIStrings), "AccountsManagerUIStrings:AddObjectTypeStr");
            else
                Caption = Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(AccountsManagerUIStrings.Units.AccountsManagerUIStrings), "AccountsManagerUIStrings:EditObjectTypeStr");
            FAM = aAM;
            FObjectType = aObjectType;
            FCurrentObjectTypeIndex = -1;
            InitComboBox();
            IdEdit.Text = FObjectType.GetObjectTypeId();
            NameEdit.Text = FObjectType.GetObjectTypeName();
        }

        /// <summary>
        /// Builds the parent list: index 0 is the none entry, followed by every type except the
        /// edited one, so a type cannot pick itself. Example with types A, B, C, D where B is
        /// edited: the combo reads none, A, C, D. A type before the skipped one sits one place
        /// later in the combo box (A: list 0, combo 1), while a type after it keeps its list index
        /// (C: list 2, combo 2).
        /// </summary>
        internal void InitComboBox()
        {
            IAccountingObjectTypeQuery Query;
            int I;
            int ItemIndex;
            ItemIndex = 0;
            Query = FAM.NewAccountingObjectTypeQuery();
            Query.SetSortOrder(TAccountingObjectTypeSortOrder.aotsoObjectTypeName);
            FAllObjectTypes = FAM.GetAccountingObjectTypeList(Query);
            ParentTypeNameComboBox.Items.Clear();
            ParentTypeNameComboBox.Items.Add(string.Concat("(", Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(AccountsManagerUIStrings.Units.AccountsManagerUIStrings), "AccountsManagerUIStrings:NoneStr"), ")"));
            int __stop1 = (FAllObjectTypes.GetCount() - 1);
            for (I = 0; I <= __stop1; ++I)
            {
                {
                    if (FAllObjectTypes.GetAccountingObjectType(I).GetUniqueId() == FObjectType.GetUniqueId())
                    {
                        FCurrentObjectTypeIndex = I;
                        // This skips both adding the edited type and the parent test below. For
                        // every later I, FCurrentObjectTypeIndex is already set, which selects the
                        // unshifted position.
                        continue;
                    }
                    else
                        ParentTypeNameComboBox.Items.Add(FAllObjectTypes.GetAccountingObjectType(I).GetObjectTypeName());
                    if (FAllObjectTypes.GetAccountingObjectType(I).GetUniqueId() == FObjectType.GetParentObjectTypeUniqueId())
                    {
                        // While FCurrentObjectTypeIndex is still -1 the edited type has not yet
                        // been passed, so the parent's combo position is I + 1; after that it is
                        // I. ItemIndex stays 0, the none entry, when no type matches the parent
                        // id.
                        if (FCurrentObjectTypeIndex == -1)
                            ItemIndex = I + 1;
                        else
                            ItemIndex = I;
                    }
                }
            }
            ParentTypeNameComboBox.ItemIndex = ItemIndex;
        }

        /// <summary>
        /// Reverses the mapping from InitComboBox. It returns -1 for the none entry or no
        /// selection; otherwise it returns the unique id at the list index that the combo position
        /// stands for. With A, B, C, D and B edited (index 1): combo 1 is not above 1, so list 0
        /// gives A; combo 2 is above 1, so list 2 gives C.
        /// </summary>
        internal int GetComboBoxUniqueId()
        {
            int Result;
            if (ParentTypeNameComboBox.ItemIndex > 0)
            {
                if ((FCurrentObjectTypeIndex == -1) || ((FCurrentObjectTypeIndex != -1) && (ParentTypeNameComboBox.ItemIndex <= FCurrentObjectTypeIndex)))
                    Result = FAllObjectTypes.GetAccountingObjectType(ParentTypeNameComboBox.ItemIndex - 1).GetUniqueId();
                else
                    Result = FAllObjectTypes.GetAccountingObjectType(ParentTypeNameComboBox.ItemIndex).GetUniqueId();
            }
            else
                Result = -1;
            return Result;
        }

        internal void GetData()
        {
            FObjectType.SetParentObjectTypeUniqueId(GetComboBoxUniqueId());
            FObjectType.SetObjectTypeId(Borland.Vcl.Units.SysUtils.Trim(IdEdit.Text));
            FObjectType.SetObjectTypeName(Borland.Vcl.Units.SysUtils.Trim(NameEdit.Text));
        }

        /// <summary>
        /// Unlike the object dialog, this form is always shown. True means the user saved and
        /// ObjectType now holds the edits. The form is freed in the finally block.
        /// </summary>
        public static bool ShowDlg(IAccountsManager AM, IAccountingObjectType ObjectType, bool AddNotEdit)
        {
            bool Result;
            AccountingObjectTypeFormUnit.TAccountingObjectTypeForm F = new AccountingObjectTypeFormUnit.TAccountingObjectTypeForm(null);
            try
            {
                F.Init(AM, ObjectType, AddNotEdit);
                Result = F.ShowModal() == (int)TModalResult.mrOk;
                if (Result)
                    F.GetData();
            }
            finally
            {
                F.Free();
            }
            return Result;
        }

        public TAccountingObjectTypeForm(System.ComponentModel.Component AOwner)
            :
            base(AOwner)
        {
        }

        [Borland.Delphi.TIdentifierAttribute("CreateNew")]
        public TAccountingObjectTypeForm(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue(default(Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310))] Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310 CreateMode)
            :
            base(AOwner, Dummy, CreateMode)
        {
        }

        /// <summary>
        /// Forces the class constructor of
        /// AccountingObjectTypeFormUnit.Units.AccountingObjectTypeFormUnit to run before this form
        /// type is first used.
        /// </summary>
        static TAccountingObjectTypeForm()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountingObjectTypeFormUnit.Units.AccountingObjectTypeFormUnit).TypeHandle);
        }
    }
}
