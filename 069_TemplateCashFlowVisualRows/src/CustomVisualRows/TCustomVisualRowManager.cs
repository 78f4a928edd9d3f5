/*
 * Keeps a tree of visual rows in step with a data-row manager it observes, and passes changes on
 * to its own observers. Setting decimals, value scale, sign or sub-row visibility calls
 * RebuildTree, which queues the root on a rebuild stack. DoRebuildRow drains that stack through
 * ProcessRebuildStack and RebuildRow, and RebuildChildren recreates each level from the data rows,
 * with row-attribute hooks around children, accounts and sum rows. Notifications are held back
 * while the update count is above zero, and EndUpdate releases them as one update-all. Init must
 * run before InitAfterConstruction, which sets FCreated, and RebuildTree does nothing until
 * FCreated is set.
 */
using System;

namespace CustomVisualRows
{
    /// <summary>
    /// Subclasses must supply CreateVisualRow. They can also hook the rebuild through AddAccounts,
    /// PreRebuild and PostRebuild, and override Summation and AddNewRow.
    /// </summary>
    public abstract class TCustomVisualRowManager : RowUnit.TRowManager
    {
        /// <summary>
        /// Holds the TVisualRowManagerNotification observers; NotifyObservers passes each of them
        /// the pair Command, Data.
        /// </summary>
        internal TCustomVisualRowManager.TCVREventObserver FEventObserver;
        /// <summary>
        /// Stays false until InitAfterConstruction, so any RebuildTree call before that, including
        /// those made by setters while Init reads the default settings, is ignored.
        /// </summary>
        internal bool FCreated;
        internal CustomDataRows.TCustomDataRowManager FDataRowManager;
        /// <summary>
        /// Maps a row id to its TSavedRowData; the list is sorted and rejects duplicates. It does
        /// not free its objects itself, so ClearSavedRowData frees them, and PostRebuild empties it
        /// after every rebuild.
        /// </summary>
        internal Borland.Vcl.TStringList FSavedRowData;
        /// <summary>
        /// Nesting depth of BeginUpdate calls; NotifyObservers drops every command while it is
        /// above zero.
        /// </summary>
        internal int FUpdateCount;
        /// <summary>
        /// Created as not owning, so it holds references into the visual tree indexed by year;
        /// slots may be nil, and rows are never freed through this list.
        /// </summary>
        internal Borland.Vcl.TObjectList FRoundRows;
        /// <summary>
        /// Visual row matched to the data manager's year net profit/loss row. RowChanged clears it
        /// when that row is deleted.
        /// </summary>
        internal TCustomVisualDataRow FYearNetProfitLossRow;
        /// <summary>
        /// Owns one TColumnInfo per displayed column; InitColumns rebuilds it from scratch.
        /// </summary>
        internal Borland.Vcl.TObjectList FColumnsInfo;
        // Starts empty as a Delphi string does, never nil: a manager whose rows have no languages keeps their captions under "".
        internal string FLanguage = "";
        /// <summary>
        /// Passed straight to RoundTo, so a value of -2 keeps two digits after the decimal point.
        /// </summary>
        internal Borland.Vcl.TRoundToRange FDecimals;
        internal AccountRowManagerTypes.TValueScale FValueScale;
        internal bool FChangeSign;
        internal RowAttributeUnit.TRowAttributeSettingList FAttributeSettings;
        internal bool FUseApplicationErrors;
        internal RowAttributeUnit.TAttributeErrorList FAttributeErrors;
        /// <summary>
        /// Bit set over command ordinals: a command below 32 whose bit is set is never delivered.
        /// </summary>
        internal TVisualRowManagerCommands FNotifyCommandFilter;
        internal ISyncronizeVisualRowManagers FSyncronizer;
        internal AccountRowManagerTypes.TValueChangedObserverList FAttributeValueChangedObservers;
        internal bool FCheckSeekErrors;
        internal bool FShowSubRows;
        internal bool FShowSplitAccountMenu;
        internal bool FShowSplitRowMenu;
        internal Borland.Vcl.TStringList FColumnAttributeFilter;
        internal bool FUseColumnAttributeFilter;
        internal bool FShowValues;
        /// <summary>
        /// Queue of pending TStackObj rebuild requests, owned by the list and handled from index 0
        /// onward.
        /// </summary>
        internal Borland.Vcl.TObjectList FRebuildStack;
        internal TCustomVisualRowProxy FLastSelectedRowProxy;
        internal int FLastSelectedTopIndex;
        /// <summary>
        /// True while DoRebuildRow is draining the stack, so nested rebuild requests only queue.
        /// </summary>
        internal bool FInProcessRebuild;
        /// <summary>
        /// Counts drain passes in one DoRebuildRow call; passing 5 ends the loop.
        /// </summary>
        internal int FInProcessRebuildDeadLockCounter;
        /// <summary>
        /// RebuildRow does nothing while this is set, and NotifyObservers then lets only
        /// vrmcDestroying through.
        /// </summary>
        protected internal bool FDestroying;
        /// <summary>
        /// True only while ProcessRebuildStack drains the stack; it is reset before the single
        /// Summation call that follows.
        /// </summary>
        protected internal bool FStopSummation;

        /// <summary>
        /// May return null. The data row then gets no visual row, and its data children are not
        /// visited.
        /// </summary>
        protected internal abstract TCustomVisualDataRow CreateVisualRow(CustomDataRows.TCustomDataRow aDataRow);

        /// <summary>
        /// FreeAndNil takes an object reference, so the field is boxed into a local, freed, and the
        /// field is set back from it, which leaves it null.
        /// </summary>
        private static void FreeAndNilField<T>(ref T aField) where T : class
        {
            object obj = aField;
            Borland.Vcl.Units.SysUtils.FreeAndNil(ref obj);
            aField = obj as T;
        }

        private static Borland.Delphi._TClass VisualSettingsClass()
        {
            return new Borland.Delphi._TClass(typeof(AccountRowManagerXml.TXMLVisualSettings));
        }

        /// <summary>
        /// The list is sorted, so IndexOf searches it by id; -1 yields null.
        /// </summary>
        internal TSavedRowData GetSavedRowData(string Id)
        {
            int index = FSavedRowData.IndexOf(Id);
            if (index != -1)
                return (TSavedRowData)FSavedRowData.get_Objects(index);
            return null;
        }

        /// <summary>
        /// With Sorted and dupError set, saving a second entry under an id already present raises
        /// an error. Each id can therefore be saved once between rebuilds.
        /// </summary>
        internal void SetSavedRowData(string Id, TSavedRowData Value)
        {
            FSavedRowData.AddObject(Id, Value);
        }

        /// <summary>
        /// Frees every saved object before clearing, because the string list does not free them.
        /// </summary>
        internal void ClearSavedRowData()
        {
            for (int i = 0; i <= FSavedRowData.Count - 1; i++)
                Borland.Delphi.TObjectHelper.Free(FSavedRowData.get_Objects(i));
            FSavedRowData.Clear();
        }

        /// <summary>
        /// Depth-first walk that calls PreRebuildRow on a row before its children; CallPostRebuild
        /// mirrors it for PostRebuildRow.
        /// </summary>
        internal void CallPreRebuild(TCustomVisualRow aRow)
        {
            aRow.PreRebuildRow();
            for (int i = 0; i <= aRow.ChildCount - 1; i++)
                CallPreRebuild((TCustomVisualRow)aRow.get_Children(i));
        }

        internal void CallPostRebuild(TCustomVisualRow aRow)
        {
            aRow.PostRebuildRow();
            for (int i = 0; i <= aRow.ChildCount - 1; i++)
                CallPostRebuild((TCustomVisualRow)aRow.get_Children(i));
        }

        /// <summary>
        /// Rebuilds one level and recurses. It empties the row, runs the before-children hook, then
        /// adds one visual row per data child. Sub-rows become hidden children unless ShowSubRows
        /// is on. It then runs the account hooks around AddAccounts, the after-children hook and
        /// the hidden-children rebuild, updates values, appends the sum and total-sum rows, and
        /// finishes with the rarsFinished hooks. rowPos starts at -1 and accountPos at the child
        /// count after the first hook; both pass by ref, so each hook and AddAccounts can move the
        /// insertion point for the next.
        /// </summary>
        internal void RebuildChildren(TCustomVisualDataRow aParentRow)
        {
            int rowPos = -1;
            aParentRow.DeleteChildren();
            aParentRow.ClearValues();
            aParentRow.DataRow.RowAttributes.RebuildRow(aParentRow, RowAttributeUnit.TRowAttributeRebuildState.rarsBeforeChildren, ref rowPos);
            // Example: if the before-children hook inserted two rows, accountPos starts at 2.
            int accountPos = aParentRow.ChildCount;
            for (int i = 0; i <= aParentRow.DataRow.ChildCount - 1; i++)
            {
                CustomDataRows.TCustomDataRow dataRow = (CustomDataRows.TCustomDataRow)aParentRow.DataRow.get_Children(i);
                // A sub-row is skipped here only when ShowSubRows is off. It is still kept as a
                // hidden child, which FindVisualRow can search.
                if (!dataRow.IsSubRow || ShowSubRows)
                {
                    TCustomVisualDataRow visualRow = CreateVisualRow(dataRow);
                    if (visualRow != null)
                    {
                        aParentRow.AddChild(visualRow);
                        // The recursion rebuilds the whole subtree under the new row before its
                        // next sibling is created.
                        RebuildChildren(visualRow);
                    }
                }
                else
                    aParentRow.AddHiddenChild(dataRow, null);
            }
            aParentRow.DataRow.RowAttributes.RebuildRow(aParentRow, RowAttributeUnit.TRowAttributeRebuildState.rarsBeforeAccounts, ref accountPos);
            AddAccounts(aParentRow, ref accountPos);
            aParentRow.DataRow.RowAttributes.RebuildRow(aParentRow, RowAttributeUnit.TRowAttributeRebuildState.rarsAfterAccounts, ref accountPos);
            aParentRow.DataRow.RowAttributes.RebuildRow(aParentRow, RowAttributeUnit.TRowAttributeRebuildState.rarsAfterChildren, ref rowPos);
            aParentRow.RebuildHiddenChildren(RowAttributeUnit.TRowAttributeRebuildState.rarsHidden);
            // Values are refreshed before the sum rows exist. The sum rows are added after every
            // other child, so they come last, with the total-sum row after the sum row.
            aParentRow.UpdateVisualValues();
            // A stale sum-row reference is reset to null when the data row no longer has a sum, so
            // later code sees no sum row.
            if (aParentRow.FDataRow.HasSum)
            {
                aParentRow.FSumRow = new TVisualSumRow(this, aParentRow, false);
                aParentRow.AddChild(aParentRow.FSumRow);
                aParentRow.DataRow.SumRowAttributes.RebuildRow(aParentRow.FSumRow, RowAttributeUnit.TRowAttributeRebuildState.rarsSumRow, ref rowPos);
            }
            else
                aParentRow.FSumRow = null;
            if (aParentRow.FDataRow.HasTotalSum)
            {
                aParentRow.FTotalSumRow = new TVisualSumRow(this, aParentRow, true);
                aParentRow.AddChild(aParentRow.FTotalSumRow);
                aParentRow.DataRow.TotalSumRowAttributes.RebuildRow(aParentRow.FTotalSumRow, RowAttributeUnit.TRowAttributeRebuildState.rarsSumRow, ref rowPos);
            }
            else
                aParentRow.FTotalSumRow = null;
            // Both finished hooks run only once the sum rows are in place.
            aParentRow.DataRow.RowAttributes.RebuildRow(aParentRow, RowAttributeUnit.TRowAttributeRebuildState.rarsFinished, ref rowPos);
            aParentRow.RebuildHiddenChildren(RowAttributeUnit.TRowAttributeRebuildState.rarsFinished);
        }

        /// <summary>
        /// An attribute is skipped when IsAttributeVisible rejects it, when it has neither raoRow
        /// nor raoShowInColumns, or when ravoShowRowInSettings is set. Otherwise it gives one
        /// column for itself if its width is above 0, plus one per metadata data index with a width
        /// above 0. Example: width 80 and metadata widths 0, 50 give two columns: the attribute,
        /// and metadata index 1.
        /// </summary>
        internal void InitColumns()
        {
            FColumnsInfo.Clear();
            for (int i = 0; i <= DataRowManager.UsedRowAttributes.Count - 1; i++)
            {
                RowAttributeUnit.IRowAttribute attribute = DataRowManager.UsedRowAttributes[i];
                if (!IsAttributeVisible(attribute.GetId()))
                    continue;
                RowAttributeUnit.TRowAttributeOptions options = attribute.GetOptions();
                if ((options & RowAttributeUnit.TRowAttributeOptions.raoRow) == 0 && (options & RowAttributeUnit.TRowAttributeOptions.raoShowInColumns) == 0)
                    continue;
                if ((attribute.GetVisualOptions() & RowAttributeUnit.TRowAttributeVisualOptions.ravoShowRowInSettings) != 0)
                    continue;
                if (attribute.GetColumnWidth() > 0)
                    FColumnsInfo.Add(new TColumnInfo(this, attribute, false, 0));
                RowAttributeUnit.IRowAttributeMetaData metaData = DataRowManager.RowAttributesMetaData[attribute.GetId()];
                if (metaData != null)
                {
                    for (int j = 0; j <= metaData.GetDataCount() - 1; j++)
                    {
                        if (metaData.GetColumnWidth(j) > 0)
                            FColumnsInfo.Add(new TColumnInfo(this, attribute, true, j));
                    }
                }
            }
            // Orders the columns by each attribute's position in the filter list with an exchange
            // sort. Example: filter [B, A] with columns A, A-meta, B has positions 1, 1, 0.
            // Exchanging the first and last gives B, A-meta, A, so columns of the same attribute
            // can change order among themselves.
            if (FUseColumnAttributeFilter)
            {
                int[] filterPositions = new int[FColumnsInfo.Count];
                for (int i = 0; i <= FColumnsInfo.Count - 1; i++)
                    filterPositions[i] = FColumnAttributeFilter.IndexOf(((TColumnInfo)FColumnsInfo.get_Items(i)).FAttribute.GetId());
                for (int i = 0; i <= FColumnsInfo.Count - 2; i++)
                {
                    for (int j = i + 1; j <= FColumnsInfo.Count - 1; j++)
                    {
                        if (filterPositions[i] > filterPositions[j])
                        {
                            FColumnsInfo.Exchange(i, j);
                            int position = filterPositions[i];
                            filterPositions[i] = filterPositions[j];
                            filterPositions[j] = position;
                        }
                    }
                }
            }
            // Sent with the root even when the column list is unchanged.
            NotifyObservers(TVisualRowManagerCommand.vrmcRowAttributeColumnChanged, (TCustomVisualRow)Root);
        }

        /// <summary>
        /// Null and "" count as equal, so switching between them sends no command. A language
        /// change only notifies and does not rebuild.
        /// </summary>
        internal void SetLanguage(string Value)
        {
            if ((FLanguage ?? "") != (Value ?? ""))
            {
                FLanguage = Value;
                NotifyObservers(TVisualRowManagerCommand.vrmcLanguageChanged, null);
            }
        }

        internal AccountRowManagerTypes.TDecimals GetDecimals()
        {
            return (AccountRowManagerTypes.TDecimals)FDecimals;
        }

        /// <summary>
        /// Sends vrmcDecimalsChanged, rebuilds the tree and then hands this manager to the
        /// synchronizer, if one is set. Setting the same value does nothing.
        /// </summary>
        internal void SetDecimals(AccountRowManagerTypes.TDecimals Value)
        {
            if (FDecimals != (Borland.Vcl.TRoundToRange)Value)
            {
                FDecimals = (Borland.Vcl.TRoundToRange)Value;
                NotifyObservers(TVisualRowManagerCommand.vrmcDecimalsChanged, null);
                RebuildTree();
                Syncronize();
            }
        }

        internal void SetValueScale(AccountRowManagerTypes.TValueScale Value)
        {
            if (FValueScale != Value)
            {
                FValueScale = Value;
                NotifyObservers(TVisualRowManagerCommand.vrmcValueScaleChanged, null);
                RebuildTree();
                Syncronize();
            }
        }

        /// <summary>
        /// Unlike decimals and value scale, a sign change only rebuilds: no command is sent and the
        /// synchronizer is not called.
        /// </summary>
        internal void SetChangeSign(bool Value)
        {
            if (FChangeSign != Value)
            {
                FChangeSign = Value;
                RebuildTree();
            }
        }

        /// <summary>
        /// A rebuild is needed because RebuildChildren decides at build time whether sub-rows
        /// become visible rows or hidden children.
        /// </summary>
        internal void SetShowSubRows(bool Value)
        {
            if (FShowSubRows != Value)
            {
                FShowSubRows = Value;
                RebuildTree();
                Syncronize();
            }
        }

        /// <summary>
        /// Only notifies; no rebuild and no synchronizer call.
        /// </summary>
        internal void SetShowValues(bool Value)
        {
            if (FShowValues != Value)
            {
                FShowValues = Value;
                NotifyObservers(TVisualRowManagerCommand.vrmcShowValuesChanged, null);
            }
        }

        internal int GetValueColumnCount()
        {
            return FDataRowManager.ValueColumnCount;
        }

        /// <summary>
        /// Parses the data manager's DefaultSettingsXml and binds its "default-visual-settings"
        /// root before applying it through DoReadSettings.
        /// </summary>
        internal void GetDefaultSettings()
        {
            Borland.Vcl.IXMLDocument document = new Borland.Vcl.TXMLDocument(null);
            document.GetXML().Text = FDataRowManager.DefaultSettingsXml;
            document.SetActive(true);
            DoReadSettings((AccountRowManagerXml.IXMLVisualSettings)document.GetDocBinding("default-visual-settings", VisualSettingsClass(), ""));
        }

        /// <summary>
        /// Assigns through the properties, so each changed value runs its setter, with
        /// notification, rebuild and synchronizer call where that setter does them. Attribute
        /// settings are read last.
        /// </summary>
        internal void DoReadSettings(AccountRowManagerXml.IXMLVisualSettings XMLVisualSettings)
        {
            Decimals = XMLVisualSettings.Decimals;
            ValueScale = XMLVisualSettings.ValueScale;
            ChangeSign = XMLVisualSettings.ChangeSign;
            ShowValues = XMLVisualSettings.ShowValues;
            ShowSubRows = XMLVisualSettings.ShowSubRows;
            FAttributeSettings.Read(XMLVisualSettings.AttributeSettings);
        }

        /// <summary>
        /// Mirror of DoReadSettings; the same five values and the attribute settings go into the
        /// given XML node.
        /// </summary>
        internal void DoWriteSettings(AccountRowManagerXml.IXMLVisualSettings XMLVisualSettings)
        {
            XMLVisualSettings.Decimals = Decimals;
            XMLVisualSettings.ValueScale = ValueScale;
            XMLVisualSettings.ChangeSign = ChangeSign;
            XMLVisualSettings.ShowValues = ShowValues;
            XMLVisualSettings.ShowSubRows = ShowSubRows;
            FAttributeSettings.Write(XMLVisualSettings.AttributeSettings);
        }

        /// <summary>
        /// Answers error-list queries: it hands back this manager for raecGetVisualRowManager and
        /// forwards raecErrorsChanged as vrmcAttributeErrorsChanged. The result is 0 in both cases.
        /// </summary>
        internal int RowAttributeErrorNotifier(RowAttributeUnit.TAttributeError Sender, RowAttributeUnit.TRowAttributeErrorCommand Command, ref object Data)
        {
            int result = 0;
            if (Command == RowAttributeUnit.TRowAttributeErrorCommand.raecGetVisualRowManager)
                Data = this;
            else if (Command == RowAttributeUnit.TRowAttributeErrorCommand.raecErrorsChanged)
                NotifyObservers(TVisualRowManagerCommand.vrmcAttributeErrorsChanged, null);
            return result;
        }

        /// <summary>
        /// Lets a setting ask for its owning manager through Data; the result is 0 in every case.
        /// </summary>
        internal int RowAttributeSettingNotifier(RowAttributeUnit.IRowAttributeSetting Sender, RowAttributeUnit.TRowAttributeSettingCommand Command, ref object Data)
        {
            int result = 0;
            if (Command == RowAttributeUnit.TRowAttributeSettingCommand.rascGetRowMananger)
                Data = this;
            return result;
        }

        /// <summary>
        /// Hidden children are searched too, so a hidden sub-row resolves to its visible parent. A
        /// null result clears the row. vrmcRoundRowChanged is sent on every call, even when the row
        /// stays the same.
        /// </summary>
        internal void SelectYearNetProfitLossRow(CustomDataRows.TCustomDataRow Value)
        {
            TCustomVisualDataRow row = FindVisualRow(Value, true);
            if (row != FYearNetProfitLossRow)
                FYearNetProfitLossRow = row;
            NotifyObservers(TVisualRowManagerCommand.vrmcRoundRowChanged, null);
        }

        /// <summary>
        /// Leaves the old synchronizer before joining the new one; assigning null only detaches,
        /// which Destroy relies on.
        /// </summary>
        internal void SetSyncronizer(ISyncronizeVisualRowManagers Value)
        {
            if (FSyncronizer != null)
                FSyncronizer.RemoveRowManager(this);
            FSyncronizer = Value;
            if (FSyncronizer != null)
                FSyncronizer.AddRowManager(this);
        }

        /// <summary>
        /// A request is dropped when a pending entry that is not being processed IsParentTo aRow.
        /// Otherwise pending entries that aRow IsParentTo, or all pending entries when DestroyRoot
        /// is set, are removed before aRow is queued. Only a call that finds the stack empty,
        /// outside a drain, and with OkToRebuild true drains it. Requests that arrive during a
        /// drain are picked up by the while loop. Requests left behind wait for the next draining
        /// call or for rmcDoRebuild.
        /// </summary>
        internal void DoRebuildRow(TCustomVisualRow aRow, bool DestroyRoot = false)
        {
            // Captured before the new entry is added, so it tells whether this call found the
            // stack empty.
            bool stackWasFilled = FRebuildStack.Count > 0;
            for (int i = 0; i <= FRebuildStack.Count - 1; i++)
            {
                TCustomVisualRowManager.TStackObj stackObj = FRebuildStack.get_Items(i) as TCustomVisualRowManager.TStackObj;
                if (stackObj.Row.IsParentTo(aRow) && !stackObj.Processing)
                    return;
            }
            for (int i = FRebuildStack.Count - 1; i >= 0; i--)
            {
                TCustomVisualRowManager.TStackObj stackObj = FRebuildStack.get_Items(i) as TCustomVisualRowManager.TStackObj;
                if (!stackObj.Processing && (DestroyRoot || aRow.IsParentTo(stackObj.Row)))
                    FRebuildStack.Delete(i);
            }
            FRebuildStack.Add(new TCustomVisualRowManager.TStackObj(aRow, DestroyRoot));
            if (!FInProcessRebuild && !stackWasFilled && FDataRowManager.OkToRebuild())
            {
                FInProcessRebuild = true;
                FInProcessRebuildDeadLockCounter = 0;
                try
                {
                    while (FRebuildStack.Count > 0)
                    {
                        ProcessRebuildStack();
                        FInProcessRebuildDeadLockCounter++;
                        // The counter reaches 6 after the sixth pass, so the loop ends after at
                        // most six passes; anything still queued stays on the stack.
                        if (FInProcessRebuildDeadLockCounter > 5)
                            break;
                    }
                }
                finally
                {
                    FInProcessRebuild = false;
                }
            }
        }

        /// <summary>
        /// Takes entries in order from index 0. Marking an entry Processing keeps DoRebuildRow and
        /// RowChanged from deleting it while its rebuild runs. Removing it in finally stops a
        /// failing rebuild from being retried forever. Notifications from each RebuildRow are
        /// swallowed by the update count. At the end Summation runs once with FStopSummation
        /// cleared, and EndUpdate sends vrmcUpdateAll when the count reaches 0.
        /// </summary>
        internal void ProcessRebuildStack()
        {
            BeginUpdate();
            FStopSummation = true;
            try
            {
                while (FRebuildStack.Count > 0)
                {
                    TCustomVisualRowManager.TStackObj stackObj = FRebuildStack.get_Items(0) as TCustomVisualRowManager.TStackObj;
                    stackObj.Processing = true;
                    try
                    {
                        RebuildRow(stackObj.Row, stackObj.DestroyRoot);
                    }
                    finally
                    {
                        FRebuildStack.Remove(stackObj);
                    }
                }
            }
            finally
            {
                FStopSummation = false;
                try
                {
                    Summation();
                }
                finally
                {
                    EndUpdate();
                }
            }
        }

        /// <summary>
        /// Only TCustomVisualDataRow rows are rebuilt, and nothing happens while FDestroying is
        /// set. PostRebuild runs in finally, so saved row data is cleared even when the rebuild
        /// fails.
        /// </summary>
        internal void RebuildRow(TCustomVisualRow aRow, bool DestroyRoot = false)
        {
            if (!FDestroying && aRow is TCustomVisualDataRow)
            {
                TCustomVisualDataRow dataRow = aRow as TCustomVisualDataRow;
                PreRebuild();
                try
                {
                    CallPreRebuild(dataRow);
                    // After DeleteRoot the row is read from Root again, so the rebuild works on
                    // the root that is present after deletion.
                    if (dataRow == Root && DestroyRoot)
                    {
                        DeleteRoot();
                        dataRow = (TCustomVisualDataRow)Root;
                    }
                    RebuildChildren(dataRow);
                    CallPostRebuild(dataRow);
                }
                finally
                {
                    PostRebuild();
                }
                // Rows were recreated, so empty round-row slots and the year row are looked up
                // again in the new tree.
                CheckRoundRows();
                if (YearNetProfitLossRow == null && DataRowManager.YearNetProfitLossRow != null)
                    SelectYearNetProfitLossRow(DataRowManager.YearNetProfitLossRow);
                NotifyObservers(TVisualRowManagerCommand.vrmcRowAndChildrenChanged, dataRow);
                Summation();
            }
        }

        /// <summary>
        /// Out-of-range indexes give null. Example: with three slots, index 3 returns null.
        /// </summary>
        internal TCustomVisualDataRow GetRoundRow(int YearIndex)
        {
            if (Borland.Vcl.Units.Math.InRange(YearIndex, 0, FRoundRows.Count - 1))
                return (TCustomVisualDataRow)FRoundRows.get_Items(YearIndex);
            return null;
        }

        /// <summary>
        /// Grows the list before storing. Example: index 4 with two slots sets the count to 5,
        /// leaving slots 2 and 3 nil.
        /// </summary>
        internal void SetRoundRow(int YearIndex, TCustomVisualDataRow Value)
        {
            if (YearIndex >= FRoundRows.Count)
                FRoundRows.Count = YearIndex + 1;
            FRoundRows.set_Items(YearIndex, Value);
        }

        /// <summary>
        /// Fills only empty slots, from the data manager's last round row down to index 0, and
        /// leaves slots that already hold a row untouched.
        /// </summary>
        internal void CheckRoundRows()
        {
            for (int i = FDataRowManager.RoundRowCount - 1; i >= 0; i--)
            {
                if (get_RoundRow(i) == null && FDataRowManager[i] != null)
                    SelectRoundRow(i, FDataRowManager[i]);
            }
        }

        internal int GetRoundRowCount()
        {
            return FRoundRows.Count;
        }

        /// <summary>
        /// After a visual row is deleted, this drops pending rebuild requests for exactly that row.
        /// It also clears round-row slots and the year row that point to it, so no reference is
        /// left to the deleted row. Summation runs only if such a reference was cleared.
        /// </summary>
        protected internal override void RowChanged(RowUnit.TRowCommand Command, RowUnit.TRow aRow)
        {
            base.RowChanged(Command, aRow);
            if (Command == RowUnit.TRowCommand.rcDelete && !Destroying)
            {
                NotifyObservers(TVisualRowManagerCommand.vrmcRowDeleted, (TCustomVisualRow)aRow);
                for (int i = FRebuildStack.Count - 1; i >= 0; i--)
                {
                    TCustomVisualRowManager.TStackObj stackObj = (TCustomVisualRowManager.TStackObj)FRebuildStack.get_Items(i);
                    if (stackObj.Row == aRow && !stackObj.Processing)
                        FRebuildStack.Delete(i);
                }
                bool changed = false;
                for (int i = 0; i <= RoundRowCount - 1; i++)
                {
                    if (aRow == get_RoundRow(i))
                    {
                        set_RoundRow(i, null);
                        changed = true;
                    }
                }
                if (aRow == FYearNetProfitLossRow)
                {
                    FYearNetProfitLossRow = null;
                    changed = true;
                }
                if (changed)
                    Summation();
            }
        }

        /// <summary>
        /// Data-manager commands that this manager handles; commands not listed are ignored.
        /// </summary>
        protected internal virtual void RowManagerNotification(CustomDataRows.TRowManagerCommand aCommand, object aData)
        {
            switch (aCommand)
            {
                case CustomDataRows.TRowManagerCommand.rmcRoundRowChanged:
                    UpdateRoundRows();
                    Summation();
                    break;
                case CustomDataRows.TRowManagerCommand.rmcYearNetProfitLossRowChanged:
                    SelectYearNetProfitLossRow((CustomDataRows.TCustomDataRow)aData);
                    break;
                case CustomDataRows.TRowManagerCommand.rmcRowAttributeAdded:
                case CustomDataRows.TRowManagerCommand.rmcRowAttributeChanged:
                    InitColumns();
                    break;
                case CustomDataRows.TRowManagerCommand.rmcRowAttributeDeleted:
                    // Here aData is a TStringObject whose Value is the deleted attribute's id.
                    AttributeSettings.DeleteSetting(((SimpleObjects.TStringObject)aData).Value);
                    InitColumns();
                    break;
                case CustomDataRows.TRowManagerCommand.rmcUpdateMetadataColumns:
                    NotifyObservers(TVisualRowManagerCommand.vrmcUpdateMetadataColumns, (TCustomVisualRow)Root);
                    break;
                case CustomDataRows.TRowManagerCommand.rmcBeginUpdate:
                    BeginUpdate();
                    break;
                case CustomDataRows.TRowManagerCommand.rmcEndUpdate:
                    EndUpdate();
                    break;
                case CustomDataRows.TRowManagerCommand.rmcGetRowManagers:
                    ((Borland.Vcl.TList)aData).Add(this);
                    break;
                case CustomDataRows.TRowManagerCommand.rmcReinitialize:
                    // The rebuild runs inside an update, so EndUpdate sends vrmcUpdateAll before
                    // vrmcReinitialized is sent.
                    BeginUpdate();
                    try
                    {
                        Init((CustomDataRows.TCustomDataRowManager)aData);
                        RebuildTree();
                    }
                    finally
                    {
                        EndUpdate();
                    }
                    NotifyObservers(TVisualRowManagerCommand.vrmcReinitialized, (TCustomVisualRow)Root);
                    break;
                case CustomDataRows.TRowManagerCommand.rmcBeforeRead:
                    // The visual tree is dropped before the data manager reads new rows.
                    DeleteRoot();
                    break;
                case CustomDataRows.TRowManagerCommand.rmcDestroying:
                    // The data manager is going away, so this manager frees itself.
                    Free();
                    break;
                case CustomDataRows.TRowManagerCommand.rmcSummation:
                    Summation();
                    break;
                case CustomDataRows.TRowManagerCommand.rmcDoRebuild:
                    // Drains rebuild requests that DoRebuildRow only queued.
                    ProcessRebuildStack();
                    break;
            }
        }

        /// <summary>
        /// Detaches from the previous data manager before switching. The language becomes the first
        /// listed one only when the list is non-empty; otherwise FLanguage keeps its value. Default
        /// settings are read before InitColumns because the attribute settings feed
        /// IsAttributeVisible. The observer is added last.
        /// </summary>
        protected internal virtual void Init(CustomDataRows.TCustomDataRowManager aDataRowManager)
        {
            if (FDataRowManager != null)
                FDataRowManager.RemoveObserver(new CustomDataRows.TRowManagerNotification(RowManagerNotification));
            FDataRowManager = aDataRowManager;
            if (aDataRowManager.Languages.Count > 0)
                FLanguage = aDataRowManager.Languages.get_Strings(0);
            GetDefaultSettings();
            InitColumns();
            FDataRowManager.AddObserver(new CustomDataRows.TRowManagerNotification(RowManagerNotification));
        }

        /// <summary>
        /// Default adds no accounts; overrides insert at aAccountpos and advance it by ref.
        /// </summary>
        protected internal virtual void AddAccounts(TCustomVisualDataRow aRow, ref int aAccountpos)
        {
        }

        protected internal virtual void PreRebuild()
        {
        }

        /// <summary>
        /// Overrides should call this so saved row data is freed after each rebuild.
        /// </summary>
        protected internal virtual void PostRebuild()
        {
            ClearSavedRowData();
        }

        /// <summary>
        /// Indexer over saved row data by id; see GetSavedRowData and SetSavedRowData for the
        /// missing-id and duplicate-id cases.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("SavedRowData")]
        protected internal TSavedRowData this[string Id]
        {
            get { return GetSavedRowData(Id); }
            set { SetSavedRowData(Id, value); }
        }

        /// <summary>
        /// Unlike SelectYearNetProfitLossRow, this notifies only when the slot's row actually
        /// changes.
        /// </summary>
        protected internal virtual void SelectRoundRow(int YearIndex, CustomDataRows.TCustomDataRow Value)
        {
            TCustomVisualDataRow row = FindVisualRow(Value, true);
            if (row != get_RoundRow(YearIndex))
            {
                set_RoundRow(YearIndex, row);
                NotifyObservers(TVisualRowManagerCommand.vrmcRoundRowChanged, null);
            }
        }

        /// <summary>
        /// Resizes the slots to the data manager's round-row count, which drops extra slots, then
        /// reselects every slot from the last index down.
        /// </summary>
        protected internal virtual void UpdateRoundRows()
        {
            FRoundRows.Count = FDataRowManager.RoundRowCount;
            for (int i = FDataRowManager.RoundRowCount - 1; i >= 0; i--)
                SelectRoundRow(i, FDataRowManager[i]);
        }

        protected internal void Syncronize()
        {
            if (FSyncronizer != null)
                FSyncronizer.Syncronize(this);
        }

        /// <summary>
        /// NotifyObservers sets this to true after each delivered command.
        /// </summary>
        protected internal bool CheckSeekErrors
        {
            get { return FCheckSeekErrors; }
            set { FCheckSeekErrors = value; }
        }

        /// <summary>
        /// Sets FCreated first so that RebuildTree actually rebuilds. The round rows and the year
        /// row are then resolved against the new tree.
        /// </summary>
        protected internal void InitAfterConstruction()
        {
            FCreated = true;
            RebuildTree();
            UpdateRoundRows();
            SelectYearNetProfitLossRow(FDataRowManager.YearNetProfitLossRow);
        }

        /// <summary>
        /// Sets up the owned lists and wires the error and setting notifiers back to this manager.
        /// FDataRowManager stays null until Init, and Destroy calls into it, so Init must run
        /// before the manager is destroyed.
        /// </summary>
        public TCustomVisualRowManager()
        {
            FRebuildStack = new Borland.Vcl.TObjectList();
            FRoundRows = new Borland.Vcl.TObjectList(false);
            FColumnAttributeFilter = new Borland.Vcl.TStringList();
            FAttributeErrors = new RowAttributeUnit.TAttributeErrorList();
            FAttributeErrors.set_Notifier(new RowAttributeUnit.TRowAttributeErrorNotifier(RowAttributeErrorNotifier));
            FSavedRowData = new Borland.Vcl.TStringList();
            FSavedRowData.Sorted = true;
            FSavedRowData.Duplicates = Borland.Vcl.TDuplicates.dupError;
            FEventObserver = new TCustomVisualRowManager.TCVREventObserver();
            FColumnsInfo = new Borland.Vcl.TObjectList();
            FAttributeSettings = new RowAttributeUnit.TRowAttributeSettingList();
            FAttributeSettings.set_OnNotify(new RowAttributeUnit.TRowAttributeSettingNotifier(RowAttributeSettingNotifier));
            FAttributeValueChangedObservers = new AccountRowManagerTypes.TValueChangedObserverList();
            FUseApplicationErrors = true;
            FShowSplitAccountMenu = true;
            FShowSplitRowMenu = true;
            FShowValues = true;
        }

        /// <summary>
        /// Detaches the synchronizer, sends vrmcDestroying, stops observing the data manager and
        /// deletes the tree before freeing the owned objects. Saved row data is cleared before its
        /// list is freed because the list does not free its objects.
        /// </summary>
        public override void Destroy()
        {
            Syncronizer = null;
            NotifyObservers(TVisualRowManagerCommand.vrmcDestroying, (TCustomVisualRow)Root);
            FDataRowManager.RemoveObserver(new CustomDataRows.TRowManagerNotification(RowManagerNotification));
            DeleteRoot();
            FreeAndNilField(ref FAttributeValueChangedObservers);
            FreeAndNilField(ref FAttributeSettings);
            FreeAndNilField(ref FColumnsInfo);
            ClearSavedRowData();
            FreeAndNilField(ref FSavedRowData);
            FreeAndNilField(ref FEventObserver);
            FreeAndNilField(ref FAttributeErrors);
            FreeAndNilField(ref FColumnAttributeFilter);
            FreeAndNilField(ref FRebuildStack);
            FreeAndNilField(ref FLastSelectedRowProxy);
            FreeAndNilField(ref FRoundRows);
            base.Destroy();
        }

        /// <summary>
        /// Always rebuilds from the root with DestroyRoot set, which replaces any pending rebuilds
        /// not yet being processed.
        /// </summary>
        public void RebuildTree()
        {
            if (FCreated)
                DoRebuildRow((TCustomVisualRow)Root, true);
        }

        public void AddObserver(TVisualRowManagerNotification aNotifier)
        {
            FEventObserver.Add(aNotifier);
        }

        public void RemoveObserver(TVisualRowManagerNotification aNotifier)
        {
            FEventObserver.Remove(aNotifier);
        }

        /// <summary>
        /// A command is dropped while destroying (except vrmcDestroying), while the update count is
        /// above zero, or when its bit is set in the filter. Example: ordinal 3 is suppressed when
        /// the filter has bit value 8. Even vrmcDestroying is dropped inside an update.
        /// </summary>
        public void NotifyObservers(TVisualRowManagerCommand Command, TCustomVisualRow Data)
        {
            if (Destroying && Command != TVisualRowManagerCommand.vrmcDestroying)
                return;
            if (FUpdateCount > 0)
                return;
            if ((int)Command < 32 && ((uint)FNotifyCommandFilter & (1u << (int)Command)) != 0)
                return;
            FEventObserver.DoEvent(new object[] { Command, Data });
            CheckSeekErrors = true;
        }

        public void AddAttributeObserver(AccountRowManagerTypes.TValueChangedNotification Observer)
        {
            FAttributeValueChangedObservers.AddObserver(Observer);
        }

        public void RemoveAttributeObserver(AccountRowManagerTypes.TValueChangedNotification Observer)
        {
            // Guarded because this can be called after Destroy has freed the observer list.
            if (FAttributeValueChangedObservers != null)
                FAttributeValueChangedObservers.RemoveObserver(Observer);
        }

        public void AttributeValueChangedNotification(object Sender, AccountRowManagerTypes.TARMValues OldValues, AccountRowManagerTypes.TARMValues NewValues)
        {
            // Forwards with null as the last argument and sends nothing while destroying.
            if (!Destroying)
                FAttributeValueChangedObservers.NotifyObservers(Sender, OldValues, NewValues, null);
        }

        /// <summary>
        /// Walks every row in GetNextRow order, starting from null, and skips any row that is not a
        /// TCustomVisualRow.
        /// </summary>
        public void RefreshAttributeObservers(string AttributeId, AccountRowManagerTypes.TValueChangedNotification Observer)
        {
            RowUnit.TRow row = GetNextRow(null);
            while (row != null)
            {
                if (row is TCustomVisualRow)
                    (row as TCustomVisualRow).RefreshAttributeObservers(AttributeId, Observer);
                row = GetNextRow(row);
            }
        }

        public void BeginUpdate()
        {
            FUpdateCount++;
        }

        /// <summary>
        /// The count never goes below 0. Any call that leaves it at 0, including an unmatched call,
        /// sends vrmcUpdateAll.
        /// </summary>
        public void EndUpdate()
        {
            if (FUpdateCount > 0)
                FUpdateCount--;
            if (FUpdateCount == 0)
                NotifyObservers(TVisualRowManagerCommand.vrmcUpdateAll, (TCustomVisualRow)Root);
        }

        /// <summary>
        /// Reads the "visual-settings" root inside an update, so the setter commands are swallowed;
        /// EndUpdate's vrmcUpdateAll is followed by vrmcReinitialized.
        /// </summary>
        public void ReadSettings(Borland.Vcl.TStream aStream)
        {
            BeginUpdate();
            try
            {
                Borland.Vcl.IXMLDocument document = new Borland.Vcl.TXMLDocument(null);
                document.LoadFromStream(aStream, Borland.Vcl.TXMLEncodingType.xetUnknown);
                document.SetActive(true);
                DoReadSettings((AccountRowManagerXml.IXMLVisualSettings)document.GetDocBinding("visual-settings", VisualSettingsClass(), ""));
            }
            finally
            {
                EndUpdate();
            }
            NotifyObservers(TVisualRowManagerCommand.vrmcReinitialized, (TCustomVisualRow)Root);
        }

        public void WriteSettings(Borland.Vcl.TStream aStream)
        {
            // Builds a fresh XML document with a "visual-settings" root and writes the current
            // settings into it.
            AccountRowManagerXml.IXMLVisualSettings settings = (AccountRowManagerXml.IXMLVisualSettings)Borland.Vcl.Units.XmlDoc.NewXMLDocument("1.0").GetDocBinding("visual-settings", VisualSettingsClass(), "");
            DoWriteSettings(settings);
            settings.GetOwnerDocument().SaveToStream(aStream);
        }

        /// <summary>
        /// Stores the current settings as the data manager's default XML, which GetDefaultSettings
        /// parses on the next Init.
        /// </summary>
        public void SetDefaultSettings()
        {
            AccountRowManagerXml.IXMLVisualSettings settings = (AccountRowManagerXml.IXMLVisualSettings)Borland.Vcl.Units.XmlDoc.NewXMLDocument("1.0").GetDocBinding("default-visual-settings", VisualSettingsClass(), "");
            DoWriteSettings(settings);
            DataRowManager.DefaultSettingsXml = settings.GetXML();
        }

        public virtual void Summation()
        {
        }

        /// <summary>
        /// With no current row, the new data row is added with rzAsChild of a null parent, and
        /// aZone is ignored.
        /// </summary>
        public CustomDataRows.TCustomDataRow AddRow(TCustomVisualDataRow aCurrentRow, AccountRowManagerTypes.TRowZone aZone)
        {
            if (aCurrentRow == null)
                return DataRowManager.AddRow(null, AccountRowManagerTypes.TRowZone.rzAsChild, ShowSubRows, null);
            return DataRowManager.AddRow(aCurrentRow.DataRow, aZone, ShowSubRows, null);
        }

        public virtual void AddNewRow(TCustomVisualRow aCurrentRow)
        {
        }

        public void DeleteRow(TCustomVisualDataRow aRow)
        {
            DataRowManager.DeleteRow(aRow.DataRow);
        }

        /// <summary>
        /// The returned list does not own its rows, and the caller must free it. Rows with an empty
        /// id are never matched.
        /// </summary>
        public Borland.Vcl.TObjectList FindRows(Borland.Vcl.TStrings aIds)
        {
            Borland.Vcl.TObjectList rows = new Borland.Vcl.TObjectList(false);
            if (RootExists)
            {
                TCustomVisualRow row = (TCustomVisualRow)GetNextRow(null);
                while (row != null)
                {
                    string id = row.DataRowId;
                    if (!string.IsNullOrEmpty(id) && aIds.IndexOf(id) != -1)
                        rows.Add(row);
                    row = (TCustomVisualRow)GetNextRow(row);
                }
            }
            return rows;
        }

        /// <summary>
        /// Starts at Root itself rather than at GetNextRow(null). Null and "" compare equal, so an
        /// empty Id returns the first row whose id is null or empty.
        /// </summary>
        public TCustomVisualRow FindRow(string Id)
        {
            TCustomVisualRow row = (TCustomVisualRow)Root;
            while (row != null)
            {
                if ((row.DataRowId ?? "") == (Id ?? ""))
                    return row;
                row = (TCustomVisualRow)GetNextRow(row);
            }
            return null;
        }

        /// <summary>
        /// Captions come in tree order, not in the order of aIds.
        /// </summary>
        public void GetRowCaptions(Borland.Vcl.TStrings aIds, Borland.Vcl.TStrings CaptionList)
        {
            Borland.Vcl.TObjectList rows = FindRows(aIds);
            for (int i = 0; i <= rows.Count - 1; i++)
                CaptionList.Add(((TCustomVisualRow)rows.get_Items(i)).Caption);
            rows.Free();
        }

        /// <summary>
        /// Case-insensitive match; the first match in tree order wins, and null means no match.
        /// </summary>
        public TCustomVisualRow FindRowByCaption(string aCaption)
        {
            TCustomVisualRow result = null;
            RowUnit.TRow row = GetNextRow(null);
            while (row != null)
            {
                if (row is TCustomVisualRow && Borland.Vcl.Units.SysUtils.AnsiSameText(aCaption, ((TCustomVisualRow)row).Caption))
                {
                    result = (TCustomVisualRow)row;
                    break;
                }
                row = GetNextRow(row);
            }
            return result;
        }

        /// <summary>
        /// Returns the visual row bound to aDataRow. With FindHidden set, it can also return the
        /// visual row that holds aDataRow as a hidden child. If the walk ends without a match, row
        /// is null, so null is returned.
        /// </summary>
        public TCustomVisualDataRow FindVisualRow(CustomDataRows.TCustomDataRow aDataRow, bool FindHidden)
        {
            if (!RootExists)
                return null;
            RowUnit.TRow row = GetNextRow(null);
            while (row != null)
            {
                TCustomVisualDataRow visualRow = row as TCustomVisualDataRow;
                if (visualRow != null)
                {
                    bool found = visualRow.DataRow == aDataRow;
                    if (!found && FindHidden && visualRow.FHiddenChildren.Count > 0)
                    {
                        for (int i = 0; i <= visualRow.FHiddenChildren.Count - 1; i++)
                        {
                            found = visualRow.FHiddenChildren.get_Items(i) == aDataRow;
                            if (found)
                                break;
                        }
                    }
                    if (found)
                        break;
                }
                row = GetNextRow(row);
            }
            return (TCustomVisualDataRow)row;
        }

        /// <summary>
        /// Example: 12345 under vsThousend becomes 12.345, and 2500000 under vsMillion becomes 2.5.
        /// Any other scale returns the value unchanged.
        /// </summary>
        public Borland.Delphi.Currency AdjustValueScale(Borland.Delphi.Currency aValue)
        {
            switch (FValueScale)
            {
                case AccountRowManagerTypes.TValueScale.vsThousend:
                    return aValue * (Borland.Delphi.Currency)0.001;
                case AccountRowManagerTypes.TValueScale.vsMillion:
                    return (aValue / (Borland.Delphi.Currency)1000000);
            }
            return aValue;
        }

        /// <summary>
        /// Rounds through double. Example: with FDecimals at -2, 1234.5678 becomes 1234.57.
        /// </summary>
        public Borland.Delphi.Currency AdjustDecimals(Borland.Delphi.Currency aValue)
        {
            return (Borland.Delphi.Currency)Borland.Vcl.Units.Math.RoundTo((double)aValue, FDecimals);
        }

        public Borland.Delphi.Currency AdjustSign(Borland.Delphi.Currency aValue)
        {
            if (FChangeSign)
                return -aValue;
            return aValue;
        }

        /// <summary>
        /// When aUseFilter is false, the list is emptied and the filter is ignored. When it is
        /// true, the order of aAttributeIds becomes the column order in InitColumns.
        /// </summary>
        public void SetVisibleColumns(string[] aAttributeIds, bool aUseFilter)
        {
            FUseColumnAttributeFilter = aUseFilter;
            FColumnAttributeFilter.Clear();
            if (FUseColumnAttributeFilter && aAttributeIds != null)
            {
                for (int i = 0; i < aAttributeIds.Length; i++)
                    FColumnAttributeFilter.Add(aAttributeIds[i]);
            }
            InitColumns();
        }

        /// <summary>
        /// Precedence: the active column filter decides alone; otherwise a stored attribute setting
        /// decides, then the metadata, and an attribute with neither is visible.
        /// </summary>
        public bool IsAttributeVisible(string aAttributeId)
        {
            if (FUseColumnAttributeFilter)
                return FColumnAttributeFilter.IndexOf(aAttributeId) != -1;
            RowAttributeUnit.IRowAttributeSetting setting = FAttributeSettings[aAttributeId];
            if (setting != null)
                return setting.GetVisible();
            RowAttributeUnit.IRowAttributeMetaData metaData = FDataRowManager.RowAttributesMetaData[aAttributeId];
            if (metaData != null)
                return metaData.GetVisible();
            return true;
        }

        /// <summary>
        /// Keeps a proxy made by the row instead of the row itself; GetLastSelectedRow resolves it
        /// through the proxy's GetRow against this manager.
        /// </summary>
        public void SetLastSelectedRow(TCustomVisualRow aRow)
        {
            FreeAndNilField(ref FLastSelectedRowProxy);
            if (aRow != null)
                FLastSelectedRowProxy = aRow.CreateRowProxy();
        }

        public TCustomVisualRow GetLastSelectedRow()
        {
            if (FLastSelectedRowProxy != null)
                return FLastSelectedRowProxy.GetRow(this);
            return null;
        }

        /// <summary>
        /// Only stored; the top index is kept so callers can read it back.
        /// </summary>
        public void SetLastSelectedTopIndex(int aIndex)
        {
            FLastSelectedTopIndex = aIndex;
        }

        public int GetLastSelectedTopIndex()
        {
            return FLastSelectedTopIndex;
        }

        public CustomDataRows.TCustomDataRowManager DataRowManager
        {
            get { return FDataRowManager; }
        }

        /// <summary>
        /// Public accessors for the round-row slots, with the same range behavior as GetRoundRow
        /// and SetRoundRow.
        /// </summary>
        public TCustomVisualDataRow get_RoundRow(int YearIndex)
        {
            return GetRoundRow(YearIndex);
        }

        public void set_RoundRow(int YearIndex, TCustomVisualDataRow Value)
        {
            SetRoundRow(YearIndex, Value);
        }

        public int RoundRowCount
        {
            get { return GetRoundRowCount(); }
        }

        public TCustomVisualDataRow YearNetProfitLossRow
        {
            get { return FYearNetProfitLossRow; }
        }

        public Borland.Vcl.TObjectList ColumnsInfo
        {
            get { return FColumnsInfo; }
        }

        public string Language
        {
            get { return FLanguage; }
            set { SetLanguage(value); }
        }

        public TVisualRowManagerCommands NotifyCommandFilter
        {
            get { return FNotifyCommandFilter; }
            set { FNotifyCommandFilter = value; }
        }

        public AccountRowManagerTypes.TDecimals Decimals
        {
            get { return GetDecimals(); }
            set { SetDecimals(value); }
        }

        public AccountRowManagerTypes.TValueScale ValueScale
        {
            get { return FValueScale; }
            set { SetValueScale(value); }
        }

        public bool ChangeSign
        {
            get { return FChangeSign; }
            set { SetChangeSign(value); }
        }

        public bool ShowSubRows
        {
            get { return FShowSubRows; }
            set { SetShowSubRows(value); }
        }

        public bool ShowValues
        {
            get { return FShowValues; }
            set { SetShowValues(value); }
        }

        public int ValueColumnCount
        {
            get { return GetValueColumnCount(); }
        }

        public bool ShowSplitAccountMenu
        {
            get { return FShowSplitAccountMenu; }
            set { FShowSplitAccountMenu = value; }
        }

        public bool ShowSplitRowMenu
        {
            get { return FShowSplitRowMenu; }
            set { FShowSplitRowMenu = value; }
        }

        public bool UseApplicationErrors
        {
            get { return FUseApplicationErrors; }
            set { FUseApplicationErrors = value; }
        }

        public RowAttributeUnit.TAttributeErrorList AttributeErrors
        {
            get { return FAttributeErrors; }
        }

        public RowAttributeUnit.TRowAttributeSettingList AttributeSettings
        {
            get { return FAttributeSettings; }
        }

        public ISyncronizeVisualRowManagers Syncronizer
        {
            get { return FSyncronizer; }
            set { SetSyncronizer(value); }
        }

        public bool Destroying
        {
            get { return FDestroying; }
        }

        /// <summary>
        /// One queued rebuild request: the row to rebuild and whether the root is to be deleted and
        /// recreated.
        /// </summary>
        internal class TStackObj
        {
            public TCustomVisualRow Row;
            public bool DestroyRoot;
            /// <summary>
            /// Set once ProcessRebuildStack starts on the entry; marked entries are never pruned by
            /// DoRebuildRow or RowChanged.
            /// </summary>
            public bool Processing;

            public TStackObj(TCustomVisualRow aRow, bool aDestroyRoot)
            {
                Row = aRow;
                DestroyRoot = aDestroyRoot;
            }
        }

        /// <summary>
        /// Typed wrapper over the base event observer, which registers each notification delegate
        /// as a TMethod.
        /// </summary>
        internal class TCVREventObserver : EventObserverUnit.TEventObserver
        {
            public void Add(TVisualRowManagerNotification aNotifier)
            {
                Add_((Borland.Delphi.TMethod)aNotifier);
            }

            public void Remove(TVisualRowManagerNotification aNotifier)
            {
                Remove_((Borland.Delphi.TMethod)aNotifier);
            }
        }
    }
}
