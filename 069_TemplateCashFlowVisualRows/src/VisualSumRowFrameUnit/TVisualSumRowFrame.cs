/*
 * Edits the caption of the selected sum row inside a frame. SelectRow loads the row's caption and
 * a header that depends on whether it is a total sum. SaveChanges writes the edit back only if the
 * edit box was modified, CancelChanges restores the row's caption, and IsChanged reports whether
 * there is an unsaved edit. A speed button for additional captions is shown only when the row's
 * parent is backed by a template data row.
 */
namespace VisualSumRowFrameUnit {
    using Borland;
    using Borland.Delphi.Units;
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using AccountRowManagerStrings.Units;
    using CustomTemplateRows;
    using CustomVisualRows;
    using System.ComponentModel;
    using System.Data;
    
    
    [TUnitNameAttribute("VisualSumRowFrameUnit")]
    public partial class TVisualSumRowFrame : Borland.Vcl.TFrame, RowFrameFactoryUnit.IRowFrame {
        
        public TEdit CaptionEdit;
        
        public TLabel HeaderLabel;
        
        public TSpeedButton AdditionalCaptionsSpeedButton;
        
        internal TVisualSumRow FSelectedRow;
        
        /// <summary>
        /// Opens the optional captions dialog on the parent's template data row, choosing the
        /// total-sum or sum row type from TotalSum, and then refreshes the button so its Down state
        /// reflects any captions added or removed.
        /// </summary>
        public void AdditionalCaptionsSpeedButtonClick(object Sender) {
            TCustomTemplateDataRow Row = ((TCustomTemplateDataRow)(((TCustomVisualDataRow)(this.FSelectedRow.Parent)).DataRow));
            if (this.FSelectedRow.TotalSum) {
                OptionalCaptionsFormUnit.TOptionalCaptionsForm.Execute(Row, OptionalCaptionsFormUnit.TOptionalCaptionsForm.TRowType.rtTotalSum);
            }
            else {
                OptionalCaptionsFormUnit.TOptionalCaptionsForm.Execute(Row, OptionalCaptionsFormUnit.TOptionalCaptionsForm.TRowType.rtSum);
            }
            this.UpdateAdditionalCaptionsSpeedButton();
        }
        
        /// <summary>
        /// The button stays hidden unless every link exists: a selected row, a parent that is a
        /// TCustomVisualDataRow, and a data row that is a TCustomTemplateDataRow. Down shows
        /// whether that row already has additional sum captions.
        /// </summary>
        internal void UpdateAdditionalCaptionsSpeedButton() {
            bool Visible = false;
            if (((this.FSelectedRow != null) 
                        && ((this.FSelectedRow.Parent != null) 
                        && (this.FSelectedRow.Parent is TCustomVisualDataRow)))) {
                CustomDataRows.TCustomDataRow CustomRow = ((TCustomVisualDataRow)(this.FSelectedRow.Parent)).DataRow;
                if (CustomRow is TCustomTemplateDataRow) {
                    Visible = true;
                    this.AdditionalCaptionsSpeedButton.Down = ((TCustomTemplateDataRow)(CustomRow)).HasAdditionalSumCaptions(this.FSelectedRow.TotalSum);
                }
            }
            this.AdditionalCaptionsSpeedButton.Visible = Visible;
        }
        
        public TCustomFrame GetInstance() {
            return this;
        }
        
        /// <summary>
        /// A null row clears both the edit box and the header. Modified is reset in either case, so
        /// loading the caption does not count as an edit.
        /// </summary>
        public void SelectRow(TCustomVisualRow aRow, string aChartOfAccountsId) {
            this.FSelectedRow = ((TVisualSumRow)(aRow));
            if ((this.FSelectedRow != null)) {
                this.CaptionEdit.Text = this.FSelectedRow.Caption;
                if (this.FSelectedRow.TotalSum) {
                    this.HeaderLabel.Caption = Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(global::AccountRowManagerStrings.Units.AccountRowManagerStrings), "AccountRowManagerStrings:TotalSumRowLabelCaption");
                }
                else {
                    this.HeaderLabel.Caption = Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(global::AccountRowManagerStrings.Units.AccountRowManagerStrings), "AccountRowManagerStrings:SumRowLabelCaption");
                }
            }
            else {
                this.CaptionEdit.Text = "";
                this.HeaderLabel.Caption = "";
            }
            this.CaptionEdit.Modified = false;
            this.UpdateAdditionalCaptionsSpeedButton();
        }
        
        /// <summary>
        /// Writes back only an edit the user made to a selected row, then resets Modified so
        /// IsChanged reports false until the next edit.
        /// </summary>
        public void SaveChanges() {
            if (((this.FSelectedRow != null) 
                        && this.CaptionEdit.Modified)) {
                this.FSelectedRow.Caption = this.CaptionEdit.Text;
            }
            this.CaptionEdit.Modified = false;
        }
        
        public void CancelChanges() {
            this.CaptionEdit.Text = this.FSelectedRow.Caption;
            this.CaptionEdit.Modified = false;
        }
        
        /// <summary>
        /// Returns true only when a row is selected and its caption edit has been modified since
        /// the last select, save or cancel.
        /// </summary>
        public bool IsChanged() {
            bool Result;
            if (((this.FSelectedRow == null) 
                        || !(this.CaptionEdit.Modified))) {
                Result = false;
            }
            else {
                Result = true;
            }
            return Result;
        }
        
        static TVisualSumRowFrame() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(VisualSumRowFrameUnit.Units.VisualSumRowFrameUnit).TypeHandle);
        }
        
        public TVisualSumRowFrame(global::System.ComponentModel.Component AOwner) : 
                base(AOwner) {
        }
    }
}
