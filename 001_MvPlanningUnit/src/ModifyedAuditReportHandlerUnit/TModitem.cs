/*
 * Holds one report text item: category, caption, an address, the original and edited text, two
 * flags and a comma-separated Aria string. The frame lists each item as "Category: Caption", shows
 * Selected as the entry's check state and TextEdit in a memo, and splits Aria into list rows.
 */
namespace ModifyedAuditReportHandlerUnit
{
    using System.ComponentModel;

    using WinForms = System.Windows.Forms;
    using Borland.Vcl;
    using Borland.Delphi;

    public class TModitem
    {
        internal string FCategory;
        internal string FCaption;
        internal string FAdress;
        /// <summary>
        /// Kept alongside FTextEdit; the frame displays only the edited text.
        /// </summary>
        internal string FTextOrg;
        internal string FTextEdit;
        internal bool FSelected;
        internal bool FHighLight;
        /// <summary>
        /// Comma-separated entries. The frame parses them with CommaText, so an entry that itself
        /// contains a comma must be quoted to stay whole.
        /// </summary>
        internal string FAria;

        /// <summary>
        /// Stores all eight values as given, without checks, so null strings stay null.
        /// </summary>
        public TModitem(string Category, string Caption, string Adress, string TextOrg, string TextEdit, bool Selected, bool HighLight, string Aria)
        {
            FCategory = Category;
            FCaption = Caption;
            FAdress = Adress;
            FTextOrg = TextOrg;
            FTextEdit = TextEdit;
            FSelected = Selected;
            FHighLight = HighLight;
            FAria = Aria;
        }

        [System.ComponentModel.Browsable(false)]
        public string Category
        {
            get
            {
                return FCategory;
            }
            set
            {
                FCategory = value;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public string Caption
        {
            get
            {
                return FCaption;
            }
            set
            {
                FCaption = value;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public string Adress
        {
            get
            {
                return FAdress;
            }
            set
            {
                FAdress = value;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public string TextOrg
        {
            get
            {
                return FTextOrg;
            }
            set
            {
                FTextOrg = value;
            }
        }
        /// <summary>
        /// The text the frame puts in its memo when this item's entry is clicked.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public string TextEdit
        {
            get
            {
                return FTextEdit;
            }
            set
            {
                FTextEdit = value;
            }
        }
        /// <summary>
        /// The frame uses this as the check state of the item's list entry and never writes it
        /// back.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public bool Selected
        {
            get
            {
                return FSelected;
            }
            set
            {
                FSelected = value;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public bool HighLight
        {
            get
            {
                return FHighLight;
            }
            set
            {
                FHighLight = value;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public string Aria
        {
            get
            {
                return FAria;
            }
            set
            {
                FAria = value;
            }
        }
    }
}
