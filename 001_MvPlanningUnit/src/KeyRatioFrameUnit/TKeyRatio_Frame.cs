/*
 * Shows a grid of key ratios with four yearly value columns, an annotations memo, three option
 * checkboxes, four period date edits and a graph of the selected row. Init stores the storage
 * unit, the view and the read-only flag, builds a second view for the grid from the key ratio
 * manager, binds the controls, runs InitVisual, fills the name combo box and draws the graph. Most
 * user actions end in InitGraphData with the grid's current Row minus one, which rebuilds a graph
 * data carrier from the manager's grid and hands it to the graph frame. The date edits' exit
 * handlers record manual edits and their text, and InitVisual reads these values when it refills
 * the period dates. EstablishModels is static and declares the string, boolean and date models
 * that the frame reads by address, such as "annotations".
 */
namespace KeyRatioFrameUnit {
    using Borland.Delphi;
    using System;
    using Borland.Vcl;
    using BaseAppStorageUnit;
    using CompDataUnit;
    using GraphDotNetImplementationAssembly;
    using CYVEVIADateUnit;
    using CYVEVIAMessagesUnit;
    using MvEndlessControlUnit;
    using MvModelUnit;
    using MvModelViewControlsUnit;
    using MvViewUnit;
    using NetGraphFrameUnit;
    using AuditKeyRatioUnit;
    using AuditStorageUnit;
    using KeyRatioDlgUnit;
    using static AuditBasicUnit.TAuditBasic;

    [TUnitNameAttribute("KeyRatioFrameUnit")]
    public partial class TKeyRatio_Frame : TFrame {
        public TPanel MainPanel;
        public TPanel KeyRatioList_Panel;
        public TShape Shape11;
        public TLabel AnnotationsLabel1;
        public TMvEndless KeyRatioMvEndless;
        public TButton UpdateButton;
        public TButton KeyRatioButton;
        public TButton IncomeStatementButton;
        public TButton BalanceSheetButton;
        public TFloatMvEdit KeyRatioYear4FloatMvEdit;
        public TFloatMvEdit KeyRatioYear3FloatMvEdit;
        public TFloatMvEdit KeyRatioYear2FloatMvEdit;
        public TFloatMvEdit KeyRatioYear1FloatMvEdit;
        public TStrMvComboBox KeyRatioNameStrMvComboBox;
        public TButton KeyRatioPropertiesButton;
        public TPanel Annotations_Panel;
        public TShape Shape6;
        public TLabel KeyRatioValuesLabel;
        public TMvMemo KeyRatioAnnotations_MvMemo;
        public TMvCheckBox Print_to_PM_Conclusion_MvCheckBox;
        public TMvLinkLabel AnnotationMvLinkLabel;
        public TMvCheckBox AddToLetterMvCheckBox;
        public TPanel Graph_Panel;
        public TDateMvEdit Date1MvEdit;
        public TDateMvEdit Date2MvEdit;
        public TDateMvEdit Date3MvEdit;
        public TDateMvEdit Date4MvEdit;
        public TMvCheckBox AddToModifiedMvCheckBox;
        /// <summary>
        /// Set in ChangeScale to M / D and starts at 1.0; for example, a change from 96 to 144
        /// pixels per inch stores 1.5.
        /// </summary>
        internal double FScaleRatio;
        /// <summary>
        /// Root model of the view given to Init. UpdateButtonClick reads its "annotations" string,
        /// and InitVisual compares its Id with "KeyRatio".
        /// </summary>
        internal TMd FBaseModel;
        /// <summary>
        /// Every manager call receives FReadOnly == false, so these calls get the negation of this
        /// flag as their "writable" argument.
        /// </summary>
        internal bool FReadOnly;
        internal TBaseAppStorageUnit FAppStorageUnit;
        internal TView FView;
        /// <summary>
        /// Separate view created in Init and freed in Destroy. Its base address is the key ratio
        /// parent model, and only the grid is bound to it; every other control uses FView.
        /// </summary>
        internal TView FGridView;
        internal System.ComponentModel.Component FOwner;
        /// <summary>
        /// Combo box value captured when the list opens. CloseUp compares the new choice with it,
        /// so picking the same entry again changes nothing.
        /// </summary>
        internal string FDropDownText;
        /// <summary>
        /// Stays null until InitVisual creates it, and InitGraphData assigns to it without a check,
        /// so InitVisual must run first.
        /// </summary>
        internal TNetGraphFrame GraphFrame;
        /// <summary>
        /// Set when the matching date edit loses focus. While set, InitVisual does not refill that
        /// empty edit from its column caption. YearConvert clears all four flags.
        /// </summary>
        internal bool FManuallyChangedPeriod1;
        internal bool FManuallyChangedPeriod2;
        internal bool FManuallyChangedPeriod3;
        internal bool FManuallyChangedPeriod4;
        /// <summary>
        /// Text of the matching date edit, captured on exit or shifted by YearConvert. InitVisual
        /// writes it back into date edits 2 to 4 under the conditions described there.
        /// </summary>
        internal string Year1Value;
        internal string Year2Value;
        internal string Year3Value;
        internal string Year4Value;

        /// <summary>
        /// Appends the stored last-year annotation text to the annotations memo.
        /// </summary>
        public void AnnotationMvLinkLabelClick(object Sender) {
            TKeyRatio_Frame self = this;
            self.GetLastYearMemoText(self.KeyRatioAnnotations_MvMemo, "annotations-last-year");
        }
        
        /// <summary>
        /// Opens the key ratio dialog for its type, then redraws the graph from the manager's
        /// current data. The grid's Row counts one header row, so Row - 1 is the zero-based data
        /// row; grid row 1 is data row 0.
        /// </summary>
        public void KeyRatioButtonClick(object Sender) {
            KeyRatioDlgUnit.TKeyRatioDlgForm.ShowDialog(KeyRatioDlgUnit.TKeyRatioDlgForm.la.bsc, this.FAppStorageUnit, TKeyRatioDialogType.krdtKeyRatio, this.FReadOnly);
            this.InitGraphData(this.KeyRatioMvEndless.Row - 1);
        }
        
        /// <summary>
        /// Same flow as KeyRatioButtonClick, but opens the dialog in income statement mode.
        /// </summary>
        public void IncomeStatementButtonClick(object Sender) {
            KeyRatioDlgUnit.TKeyRatioDlgForm.ShowDialog(KeyRatioDlgUnit.TKeyRatioDlgForm.la.bsc, this.FAppStorageUnit, TKeyRatioDialogType.krdtIncomeStatement, this.FReadOnly);
            this.InitGraphData(this.KeyRatioMvEndless.Row - 1);
        }
        
        /// <summary>
        /// Same flow as KeyRatioButtonClick, but opens the dialog in balance sheet mode.
        /// </summary>
        public void BalanceSheetButtonClick(object Sender) {
            KeyRatioDlgUnit.TKeyRatioDlgForm.ShowDialog(KeyRatioDlgUnit.TKeyRatioDlgForm.la.bsc, this.FAppStorageUnit, TKeyRatioDialogType.krdtBalanceSheet, this.FReadOnly);
            this.InitGraphData(this.KeyRatioMvEndless.Row - 1);
        }
        
        public void KeyRatioNameStrMvComboBoxDropDown(object Sender) {
            TKeyRatio_Frame self = this;
            self.FDropDownText = ((TStrMvComboBox) Sender).Value;
        }
        
        /// <summary>
        /// Acts only when an item is selected and its text differs ordinally from the value
        /// captured at drop-down.
        /// </summary>
        public void KeyRatioNameStrMvComboBoxCloseUp(object Sender) {
            TKeyRatio_Frame self = this;
            if (((TStrMvComboBox) Sender).ItemIndex != -1 && System.String.CompareOrdinal(FDropDownText, this.KeyRatioNameStrMvComboBox.Items.get_Strings(this.KeyRatioNameStrMvComboBox.ItemIndex)) != 0) {
                int Index = this.KeyRatioNameStrMvComboBox.ItemIndex;
                if (Index >= 0) {
                    TGridMd LGrid;
                    TMd aMd;
                    // Combo box items are zero-based while the manager numbers key ratios from 1,
                    // so item 0 maps to key ratio 1. This matches the order used to fill the list
                    // in Init.
                    System.String LKeyRatioId = ((TAuditStorageUnit) this.FAppStorageUnit).AuditKeyRatioManager.GetKeyRatioId(Index + 1);
                    System.String LKeyRatioName = ((TAuditStorageUnit) this.FAppStorageUnit).AuditKeyRatioManager.GetKeyRatioName(Index + 1);
                    aMd = ((TAuditStorageUnit) this.FAppStorageUnit).AuditKeyRatioManager.GetKeyRatioParentModel(self.FReadOnly == false);
                    LGrid = ((TAuditStorageUnit) this.FAppStorageUnit).AuditKeyRatioManager.GetGrid(aMd);
                    // The grid row being edited is the current data row, not the combo box index.
                    int Row = this.KeyRatioMvEndless.Row - 1;
                    // Writes the chosen id and name into that grid row, recalculates only that
                    // row, then redraws. If the manager returns no grid, nothing is written and
                    // the graph is left as it was.
                    if (LGrid != null) {
                        ((TAuditStorageUnit) this.FAppStorageUnit).AuditKeyRatioManager.GetId(LGrid, Row).Value = LKeyRatioId;
                        ((TAuditStorageUnit) this.FAppStorageUnit).AuditKeyRatioManager.GetName(LGrid, Row).Value = LKeyRatioName;
                        ((TAuditStorageUnit) this.FAppStorageUnit).AuditKeyRatioManager.CalculateValuesOnRow(self.FReadOnly == false, Row, false);
                        this.InitGraphData(Row);
                    }
                }
            }
        }
        
        /// <summary>
        /// Refreshes all key ratios. When the trimmed annotations text is non-empty, it first asks
        /// a yes/no question and continues only on Yes; with no base model or empty annotations it
        /// continues without asking.
        /// </summary>
        public void UpdateButtonClick(object Sender) {
            {
                System.String LKeyRatioId;
                if (this.FBaseModel != null) {
                LKeyRatioId = Borland.Vcl.Units.SysUtils.Trim(((TStrMd) this.FBaseModel.GetModelWithAddress("annotations")).Value);}
                else {
                LKeyRatioId = ""; }
                if (System.String.IsNullOrEmpty(LKeyRatioId) || TMEPMessages.AskMsg(1422, "OBS! Om du uppdaterar nyckeltalen kanske dina gjorda noteringar " + "behöver justeras. Åtgärden kan inte senare ångras. Vill du fortsätta?", TAskMsgBtn.ambYesNo) == TAskMsgResult.amrYes) {
                    int LIndex;
                    // Turns on ShowZero for one year edit per existing financial year. With a
                    // count of 2, Year1 and Year2 show zeros and Year3 and Year4 are left as they
                    // were.
                    LIndex = CompDataUnit.TCompData.GetFinancialYearCount(this.FAppStorageUnit);
                    if (LIndex > 0) {
                        this.KeyRatioYear1FloatMvEdit.ShowZero = true;}
                    if (LIndex > 1) {
                        this.KeyRatioYear2FloatMvEdit.ShowZero = true;}
                    if (LIndex > 2) {
                        this.KeyRatioYear3FloatMvEdit.ShowZero = true;}
                    if (LIndex > 3) {
                        this.KeyRatioYear4FloatMvEdit.ShowZero = true;}
                    ((TAuditStorageUnit) this.FAppStorageUnit).AuditKeyRatioManager.UpdateKeyRatio(this.FReadOnly == false);
                    this.InitGraphData(this.KeyRatioMvEndless.Row - 1);
                }
            }
        }
        
        /// <summary>
        /// Opens the additional-information dialog and always passes false as its read-only
        /// argument, whatever FReadOnly holds.
        /// </summary>
        public void KeyRatioPropertiesButtonClick(object Sender) {
            KeyRatioDlgUnit.TKeyRatioDlgForm.ShowDialog(KeyRatioDlgUnit.TKeyRatioDlgForm.la.bsc, this.FAppStorageUnit, TKeyRatioDialogType.krdtAdditionalInfoNeeded, false);
        }
        
        /// <summary>
        /// In read-only mode, sets the canvas brush to the disabled colour before a cell is drawn.
        /// Always returns true.
        /// </summary>
        public bool KeyRatioMvEndlessSpecialDrawCellEvent(object Sender, int ACol, int ARow, TRect ARect, TGridDrawState AState) {
            TKeyRatio_Frame self = this;
            bool result;
            if (self.FReadOnly)
                self.KeyRatioMvEndless.Canvas.Brush.Color = ColorStyleUnit.TColorStyle.GetDisabledColor(ColorStyleUnit.TColorStyle.hg.bom);
            result = true;
            return result;
        }
        
        /// <summary>
        /// Redraws the graph from the ARow passed in, not from the grid's Row property. CanSelect
        /// is left unchanged.
        /// </summary>
        public void KeyRatioMvEndlessSelectCell(object Sender, int ACol, int ARow, ref bool CanSelect) {
            TKeyRatio_Frame self = this;
            self.InitGraphData(ARow - 1);
        }
        
        /// <summary>
        /// Redraws the graph when focus leaves the name combo box.
        /// </summary>
        public void KeyRatioNameStrMvComboBoxExit(object Sender) {
            TKeyRatio_Frame self = this;
            self.InitGraphData(self.KeyRatioMvEndless.Row - 1);
        }
        
        /// <summary>
        /// Each date exit handler marks its period as manually changed and stores the edit's text
        /// for later use by InitVisual.
        /// </summary>
        public void Date1MvEditExit(object Sender) {
            TKeyRatio_Frame self = this;
            self.FManuallyChangedPeriod1 = true;
            self.Year1Value = self.Date1MvEdit.Text;
        }
        
        public void Date2MvEditExit(object Sender) {
            TKeyRatio_Frame self = this;
            self.FManuallyChangedPeriod2 = true;
            self.Year2Value = self.Date2MvEdit.Text;
        }
        
        public void Date3MvEditExit(object Sender) {
            TKeyRatio_Frame self = this;
            self.FManuallyChangedPeriod3 = true;
            self.Year3Value = self.Date3MvEdit.Text;
        }
        
        public void Date4MvEditExit(object Sender) {
            TKeyRatio_Frame self = this;
            self.FManuallyChangedPeriod4 = true;
            self.Year4Value = self.Date4MvEdit.Text;
        }
        
        /// <summary>
        /// Shifts the period texts one column toward higher year numbers. If the edits held A, B, C
        /// and D, afterwards Year2Value to Year4Value are A, B and C, edits 2 to 4 are empty, D is
        /// dropped, and Date1 holds the end date of financial year 1.
        /// </summary>
        public void YearConvert() {
            this.Year4Value = "";
            this.Year3Value = "";
            this.Year2Value = "";
            this.Date4MvEdit.Text = "";
            this.Year4Value = this.Date3MvEdit.Text;
            this.Date3MvEdit.Text = "";
            this.Year3Value = this.Date2MvEdit.Text;
            this.Date2MvEdit.Text = "";
            this.Year2Value = this.Date1MvEdit.Text;
            this.Date1MvEdit.Text = CompDataUnit.TCompData.GetEndFinancialYear(this.FAppStorageUnit, 1);
            this.FManuallyChangedPeriod1 = false;
            // This chain copies the false from the line above into the other flags, so all four
            // manual flags end up false.
            this.FManuallyChangedPeriod2 = this.FManuallyChangedPeriod1;
            this.FManuallyChangedPeriod3 = this.FManuallyChangedPeriod2;
            this.FManuallyChangedPeriod4 = this.FManuallyChangedPeriod3;
            this.FManuallyChangedPeriod1 = false;
            // Clears the shared new-period flag once the shift is done.
            AuditBasicUnit.Units.AuditBasicUnit.NewPeriode = false;
        }
        
        /// <summary>
        /// Binds the grid to FGridView and all other bound controls to FView, so both views must be
        /// set before this runs, as Init does.
        /// </summary>
        internal void Reconnect() {
            this.Date1MvEdit.ReconnectToView(this.FView);
            this.Date2MvEdit.ReconnectToView(this.FView);
            this.Date3MvEdit.ReconnectToView(this.FView);
            this.Date4MvEdit.ReconnectToView(this.FView);
            this.KeyRatioMvEndless.ReconnectToView(this.FGridView);
            this.KeyRatioAnnotations_MvMemo.ReconnectToView(this.FView);
            this.Print_to_PM_Conclusion_MvCheckBox.ReconnectToView(this.FView);
            this.AddToLetterMvCheckBox.ReconnectToView(this.FView);
            this.AddToModifiedMvCheckBox.ReconnectToView(this.FView);
        }
        
        internal void InitVisual() {
            this.MainPanel.ParentBackground = false;
            ColorStyleUnit.TColorStyle.InitEndless(ColorStyleUnit.TColorStyle.hg.bom, this.KeyRatioMvEndless);
            this.MainPanel.Color = ColorStyleUnit.TColorStyle.GetMainPanelColor(ColorStyleUnit.TColorStyle.hg.bom);
            // For NOR or DAN, hides the properties button and shows a memo hint. When the base
            // model Id is "KeyRatio", it also sets a fixed hint text.
            if (Borland.Vcl.Units.SysUtils.AnsiSameText(AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit.LocalLanguage, "NOR") || Borland.Vcl.Units.SysUtils.AnsiSameText(AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit.LocalLanguage, "DAN")) {
                this.KeyRatioPropertiesButton.Visible = false;
                if (System.String.CompareOrdinal(FBaseModel.Id, "KeyRatio") != 0) {
                    this.KeyRatioAnnotations_MvMemo.ShowHint = true;}
                else {
                    this.KeyRatioAnnotations_MvMemo.Hint = "Sendes til Revisjonsstrategi/Sammendrag og Overordnet revisjonsstrategi";
                    this.KeyRatioAnnotations_MvMemo.ShowHint = true;
                }}
            int Column;
            // All four year edits get zero decimals as both minimum and maximum.
            int LDecimals = 0;
            this.KeyRatioYear1FloatMvEdit.MinDec = LDecimals;
            this.KeyRatioYear1FloatMvEdit.MaxDec = LDecimals;
            this.KeyRatioYear2FloatMvEdit.MinDec = LDecimals;
            this.KeyRatioYear2FloatMvEdit.MaxDec = LDecimals;
            this.KeyRatioYear3FloatMvEdit.MinDec = LDecimals;
            this.KeyRatioYear3FloatMvEdit.MaxDec = LDecimals;
            this.KeyRatioYear4FloatMvEdit.MinDec = LDecimals;
            this.KeyRatioYear4FloatMvEdit.MaxDec = LDecimals;
            this.UpdateButton.Visible = !this.FReadOnly;
            // In read-only mode, loops over the frame's owned components. Float edits become
            // read-only with the disabled colour, and combo boxes get the disabled colour. The
            // grid's options are replaced by the four line-drawing flags only, so every other
            // option is cleared.
            if (this.FReadOnly) {
                int LComponentCount = Borland.Vcl.TComponentHelper.get_ComponentCount(this);
                for (int j = 0; j < LComponentCount; j++) {
                    if (Borland.Vcl.TComponentHelper.get_Components(this, j) is TFloatMvEdit) {
                        (Borland.Vcl.TComponentHelper.get_Components(this, j) as TFloatMvEdit).ReadOnly = true;
                        (Borland.Vcl.TComponentHelper.get_Components(this, j) as TFloatMvEdit).Color = ColorStyleUnit.TColorStyle.GetDisabledColor(ColorStyleUnit.TColorStyle.hg.bom);
                    }
                    else if (Borland.Vcl.TComponentHelper.get_Components(this, j) is TStrMvComboBox) {
                        (Borland.Vcl.TComponentHelper.get_Components(this, j) as TStrMvComboBox).Enabled = true;
                        (Borland.Vcl.TComponentHelper.get_Components(this, j) as TStrMvComboBox).Color = ColorStyleUnit.TColorStyle.GetDisabledColor(ColorStyleUnit.TColorStyle.hg.bom);
                    }
                    else if (Borland.Vcl.TComponentHelper.get_Components(this, j) is TMvEndless)
                        (Borland.Vcl.TComponentHelper.get_Components(this, j) as TMvEndless).Options = (TGridOptions) (1 << (int) TGridOption.goFixedVertLine | 1 << (int) TGridOption.goFixedHorzLine | 1 << (int) TGridOption.goVertLine | 1 << (int) TGridOption.goHorzLine);
                }}
            // Column captions 1 to 4 take the end dates of financial years 1 to 4.
            for (Column = 1; Column <= 4; Column++) {
                this.KeyRatioMvEndless.Columns[Column].Caption = CompDataUnit.TCompData.GetEndFinancialYear(this.FAppStorageUnit, Column);
            }
            this.Date1MvEdit.Visible = !this.FReadOnly;
            this.Date2MvEdit.Visible = !this.FReadOnly;
            this.Date3MvEdit.Visible = !this.FReadOnly;
            this.Date4MvEdit.Visible = !this.FReadOnly;
            System.String LDate1Text = this.Date1MvEdit.Text;
            // Takes the two characters at positions 2 and 3 of the text, or an empty string when
            // the text has 2 characters or fewer; for example, "abcdef" gives "cd". The same slice
            // is taken from year 1's end date for comparison.
            System.String LDate1x31 = (LDate1Text?.Length ?? 0) > 2 ? LDate1Text.Substring(2, System.Math.Min(2, LDate1Text.Length - 2)) : "";
            System.String LBalanceDate = CompDataUnit.TCompData.GetEndFinancialYear(this.FAppStorageUnit, 1);
            System.String LBalanceDateShortVersion = (LBalanceDate?.Length ?? 0) > 2 ? LBalanceDate.Substring(2, System.Math.Min(2, LBalanceDate.Length - 2)) : "";
            // Scans the first value column of every data row, 0 to Rows - 2, skipping rows whose
            // value model is null. The flag stays true when there is no grid or every value is 0.
            bool AllResultsAreZero = true;
            TAuditKeyRatioManager LKeyRatioManager = ((TAuditStorageUnit) this.FAppStorageUnit).AuditKeyRatioManager;
            TGridMd LGrid = LKeyRatioManager.GetGrid(LKeyRatioManager.GetKeyRatioParentModel(true));
            if (LGrid != null) {
                int Row;
                int LLastRow = this.KeyRatioMvEndless.Rows - 2;
                for (Row = 0; Row <= LLastRow; Row++) {
                    if (LKeyRatioManager.GetValue(LGrid, Row, 0) != null) {
                        System.Double LValue = LKeyRatioManager.GetValue(LGrid, Row, 0).Value;
                        if (LValue != 0.0)
                            AllResultsAreZero = false;
                    }
                }}
            // With no non-zero results and a date slice that differs from the current balance date
            // slice, the periods are shifted by YearConvert.
            if (AllResultsAreZero && System.String.CompareOrdinal(LDate1x31, LBalanceDateShortVersion) != 0) {
                this.YearConvert();}
            // In C#, && binds tighter than ||. An empty edit therefore always takes Year3Value,
            // even when it is empty, and a filled edit takes it only when it is non-empty and
            // differs from the column 3 caption. The next two checks do the same for columns 2 and
            // 4.
            if (System.String.IsNullOrEmpty(this.Date3MvEdit.Text) || System.String.CompareOrdinal(this.Year3Value, this.KeyRatioMvEndless.Columns[3].Caption) != 0 && !System.String.IsNullOrEmpty(this.Year3Value))
                this.Date3MvEdit.Text = this.Year3Value;
            if (System.String.IsNullOrEmpty(this.Date2MvEdit.Text) || System.String.CompareOrdinal(this.Year2Value, this.KeyRatioMvEndless.Columns[2].Caption) != 0 && !System.String.IsNullOrEmpty(this.Year2Value))
                this.Date2MvEdit.Text = this.Year2Value;
            if (System.String.IsNullOrEmpty(this.Date4MvEdit.Text) || System.String.CompareOrdinal(this.Year4Value, this.KeyRatioMvEndless.Columns[4].Caption) != 0 && !System.String.IsNullOrEmpty(this.Year4Value))
                this.Date4MvEdit.Text = this.Year4Value;
            // The fill-in runs only while Date1 equals Date2 or any edit is empty. Each pass fills
            // its own column's empty, non-manual edit from the caption. The Date1 = Date2 test is
            // not tied to Column 1, so it is checked on every pass and, when true, takes that
            // pass's branch.
            for (Column = 1; Column <= 4; Column++) {
                this.KeyRatioMvEndless.Columns[Column].Caption = CompDataUnit.TCompData.GetEndFinancialYear(this.FAppStorageUnit, Column);
                if (System.String.CompareOrdinal(this.Date1MvEdit.Text, this.Date2MvEdit.Text) == 0 || System.String.IsNullOrEmpty(this.Date1MvEdit.Text) || System.String.IsNullOrEmpty(this.Date2MvEdit.Text) || System.String.IsNullOrEmpty(this.Date3MvEdit.Text) || System.String.IsNullOrEmpty(this.Date4MvEdit.Text))
                    if (Column == 1 && System.String.IsNullOrEmpty(this.Date1MvEdit.Text) && !this.FManuallyChangedPeriod1 || System.String.CompareOrdinal(this.Date1MvEdit.Text, this.Date2MvEdit.Text) == 0)
                        this.Date1MvEdit.Text = this.KeyRatioMvEndless.Columns[1].Caption;
                    else if (Column == 2 && System.String.IsNullOrEmpty(this.Date2MvEdit.Text) && !this.FManuallyChangedPeriod2)
                        this.Date2MvEdit.Text = this.KeyRatioMvEndless.Columns[2].Caption;
                    else if (Column == 3 && System.String.IsNullOrEmpty(this.Date3MvEdit.Text) && !this.FManuallyChangedPeriod3)
                        this.Date3MvEdit.Text = this.KeyRatioMvEndless.Columns[3].Caption;
                    else if (Column == 4 && System.String.IsNullOrEmpty(this.Date4MvEdit.Text) && !this.FManuallyChangedPeriod4)
                        this.Date4MvEdit.Text = this.KeyRatioMvEndless.Columns[4].Caption;
            }
            // Converts each edit's text to a date value through GetDate, which raises an exception
            // for text the date rules cannot parse.
            this.Date1MvEdit.Value = TKeyRatio_Frame.GetDate(this.Date1MvEdit.Text);
            this.Date2MvEdit.Value = TKeyRatio_Frame.GetDate(this.Date2MvEdit.Text);
            this.Date3MvEdit.Value = TKeyRatio_Frame.GetDate(this.Date3MvEdit.Text);
            this.Date4MvEdit.Value = TKeyRatio_Frame.GetDate(this.Date4MvEdit.Text);
            // The graph frame is created once, fills the graph panel and has its buttons hidden.
            if (this.GraphFrame == null) {
                this.GraphFrame = new TNetGraphFrame(this);
                this.GraphFrame.Parent = this.Graph_Panel;
                this.GraphFrame.Align = TAlign.alClient;
                this.GraphFrame.BoundsRect = this.Graph_Panel.BoundsRect;
                this.GraphFrame.ShowButtons = false;
                this.GraphFrame.ShowAdvancedButton = false;
            }
            // Sets the three checkbox captions; visibility of the third checkbox comes from
            // CompData.
            CompDataUnit.TCompData.SetCbCaption(this.Print_to_PM_Conclusion_MvCheckBox, this.AddToLetterMvCheckBox, this.AddToModifiedMvCheckBox);
            this.AddToModifiedMvCheckBox.Visible = CompDataUnit.TCompData.GetShowThirdCBAddToModified();
        }
        
        /// <summary>
        /// Builds a new graph carrier for one data row. When Row is below the grid's row count, the
        /// title and series name come from the row's key ratio name, and the values come from years
        /// 4 down to 1, skipping years whose short end date is empty.
        /// </summary>
        internal void InitGraphData(int Row) {
            int i;
            GraphDataCarrier LDataCarrier;
            System.Double LValue;
            TAuditKeyRatioManager LKeyRatioManager;
            int LIndex;
            System.String LYearString;
            TMd aMd;
            TGridMd LGrid;
            System.Double[] LDataSerie;
            LKeyRatioManager = ((TAuditStorageUnit) this.FAppStorageUnit).AuditKeyRatioManager;
            aMd = LKeyRatioManager.GetKeyRatioParentModel(this.FReadOnly == false);
            LGrid = LKeyRatioManager.GetGrid(aMd);
            LDataCarrier = new GraphDataCarrier();
            if (Row < LGrid.RowCount()) {
                LDataCarrier.GraphTitle = LKeyRatioManager.GetName(LGrid, Row).Value;
                // Both arrays are sized by GetNumberOfSetYears, which tests the same four years,
                // so LIndex never exceeds them. With years 1 to 3 set, i = 3 is skipped and i = 2,
                // 1 and 0 fill indices 0, 1 and 2.
                LDataCarrier.XAxisValues = new System.String[GetNumberOfSetYears(this)];
                LDataSerie = new System.Double[GetNumberOfSetYears(this)];
                LIndex = 0;
                for (i = 3; i >= 0; i--) {
                    LYearString = CompDataUnit.TCompData.GetEndFinancialYearShortFormat(this.FAppStorageUnit, i + 1);
                    if (!System.String.IsNullOrEmpty(LYearString)) {
                        LValue = LKeyRatioManager.GetValue(LGrid, Row, i).Value;
                        LDataSerie[LIndex] = LValue;
                        LDataCarrier.XAxisValues[LIndex] = LYearString;
                        LIndex++;
                    }
                }
                LDataCarrier.SetDataSerie(LKeyRatioManager.GetName(LGrid, Row).Value, "", LDataSerie);
            }
            else {
                // Otherwise the carrier gets an empty title, no x-axis labels and no data series.
                LDataCarrier.GraphTitle = "";
                LDataCarrier.XAxisValues = new System.String[0];
            }
            // Uses the screen DPI for the carrier, so a redraw after a scale change picks up the
            // current value.
            LDataCarrier.Dpi = Borland.Vcl.Units.Forms.Screen.PixelsPerInch;
            // The previous carrier is freed before the new one is assigned, because the graph
            // frame does not release it on replacement. Destroy frees the last one the same way.
            // The first graph has none yet: Delphi's Free does nothing on nil.
            this.GraphFrame.DataCarrier?.Free();
            LDataCarrier.TitlePosition = GraphUtilityTypesUnit.TTitlePos.tp_auto;
            this.GraphFrame.DataCarrier = LDataCarrier;
        }
        
        /// <summary>
        /// Stores the ratio, lets the base frame rescale, then rebuilds the graph for the current
        /// row. M = 120 and D = 96 give 1.25.
        /// </summary>
        protected internal override void ChangeScale(int M, int D) {
            this.FScaleRatio = (double) M / D;
            base.ChangeScale(M, D);
            this.InitGraphData(this.KeyRatioMvEndless.Row - 1);
        }
        
        /// <summary>
        /// The order matters: the fields and both views must be set before Reconnect and InitVisual
        /// use them. The combo box is filled in manager order 1 to count, and the graph is drawn
        /// last. Returns the frame height read before the graph is drawn.
        /// </summary>
        public int Init(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, TView aView, bool isReadOnly) {
            int Result;
            this.FBaseModel = aView.GetModel("");
            this.FReadOnly = isReadOnly;
            this.FAppStorageUnit = AppStorageUnit;
            this.FView = aView;
            this.FGridView = new TView(null);
            this.FGridView.ModelManager = ((TAuditStorageUnit) this.FAppStorageUnit).AuditKeyRatioManager.GetModelManager(this.FReadOnly == false);
            this.FGridView.BaseAddress = ((TAuditStorageUnit) this.FAppStorageUnit).AuditKeyRatioManager.GetKeyRatioParentModel(this.FReadOnly == false).GetAddress().GetAsString();
            // In read-only mode, key ratios are recalculated on the non-writable side before the
            // controls are bound.
            if (this.FReadOnly)
                ((TAuditStorageUnit) this.FAppStorageUnit).AuditKeyRatioManager.UpdateKeyRatio(this.FReadOnly == false);
            this.Reconnect();
            this.InitVisual();
            this.KeyRatioNameStrMvComboBox.Items.Clear();
            int LKeyRatioCount = ((TAuditStorageUnit) this.FAppStorageUnit).AuditKeyRatioManager.GetKeyRatioCount();
            for (int LKeyRatio = 1; LKeyRatio <= LKeyRatioCount; LKeyRatio++) {
                this.KeyRatioNameStrMvComboBox.Items.Add(((TAuditStorageUnit) this.FAppStorageUnit).AuditKeyRatioManager.GetKeyRatioName(LKeyRatio));
            }
            Result = this.Height;
            this.InitGraphData(this.KeyRatioMvEndless.Row - 1);
            return Result;
        }
        
        /// <summary>
        /// Sets a default size of 950 by 755 and a scale of 1.0. The graph frame stays null until
        /// InitVisual creates it.
        /// </summary>
        public TKeyRatio_Frame(System.ComponentModel.Component aOwner) : base(aOwner) {
            this.FOwner = aOwner;
            this.GraphFrame = null;
            this.Width = 950;
            this.Height = 755;
            this.FScaleRatio = 1.0;
        }
        
        /// <summary>
        /// Disposed_ guards against a second run. The graph carrier is freed before the grid view
        /// and before base.Destroy.
        /// </summary>
        public override void Destroy() {
            if (!Disposed_) {
                if (this.GraphFrame != null) {
                    this.GraphFrame.DataCarrier.Free();
                    this.GraphFrame.DataCarrier = null;
                }
                this.FGridView?.Free();
                base.Destroy();
                Disposed_ = true;
            }
        }
        
        /// <summary>
        /// With FixedPage, the manager's Factory first builds the key ratio models under FormMd.
        /// Nine models follow in every case: two strings, three booleans built with false and true,
        /// and four dates.
        /// </summary>
        [TMethodAttribute(4)]
        public static void EstablishModels(TKeyRatio_Frame.MetaTKeyRatio_Frame Self, TBaseAppStorageUnit AppStorageUnit, TMd FormMd, bool FixedPage) {
            if (FixedPage)
                ((TAuditStorageUnit) AppStorageUnit).AuditKeyRatioManager.Factory(FormMd);
            FormMd.AddModel(new TStrMd("annotations"), true);
            FormMd.AddModel(new TStrMd("annotations-last-year"), true);
            FormMd.AddModel(new TBoolMd("add-to-pm-conclusion", false, true), true);
            FormMd.AddModel(new TBoolMd("add-to-letter-description", false, true), true);
            FormMd.AddModel(new TBoolMd("add-to-modified-description", false, true), true);
            FormMd.AddModel(new TDateMd("date1"), true);
            FormMd.AddModel(new TDateMd("date2"), true);
            FormMd.AddModel(new TDateMd("date3"), true);
            FormMd.AddModel(new TDateMd("date4"), true);
        }
        
        /// <summary>
        /// Looks up the string model at aAddress under the view's root model. When its text is
        /// non-empty, focuses the memo and appends the text through AddTextToMemoText. If the view,
        /// the root or the address is missing, or the text is empty, the memo is unchanged.
        /// </summary>
        public void GetLastYearMemoText(TMvMemo aMemo, System.String aAddress) {
            TMd LView;
            System.String LLastYear;
            if (this.FView != null) {
                LView = this.FView.GetModel("");
                if (LView != null) {
                    LView = LView.GetModelWithAddress(aAddress);
                    if (LView != null)
                        LLastYear = ((TStrMd) LView).Value;
                    else
                        LLastYear = "";
                    if (!System.String.IsNullOrEmpty(LLastYear)) {
                        aMemo.SetFocus();
                        aMemo.Text = AddTextToMemoText(aMemo.Text, LLastYear);
                    }
                }
            }
        }
        /// <summary>
        /// Runs the class constructor of KeyRatioFrameUnit.Units.KeyRatioFrameUnit before this type
        /// is first used, so that unit's static setup happens first.
        /// </summary>
        static TKeyRatio_Frame() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(KeyRatioFrameUnit.Units.KeyRatioFrameUnit).TypeHandle);
        }
        
        /// <summary>
        /// Counts how many of financial years 1 to 4 have a non-empty short end date; the result is
        /// 0 to 4 and sizes the graph arrays.
        /// </summary>
        private static int GetNumberOfSetYears(TKeyRatio_Frame Self) {
            int LCount = 0;
            for (int i = 0; i <= 3; i++) {
                System.String LYearString = CompDataUnit.TCompData.GetEndFinancialYearShortFormat(Self.FAppStorageUnit, i + 1);
                if (!System.String.IsNullOrEmpty(LYearString))
                    LCount++;
            }
            return LCount;
        }
        
        /// <summary>
        /// A parsed, valid date returns its DelphiDateFactor, raised to 0 if negative. A parsed but
        /// invalid date returns 0. Text the rules reject raises an exception, and the temporary
        /// date object is freed in every case.
        /// </summary>
        private static TDateTime GetDate(System.String DateString) {
            TCyveviaDate LDate;
            TDateTime Result = (TDateTime) 0;
            LDate = new TCyveviaDate();
            try {
                if (TDateRules.GetInstance().GetDate(LDate, DateString, "")) {
                    if (LDate.IsValidDate())
                        Result = LDate.DelphiDateFactor;
                    if (Result < (TDateTime) 0)
                        Result = (TDateTime) 0;
                }
                else
                    throw new Exception("Not a correct date");
            }
            finally {
                LDate.Free();
            }
            return Result;
        }
    }
}
