/*
 * Modal dialog that edits a table-cell style: the padding (the "distance" edits) and border width
 * on each of the four sides, the vertical alignment and, when a style manager is supplied, the
 * style name. Execute builds the form and InitForm copies the style values into the edits. Only
 * after OK does GetData write the edits back into the style passed by reference, creating a style
 * when none was given. Numbers convert between text and double through the VCL StrToFloat and
 * FloatToStr, so they follow the current locale's format.
 */
namespace NjXMLCellStyleFormUnit
{
    #region Imports

    using System;
    using Borland.Vcl;

    #endregion Imports
    [Borland.Delphi.TUnitName("NjXMLCellStyleFormUnit")]
    public partial class TNjXMLCellStyleForm: TForm
    {
        /// <summary>
        /// Windows virtual-key code for F1.
        /// </summary>
        private const global::System.UInt16 VK_F1 = 0x70;
        /// <summary>
        /// ModalResult value that ShowModal returns when the dialog is closed with OK.
        /// </summary>
        private const int mrOk = 1;
        /// <summary>
        /// Holds the style InitForm creates when none was passed in. GetData hands this style back,
        /// so the new style keeps the default style's settings and base.
        /// </summary>
        private NjXMLStyleManagerUnit.TXMLCellStyle FNewXMLStyle;

        public TButton OkButton;
        public TButton CancelButton;
        public TButton HelpButton;
        public TPanel NamePanel;
        public TPanel Panel2;
        public TGroupBox BorderGroupBox;
        public TLabel Label1;
        public TLabel Label2;
        public TLabel Label3;
        public TLabel Label4;
        public TLabel Label5;
        public TLabel Label6;
        public TLabel Label7;
        public TLabel Label8;
        public TEdit LeftBorderEdit;
        public TEdit RightBorderEdit;
        public TEdit TopBorderEdit;
        public TEdit BottomBorderEdit;
        public TGroupBox TextGroupBox;
        public TLabel Label9;
        public TLabel Label10;
        public TLabel Label11;
        public TLabel Label12;
        public TLabel Label13;
        public TLabel Label14;
        public TLabel Label15;
        public TLabel Label16;
        public TEdit LeftDistanceEdit;
        public TEdit RightDistanceEdit;
        public TEdit BottomDistanceEdit;
        public TEdit TopDistanceEdit;
        public TLabel Label17;
        public TEdit StyleNameEdit;
        public TPanel AlignmentPanel;
        public TComboBox VerticalComboBox;
        public TLabel Label18;
        public void HelpButtonClick (object Sender)
        {
            HelpSystemUnit.THelpSystem.ShowHelp("CellStyleTemplateSettings");
        }

        public void FormKeyDown (object Sender, ref global::System.UInt16 Key, TShiftState Shift)
        {
            // Only a bare F1 opens help; F1 with any modifier held, such as Shift+F1, is ignored.
            if (Key == VK_F1 && Shift == default(TShiftState)) {
                HelpButtonClick(Sender);
            }
        }

        internal void InitForm (NjXMLStyleManagerUnit.TXMLCellStyle aXMLStyle, NjXMLStyleManagerUnit.TNjXMLStyleManager aStyleManager)
        {
            if (aStyleManager != null) {
                // The name is editable only when creating a new style; an existing style keeps its
                // name.
                StyleNameEdit.Enabled = !((aXMLStyle != null));
                if (aXMLStyle == null) {
                    // A new style starts as a copy of the manager's default cell style. Its name
                    // is cleared and the default style is set as its base.
                    aXMLStyle = (NjXMLStyleManagerUnit.TXMLCellStyle)aStyleManager.FindStyle(aStyleManager.DefaultCellStyle);
                    aXMLStyle = (NjXMLStyleManagerUnit.TXMLCellStyle)aXMLStyle.CreateCopy(null);
                    aXMLStyle.Style = "";
                    aXMLStyle.SetBaseStyle(aStyleManager.DefaultCellStyle, aStyleManager, false);
                    FNewXMLStyle = aXMLStyle;
                }
                StyleNameEdit.Text = aXMLStyle.Style;
            } else {
                // Without a manager there is no naming, so the name panel is hidden and the form
                // shrinks by the panel's height. In this case aXMLStyle must be non-null, because
                // its cell infos are read below.
                NamePanel.Visible = false;
                this.Height = this.Height - NamePanel.Height;
            }
            CellInfoToEdits(aXMLStyle.TopXMLCellInfo, TopDistanceEdit, TopBorderEdit);
            CellInfoToEdits(aXMLStyle.BottomXMLCellInfo, BottomDistanceEdit, BottomBorderEdit);
            CellInfoToEdits(aXMLStyle.LeftXMLCellInfo, LeftDistanceEdit, LeftBorderEdit);
            CellInfoToEdits(aXMLStyle.RightXMLCellInfo, RightDistanceEdit, RightBorderEdit);
            // Maps the three alignments to combo indexes 0, 1 and 2. GetData uses the inverse
            // mapping, so the combo items must stay in this order.
            switch (aXMLStyle.VerticalAlign) {
            case NjXMLStyleManagerUnit.TVerticalAlign.vaTop: 
                VerticalComboBox.ItemIndex = 0;
                break;
            case NjXMLStyleManagerUnit.TVerticalAlign.vaCenter: 
                VerticalComboBox.ItemIndex = 1;
                break;
            case NjXMLStyleManagerUnit.TVerticalAlign.vaBottom: 
                VerticalComboBox.ItemIndex = 2;
                break;
            }
        }

        internal void GetData (ref NjXMLStyleManagerUnit.TXMLStyle aXMLStyle)
        {
            // A style built by InitForm is named from the edit and returned. If there is no
            // manager and no style, a bare cell style is created instead.
            if (aXMLStyle == null && FNewXMLStyle != null) {
                FNewXMLStyle.Style = StyleNameEdit.Text;
                aXMLStyle = FNewXMLStyle;
            }
            if (aXMLStyle == null) {
                aXMLStyle = new NjXMLStyleManagerUnit.TXMLCellStyle(StyleNameEdit.Text, "");
            }
            // The cast requires the style to be a cell style, which Execute also assumes.
            NjXMLStyleManagerUnit.TXMLCellStyle aXMLCellStyle = (NjXMLStyleManagerUnit.TXMLCellStyle)aXMLStyle;
            aXMLCellStyle.TopXMLCellInfo = EditsToCellInfo(aXMLCellStyle.TopXMLCellInfo, TopDistanceEdit, TopBorderEdit);
            aXMLCellStyle.BottomXMLCellInfo = EditsToCellInfo(aXMLCellStyle.BottomXMLCellInfo, BottomDistanceEdit, BottomBorderEdit);
            aXMLCellStyle.LeftXMLCellInfo = EditsToCellInfo(aXMLCellStyle.LeftXMLCellInfo, LeftDistanceEdit, LeftBorderEdit);
            aXMLCellStyle.RightXMLCellInfo = EditsToCellInfo(aXMLCellStyle.RightXMLCellInfo, RightDistanceEdit, RightBorderEdit);
            // An index outside 0 to 2, such as -1 when nothing is selected, leaves the alignment
            // unchanged.
            switch (VerticalComboBox.ItemIndex) {
            case 0: 
                aXMLCellStyle.VerticalAlign = NjXMLStyleManagerUnit.TVerticalAlign.vaTop;
                break;
            case 1: 
                aXMLCellStyle.VerticalAlign = NjXMLStyleManagerUnit.TVerticalAlign.vaCenter;
                break;
            case 2: 
                aXMLCellStyle.VerticalAlign = NjXMLStyleManagerUnit.TVerticalAlign.vaBottom;
                break;
            }
        }

        /// <summary>
        /// Returns true only if the user pressed OK, and only then updates aXMLStyle. The form has
        /// no owner and is freed in the finally block even if InitForm or ShowModal throws.
        /// </summary>
        public static global::System.Boolean Execute (ref NjXMLStyleManagerUnit.TXMLStyle aXMLStyle, [global::System.Runtime.InteropServices.DefaultParameterValue(default(NjXMLStyleManagerUnit.TNjXMLStyleManager))]NjXMLStyleManagerUnit.TNjXMLStyleManager aStyleManager)
        {
            TNjXMLCellStyleForm NjXMLCellStyleForm = new TNjXMLCellStyleForm(null);
            global::System.Boolean Result;
            try {
                NjXMLCellStyleForm.InitForm((NjXMLStyleManagerUnit.TXMLCellStyle)aXMLStyle, aStyleManager);
                Result = (NjXMLCellStyleForm.ShowModal() == mrOk);
                if (Result) {
                    NjXMLCellStyleForm.GetData(ref aXMLStyle);
                }
            } finally {
                NjXMLCellStyleForm.Free();
            }
            return Result;
        }

        static TNjXMLCellStyleForm ()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NjXMLCellStyleFormUnit.Units.NjXMLCellStyleFormUnit).TypeHandle);
        }
        public TNjXMLCellStyleForm(global::System.ComponentModel.Component AOwner) : base(AOwner)
        {
        }

        /// <summary>
        /// Text that does not parse falls back to the old value; for example, "abc" in the distance
        /// edit keeps the previous Pad. A border width of exactly 0 means no border and any other
        /// value means a solid border, so "0.5" gives a solid border 0.5 wide.
        /// </summary>
        private static NjXMLStyleManagerUnit.TXMLCellInfo EditsToCellInfo ([global::System.Runtime.InteropServices.In]NjXMLStyleManagerUnit.TXMLCellInfo aXMLCellInfo, TEdit DistanceEdit, TEdit BorderEdit)
        {
            double curValue;
            try {
                curValue = Borland.Vcl.Units.SysUtils.StrToFloat(DistanceEdit.Text);
            } catch (global::System.Exception) {
                curValue = aXMLCellInfo.Pad;
            }
            double curBorderWidth;
            try {
                curBorderWidth = Borland.Vcl.Units.SysUtils.StrToFloat(BorderEdit.Text);
            } catch (global::System.Exception) {
                curBorderWidth = aXMLCellInfo.Width;
            }
            NjXMLStyleManagerUnit.TCellBorderKind BorderKind;
            if (curBorderWidth == 0) {
                BorderKind = NjXMLStyleManagerUnit.TCellBorderKind.cbNone;
            } else {
                BorderKind = NjXMLStyleManagerUnit.TCellBorderKind.cbSolid;
            }
            return NjXMLStyleManagerUnit.TXMLCellStyle.MakeCellInfo(NjXMLStyleManagerUnit.TXMLCellStyle.TExcelCellStyleKind.ecsExcelDefault, curValue, BorderKind, curBorderWidth, 0, 0, 0);
        }

        /// <summary>
        /// Shows only Pad and Width; the other cell-info fields have no edits, and EditsToCellInfo
        /// rebuilds them with fixed values.
        /// </summary>
        private static void CellInfoToEdits ([global::System.Runtime.InteropServices.In]NjXMLStyleManagerUnit.TXMLCellInfo aXMLCellInfo, TEdit DistanceEdit, TEdit BorderEdit)
        {
            DistanceEdit.Text = Borland.Vcl.Units.SysUtils.FloatToStr(aXMLCellInfo.Pad);
            BorderEdit.Text = Borland.Vcl.Units.SysUtils.FloatToStr(aXMLCellInfo.Width);
        }
    }
}
