/*
 * Shows a modal dialog listing the exclusion kinds from the row manager's exclusion metadata as
 * check boxes. Kinds that appear in the given kind list start checked. On OK, the names of the
 * checked kinds are written back into that list. Metadata entries are name=value pairs: the value
 * is displayed, and the name is what is stored.
 */
namespace RowExclusionAttributeFormUnit {
    using System;
    using System.ComponentModel;
    using Borland.Vcl;

    public class TRowExclusionAttributeForm : Borland.Vcl.TForm {
        public Borland.Vcl.TCheckListBox CheckListBox;
        public Borland.Vcl.TLabel Label1;
        public Borland.Vcl.TButton OkButton;
        public Borland.Vcl.TButton CancelButton;
        internal Borland.Vcl.TStringList FMetaDataKinds;

        // Instead of showing valid kinds we could show kinds used by rows
        internal void Init(CustomDataRows.TCustomDataRowManager aRowManager, Borland.Vcl.TStrings aKindList) {

            int i;

            // Passes true to GetInstance, and the form keeps a reference to the metadata's Kinds
            // list for Save.
            RowExclusionAttributeUnit.TRowExclusionAttributeMetaData mtd = RowExclusionAttributeUnit.TRowExclusionAttributeMetaData.GetInstance(aRowManager, true);
            this.FMetaDataKinds = mtd.Kinds;
            for (i = 0; (i <= (mtd.Kinds.Count - 1)); i++) {
                // Check box i corresponds to Kinds entry i; Init and Save both rely on this index
                // pairing.
                this.CheckListBox.Items.Add(this.FMetaDataKinds.get_ValueFromIndex(i));
            }
            for (i = 0; (i <= (this.CheckListBox.Items.Count - 1)); i++) {
                // Use names since ValueFromIndex can have the same kind
                this.CheckListBox.set_Checked(i, !((aKindList.IndexOf(this.FMetaDataKinds.get_Names(i)) == -1)));
            }
        }

        internal void Save(Borland.Vcl.TStrings aKindList) {
            int i;
            // The list is cleared first, so kinds left unchecked are removed from it.
            aKindList.Clear();
            for (i = 0; (i <= (this.CheckListBox.Items.Count - 1)); i++) {
                if (this.CheckListBox.get_Checked(i)) {
                    aKindList.Add(this.FMetaDataKinds.get_Names(i));
                }
            }
        }

        /// <summary>
        /// Returns true only when the dialog closes with OK; otherwise aKindList is left as Init
        /// found it.
        /// </summary>
        public static bool Execute(CustomDataRows.TCustomDataRowManager aRowManager, Borland.Vcl.TStrings aKindList) {
            bool result;
            TRowExclusionAttributeForm form = new TRowExclusionAttributeForm(null);
            try {
                form.Init(aRowManager, aKindList);
                result = (form.ShowModal() == Borland.Vcl.Units.Controls.mrOk);
                if (result) {
                    form.Save(aKindList);
                }
            }
            finally {
                form.Free();
            }
            return result;
        }

        public TRowExclusionAttributeForm(System.ComponentModel.Component AOwner) :
                base(AOwner) {
        }
    }
}
