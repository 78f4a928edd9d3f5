/*
 * Shows a modal dialog that lists the assignment's staff as a check list and returns the ticked
 * people as a signer list. ShowDlg creates the form, fills it with DataToForm, shows it, and then
 * calls DataToSignerList before freeing the form. Each TSigner belongs to its check list item
 * until DataToSignerList either moves it into the returned list, when OK was pressed and the item
 * is ticked, or frees it. TSignerList wraps a TObjectList and frees that list once when disposed.
 */
namespace GetStaffForSigningFormUnit {
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;

    /// <summary>
    /// This form lists the staff of the audit assignment and lets the user
    /// check the persons who are to sign.
    /// </summary>
    [TUnitName("GetStaffForSigningFormUnit")]
    public partial class TSigningStaffForm : TForm {
        public TSigningStaffForm(Component AOwner)
        : 
                base(AOwner) {
        }
        
        [TIdentifier("CreateNew")]
        public TSigningStaffForm(Component AOwner, [DefaultParameterValue(0)] int Dummy, [In, DefaultParameterValue(default(TCustomForm.__n0be0df517a220723ab663310))] TCustomForm.__n0be0df517a220723ab663310 Mode) : base(AOwner, Dummy, Mode) {
        }

        /// <summary>
        /// Scales the row height only above 96 DPI. For example, a height of 16 at 144 DPI becomes
        /// 16 / 96 * 144 = 24, and the checked cast throws if the rounded value overflows.
        /// </summary>
        public void FormCreate(object Sender) {
            if (Forms.Screen.PixelsPerInch > 96) {
                this.SignerCheckListBox.ItemHeight = (int)checked((long)System.Math.Round(this.SignerCheckListBox.ItemHeight / 96D * Forms.Screen.PixelsPerInch));
            }
        }

        internal void DataToForm(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit) {
            TSigner SignerObject;
            int _TmpPos60, _TmpPos61;
            int i;
            this.FAppStorageUnit = AppStorageUnit;
            // Clears the list first, so calling this again does not add the rows twice.
            this.SignerCheckListBox.Clear();
            // If the grid model is not found at this storage path, the list stays empty.
            MvModelUnit.TGridMd grid_model = MvUtilsUnit.TMvUtil.GetGridModel(AppStorageUnit, "/root/years[1]/fundamentaldata/AssignmentEntry/assignmentstaff-model-endless");
            if (grid_model != null) {
                // Each column indexed by row number gives a string model whose Value holds that
                // row's text.
                MvModelUnit.TColMd first_name_col_model = (MvModelUnit.TColMd)grid_model.FindModel("first-name-edit");
                MvModelUnit.TColMd last_name_col_model = (MvModelUnit.TColMd)grid_model.FindModel("surname-edit");
                _TmpPos60 = 0;
                // The loop is an inclusive range from 0 to RowCount - 1, so with 3 rows i takes 0,
                // 1 and 2, and with 0 rows the upper bound is -1 and the body is skipped.
                _TmpPos61 = grid_model.RowCount() - 1;
                i = _TmpPos60;
                if (_TmpPos61 >= i) {
                    _TmpPos61++;
                    do {
                        SignerObject = new TSigner(((MvModelUnit.TStrMd)first_name_col_model[i]).Value, ((MvModelUnit.TStrMd)last_name_col_model[i]).Value);
                        // The item text is "LastName, FirstName", and the TSigner is stored with
                        // the item so DataToSignerList can recover it.
                        this.SignerCheckListBox.Items.AddObject(SignerObject.LastName + ", " + SignerObject.FirstName, SignerObject);
                        i++;
                    } while (_TmpPos61 != i);
                }
            }
        }
        
        internal void DataToSignerList(out ISignerList SignerList) {
          int checkListItemIndex;
          // A new list is created on every call, so SignerList is assigned even when nothing is
          // ticked or the dialog was cancelled.
          SignerList = new TSignerList();
          int _TmpPos61 = 0;
          // The count is taken through a double and rounded back, so an empty box gives -1 and the
          // loop is skipped.
          int _TmpPos60 = checked((int)System.Math.Round(this.SignerCheckListBox.Count - 1D));
          checkListItemIndex = _TmpPos61;
          if (_TmpPos60 >= checkListItemIndex) {
            _TmpPos60++;
            do {
                // A signer is kept only when OK was pressed and its item is ticked. When the
                // dialog is cancelled, every signer is freed and the list stays empty.
                if (this.ModalResult == TModalResult.mrOk & this.SignerCheckListBox.get_Checked(checkListItemIndex)) {
                    SignerList.Add(this.SignerCheckListBox.Items.get_Objects(checkListItemIndex) as TSigner);
                } else {
                    TObjectHelper.Free(this.SignerCheckListBox.Items.get_Objects(checkListItemIndex));
                }
                // Clears the item's reference after the signer was moved or freed, so the check
                // list no longer points at an object it does not own.
                this.SignerCheckListBox.Items.set_Objects(checkListItemIndex, null);
                checkListItemIndex++;
            } while (_TmpPos60 != checkListItemIndex);
          }
        }

        [Browsable(false)]
        public BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit {
            get {
                return this.FAppStorageUnit;
            }
            set {
                this.FAppStorageUnit = value;
            }
        }

        static TSigningStaffForm() => RuntimeHelpers.RunClassConstructor(typeof(GetStaffForSigningFormUnit.Units.GetStaffForSigningFormUnit).TypeHandle);

        /// <summary>
        /// Returns true only when the dialog closed with OK. The result is read before
        /// DataToSignerList runs, and that method also depends on ModalResult.
        /// </summary>
        [TMethod((ushort)4)]
        public static bool ShowDlg(lg Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, out ISignerList SignerList) {
            // The form has no owner, so the finally block must free it.
            TSigningStaffForm SigningStaffForm = new TSigningStaffForm(null);
            bool _Tmp58;
            try {
                SigningStaffForm.DataToForm(AppStorageUnit);
                _Tmp58 = SigningStaffForm.ShowModal() == (int)TModalResult.mrOk;
                SigningStaffForm.DataToSignerList(out SignerList);
            } finally {
                SigningStaffForm.Free();
            }
            return _Tmp58;
        }
        /// <summary>
        /// Holds one item per staff row, each carrying its TSigner object until DataToSignerList
        /// runs.
        /// </summary>
        public TCheckListBox SignerCheckListBox;
        public TButton OkButton;
        public TButton Button2;
        public TLabel DescriptionLabel;
        /// <summary>
        /// Set by DataToForm to the storage the staff rows were read from, and it can also be read
        /// or set through AppStorageUnit.
        /// </summary>
        internal BaseAppStorageUnit.TBaseAppStorageUnit FAppStorageUnit;
    }

    internal partial class TSignerList : ISignerList, System.IDisposable {
        /// <summary>
        /// Ensures Dispose frees the inner list only once, even if it is called again.
        /// </summary>
        protected internal bool Disposed_ = false;

        static TSignerList() => RuntimeHelpers.RunClassConstructor(typeof(GetStaffForSigningFormUnit.Units.GetStaffForSigningFormUnit).TypeHandle);
        
        /// <summary>
        /// A TObjectList owns its items by default, so freeing it also frees the signers it holds.
        /// </summary>
        public TSignerList() => this.FList = new TObjectList();
        
        public virtual void Dispose() {
            if (!Disposed_) {
                this.FList.Free();
                Disposed_ = true;
            }
        }
        
        /// <summary>
        /// The list takes ownership of the signer added here.
        /// </summary>
        public void Add(TSigner Signer) => this.FList.Add(Signer);
        
        [SpecialName]
        public TSigner get_Signers(int I) => (TSigner)this.FList.get_Items(I);
        
        [SpecialName]
        public int get_Count() => this.FList.Count;
        
        internal TObjectList FList;

        public void Free() => TObjectHelper.Free(this);
        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public __na21253d601aa31a4612b438b ClassType() => TObjectHelper.ClassType(this);
        [TMethod((ushort)4)]
        public static string ClassName(lh Self) => TObjectHelper.ClassName(Self);
        [TMethod((ushort)4)]
        public static bool ClassNameIs(lh Self, [In] string Name) => TObjectHelper.ClassNameIs(Self, Name);
        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        [TMethod((ushort)4)]
        public static __na21253d601aa31a4612b438b ClassParent(lh Self) => TObjectHelper.ClassParent(Self);
        [TMethod((ushort)4)]
        public static Type ClassInfo(lh Self) => TObjectHelper.ClassInfo(Self);
        [TMethod((ushort)4)]
        public static bool InheritsFrom(lh Self, __na21253d601aa31a4612b438b AClass) => TObjectHelper.InheritsFrom(Self, AClass);
        [TMethod((ushort)4)]
        public static System.Reflection.MemberInfo MethodAddress(lh Self, [In] string AName) => TObjectHelper.MethodAddress(Self, AName);
        [TMethod((ushort)4)]
        public static string MethodName(lh Self, System.Reflection.MemberInfo ACode) => TObjectHelper.MethodName(Self, ACode);
        public object FieldAddress([In] string AName) => TObjectHelper.FieldAddress(this, AName);
        public void Dispatch(ref object Message) => TObjectHelper.Dispatch(this, ref Message);
    }
}
