/*
 * Edits a list of key ratio items in a modal form backed by a one-grid model. ShowDlg creates the
 * form and calls Init, which copies the items into a four-column grid plus one blank row. It then
 * shows the form modally and, only when the dialog ends with OK, calls GetData to rebuild the
 * caller's list from the grid before freeing the form. Column 3 holds each item's excluded kinds
 * as comma text, which ExcludeMvButtonClick edits through a separate exclusion dialog. Init
 * creates the grid at the address /root/grid, and the other methods look it up there.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.ComponentModel.Design;
using Borland.Vcl;
using Borland.Delphi;

namespace EditKeyRatioAttributeFormUnit 
{
    [global::Borland.Delphi.TUnitNameAttribute("EditKeyRatioAttributeFormUnit")]
    public partial class TEditKeyRatioAttributeForm : global::Borland.Vcl.TForm
    {
        public global::Borland.Vcl.TButton OkButton;
        public global::Borland.Vcl.TButton CancelButton;
        public global::MvModelUnit.TModelManager ModelManager;
        public global::MvViewUnit.TView View;
        public global::MvEndlessControlUnit.TMvEndless MvEndless;
        public global::MvModelViewControlsUnit.TStrMvEdit TermStrMvEdit;
        public global::MvModelViewControlsUnit.TStrMvEdit CaptionStrMvEdit;
        public global::MvModelViewControlsUnit.TMvCheckBox ChangeSignMvCheckBox;
        public global::Borland.Vcl.TCheckBox UseParentRowCheckBox;
        public global::MvModelViewControlsUnit.TMvButton ExcludeMvButton;

        /// <summary>
        /// Set by Init and only passed on to the exclusion dialog; it is null until Init runs.
        /// </summary>
        internal global::CustomDataRows.TCustomDataRowManager FRowManager = null;

        /// <summary>
        /// Edits the excluded kinds of the current row. The comma text in column 3 is parsed into a
        /// string list and handed to the exclusion dialog, and it is written back only if that
        /// dialog returns true, so cancelling leaves the cell unchanged.
        /// </summary>
        public void ExcludeMvButtonClick(object Sender)
        {
            global::Borland.Vcl.TStringList List;
            int I = 0;

            global::MvModelUnit.TGridMd Grid = (global::MvModelUnit.TGridMd)ModelManager.GetModelWithAddress("/root/grid");
            // The control's Row is turned into a grid row index by subtracting one; with Row 1 the
            // first grid row, index 0, is edited.
            I = MvEndless.Row - 1;
            List = new Borland.Vcl.TStringList();
            try
            {
                List.CommaText = ((global::MvModelUnit.TStrMd)Grid.GetCell(3, I)).Value;
                if (global::RowExclusionAttributeFormUnit.TRowExclusionAttributeForm.
                  Execute(FRowManager, List))
                {
                    ((global::MvModelUnit.TStrMd)Grid.GetCell(3, I)).Value = List.CommaText;
                };
            }
            finally
            {
                // Freed in finally so the list is released even if the cast or the dialog throws.
                List.Free();
            }
        }

        /// <summary>
        /// Builds a new model tree, root with a grid child and four columns: term and caption as
        /// strings, sign as a boolean and btn as a string holding comma-separated excluded kinds.
        /// It then fills one row per item. This column order fixes the cell indexes 0 to 3 used by
        /// every other method.
        /// </summary>
        internal void Init(global::CustomDataRows.TCustomDataRowManager aRowManager, global::Borland.Vcl.TObjectList aKeyRatioItems, bool aShowParentRow)
        {
            FRowManager = aRowManager;
            UseParentRowCheckBox.Checked = aShowParentRow;
            global::MvModelUnit.TGridMd Grid;
            int I = 0;
            global::MvModelUnit.TMd RootModel = new MvModelUnit.TMd("root");
            Grid = (global::MvModelUnit.TGridMd)RootModel.AddModel(new global::MvModelUnit.TGridMd("grid"), true);
            Grid.AddModel(new global::MvModelUnit.TColMd("term", new global::MvModelUnit.TStrMd("", "")), true);
            Grid.AddModel(new global::MvModelUnit.TColMd("caption", new global::MvModelUnit.TStrMd("", "")), true);
            Grid.AddModel(new global::MvModelUnit.TColMd("sign", new global::MvModelUnit.TBoolMd("", false, true)), true);
            Grid.AddModel(new global::MvModelUnit.TColMd("btn", new global::MvModelUnit.TStrMd("", "")), true);
            if (aKeyRatioItems.Count > 0)
            {
                for (I = 0; I <= aKeyRatioItems.Count - 1; I++)
                {
                    Grid.AddRow();
                    global::KeyRatioRowAttributeUnit.TKeyRatioItem KeyRatioItem = (global::KeyRatioRowAttributeUnit.TKeyRatioItem)aKeyRatioItems[I];
                    ((global::MvModelUnit.TStrMd)Grid.GetCell(0, I)).Value = KeyRatioItem.Term;
                    ((global::MvModelUnit.TStrMd)Grid.GetCell(1, I)).Value = KeyRatioItem.Caption;
                    ((global::MvModelUnit.TBoolMd)Grid.GetCell(2, I)).Value = KeyRatioItem.ChangeSign;
                    ((global::MvModelUnit.TStrMd)Grid.GetCell(3, I)).Value = KeyRatioItem.ExcludedKinds.CommaText;
                }
            }
            // One extra blank row follows the items so the user has a row to type a new entry
            // into; GetData drops it again if its term or caption stays empty.
            Grid.AddRow();
            // The other methods find the grid through this manager by address, so they depend on
            // Init having run first.
            ModelManager.Model = RootModel;
        }

        /// <summary>
        /// Refills aKeyRatioItems with one new item per grid row whose trimmed term and trimmed
        /// caption are both non-empty; any other row's item is freed and skipped. For example term
        /// ' R1 ' with caption '' yields nothing, while term ' R1 ' with caption 'Margin' yields an
        /// item with term 'R1'.
        /// </summary>
        internal void GetData(global::Borland.Vcl.TObjectList aKeyRatioItems, ref bool aShowParentRow)
        {
            global::KeyRatioRowAttributeUnit.TKeyRatioItem KeyRatioItem;
            int I = 0;

            aShowParentRow = UseParentRowCheckBox.Checked;
            // Cleared before the rows are read, so on return the list holds only items built from
            // the grid.
            aKeyRatioItems.Clear();

            global::MvModelUnit.TGridMd Grid = (global::MvModelUnit.TGridMd)ModelManager.GetModelWithAddress("/root/grid");
            for (I = 0; I <= Grid.RowCount() - 1; I++)
            {
                KeyRatioItem = new global::KeyRatioRowAttributeUnit.TKeyRatioItem(
                  global::Borland.Vcl.Units.SysUtils.Trim(((global::MvModelUnit.TStrMd)Grid.GetCell(0, I)).Value),
                  global::Borland.Vcl.Units.SysUtils.Trim(((global::MvModelUnit.TStrMd)Grid.GetCell(1, I)).Value),
                  ((global::MvModelUnit.TBoolMd)Grid.GetCell(2, I)).Value);
                if ((global::Borland.Delphi.Units.System.CompareStr(KeyRatioItem.Term, "") != 0) &&
                    (global::Borland.Delphi.Units.System.CompareStr(KeyRatioItem.Caption, "") != 0))
                {
                    // Excluded kinds are copied only for rows that are kept, taken untrimmed from
                    // column 3.
                    KeyRatioItem.ExcludedKinds.CommaText = ((global::MvModelUnit.TStrMd)Grid.GetCell(3, I)).Value;
                    aKeyRatioItems.Add(KeyRatioItem);
                }
                else
                {
                    KeyRatioItem.Free();
                }
            }
        }

        /// <summary>
        /// Returns true only when the modal result is mrOk, and only then are aKeyRatioItems and
        /// aShowParentRow overwritten, so on cancel the caller's values stay as they were. The form
        /// has no owner and is freed in finally, even if Init or GetData throws.
        /// </summary>
        [global::Borland.Delphi.TMethodAttribute(4u)]
        public static bool ShowDlg(TEditKeyRatioAttributeForm.EditFormFactory Self, global::CustomDataRows.TCustomDataRowManager aRowManager, global::Borland.Vcl.TObjectList aKeyRatioItems, ref bool aShowParentRow)
        {
            global::EditKeyRatioAttributeFormUnit.TEditKeyRatioAttributeForm EditKeyRatioAttributeForm = new global::EditKeyRatioAttributeFormUnit.TEditKeyRatioAttributeForm(null);
            bool Result = false;
            try
            {
                EditKeyRatioAttributeForm.Init(aRowManager, aKeyRatioItems, aShowParentRow);
                Result = EditKeyRatioAttributeForm.ShowModal() == Borland.Vcl.Units.Controls.mrOk;
                if (Result)
                {
                    EditKeyRatioAttributeForm.GetData(aKeyRatioItems, ref aShowParentRow);
                };
            }
            finally
            {
                EditKeyRatioAttributeForm.Free();
            }
            return Result;
        }

        static TEditKeyRatioAttributeForm()
        {
            // Running the unit's class constructor first ensures its static setup has happened
            // before this form type is used.
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::EditKeyRatioAttributeFormUnit.Units.EditKeyRatioAttributeFormUnit).TypeHandle);
        }

        public TEditKeyRatioAttributeForm(global::System.ComponentModel.Component AOwner) : base(AOwner)
        {
        }

        [global::Borland.Delphi.TIdentifierAttribute("CreateNew")]
        public TEditKeyRatioAttributeForm(global::System.ComponentModel.Component AOwner, [global::System.Runtime.InteropServices.DefaultParameterValueAttribute(0)] int Dummy, [global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.DefaultParameterValueAttribute(global::Borland.Vcl.TCustomForm.CreateNewOptions.None)] global::Borland.Vcl.TCustomForm.CreateNewOptions AutoCreate) : base(AOwner, Dummy, AutoCreate)
        {
        }
    }

}
