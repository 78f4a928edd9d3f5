/*
 * A modal dialog for editing a list of file paths in a one-column grid, where row 0 is a header
 * and rows 1 onward hold the paths. ShowDlg creates the form, loads the caller's list with Init,
 * and shows it modally. On OK it writes the grid back with GetData and, if the copy box is
 * checked, stores the trimmed year on the metadata. On cancel the list and metadata are left as
 * they were, and the form is freed on both paths. The unit class initializes the listed units
 * before its empty Initialization.
 */
namespace SelectPostKodeFilesFormUnit {
    [Borland.Delphi.TUnitNameAttribute("SelectPostKodeFilesFormUnit")]
    public partial class TSelectPostKodeFilesForm : Borland.Vcl.TForm {
        
        public Borland.Vcl.TStringGrid StringGrid;
        
        public Borland.Vcl.TButton AddButton;
        
        public Borland.Vcl.TButton DeleteButton;
        
        public Borland.Vcl.TButton Ok;
        
        public Borland.Vcl.TButton CancelButton;
        
        public Borland.Vcl.TOpenDialog OpenDialog;
        
        public Borland.Vcl.TCheckBox CopyCodesCheckBox;
        
        public Borland.Vcl.TEdit YearEdit;
        
        public void AddButtonClick(object Sender) {
            int I;
            if (OpenDialog.Execute()) {
                string FileName = Borland.Vcl.Units.SysUtils.ExtractFileName(OpenDialog.FileName);
                // Starts at 1 to skip the header row. Only the file name part is compared,
                // ignoring case, so "C:\a\codes.txt" and "D:\b\CODES.TXT" count as duplicates even
                // though their folders differ.
                for (I = 1; (I <= (StringGrid.RowCount - 1)); I = (I + 1)) {
                    if (Borland.Vcl.Units.SysUtils.AnsiSameText(FileName, Borland.Vcl.Units.SysUtils.ExtractFileName(StringGrid.get_Cells(0, I)))) {
                        Borland.Vcl.Units.Dialogs.ShowMessage(("Filename \"" 
                                        + (FileName + "\" already exists.")));
                        return;
                    }
                }
                // The grid grows by one row, and the new last row gets the full path rather than
                // just the name that was compared.
                StringGrid.RowCount = (StringGrid.RowCount + 1);
                StringGrid.set_Cells(0, (StringGrid.RowCount - 1), OpenDialog.FileName);
            }
        }
        
        public void DeleteButtonClick(object Sender) {
            int I;
            // Row > 0 keeps the header row from being deleted. Only a Yes answer to the
            // confirmation removes the entry.
            if (((StringGrid.Row > 0) 
                        && (Borland.Vcl.Units.Dialogs.MessageDlg(("Do you want to remove \"" 
                                + (Borland.Vcl.Units.SysUtils.ExtractFileName(StringGrid.get_Cells(0, StringGrid.Row)) + "\"?")), Borland.Vcl.TMsgDlgType.mtConfirmation, (Borland.Vcl.TMsgDlgButtons)((1 << (int)Borland.Vcl.TMsgDlgBtn.mbYes) | (1 << (int)Borland.Vcl.TMsgDlgBtn.mbNo)), 0) 
                        == Borland.Vcl.Units.Controls.mrYes))) {
                // Each path below the selected row moves up one row, then the last row is dropped.
                // With RowCount 4 and row 1 selected, row 1 takes row 2, row 2 takes row 3, and
                // RowCount becomes 3.
                for (I = StringGrid.Row; (I <= (StringGrid.RowCount - 2)); I = (I + 1)) {
                    StringGrid.set_Cells(0, I, StringGrid.get_Cells(0, (I + 1)));
                }
                StringGrid.RowCount = (StringGrid.RowCount - 1);
            }
        }
        
        /// <summary>
        /// ShowDlg reads YearEdit only when this box is checked, so the enabled state matches
        /// whether the year is used.
        /// </summary>
        public void CopyCodesCheckBoxClick(object Sender) {
            YearEdit.Enabled = CopyCodesCheckBox.Checked;
        }
        
        /// <summary>
        /// Backspace passes through. Any other key outside '0'..'9' is replaced with '\0', which
        /// drops the keystroke.
        /// </summary>
        public void YearEditKeyPress(object Sender, ref char Key) {
            if ((Key != '\b')) {
                if (((Key < '0') 
                            || (Key > '9'))) {
                    Key = '\0';
                }
            }
        }
        
        internal void Init(Borland.Vcl.TStringList aFileNames) {
            int I;
            StringGrid.RowCount = (aFileNames.Count + 1);
            StringGrid.set_Cells(0, 0, "FileName");
            for (I = 1; (I <= (StringGrid.RowCount - 1)); I = (I + 1)) {
                StringGrid.set_Cells(0, I, aFileNames.get_Strings((I - 1)));
            }
        }
        
        /// <summary>
        /// Reverses Init: the list is cleared first, then every row after the header is appended in
        /// grid order.
        /// </summary>
        internal void GetData(Borland.Vcl.TStringList aFileNames) {
            int I;
            aFileNames.Clear();
            for (I = 1; (I <= (StringGrid.RowCount - 1)); I = (I + 1)) {
                aFileNames.Add(StringGrid.get_Cells(0, I));
            }
        }
        
        /// <summary>
        /// Returns true only when the dialog closes with OK. CopyToYear is assigned only if the box
        /// is checked; otherwise it keeps its earlier value.
        /// </summary>
        [Borland.Delphi.TMethodAttribute(4)]
        public static bool ShowDlg(MetaTSelectPostKodeFilesForm Self, Borland.Vcl.TStringList aFileNames, PostKodeRowAttributeUnit.TPostKodeRowAttributeMetaData aMetaData) {
            // The form gets no owner, so the finally block is what frees it, whether it is closed
            // with OK, cancelled, or an exception is raised.
            TSelectPostKodeFilesForm F = new TSelectPostKodeFilesForm(null);
            try {
                F.Init(aFileNames);
                if ((F.ShowModal() == Borland.Vcl.Units.Controls.mrOk)) {
                    if (F.CopyCodesCheckBox.Checked) {
                        aMetaData.CopyToYear = Borland.Vcl.Units.SysUtils.Trim(F.YearEdit.Text);
                    }
                    // The list is overwritten only after the year has been stored, and only on the
                    // OK path.
                    F.GetData(aFileNames);
                    return true;
                }
                else {
                    return false;
                }
            }
            finally {
                F.Free();
            }
        }
        
        /// <summary>
        /// Runs the unit class's static constructor, so the units it lists are initialized before
        /// any form instance is built.
        /// </summary>
        static TSelectPostKodeFilesForm() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SelectPostKodeFilesFormUnit.Units.SelectPostKodeFilesFormUnit).TypeHandle);
        }
        
        public TSelectPostKodeFilesForm(System.ComponentModel.Component AOwner) : 
                base(AOwner) {
        }
        
        [Borland.Delphi.TIdentifierAttribute("CreateNew")]
        public TSelectPostKodeFilesForm(
                    System.ComponentModel.Component AOwner, 
                    [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, 
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.DefaultParameterValue(Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310.Uninitialized)] Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310 CreateMode) : 
                base(AOwner, Dummy, CreateMode) {
        }
    }
}

namespace SelectPostKodeFilesFormUnit.Units {
    
    public sealed class SelectPostKodeFilesFormUnit {
        
        /// <summary>
        /// Runs each listed unit's class constructor in order, including the posting-code row
        /// attribute unit that ShowDlg's metadata type belongs to, and then calls Initialization.
        /// </summary>
        static SelectPostKodeFilesFormUnit() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SelectPostKodeFilesFormUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Grids).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PostKodeRowAttributeUnit.Units.PostKodeRowAttributeUnit).TypeHandle);
            Initialization();
        }
        
        public static void Initialization() {
        }
        
        private class UnitTypes {
            private TSelectPostKodeFilesForm TSelectPostKodeFilesForm;
        }
    }
}
