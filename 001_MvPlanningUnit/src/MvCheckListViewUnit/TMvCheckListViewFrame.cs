/*
 * Frame that shows a checklist grid bound to a checklist model; rows flagged as menu rows act as
 * section headers that cannot be selected. InitGui must run first: it stores the storage and form
 * model and binds CheckListView to the storage's model manager and the model's address. It then
 * applies the colour style to the panels, memos and grid, and sizes the top panel from
 * TopPanel_Frame.Init. Afterwards the grid's draw and select handlers both read the "menu" column
 * of the "checklist" grid model for the row. One handler paints menu rows itself, and the other
 * refuses to select them.
 */
using System.Resources;
using System.Drawing;
using Borland.Delphi;
using Borland.Vcl;

namespace MvCheckListViewUnit
{
    /// <summary>
    /// Class TMvCheckListViewFrame.</summary>
    [global::Borland.Delphi.TUnitName("MvCheckListViewUnit")]
    public partial class TMvCheckListViewFrame : global::Borland.Vcl.TFrame, global::AuditMvViewUnit.IAuditViewGui
    {
        public global::Borland.Vcl.TScrollBox BottomScrollBox;
        public global::Borland.Vcl.TPanel CheckListPanel;
        public global::MvModelViewControlsUnit.TMvLabel MvLabel2;
        public global::MvModelViewControlsUnit.TMvLabel QuestionMvLabel;
        public global::Borland.Vcl.TShape Shape2;
        public global::MvModelViewControlsUnit.TMvLabel MvLabel1;
        public global::MvModelViewControlsUnit.TMvLabel MvLabel4;
        public global::Borland.Vcl.TShape Shape1;
        public global::Borland.Vcl.TShape Shape4;
        public global::MvModelViewControlsUnit.TMvMemo MvMemo1;
        public global::MvEndlessControlUnit.TMvEndless ChecklistMvEndless;
        public global::MvModelViewControlsUnit.TMvCheckBox YesMvCheckBox;
        public global::MvModelViewControlsUnit.TMvCheckBox NoMvCheckBox;
        public global::MvModelViewControlsUnit.TMvCheckBox NotApplicableMvCheckBox;
        public global::MvModelViewControlsUnit.TMvMemo MvMemo2;
        public global::Borland.Vcl.TPanel RiskPanel;
        public global::MvViewUnit.TView CheckListView;
        public global::Borland.Vcl.TPanel MainTopPanel;
        internal global::BaseAppStorageUnit.TBaseAppStorageUnit FAppStorageUnit;
        internal global::MvCheckListUnit.TMvCheckListModel FFormData;
        internal global::TopPanelFrameUnit.TTopPanel_Frame TopPanel_Frame;
        /// <summary>
        /// Returns true to let the grid draw the cell normally, and false after it has painted a
        /// menu row itself. Row 0 is never treated as a menu row, so the heading row always gets
        /// default drawing.
        /// </summary>
        public global::System.Boolean ChecklistMvEndlessSpecialDrawCellEvent(global::System.Object Sender, global::System.Int32 ACol, global::System.Int32 ARow, global::Borland.Vcl.TRect ARect, global::Borland.Vcl.TGridDrawState AState)
        {
            var result = default(global::System.Boolean);
            global::Borland.Vcl.TCanvas LCanvas = default;
            result = true;
            int LIsMenu;
            if (ARow > 0 && global::MvUtilsUnit.TMvUtil.GetGridCellBoolValue((global::MvModelUnit.TGridMd)CheckListView.GetModel("checklist"), "menu", ARow))
                LIsMenu = 1;
            else
                LIsMenu = 0;
            if (LIsMenu != 0)
            {
                LCanvas = ((global::MvEndlessControlUnit.TMvEndless)Sender).Canvas;
                var LSaveColor = default(global::Borland.Vcl.TColor);
                LSaveColor = LCanvas.Brush.Color;
                // The brush colour is saved before this and restored after painting, so the menu
                // colour does not carry over to later cells drawn on the same canvas.
                LCanvas.Brush.Color = (global::Borland.Vcl.TColor)unchecked((int)0xff00000f);
                // Only column 0 shows the menu caption. Other columns of a menu row are just
                // filled with the brush colour, which gives one coloured band across the row.
                if (ACol == 0)
                {
                    var LCaption = default(global::System.String);
                    var LMargin = default(global::System.Int32);
                    LCaption = global::MvUtilsUnit.TMvUtil.GetGridCellStrValue((global::MvModelUnit.TGridMd)CheckListView.GetModel("checklist"), "caption", ARow);
                    // Bold is set only for this caption and reset to an empty style right after,
                    // so other cells are not drawn bold.
                    LCanvas.Font.Style = (global::Borland.Vcl.TFontStyles)(1 << (int)global::Borland.Vcl.TFontStyle.fsBold);
                    // Centres the caption vertically. With a row height of 20 and a text height of
                    // 13, integer division gives (20 - 13) / 2 = 3. A caption taller than the row
                    // gives a negative margin.
                    LMargin = (ChecklistMvEndless.DefaultRowHeight - LCanvas.TextHeight(LCaption)) / 2;
                    LCanvas.TextRect(ARect, ARect.Left + 3, ARect.Top + LMargin, LCaption);
                    LCanvas.Font.Style = default(global::Borland.Vcl.TFontStyles);
                }
                else
                    LCanvas.FillRect(ARect);
                LCanvas.Brush.Color = LSaveColor;
                result = false;
            }
            return result;
        }

        /// <summary>
        /// CanSelect is always overwritten: menu rows become unselectable, matching their custom
        /// drawing. Row 0 and rows whose "menu" value is false get true, even if the grid passed in
        /// false.
        /// </summary>
        public void ChecklistMvEndlessSelectCell(global::System.Object Sender, global::System.Int32 ACol, global::System.Int32 ARow, ref global::System.Boolean CanSelect)
        {
            int LIsMenu;
            if (ARow > 0 && global::MvUtilsUnit.TMvUtil.GetGridCellBoolValue((global::MvModelUnit.TGridMd)CheckListView.GetModel("checklist"), "menu", ARow))
                LIsMenu = 1;
            else
                LIsMenu = 0;
            var LCanNOTSelect = default(global::System.Boolean);
            LCanNOTSelect = LIsMenu != 0;
            CanSelect = !LCanNOTSelect;
        }

        /// <summary>
        /// The form model is cast to TMvCheckListModel, and the storage is cast with as to
        /// TAuditStorageUnit and then used. Passing any other type therefore ends this method with
        /// an exception before the view is bound.
        /// </summary>
        public void InitGui(global::Borland.Vcl.TWinControl ParentGui, global::BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, global::AuditFormMdUnit.TAuditFormMd AuditFormMd)
        {
            FAppStorageUnit = AppStorageUnit;
            FFormData = (global::MvCheckListUnit.TMvCheckListModel)AuditFormMd;
            CheckListView.ModelManager = (AppStorageUnit as global::AuditStorageUnit.TAuditStorageUnit).ModelManager;
            CheckListView.BaseAddress = FFormData.GetAddress().GetAsString();
            MainTopPanel.Color = global::ColorStyleUnit.TColorStyle.GetTopPanelColor(global::ColorStyleUnit.TColorStyle.hg.bom);
            BottomScrollBox.Color = global::ColorStyleUnit.TColorStyle.GetMainPanelColor(global::ColorStyleUnit.TColorStyle.hg.bom);
            MvMemo1.Color = global::ColorStyleUnit.TColorStyle.GetMemoColor(global::ColorStyleUnit.TColorStyle.hg.bom);
            MvMemo2.Color = global::ColorStyleUnit.TColorStyle.GetMemoColor(global::ColorStyleUnit.TColorStyle.hg.bom);
            var LEndless = ChecklistMvEndless;
            LEndless.Color = global::ColorStyleUnit.TColorStyle.GetMainEndlessColor(global::ColorStyleUnit.TColorStyle.hg.bom);
            LEndless.ColorActiveCell = global::ColorStyleUnit.TColorStyle.GetEndlessActiveCellColor(global::ColorStyleUnit.TColorStyle.hg.bom);
            LEndless.ColorActiveRow = global::ColorStyleUnit.TColorStyle.GetEndlessActiveRowColor(global::ColorStyleUnit.TColorStyle.hg.bom);
            LEndless.ColorEvenRow = global::ColorStyleUnit.TColorStyle.GetEndlessEvenRowColor(global::ColorStyleUnit.TColorStyle.hg.bom);
            LEndless.ColorOddRow = global::ColorStyleUnit.TColorStyle.GetEndlessOddRowColor(global::ColorStyleUnit.TColorStyle.hg.bom);
            LEndless.FixedColor = global::ColorStyleUnit.TColorStyle.GetEndlessFixedColor(global::ColorStyleUnit.TColorStyle.hg.bom);
            // The view was bound to its model manager and base address above, before GetModel("")
            // is read here for the top panel. The top panel's height is whatever
            // TopPanel_Frame.Init returns.
            MainTopPanel.Height = TopPanel_Frame.Init(FAppStorageUnit, CheckListView.GetModel(""), true);
            TopPanel_Frame.Align = global::Borland.Vcl.TAlign.alClient;
        }
        /// <summary>
        /// DoneGui does nothing, so the references stored by InitGui stay in place.
        /// </summary>
        public void DoneGui()
        {
        }

        /// <summary>
        /// Asks the country-specific settings for a help id keyed by the form model and this
        /// class's name. If none is found, the fixed id "CheckList" is returned.
        /// </summary>
        public global::System.String GetHelpId()
        {
            var Id = default(global::System.String);
            if (((global::AuditStorageUnit.TAuditStorageUnit)FAppStorageUnit).CountrySpecific.GetFormHelpId(FFormData, this.ClassName(), 0, out Id))
                return Id;
            return "CheckList";
        }
        public TMvCheckListViewFrame(global::System.ComponentModel.Component AOwner) : base(AOwner)
        {
        }

    }
}
