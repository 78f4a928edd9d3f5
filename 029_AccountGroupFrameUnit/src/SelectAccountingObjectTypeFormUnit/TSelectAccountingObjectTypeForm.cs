/*
 * Shows a modal checklist of accounting-object types that have at least one object, so the user
 * can choose which types to leave out. Execute runs Init, shows the form, and only on OK calls
 * GetData. GetData rewrites the caller's filter array with the ids of the unchecked types. A
 * checked "show all" box disables the list and yields an empty filter.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Runtime.InteropServices;
using AccountsManagerInterfaceUnit;
namespace SelectAccountingObjectTypeFormUnit
{
    public class TSelectAccountingObjectTypeForm : Borland.Vcl.TForm
    {
        internal const int mrOk = 1;

        public Borland.Vcl.TCheckListBox CheckListBox;
        public Borland.Vcl.TCheckBox ShowAllCheckBox;
        public Borland.Vcl.TButton OkButton;
        public Borland.Vcl.TButton CancelButton;
        public Borland.Vcl.TLabel Label1;
        /// <summary>
        /// Holds the listed types in the same order as CheckListBox.Items, so index i in the list
        /// box maps to FList entry i.
        /// </summary>
        internal Borland.Vcl.IInterfaceList FList;

        public void ShowAllCheckBoxClick(object Sender) {
            CheckListBox.Enabled = !ShowAllCheckBox.Checked;
        }

        internal void Init([In] IAccountsManager AM, [In] int[] FilterUniqueId) {
            FList = new Borland.Vcl.TInterfaceList();
            // A null or empty filter means nothing is excluded, so "show all" starts checked.
            ShowAllCheckBox.Checked = (FilterUniqueId != null ? FilterUniqueId.Length : 0) == 0;
            CheckListBox.Items.Clear();
            int i;
            bool b;
            int j;
            IAccountingObjectTypeQuery Q = AM.NewAccountingObjectTypeQuery();
            Q.SetSortOrder(TAccountingObjectTypeSortOrder.aotsoObjectTypeName);
            IAccountingObjectTypeList AccountingObjectTypeList = AM.GetAccountingObjectTypeList(Q);
            IAccountingObjectType AccountingObjectType;
            for (j = 0; j <= AccountingObjectTypeList.GetCount() - 1; j++) {
                AccountingObjectType = AccountingObjectTypeList.GetAccountingObjectType(j);
                // Only types with objects are listed, so list-box indices can differ from
                // AccountingObjectTypeList indices; FList keeps the mapping.
                if (AMUtilitiesUnit.TAMUtilities.AccountingObjectsOfThisTypeExist(AccountingObjectType.GetUniqueId(), AM)) {
                    FList.Add(AccountingObjectType);
                    CheckListBox.Items.Add(AccountingObjectType.GetObjectTypeName());
                    b = true;
                    // An item starts checked unless its id appears in the filter. With ids 4, 7
                    // and 9 and filter [7], items 4 and 9 are checked and item 7 is unchecked.
                    for (i = 0; i <= (FilterUniqueId != null ? FilterUniqueId.Length : 0) - 1; i++) {
                        if (FilterUniqueId[i] == AccountingObjectType.GetUniqueId()) {
                            b = false;
                            break;
                        }
                    }
                    CheckListBox.set_Checked(CheckListBox.Items.Count - 1, b);
                }
            }
            // Syncs the list's enabled state with the initial "show all" value.
            ShowAllCheckBoxClick(this);
        }

        /// <summary>
        /// Rebuilds the filter from the unchecked items via FList, growing the array one slot at a
        /// time. With "show all" checked it returns an empty array.
        /// </summary>
        internal void GetData(ref int[] FilterUniqueId) {
            FilterUniqueId = new int[0];
            int k = 0;
            if (!ShowAllCheckBox.Checked) {
                int i;
                for (i = 0; i <= CheckListBox.Items.Count - 1; i++) {
                    if (!CheckListBox.get_Checked(i)) {
                        Array.Resize(ref FilterUniqueId, k + 1);
                        FilterUniqueId[k] = ((IAccountingObjectType) FList.Get(i)).GetUniqueId();
                        k = k + 1;
                    }
                }
            }
        }

        /// <summary>
        /// The caller's array changes only when the dialog returns mrOk; the form is freed in
        /// finally on every path.
        /// </summary>
        public static bool Execute([In] IAccountsManager AM, ref int[] FilterUniqueId) {
            TSelectAccountingObjectTypeForm Self = new TSelectAccountingObjectTypeForm(null);
            try {
                bool result;
                Self.Init(AM, FilterUniqueId);
                result = Self.ShowModal() == mrOk;
                if (result)
                    Self.GetData(ref FilterUniqueId);
                return result;
            }
            finally
            {
                Self.Free();
            }
        }

        public TSelectAccountingObjectTypeForm(Component AOwner) : base(AOwner) {
        }
    }

}
