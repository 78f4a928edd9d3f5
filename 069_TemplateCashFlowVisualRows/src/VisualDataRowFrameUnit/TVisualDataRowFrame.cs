/*
 * Lets the user edit one selected visual data row: its caption, sum flags, row attributes, default
 * account attributes and a grid of account intervals. SelectRow stores the row and calls
 * FillModel, which takes working copies of the row's intervals and attributes and binds them to a
 * model-view grid through virtual getters and setters. Edits touch only these copies until
 * SaveChanges writes them back inside a BeginUpdate/EndUpdate bracket and refills. CancelChanges
 * refills from the row and so discards the copies. The frame observes the interval column so that
 * grid row inserts and deletes keep FIntervalDataList aligned with the grid rows.
 */
using System;
using System.Linq;
using Borland.Delphi;
using Borland.Vcl;
using MvModelUnit;
using MvViewUnit;
using MvModelViewControlsUnit;
using MvEndlessControlUnit;
using RowAttributeUnit;
using CustomVisualRows;
using OptionalCaptionsFormUnit;
using CustomTemplateRows;
using AccountRowManagerTypes;
using AccountRowIntervalUnit;
using CustomDataRows;
using AccountRows;
using TemplateAccountRows;
using SysUtils = Borland.Vcl.Units.SysUtils;

namespace VisualDataRowFrameUnit
{
    using System.ComponentModel;

    [TUnitName("VisualDataRowFrameUnit")]
    public partial class TVisualDataRowFrame : TFrame, RowFrameFactoryUnit.IRowFrame, IObserver
    {
        public TPageControl PageControl;
        public TModelManager ModelManager;
        public TView View;
        public TPanel IntervalPanel;
        public TStrMvEdit CaptionStrMvEdit;
        public TMvEndless IntervalMvEndless;
        public TStrMvEdit StrMvEdit;
        public TPanel DefaultAccountPanel;
        public RowAttributesFrameUnit.TRowAttributesFrame DefaultAccountAttributesFrame;
        public TLabel Label2;
        public TMvCheckBox SumMvCheckBox;
        public TMvCheckBox TotalSumMvCheckBox;
        public TPanel RowAttributePanel;
        public RowAttributesFrameUnit.TRowAttributesFrame RowAttributesFrame;
        public TLabel Label1;
        public TSpeedButton AdditionalCaptionsSpeedButton;
        /// <summary>
        /// Row being edited; SelectRow casts it from the TCustomVisualRow it receives, so the
        /// argument must be a TCustomVisualDataRow.
        /// </summary>
        internal TCustomVisualDataRow FSelectedRow;
        internal bool FSelectedRowHasSubRows;
        internal string FSelectedChartOfAccountsId;
        /// <summary>
        /// Holds one TIntervalData per grid row, in grid row order; grid field VirtualData points
        /// into this list, so its indices must match grid rows.
        /// </summary>
        internal TObjectList FIntervalDataList;
        /// <summary>
        /// Working copies of the selected row's attributes that have raoRow and
        /// ravoShowRowInSettings set; SaveChanges copies back only the ones that differ.
        /// </summary>
        internal TRowAttributeList FRowAttributesCopy;
        internal TRowAttributeList FDefaultAttributesCopy;
        /// <summary>
        /// Holds the controls created for the attribute columns; RemoveModel deletes that many
        /// trailing grid columns.
        /// </summary>
        internal TObjectList FCtrlList;
        /// <summary>
        /// Client width of the interval grid before any attribute columns are added, so RemoveModel
        /// can restore it.
        /// </summary>
        internal int FEndlessWidth;
        /// <summary>
        /// Covers changes the model does not track, such as button-driven attribute edits.
        /// </summary>
        internal bool FIsChanged;
        internal string FLanguage;

        public void SetIsChanged(object Sender) => FIsChanged = true;

        public void AdditionalCaptionsSpeedButtonClick(object Sender)
        {
            // The cast assumes a template row; the button is only shown for those, see
            // UpdateAdditionalCaptionsSpeedButton.
            TOptionalCaptionsForm.Execute((TCustomTemplateDataRow)(object)FSelectedRow.DataRow, TOptionalCaptionsForm.TRowType.rtStandard);
            UpdateAdditionalCaptionsSpeedButton();
        }

        /// <summary>
        /// Adds a fresh interval at Index with no owner list, so SaveIntervalData stores it only
        /// when IncludeNewRows is true.
        /// </summary>
        internal void InsertNewInterval(int Index, bool AddToModel)
        {
            TRowAccountInterval interval = new TRowAccountInterval(RowAttributeNotifier);
            interval.RowAttributes.Assign(FDefaultAttributesCopy, TRowAttributeKinds.rakRow | TRowAttributeKinds.rakInterval | TRowAttributeKinds.rakAccount | TRowAttributeKinds.rakSum);
            FIntervalDataList.Insert(Index, new TIntervalData(null, interval, ""));

            if (AddToModel)
            {
                // Each column of the grid has its own field at row Index, so every column is
                // pointed at the same new TIntervalData.
                TMd model = ModelManager.GetModelWithAddress("/base/intervalls");
                for (int i = 0; i < model.ModelCount(); i++)
                    ((TFldMd)model.GetModel(i).GetModel(Index)).VirtualData = FIntervalDataList.get_Items(Index);
            }
        }

        /// <summary>
        /// Builds the model tree once: caption, sum and total-sum fields plus the interval grid.
        /// The first column shows the interval text, and one column is added for each attribute of
        /// the first interval that has a positive width and is visible in the row manager.
        /// </summary>
        internal void BuildModel()
        {
            TMd model = new TMd("base");
            model.AddModel(new TStrMd("caption"), true);
            model.AddModel(new TBoolMd("sum", ""), true);
            model.AddModel(new TBoolMd("total-sum", ""), true);
            TRowAccountInterval interval;

            TGridMd grid = new TGridMd("intervalls");
            TColMd inter = new TColMd("intervall", new TStrMd("", ""));
            grid.AddModel(inter, true);

            ((inter.DefaultValue as TStrMd)).OnVirtualGetData += GetIntervalEvent;
            ((inter.DefaultValue as TStrMd)).OnVirtualSetData += SetIntervalEvent;

            // Columns are taken from the first interval only; AddIntervalData always adds at least
            // one entry per row, so index 0 exists once FillModel has run.
            interval = ((TIntervalData)(FIntervalDataList.get_Items(0))).FIntervalCopy;
            for (int i = 0; i < interval.RowAttributes.Count; i++)
            {
                IRowAttribute attribute = interval.RowAttributes[i];
                if (attribute.GetColumnWidth() > 0 && FSelectedRow.RowManager.IsAttributeVisible(attribute.GetId()))
                    switch (attribute.GetDataKind())
                    {
                        case TRowAttributeDataKind.radkNothing:
                            break;

                        case TRowAttributeDataKind.radkString:
                            // The attribute index i is passed as the column's virtual index;
                            // GetVirtualColumnIndex later maps a field back to RowAttributes[i].
                            grid.AddModel(RowAttributesFrameUnit.TRowAttributesFrame.CreateStrMd(i, attribute.GetColumnCaption(FLanguage), attribute.GetColumnWidth(), IntervalMvEndless, FCtrlList, GetRowAttributeEvent, SetRowAttributeEvent), true);
                            break;

                        case TRowAttributeDataKind.radkBoolean:
                            grid.AddModel(RowAttributesFrameUnit.TRowAttributesFrame.CreateBoolMd(i, attribute.GetColumnCaption(FLanguage), attribute.GetColumnWidth(), IntervalMvEndless, FCtrlList, GetRowAttributeEvent, SetRowAttributeEvent), true);
                            break;

                        case TRowAttributeDataKind.radkListSelect:
                            grid.AddModel(RowAttributesFrameUnit.TRowAttributesFrame.CreateListMd(i, attribute.GetColumnCaption(FLanguage), attribute.GetColumnWidth(), attribute.GetListValues(FLanguage), IntervalMvEndless, FCtrlList, GetRowAttributeEvent, SetRowAttributeEvent), true);
                            break;

                        case TRowAttributeDataKind.radkButton:
                            // Plain buttons get only a click handler and no getter or setter; the
                            // value changes only through ButtonClicked.
                            grid.AddModel(RowAttributesFrameUnit.TRowAttributesFrame.CreateButtonMd(i, attribute.GetColumnCaption(FLanguage), attribute.GetColumnWidth(), IntervalMvEndless, FCtrlList, ButtonClickEvent), true);
                            break;

                        case TRowAttributeDataKind.radkButtonWithText:
                            grid.AddModel(RowAttributesFrameUnit.TRowAttributesFrame.CreateButtonWithTextMd(i, attribute.GetColumnCaption(FLanguage), attribute.GetColumnWidth(), IntervalMvEndless, FCtrlList, ButtonWithTextClickEvent, GetRowAttributeEvent, SetRowAttributeEvent), true);
                            break;
                    }
            }

            // The read-only sub-row column uses virtual index -1; FillModel looks for it to tell
            // which layout the current model was built with.
            if (FSelectedRowHasSubRows)
                grid.AddModel(RowAttributesFrameUnit.TRowAttributesFrame.CreateStrMd(-1, "SubRows", 100, IntervalMvEndless, FCtrlList, GetSubRowName, SetSubRowName), true);

            model.AddModel(grid, true);
            ModelManager.Model = model;
        }

        /// <summary>
        /// Rebuilds all working copies from FSelectedRow and binds them into the model, reusing the
        /// existing model when its layout still fits. Both change flags are reset at the end, so a
        /// fresh fill never counts as an edit.
        /// </summary>
        internal void FillModel()
        {
            if (FSelectedRow != null)
            {
                FLanguage = FSelectedRow.RowManager.Language;
                TGridMd grid = null;
                TMd model;
                TColMd intervalcol = null;
                if (ModelManager.Model != null)
                {
                    grid = (TGridMd)ModelManager.Model.GetModelWithAddress("intervalls");
                    intervalcol = (TColMd)ModelManager.Model.GetModelWithAddress("intervalls").GetModel(0);
                    // The observer is detached before rows are deleted and reattached only after
                    // the new rows are added, so neither step reaches Changed and alters
                    // FIntervalDataList.
                    intervalcol.RemoveObserver(this);
                    grid.DeleteAllRows();
                }

                // The attribute frames are released before the attribute copies they were
                // initialised with are freed.
                DefaultAccountAttributesFrame.FreeModel();
                RowAttributesFrame.FreeModel();

                FIntervalDataList.Clear();
                FreeAndNil(ref FRowAttributesCopy);
                FreeAndNil(ref FDefaultAttributesCopy);

                // With sub-rows, each child contributes its own intervals and the grid options are
                // cleared; otherwise the row's own intervals are shown and three editing options
                // are enabled.
                if (FSelectedRowHasSubRows)
                {
                    for (int i = 0; i < FSelectedRow.DataRow.ChildCount; i++)
                        AddIntervalData((TCustomDataRow)(object)FSelectedRow.DataRow.get_Children(i));
                    IntervalMvEndless.EndlessOptions = default(TEndlessOptionsSet);
                }
                else
                {
                    AddIntervalData(FSelectedRow.DataRow);
                    IntervalMvEndless.EndlessOptions = TEndlessOptionsSet.eoChangeRowAttri |
                                                       TEndlessOptionsSet.eoSortColumn |
                                                       TEndlessOptionsSet.eoRemoveColumn;
                }

                // Rebuilds the layout when the sub-row state no longer matches the model: sub-rows
                // wanted but the -1 column is missing, or no sub-rows but the column is present.
                if (ModelManager.Model != null && FSelectedRowHasSubRows == (ModelManager.Model.GetModelWithAddress("intervalls/intervalls_-1") == null))
                    RemoveModel();

                FRowAttributesCopy = new TRowAttributeList();
                FRowAttributesCopy.OnNotify += RowAttributeNotifier;
                for (int i = 0; i < FSelectedRow.RowAttributes.Count; i++)
                {
                    IRowAttribute attribute = FSelectedRow.RowAttributes[i];
                    if ((attribute.GetOptions() & TRowAttributeOptions.raoRow) != 0 &&
                        (attribute.GetVisualOptions() & TRowAttributeVisualOptions.ravoShowRowInSettings) != 0)
                        FRowAttributesCopy.Add(attribute.CreateCopy());
                }

                // Default attributes come from the first entry's owner list, which is the first
                // child's list in sub-row mode; SaveChanges writes them back to that same child
                // only.
                FDefaultAttributesCopy = ((TIntervalData)FIntervalDataList.get_Items(0)).FOwner.DefaultRowAttributes.CreateCopy();
                FDefaultAttributesCopy.OnNotify += RowAttributeNotifier;

                if (ModelManager.Model == null)
                {
                    BuildModel();
                    grid = (TGridMd)ModelManager.Model.GetModelWithAddress("intervalls");
                    intervalcol = (TColMd)ModelManager.Model.GetModelWithAddress("intervalls").GetModel(0);
                }

                model = ModelManager.Model;

                ((TStrMd)model.GetModelWithAddress("caption")).Value = FSelectedRow.Caption;
                ((TBoolMd)model.GetModelWithAddress("sum")).Value = FSelectedRow.DataRow.HasSum;
                ((TBoolMd)model.GetModelWithAddress("total-sum")).Value = FSelectedRow.DataRow.HasTotalSum;

                // Here col is the interval index, and each one becomes a grid row; row runs over
                // the grid's columns, and every column's field at that row is bound to the same
                // TIntervalData.
                for (int col = 0; col < FIntervalDataList.Count; col++)
                {
                    grid.AddRow();
                    for (int row = 0; row < grid.ModelCount(); row++)
                        ((TFldMd)grid.GetModel(row).GetModel(col)).VirtualData = FIntervalDataList.get_Items(col);
                }

                RowAttributesFrame.Init(FRowAttributesCopy, FSelectedRow.RowManager.Language, FSelectedRow);
                DefaultAccountAttributesFrame.Init(FDefaultAttributesCopy, FSelectedRow.RowManager.Language, FSelectedRow);

                intervalcol.AddObserver(this);

                // Account intervals and the sum checkboxes exclude each other: the grid shows only
                // when accounts are allowed, the checkboxes only when they are not.
                IntervalMvEndless.Visible = FSelectedRow.DataRow.AccountsAllowed();
                RowAttributePanel.Visible = RowAttributesFrame.AnythingVisible();
                DefaultAccountPanel.Visible = DefaultAccountAttributesFrame.AnythingVisible() && FSelectedRow.DataRow.AccountsAllowed();
                SumMvCheckBox.Visible = !FSelectedRow.DataRow.AccountsAllowed();
                TotalSumMvCheckBox.Visible = !FSelectedRow.DataRow.AccountsAllowed();

                ModelManager.Changed = false;
                FIsChanged = false;
            }
        }

        /// <summary>
        /// Detaches the model and removes the attribute columns created by BuildModel, so the next
        /// FillModel calls BuildModel again with the right layout.
        /// </summary>
        internal void RemoveModel()
        {
            ModelManager.Model = null;

            // Deletes from the end, one column per created control, which assumes the attribute
            // columns were appended after the designed columns.
            for (int i = FCtrlList.Count - 1; i >= 0; i--)
                IntervalMvEndless.Columns.Delete(IntervalMvEndless.Columns.Count - 1);
            
            IntervalMvEndless.ClientWidth = FEndlessWidth;
            FCtrlList.Clear();
        }

        /// <summary>
        /// Appends working copies of a row's intervals to FIntervalDataList. A template row reads
        /// them from the chart of accounts chosen by FSelectedChartOfAccountsId. An empty list
        /// still yields one interval built from the list defaults, so every row has at least one
        /// grid row.
        /// </summary>
        internal void AddIntervalData(TCustomDataRow aRow)
        {
            TRowAccountIntervalList intervals;

            if (aRow is TDataRow)
                intervals = ((TDataRow)aRow).AccountIntervals;
            else
                intervals = ((TTemplateDataRow)aRow).ChartOfAccounts.Find(FSelectedChartOfAccountsId, true).AccountIntervals;

            if (intervals.Count > 0)
            {
                for (int i = 0; i <= intervals.Count - 1; i++)
                    FIntervalDataList.Add(new TIntervalData(intervals, intervals[i].CreateCopy(RowAttributeNotifier), aRow[FLanguage]));
            }
            else
            {
                TRowAccountInterval interval = new TRowAccountInterval(RowAttributeNotifier);
                interval.RowAttributes.Assign(intervals.DefaultRowAttributes, TRowAttributeKinds.rakRow | TRowAttributeKinds.rakInterval | TRowAttributeKinds.rakAccount | TRowAttributeKinds.rakSum);
                FIntervalDataList.Add(new TIntervalData(intervals, interval, aRow[FLanguage]));
            }
        }

        /// <summary>
        /// Replaces a row's interval list with the working copies owned by that list, plus
        /// ownerless new ones when IncludeNewRows is true. When DefaultRowAttributes is null, the
        /// list keeps its current defaults.
        /// </summary>
        internal void SaveIntervalData(TCustomDataRow aRow, TRowAttributeList DefaultRowAttributes, bool IncludeNewRows)
        {
            TIntervalData interval;
            TRowAccountIntervalList intervallist;

            if (aRow is TDataRow)
                intervallist = ((TDataRow)aRow).AccountIntervals;
            else
                intervallist = ((TTemplateDataRow)aRow).ChartOfAccounts.Find(FSelectedChartOfAccountsId, true).AccountIntervals;

            // A new list is assembled and then assigned, so the target list ends up holding only
            // the kept intervals, in grid order.
            TRowAccountIntervalList intervallist2 = new TRowAccountIntervalList(null, null);
            if (DefaultRowAttributes != null)
                intervallist2.DefaultRowAttributes.Assign(DefaultRowAttributes, TRowAttributeKinds.rakRow | TRowAttributeKinds.rakInterval | TRowAttributeKinds.rakAccount | TRowAttributeKinds.rakSum);
            else
                intervallist2.DefaultRowAttributes.Assign(intervallist.DefaultRowAttributes, TRowAttributeKinds.rakRow | TRowAttributeKinds.rakInterval | TRowAttributeKinds.rakAccount | TRowAttributeKinds.rakSum);

            for (int i = 0; i <= FIntervalDataList.Count - 1; i++)
            {
                interval = (TIntervalData)FIntervalDataList.get_Items(i);
                if (object.Equals(intervallist, interval.FOwner) || (IncludeNewRows && interval.FOwner == null))
                {
                    intervallist2.Add(interval.FIntervalCopy, true);
                    // Ownership moves to the new list; clearing the reference keeps
                    // TIntervalData.Dispose from freeing it.
                    interval.FIntervalCopy = null;
                }
            }

            intervallist.Assign(intervallist2);
            intervallist2.Free();
        }

        /// <summary>
        /// Virtual getter for the interval column; fields without bound data show an empty string.
        /// </summary>
        internal string GetIntervalEvent(TStrMd Md)
        {
            if (Md.VirtualData != null)
                return ((TIntervalData)Md.VirtualData).FIntervalCopy.GetInterval();
            else
                return "";
        }

        internal void SetIntervalEvent(TStrMd Md, string Value)
        {
            if (Md.VirtualData != null && Md.VirtualData is TIntervalData)
            {
                // Marks the field changed only when the text really differs, using ordinal
                // comparison with null read as empty; once set, the flag stays set.
                Md.Changed = Md.Changed || string.CompareOrdinal(((TIntervalData)Md.VirtualData).FIntervalCopy.GetInterval() ?? "", Value ?? "") != 0;
                ((TIntervalData)Md.VirtualData).FIntervalCopy.SetInterval(Value);
            }
        }

        /// <summary>
        /// Keeps FIntervalDataList parallel to grid rows: an appended row adds at the end, an
        /// insert adds at the reported row, and a destroyed row removes that row's entry.
        /// </summary>
        internal void Changed(IObserverMessage Msg)
        {
            switch (Msg.GetEvent())
            {
                case TObserverEvent.oeInsertRow:
                    InsertNewInterval(FIntervalDataList.Count, true);
                    break;

                case TObserverEvent.oeInsertAt:
                    InsertNewInterval(Msg.GetAddress().GetRow(), true);
                    break;

                case TObserverEvent.oeDestroyRow:
                    FIntervalDataList.Delete(Msg.GetAddress().GetRow());
                    break;
            }
        }

        void IObserver.Changed(IObserverMessage Msg) => Changed(Msg);

        /// <summary>
        /// Gives the component name followed by its class name in brackets.
        /// </summary>
        internal string GetObserverName() => Name + " [" + TObjectHelper.ClassName(TObjectHelper.ClassType(this)) + "]";

        string IObserver.GetObserverName() => GetObserverName();

        /// <summary>
        /// Answers attribute queries for the row manager and data row of the selected row. Other
        /// commands and an empty selection leave Data unchanged, and the result is always 0.
        /// </summary>
        internal int RowAttributeNotifier(RowAttributeUnit.IRowAttribute Sender, TRowAttributeCommand Command, ref object Data)
        {
            int result = 0;

            switch (Command)
            {
                case TRowAttributeCommand.racGetRowManager:
                    if (FSelectedRow != null)
                        Data = FSelectedRow.DataRow.RowManager;
                    break;

                case TRowAttributeCommand.racGetDataRow:
                    if (FSelectedRow != null)
                        Data = FSelectedRow.DataRow;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Shows the additional-captions button only for template rows, with its pressed state
        /// showing whether captions exist. The caption edit shrinks to make room: with panel width
        /// 400, edit left 80 and button width 25 it gets 295, otherwise 320.
        /// </summary>
        internal void UpdateAdditionalCaptionsSpeedButton()
        {
            bool visible = false;
            if (FSelectedRow != null && FSelectedRow.DataRow is TCustomTemplateDataRow)
            {
                visible = true;
                AdditionalCaptionsSpeedButton.Down = ((TCustomTemplateDataRow)(object)FSelectedRow.DataRow).HasAdditionalCaptions();
            }
            AdditionalCaptionsSpeedButton.Visible = visible;

            if (visible)
                CaptionStrMvEdit.Width = IntervalPanel.Width - CaptionStrMvEdit.Left - AdditionalCaptionsSpeedButton.Width;
            else
                CaptionStrMvEdit.Width = IntervalPanel.Width - CaptionStrMvEdit.Left;
        }

        protected internal string GetRowAttributeEvent(TStrMd Md)
        {
            string result;

            if (Md.VirtualData != null)
            {
                // Maps the owning column back to the attribute index given in BuildModel, so every
                // row reads the same attribute from its own interval copy.
                int colIdx = RowAttributesFrameUnit.TRowAttributesFrame.GetVirtualColumnIndex((TColMd)Md.Owner);
                TIntervalData inter = (TIntervalData)Md.VirtualData;
                result = Convert.ToString(inter.FIntervalCopy.RowAttributes[colIdx].GetValue(FLanguage, FSelectedRow));
            }
            else
            {
                result = "";
            }

            return result;
        }

        protected internal bool GetRowAttributeEvent(TBoolMd Md)
        {
            bool result;

            if (Md.VirtualData != null)
            {
                int colIdx = RowAttributesFrameUnit.TRowAttributesFrame.GetVirtualColumnIndex((TColMd)Md.Owner);
                TIntervalData inter = (TIntervalData)Md.VirtualData;
                result = Convert.ToBoolean(inter.FIntervalCopy.RowAttributes[colIdx].GetValue(FLanguage, FSelectedRow));
            }
            else
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// The sub-row column is read-only: it shows the child's caption, and SetSubRowName ignores
        /// edits.
        /// </summary>
        protected internal string GetSubRowName(TStrMd Md)
        {
            if (Md.VirtualData != null)
                return ((TIntervalData)Md.VirtualData).FSubRowCaption;
            else
                return "";
        }

        protected internal void SetSubRowName(TStrMd Md, string Value) { }

        protected internal void ButtonClickEvent(object Sender)
        {
            int colIdx = ((TMvButton)Sender).EndlessColumnIndex;

            // Grid rows include fixed header rows, so they are subtracted: with Row 3 and
            // FixedRows 1, interval 2 is used.
            TIntervalData inter = (TIntervalData)FIntervalDataList.get_Items(IntervalMvEndless.Row - IntervalMvEndless.FixedRows);
            IRowAttribute attr = inter.FIntervalCopy.RowAttributes[colIdx];
            attr.ButtonClicked(FSelectedRow);
            // The button changes the attribute outside the model, so the frame's own flag records
            // the change.
            FIsChanged = true;
        }

        protected internal void ButtonWithTextClickEvent(object Sender, TStrMd Md)
        {
            int colIdx = RowAttributesFrameUnit.TRowAttributesFrame.GetVirtualColumnIndex((TColMd)Md.Owner);

            TIntervalData inter = (TIntervalData)Md.VirtualData;
            IRowAttribute attr = inter.FIntervalCopy.RowAttributes[colIdx];
            attr.ButtonClicked(FSelectedRow);
            // Writes the attribute's new value back into the field so the cell text matches it.
            Md.Value = Convert.ToString(attr.GetValue(FLanguage, FSelectedRow));
            FIsChanged = true;
        }

        public TVisualDataRowFrame(Component AOwner)
            : base(AOwner)
        {
            FCtrlList = new TObjectList();
            FIntervalDataList = new TObjectList();
            RowAttributesFrame.TabStop = false;
            DefaultAccountAttributesFrame.TabStop = false;

            // Read before any attribute columns exist, so it is the base width RemoveModel
            // restores.
            FEndlessWidth = IntervalMvEndless.ClientWidth;
        }

        public override void Destroy()
        {
            if (Disposed_ != true)
            {
                FCtrlList.Free();
                // Detaches the model before the interval data that its fields point to is freed.
                ModelManager.Model = null;

                FreeAndNil(ref FIntervalDataList);
                FreeAndNil(ref FRowAttributesCopy);
                FreeAndNil(ref FDefaultAttributesCopy);

                base.Destroy();
                Disposed_ = true;
            }
        }

        /// <summary>
        /// Passes the typed reference through an object variable so the untyped SysUtils.FreeAndNil
        /// can free and clear it.
        /// </summary>
        private static void FreeAndNil<T>(ref T Obj) where T : class
        {
            object temp = Obj;
            SysUtils.FreeAndNil(ref temp);
            Obj = temp as T;
        }

        public TCustomFrame GetInstance() => this;

        /// <summary>
        /// Must be called before saving or cancelling; it sets the row, chart of accounts and
        /// sub-row state that FillModel and SaveChanges read.
        /// </summary>
        public void SelectRow(TCustomVisualRow aRow, string aChartOfAccountsId = "")
        {
            FSelectedRow = (TCustomVisualDataRow)(object)aRow;
            FSelectedChartOfAccountsId = aChartOfAccountsId;
            FSelectedRowHasSubRows = FSelectedRow.DataRow.HasSubRows();
            FillModel();

            // The interval panel is at least 300 wide: with grid left 8 and width 250 it stays
            // 300, with width 400 it becomes 408.
            IntervalPanel.Width = Math.Max(300, IntervalMvEndless.Width + IntervalMvEndless.Left);
            RowAttributePanel.Width = GetFrameRight(RowAttributesFrame);
            DefaultAccountPanel.Width = GetFrameRight(DefaultAccountAttributesFrame);
            Width = DefaultAccountPanel.Left + DefaultAccountPanel.Width;

            UpdateAdditionalCaptionsSpeedButton();
        }

        static int GetFrameRight(RowAttributesFrameUnit.TRowAttributesFrame AttrFrame) => AttrFrame.Left + AttrFrame.RowAttributeMvEndless.Left + AttrFrame.RowAttributeMvEndless.Width;

        /// <summary>
        /// Writes all working copies back to the selected row, then refills so the copies and
        /// change flags match the saved data. Does nothing without a selection or when nothing
        /// changed.
        /// </summary>
        public void SaveChanges()
        {
            if (FSelectedRow == null || !IsChanged())
                return;

            // Ends any open cell edit so its value reaches the model before the model is read.
            View.StopEditing();
            FSelectedRow.RowManager.DataRowManager.BeginUpdate();
            try
            {
                FSelectedRow.Caption = ((TStrMd)ModelManager.GetModelWithAddress("/base/caption")).Value;
                FSelectedRow.DataRow.HasSum = ((TBoolMd)ModelManager.GetModelWithAddress("/base/sum")).Value;
                FSelectedRow.DataRow.HasTotalSum = ((TBoolMd)ModelManager.GetModelWithAddress("/base/total-sum")).Value;

                TGridMd grid = (TGridMd)ModelManager.GetModelWithAddress("/base/intervalls");
                // Drops rows whose interval text is blank, going backwards so the remaining
                // indices stay valid; each delete reaches Changed, which removes the matching
                // FIntervalDataList entry.
                for (int i = grid.RowCount() - 1; i >= 0; i--)
                    if (string.IsNullOrEmpty(SysUtils.Trim(((TStrMd)grid.GetModel(0).GetModel(i)).Value)))
                        grid.DeleteRow(i);

                for (int i = 0; i <= FRowAttributesCopy.Count - 1; i++)
                {
                    int index;
                    IRowAttribute attribute = FSelectedRow.RowAttributes.ContainsId(FRowAttributesCopy[i].GetId(), out index);
                    // Only attributes that differ are replaced, each with a fresh copy, so the
                    // working copy stays owned by the frame.
                    if (!attribute.Equal(FRowAttributesCopy[i]))
                        FSelectedRow.RowAttributes[index] = FRowAttributesCopy[i].CreateCopy();
                }

                if (FSelectedRowHasSubRows)
                {
                    TRowAttributeList attrCopy = FDefaultAttributesCopy;
                    // Defaults go only to the first child: for three children, child 0 receives
                    // FDefaultAttributesCopy and children 1 and 2 keep their own defaults through
                    // the null argument.
                    for (int i = 0; i <= FSelectedRow.DataRow.ChildCount - 1; i++)
                    {
                        SaveIntervalData((TCustomDataRow)(object)FSelectedRow.DataRow.get_Children(i), attrCopy, false);
                        attrCopy = null;
                    }
                }
                else
                    SaveIntervalData(FSelectedRow.DataRow, FDefaultAttributesCopy, true);
            }
            finally
            {
                FSelectedRow.RowManager.DataRowManager.EndUpdate();
            }

            FillModel();
        }

        public void CancelChanges() => FillModel();

        /// <summary>
        /// Any of the four sources counts: the frame flag, the model, or either attribute frame.
        /// </summary>
        public bool IsChanged() => FIsChanged || ModelManager.Changed || RowAttributesFrame.IsChanged() || DefaultAccountAttributesFrame.IsChanged();

        /// <summary>
        /// Pairs a working interval copy with the list it came from (null for intervals added in
        /// the grid) and the sub-row caption shown beside it.
        /// </summary>
        internal class TIntervalData : IDisposable
        {
            internal TRowAccountIntervalList FOwner;
            internal TRowAccountInterval FIntervalCopy;
            internal string FSubRowCaption;
            protected internal bool Disposed_;

            public TIntervalData(TRowAccountIntervalList aOwner, TRowAccountInterval aIntervalCopy, string aSubRowCaption)
            {
                FOwner = aOwner;
                FIntervalCopy = aIntervalCopy;
                FSubRowCaption = aSubRowCaption;
            }

            /// <summary>
            /// Frees the interval copy once; after SaveIntervalData clears the reference, the moved
            /// copy is left to its new list.
            /// </summary>
            public virtual void Dispose()
            {
                if (Disposed_ != true)
                {
                    FIntervalCopy.Free();
                    Disposed_ = true;
                }
            }
        }
    }
}
