/*
 * Provides a modal dialog for browsing and editing a list of endless-control columns at design
 * time. The caller first stores the opening editor in FEditor and hands over the column list
 * through SetCols. On show, GetControls fills the control combo box with designer components that
 * pass AddControlName's checks, then RefreshColData copies the current column into the form's
 * fields. Prev, Next, Add and Delete change FColNum or FCols and then call RefreshColData again,
 * so FColNum and FCols are the state every handler shares.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Design;
using Borland.Vcl.Units;
using MvEndlessControlUnit;

namespace MvColumnsPropertyFormUnit
{
    [TUnitName("MvColumnsPropertyFormUnit")]
    public class TMvColumnsPropertyForm : TForm
    {
        public TLabel Label1;
        public TEdit WidthEdit;
        public TLabel Label2;
        public TLabel Label3;
        public TComboBox AlignmentComboBox;
        public TButton CloseButton;
        public TLabel Label4;
        public TComboBox ControlsComboBox;
        public TButton PrevButton;
        public TButton NextButton;
        public TButton ApplyButton;
        public TButton AddButton;
        public TButton DeleteButton;
        public TLabel PageLabel;
        public TMemo CaptionMemo;
        public TCheckBox SplitTextInLinesCheckBox;
        /// <summary>
        /// Editor that opened the form; GetControls and AddControlName reach the designer through
        /// it and handle only a TClassProperty or a TDefaultEditor.
        /// </summary>
        internal object FEditor;
        /// <summary>
        /// Zero-based index of the column on display; it can be -1 or past the end, which
        /// RefreshColData treats as no column.
        /// </summary>
        internal int FColNum;
        /// <summary>
        /// Column list under edit, null until SetCols assigns it.
        /// </summary>
        internal TMvEndlessColumns FCols;

        /// <summary>
        /// Controls are listed before RefreshColData runs, because that method selects the combo
        /// box entry whose object matches the column's control.
        /// </summary>
        public void FormShow(object Sender)
        {
            GetControls();
            RefreshColData();
        }

        public void PrevButtonClick(object Sender)
        {
            if (FColNum > 0)
            {
                FColNum--;
                RefreshColData();
            }
        }

        public void NextButtonClick(object Sender)
        {
            // Stops at the last column: with three columns, FColNum goes no higher than 2.
            if (FColNum < FCols.Count - 1)
            {
                FColNum++;
                RefreshColData();
            }
        }

        public void AddButtonClick(object Sender)
        {
            if (FCols != null)
            {
                // A new column starts with an empty caption, left alignment, no control and width
                // 60, and it becomes the current column.
                FCols.Add(new TMvEndlessColumn("", TAlignment.taLeftJustify, null, 60));
                FColNum = FCols.Count - 1;
                RefreshColData();
            }
        }

        public void DeleteButtonClick(object Sender)
        {
            if (FCols.Count > 0)
            {
                FCols.Delete(FColNum);
                // Deleting the final entry steps back one. If the list becomes empty, FColNum
                // becomes -1, so RefreshColData shows defaults and a later Add resets the index to
                // 0.
                if (FColNum >= FCols.Count)
                {
                    FColNum--;
                }
                RefreshColData();
            }
        }

        /// <summary>
        /// Callback passed to GetComponentNames and run once per component name. It lists only
        /// components that are controls with a handler from the registered endless column handlers,
        /// and it stores the component as the item's object.
        /// </summary>
        internal void AddControlName([In] string S)
        {
            if (FEditor != null)
            {
                var _control = ((FEditor is TClassProperty)
                    ? (FEditor as TClassProperty).Designer
                    : (FEditor as TDefaultEditor).Designer
                ).GetComponent(S);

                if (_control != null)
                {
                    if (_control is TControl)
                    {
                        var _endlessColumnControl = TRegisteredEndlessColumnHandlers
                            .GetInstance(TRegisteredEndlessColumnHandlers.__n8e2eeb681c8d923f931ba110.__nb235c1e93c71e7796b98d39c)
                            .GetHandler(_control as TControl);
                        if (_endlessColumnControl != null)
                        {
                            ControlsComboBox.Items.AddObject(S, _control);
                        }
                    }
                }
            }
        }

        internal void RefreshColData()
        {
            int i;
            int n;
            TMvEndlessColumn _col;

            if (FColNum >= 0 && FColNum < FCols.Count)
            {
                _col = FCols[FColNum];

                // Matches by object, not by text. A column with no control matches the "(None)"
                // item, whose object is null, and if nothing matches, the previous selection
                // stays.
                for (i = 0, n = ControlsComboBox.Items.Count - 1; i <= n; i++)
                {
                    if (object.Equals(ControlsComboBox.Items.get_Objects(i), _col.Control))
                    {
                        ControlsComboBox.ItemIndex = i;
                    }
                }

                CaptionMemo.Text = _col.Caption;
                WidthEdit.Text = SysUtils.IntToStr(_col.Width);
                // Relies on the alignment combo items being in the same order as the TAlignment
                // values.
                AlignmentComboBox.ItemIndex = (int)_col.Alignment;
                SplitTextInLinesCheckBox.Checked = _col.SplitTextInLines;
            }
            else
            {
                // With no valid column, the fields show blank defaults.
                CaptionMemo.Text = "";
                WidthEdit.Text = "0";
                AlignmentComboBox.ItemIndex = (int)TAlignment.taLeftJustify;
                SplitTextInLinesCheckBox.Checked = false;
            }

            // Shows the zero-based index and the count, so the second of three columns reads
            // "Columns 1(3)", and an emptied list reads "Columns -1(0)".
            PageLabel.Caption = SysUtils.Format("Columns %d(%d)", new object[] { FColNum, FCols.Count });
        }

        public TMvColumnsPropertyForm(
            Component Owner
        ) : base(Owner)
        {
            FColNum = 0;
            FCols = null;
        }

        public void SetCols(
            TMvEndlessColumns CS
        )
        {
            // Frees whatever list was held before taking the new one, and resets FColNum so the
            // first column shows.
            FCols.Free();
            FCols = CS;
            FColNum = 0;
        }

        public void GetControls()
        {
            // Sorting is switched on before any item is added, so "(None)" and the component names
            // are kept in alphabetical order together.
            ControlsComboBox.Sorted = true;

            ControlsComboBox.Items.AddObject("(None)", null);
            // Component names are requested with TControl type data, and AddControlName then
            // applies its own checks to each name.
            var _typeInfo = TControl.ClassInfo(TControl.__n4ca8c4fc9c8d6b046098b255.__nb235c1e93c71e7796b98d39c);

            if (FEditor is TClassProperty)
            {
                (FEditor as TClassProperty).Designer.GetComponentNames(
                    TypInfo.GetTypeData(_typeInfo),
                    AddControlName
                );
            }
            else
            {
                (FEditor as TDefaultEditor).Designer.GetComponentNames(
                    TypInfo.GetTypeData(_typeInfo),
                    AddControlName
                );
            }
        }

        /// <summary>
        /// Creates the form through the CreateNew-style base constructor, passing Dummy and
        /// CreateMode on unchanged.
        /// </summary>
        [TIdentifier("CreateNew")]
        public TMvColumnsPropertyForm(
            Component AOwner,
            [DefaultParameterValue(0)] int Dummy,
            [In] [DefaultParameterValue(TCustomForm.__n0be0df517a220723ab663310.poDesigned)] TCustomForm.__n0be0df517a220723ab663310 CreateMode
        ) : base(AOwner, Dummy, CreateMode) { }

        /// <summary>
        /// Class reference object for the form. Its constructor records the form's type handle and
        /// parent, its static constructor builds the single Instance and runs the form's class
        /// constructor, and its two overrides create a form through the matching constructor.
        /// </summary>
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class MetaClass : TForm.__n5b1e0a34e8ae09a62a0eb5a3
        {
            public static MetaClass Instance;

            public MetaClass()
            {
                FInstanceTypeHandle = typeof(TMvColumnsPropertyForm).TypeHandle;
                FClassParent = TForm.__n5b1e0a34e8ae09a62a0eb5a3.__nb235c1e93c71e7796b98d39c;
            }

            static MetaClass()
            {
                Instance = new TMvColumnsPropertyForm.MetaClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TMvColumnsPropertyForm).TypeHandle);
            }

            public override object __n44d8890f883820620ec58307(System.ComponentModel.Component Owner)
            {
                return new TMvColumnsPropertyForm(Owner);
            }

            public override object __n031d950c2947446590b0e203(System.ComponentModel.Component AOwner, [DefaultParameterValue(0)] int Dummy, [In] [DefaultParameterValue(TCustomForm.__n0be0df517a220723ab663310.poDesigned)] TCustomForm.__n0be0df517a220723ab663310 CreateMode)
            {
                return new TMvColumnsPropertyForm(AOwner, Dummy, CreateMode);
            }
        }
    }
}
