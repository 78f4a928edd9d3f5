/*
 * Links visual rows to the data rows behind them. A visual data row observes its data row and any
 * hidden descendant rows, and it turns their change, removal and child-added notifications into
 * manager notifications, deletion or a rebuild. It reads and writes caption, attributes and id
 * through the data row and turns drag zones into data-row moves. Sum and total-sum rows take
 * caption, id and attributes from their parent's data row, chosen by a total flag. Proxies store a
 * data row and flag so the matching visual row can be found again by walking the manager's rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using AccountRowManagerTypes;
using RowUnit;
using RowAttributeUnit;
using CustomDataRows;
namespace CustomVisualRows {
  [TUnitNameAttribute("CustomVisualRows")]
  public partial class TCustomVisualDataRow : TCustomVisualRow {
    /// <summary>
    /// The data row this visual row shows. It is set once in the constructor, observed for the
    /// row's lifetime and unsubscribed in Destroy.
    /// </summary>
    internal TCustomDataRow FDataRow;
    /// <summary>
    /// Back-references to the sum and total-sum child rows. A sum row's Destroy resets whichever of
    /// these still points to it back to null.
    /// </summary>
    internal TVisualSumRow FSumRow;
    internal TVisualSumRow FTotalSumRow;

    // List with all DataRows, that were saved with the visible row
    internal TList FHiddenChildren;

    /// <summary>
    /// Subscribes to aDataRow and appends it, then recurses into its children, so a whole subtree
    /// lands in one list in depth-first pre-order. Example: row A with children B and C, where B
    /// has child D, adds A, B, D, C. A null list means this row's FHiddenChildren. The recursion
    /// passes the list explicitly so every level shares it.
    /// </summary>
    internal void AddHiddenChild([In]TCustomDataRow aDataRow, [DefaultParameterValue(null)] TList aHiddenChildren) {

        if (aHiddenChildren == null)
            aHiddenChildren = FHiddenChildren;
        aDataRow.AddObserver(new TChangedNotification(ChangedNotification));
        aHiddenChildren.Add(aDataRow);
        int FirstIndex = 0;
        int LastIndex = aDataRow.ChildCount - 1;
        int i = FirstIndex;
        if (LastIndex >= i)
            for (;true;i++) {
                AddHiddenChild(((TCustomDataRow)(aDataRow.get_Children(i))), aHiddenChildren);
                if (i == LastIndex)
                    break;
            }

    }

    /// <summary>
    /// Every hidden row is unsubscribed before the list is emptied, so none of them keeps calling
    /// ChangedNotification. Destroy relies on this step before it frees the list.
    /// </summary>
    internal void ClearHiddenChildren() {
        int FirstIndex = 0;
        int LastIndex = FHiddenChildren.Count - 1;
        int i = FirstIndex;
        if (LastIndex >= i)
            for (;true;i++) {
                ((TCustomDataRow)(FHiddenChildren.get_Items(i))).RemoveObserver(new TChangedNotification(ChangedNotification));
                if (i == LastIndex)
                    break;
            }
        FHiddenChildren.Clear();
    }

    /// <summary>
    /// Index starts at -1 and is passed by reference through every call, so each hidden row's
    /// rebuild continues from the value the previous one left.
    /// </summary>
    internal void RebuildHiddenChildren(RowAttributeUnit.TRowAttributeRebuildState aState) {

        int Index;
        Index = -1;
        int FirstIndex = 0;
        int LastIndex = FHiddenChildren.Count - 1;
        int i1 = FirstIndex;
        if (LastIndex >= i1)
            for (;true;i1++) {
                ((TCustomDataRow)(FHiddenChildren.get_Items(i1))).RowAttributes.RebuildRow(this, 
                                                          aState, ref Index);
                if (i1 == LastIndex)
                    break;
            }
    }

    /// <summary>
    /// Restores the expanded state saved in the manager under this data row's id, if one was saved,
    /// and then runs the base step.
    /// </summary>
    internal protected override void PostRebuildRow() {
        TSavedRowData SavedData = RowManager[DataRow.ID];
        if (SavedData != null)
            Expanded = SavedData.Expanded;
        base.PostRebuildRow();
    }

    internal protected override TRowAttributeList GetRowAttributes() {
    	return FDataRow.RowAttributes;
    }

    internal protected override void SetRowAttributes([In]TRowAttributeList Value) {
        FDataRow.RowAttributes = Value;
    }

    /// <summary>
    /// The caption is the data row's text in the manager's current language. Without a data row,
    /// the base caption is used.
    /// </summary>
    internal protected override string GetCaption() {
    	string Result;
        if (FDataRow != null)
            Result = FDataRow[RowManager.Language];
        else Result = base.GetCaption();
        return Result;
    }

    /// <summary>
    /// A caption set (a row frame's save) goes where GetCaption reads it: to the data row in the manager's current language.
    /// </summary>
    internal protected override void SetCaption([In]string Value) {
        if (FDataRow != null)
            FDataRow[RowManager.Language] = Value;
        else base.SetCaption(Value);
    }

    internal protected override string GetDataRowId() {
    	return FDataRow.ID;
    }

    /// <summary>
    /// ccChanged is reported only when it comes from this row's own data row. ccRemoved deletes
    /// this visual row when its own data row goes, and otherwise removes the sender from the hidden
    /// list. ccChildAdded from any observed row rebuilds this row. Other commands are ignored.
    /// </summary>
    internal protected virtual void ChangedNotification([In]TChangedCommand Command, [In]System.Object Sender, 
                                           [In]System.Object Data) {
        switch(Command) {
            case TChangedCommand.ccChanged:
                if(object.Equals(Sender, DataRow))
                    RowManager.NotifyObservers(TVisualRowManagerCommand.vrmcRowChanged, this);
            break;
            case TChangedCommand.ccRemoved:
                if(object.Equals(Sender, DataRow))
                    Delete();
                else FHiddenChildren.Remove(Sender);
            break;
            case TChangedCommand.ccChildAdded:
			 RebuildRow();
            break;
        }
    }

    internal protected override void DragDropRow([In]TCustomVisualRow Source, TRowZone RowZone) {
        if(Source is TCustomVisualDataRow) {
            RowUnit.TRMAttachMode AttachMode;
            // Zones map one to one onto attach modes. A zone outside the three throws instead of
            // moving anything.
            switch(RowZone) {
                case TRowZone.rzBefore: AttachMode = RowUnit.TRMAttachMode.amBefore;
                break;
                case TRowZone.rzAfter: AttachMode = RowUnit.TRMAttachMode.amAfter;
                break;
                case TRowZone.rzAsChild: AttachMode = RowUnit.TRMAttachMode.amChild;
                break;
                default: throw new Exception("TCustomVisualDataRow.DragDropRow: Unknown RowZone");
            }
            bool IsSubRow = ((TCustomVisualDataRow)Source).DataRow.IsSubRow;
            // AllowToAddRow may change IsSubRow by reference. The adjusted flag is written to the
            // source data row before MoveRow, so the moved row carries the sub-row state the
            // target decided.
            if(DataRow.AllowToAddRow(RowZone, ref IsSubRow, RowManager.ShowSubRows)) {
                ((TCustomVisualDataRow)Source).DataRow.IsSubRow = IsSubRow;
                ((TCustomDataRowManager)DataRow.RowManager).MoveRow(((TCustomVisualDataRow)Source).DataRow, 
                                                                    DataRow, AttachMode);
            }
        }
        else base.DragDropRow(Source, RowZone);
    }

    /// <summary>
    /// Nothing is offered for the row itself or its own descendants. A sub-row target accepts only
    /// sources without children, and only before or after it. Otherwise rzAsChild is left out when
    /// the target has sub-rows and either sub-row mode is off or the source has children; in every
    /// other case all three zones are offered.
    /// </summary>
    internal protected override TRowZones DragOverRow([In]TCustomVisualRow Source) {
    	TRowZones Result = 0;

        if((Source is TCustomVisualDataRow) && !(object.Equals(Source, this) ||
           Source.IsParentTo(this))) {
            TCustomDataRow DataRow1 = ((TCustomVisualDataRow)Source).DataRow;
            // Is the TargetRow a sub-row
            if (DataRow.IsSubRow) {
                // Is the sourcerow a row or a total
                if(DataRow1.HasChildren())
                    Result = 0;
                else Result = TRowZones.rzBefore | TRowZones.rzAfter;
            }
            else
                // Is subRow-Mode
                if(RowManager.ShowSubRows) {
                    // Do we have subrows
                    if (DataRow.HasSubRows()) {
                        // is sourceRow a total
                        if (DataRow1.HasChildren()) Result = TRowZones.rzBefore | TRowZones.rzAfter;
                        else Result = TRowZones.rzBefore | TRowZones.rzAfter | TRowZones.rzAsChild;
                    }
                    else Result = TRowZones.rzBefore | TRowZones.rzAfter | TRowZones.rzAsChild;
                }
                else {
                    // else rows or totals
                    // do we have subrows
                    if (DataRow.HasSubRows()) Result = TRowZones.rzBefore | TRowZones.rzAfter;
                    else Result = TRowZones.rzBefore | TRowZones.rzAfter | TRowZones.rzAsChild;
                }

            // When exactly rzBefore and rzAfter remain, a single zone is chosen. Among siblings, a
            // source below the target gets rzBefore and a source above it gets rzAfter; a source
            // under another parent gets rzAfter. Example: a target at ListIndex 2 and a source at
            // 5 with the same parent give rzBefore.
            if ((Result & TRowZones.rzBefore) != 0) {
                if ((Result & TRowZones.rzAfter) != 0) {
                    if ((Result & TRowZones.rzAsChild) == 0) {
                        if (object.Equals(DataRow.Parent, DataRow1.Parent)) {
                            if (DataRow1.ListIndex > DataRow.ListIndex) Result = TRowZones.rzBefore;
                            else Result = TRowZones.rzAfter;
                        }
                        else Result = TRowZones.rzAfter;
                    }
                }
            }
        }
        else Result = base.DragOverRow(Source);
        return Result;
    }

    /// <summary>
    /// Only the manager and visibility go to the base constructor. The data row is kept here and
    /// subscribed at once, and the hidden-row list starts empty.
    /// </summary>
    public TCustomVisualDataRow([In]TCustomVisualRowManager aRowmanager, [In]TCustomDataRow aRow, 
      [Optional, DefaultParameterValue(true)] bool aVisible) : 
            base(aRowmanager, aVisible) {
        FDataRow = aRow;
        FDataRow.AddObserver(new TChangedNotification(ChangedNotification));
        FHiddenChildren = new TList();
    }

    /// <summary>
    /// Disposed_ makes repeated calls do nothing. Hidden rows are unsubscribed before their list is
    /// freed, and the data row's subscription is removed before base destruction.
    /// </summary>
    public override void Destroy() {
        if(!Disposed_) {
            FDestroying = true;
            ClearHiddenChildren();
            FHiddenChildren.Free();
            FDataRow.RemoveObserver(new TChangedNotification(ChangedNotification));
            base.Destroy();
            Disposed_ = true;
        }
    }

    /// <summary>
    /// After the base refresh, the data row's attributes update the observer as if the values had
    /// just changed from EmptyValues to the current VisualValues.
    /// </summary>
    public override void RefreshAttributeObservers([In]string AttributeId, 
                                                   [In]TValueChangedNotification Observer) {
        base.RefreshAttributeObservers(AttributeId, Observer);
        DataRow.RowAttributes.UpdateAttributeObservers(this, AttributeId, Observer, 
                                     AccountRowManagerTypes.Units.AccountRowManagerTypes.EmptyValues, 
                                     VisualValues);
    }

    /// <summary>
    /// The error search runs in the base first, then in the data row's attributes for the same time
    /// point.
    /// </summary>
    public override void SeekErrors(TARMTimePoint TimePoint) {
        base.SeekErrors(TimePoint);
        FDataRow.RowAttributes.SeekErrors(this, TimePoint);
    }

    /// <summary>
    /// Rows with children use the header-without-caption string; leaf rows use the base empty
    /// caption.
    /// </summary>
    public override string GetEmptyCaption() {
    	string Result;
        if (HasChildren()) {
            Result = Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(AccountRowManagerStrings.Units.AccountRowManagerStrings), 
                    "AccountRowManagerStrings:HeaderWithoutCaption");
        }
        else Result = base.GetEmptyCaption();
        return Result;
    }

    /// <summary>
    /// Unlike GetCaption, this reads the data row in the requested language. Without a data row, it
    /// falls back to the current-language caption.
    /// </summary>
    public override string GetLanguageCaption([In]string Language) {
    	string Result;
        if (FDataRow != null)
            Result = FDataRow[Language];
        else Result = GetCaption();
        return Result;
    }

    /// <summary>
    /// Rows that don't allow accounts are drawn bold, and GetShowValues reports false for them.
    /// Account rows keep the base style.
    /// </summary>
    public override TFontStyles GetFontStyles() {
    	TFontStyles Result;
        if(!DataRow.AccountsAllowed())
            Result = TFontStyles.fsBold;
        else Result = base.GetFontStyles();
        return Result;
    }

    public override bool GetShowValues() {
    	return DataRow.AccountsAllowed();
    }

    /// <summary>
    /// The proxy holds the data row rather than this visual row, so the matching visual row can be
    /// looked up later through FindVisualDataRow.
    /// </summary>
    public override TCustomVisualRowProxy CreateRowProxy() {
    	return new TVisualRowProxy(DataRow);
    }

    /// <summary>
    /// Appends to Rows every child that is a value row. With Deep, it also descends into each child
    /// visual data row, so results come in pre-order. Rows is not cleared first, so repeated calls
    /// accumulate.
    /// </summary>
    public virtual void GetValueRows(TList Rows, [Optional, DefaultParameterValue(false)] bool Deep) {
        int FirstIndex = 0;
        TCustomVisualRow Row;
        int LastIndex = ChildCount - 1;
        int i = FirstIndex;
        if (LastIndex >= i)
            for (;true;i++) {
                Row = (TCustomVisualRow)(get_Children(i));
                if (Row.IsValueRow()) Rows.Add(Row);
                if(Deep && (Row is TCustomVisualDataRow))
                    ((TCustomVisualDataRow)Row).GetValueRows(Rows, Deep);
                if (i == LastIndex)
                    break;
            }
    }

    [Browsable(false)]
    public TCustomDataRow DataRow {
      get {
        return FDataRow;
      }
    }

    [Browsable(false)]
    public TVisualSumRow SumRow {
      get {
        return FSumRow;
      }
    }

    [Browsable(false)]
    public TVisualSumRow TotalSumRow {
      get {
        return FTotalSumRow;
      }
    }

    [Browsable(false)]
    public TList HiddenChildren {
      get {
        return FHiddenChildren;
      }
    }
  }


  [TUnitNameAttribute("CustomVisualRows")]
  public partial class TVisualSumRow : TCustomVisualRow {
    /// <summary>
    /// Selects whether this row reads the parent data row's total-sum or plain-sum caption, id and
    /// attributes.
    /// </summary>
    internal bool FTotalSum;
    /// <summary>
    /// Only ccChanged from the parent's data row matters, and it reports this sum row as changed.
    /// </summary>
    internal void ChangedNotification([In]TChangedCommand Command, [In]System.Object Sender, 
                                      [In]System.Object Data) {
        switch(Command) {
            case TChangedCommand.ccChanged:
                RowManager.NotifyObservers(TVisualRowManagerCommand.vrmcRowChanged, this);
            break;
        }
    }

    /// <summary>
    /// This relays changes like a data row does, but the attributes are null when the row has no
    /// parent. In that case only the base notification runs.
    /// </summary>
    internal protected override void VisualValuesChanged([In]TARMValues OldValues, [In]TARMValues NewValues) {
                TRowAttributeList Attributes = GetRowAttributes();
                if(Attributes != null)
                    Attributes.UpdateAttributeObservers(this, "", new TValueChangedNotification(RowManager.AttributeValueChangedNotification), 
                                                         OldValues, NewValues);
                base.VisualValuesChanged(OldValues, NewValues);
    }

    /// <summary>
    /// Without a parent there are no attributes. The parent is cast to a visual data row, and
    /// FTotalSum picks TotalSumRowAttributes or SumRowAttributes from its data row.
    /// </summary>
    internal protected override TRowAttributeList GetRowAttributes() {
    	TRowAttributeList Result;
        Result = null;
        if(Parent != null) {
            TCustomDataRow DataRow = ((TCustomVisualDataRow)Parent).DataRow;
            if (FTotalSum) Result = DataRow.TotalSumRowAttributes;
            else Result = DataRow.SumRowAttributes;
        }
        return Result;
    }

    internal protected override void SetRowAttributes([In]TRowAttributeList Value) {
        if(Parent != null) {
            TCustomDataRow DataRow = ((TCustomVisualDataRow)Parent).DataRow;
            if (FTotalSum) DataRow.TotalSumRowAttributes = Value;
            else DataRow.SumRowAttributes = Value;
        }
    }

    /// <summary>
    /// Without a parent the caption is an empty string; GetDataRowId below does the same for the
    /// id.
    /// </summary>
    internal protected override string GetCaption() {
    	string Result;
        if (Parent != null) {
            if (FTotalSum) Result = ((TCustomVisualDataRow)Parent).DataRow.get_TotalSumCaption(RowManager.Language);
            else Result = ((TCustomVisualDataRow)Parent).DataRow.get_SumCaption(RowManager.Language);
        }
        else Result = "";
        return Result;
    }

    internal protected override void SetCaption([In]string Value) {
        if (Parent != null) {
            if(FTotalSum)
                ((TCustomVisualDataRow)Parent).DataRow.set_TotalSumCaption(RowManager.Language, Value);
            else ((TCustomVisualDataRow)Parent).DataRow.set_SumCaption(RowManager.Language, Value);
        }
    }

    internal protected override string GetDataRowId() {
    	string Result;
        if (Parent != null) {
            if (FTotalSum) Result = ((TCustomVisualDataRow)Parent).DataRow.TotalSumId;
            else Result = ((TCustomVisualDataRow)Parent).DataRow.SumId;
        }
        else Result = "";
        return Result;
    }

    /// <summary>
    /// Subscribes to aParentRow's data row. The row itself is not attached under aParentRow here,
    /// since the base constructor receives only the manager.
    /// </summary>
    public TVisualSumRow([In]TCustomVisualRowManager aRowmanager, [In]TCustomVisualDataRow aParentRow, 
                         [In]bool aTotalSum) : base(aRowmanager, true) {
        FTotalSum = aTotalSum;
        aParentRow.DataRow.AddObserver(new TChangedNotification(ChangedNotification));
    }

    /// <summary>
    /// Clears only those parent sum references that still point to this row, then unsubscribes from
    /// the parent's data row. If the parent is not a visual data row, these steps are skipped.
    /// </summary>
    public override void Destroy() {
        if(!Disposed_) {
            FDestroying = true;
            if(Parent is TCustomVisualDataRow) {
                if(object.Equals(((TCustomVisualDataRow)Parent).FSumRow, this))
                    ((TCustomVisualDataRow)Parent).FSumRow = null;
                if(object.Equals(((TCustomVisualDataRow)Parent).FTotalSumRow, this))
                    ((TCustomVisualDataRow)Parent).FTotalSumRow = null;
                ((TCustomVisualDataRow)Parent).DataRow.RemoveObserver(new 
                             TChangedNotification(ChangedNotification)
                );
            }
            base.Destroy();
            Disposed_ = true;
        }
    }

    /// <summary>
    /// Same refresh as on data rows, except that nothing is updated when there are no attributes.
    /// </summary>
    public override void RefreshAttributeObservers([In]string AttributeId, 
                                                   [In]TValueChangedNotification Observer) {
        base.RefreshAttributeObservers(AttributeId, Observer);
        TRowAttributeList Attributes = RowAttributes;
        if(Attributes != null)
            Attributes.UpdateAttributeObservers(this, AttributeId, Observer, 
                                     AccountRowManagerTypes.Units.AccountRowManagerTypes.EmptyValues, 
                                     VisualValues);
    }

    /// <summary>
    /// Sum rows use the sum-without-caption string whether or not they have children.
    /// </summary>
    public override string GetEmptyCaption() {
    	return Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(AccountRowManagerStrings.Units.AccountRowManagerStrings), 
                    "AccountRowManagerStrings:SumWithoutCaption");
    }

    public override string GetLanguageCaption([In]string Language) {
    	string Result;
        if (Parent != null) {
            if (FTotalSum) Result = ((TCustomVisualDataRow)Parent).DataRow.get_TotalSumCaption(Language);
            else Result = ((TCustomVisualDataRow)Parent).DataRow.get_SumCaption(Language);
        }
        else Result = GetCaption();
        return Result;
    }

    /// <summary>
    /// Sum and total-sum rows are drawn italic.
    /// </summary>
    public override TFontStyles GetFontStyles() {
        return TFontStyles.fsItalic;
    }

    /// <summary>
    /// The proxy keeps the parent's data row and the total flag, which GetRow needs to find this
    /// sum row again.
    /// </summary>
    public override TCustomVisualRowProxy CreateRowProxy() {
    	return new TVisualSumRowProxy(((TCustomVisualDataRow)Parent).DataRow, FTotalSum);
    }

    [Browsable(false)]
    public bool TotalSum {
      get {
        return FTotalSum;
      }
    }
  }


  [TUnitNameAttribute("CustomVisualRows")]
  public abstract partial class TCustomVisualRowProxy {
    /// <summary>
    /// The data row this proxy stands for. FindVisualDataRow uses it when the caller gives no other
    /// data row.
    /// </summary>
    internal protected TCustomDataRow FDataRow;
    public abstract TCustomVisualRow GetRow(TCustomVisualRowManager RowManager);

    /// <summary>
    /// Walks the manager's rows from the first one, GetNextRow(null), and returns the first visual
    /// data row showing aDataRow. It returns null when the manager is null or no row matches.
    /// </summary>
    internal protected TCustomVisualDataRow FindVisualDataRow(TCustomVisualRowManager RowManager, 
                                       [Optional, DefaultParameterValue(null)] TCustomDataRow aDataRow) {
    	TCustomVisualDataRow Result = null;
        if(RowManager != null) {
            if (aDataRow == null) aDataRow = FDataRow;
            RowUnit.TRow Row = RowManager.GetNextRow(null);
            if(Row != null)
                do {
                    if((Row is TCustomVisualDataRow) && object.Equals(((TCustomVisualDataRow)Row).DataRow, aDataRow)) {
                        Result = (TCustomVisualDataRow)(Row);
                        break;
                    }
                    Row = RowManager.GetNextRow(Row);
                } while(Row != null);
        }
        return Result;
    }

    public TCustomVisualRowProxy(TCustomDataRow aDataRow) {
        FDataRow = aDataRow;
    }

    public void Free() {TObjectHelper.Free(this);}
  [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
  public __na21253d601aa31a4612b438b ClassType() {return TObjectHelper.ClassType(this);}
  [TMethodAttribute(4)]
  public static string ClassName(MetaClass Self) {return TObjectHelper.ClassName(Self);}
  [TMethodAttribute(4)]
  public static bool ClassNameIs(MetaClass Self, [In]string Name) {return TObjectHelper.ClassNameIs(Self, Name);}
  [TMethodAttribute(4)]
  [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
  public static __na21253d601aa31a4612b438b ClassParent(MetaClass Self) {return TObjectHelper.ClassParent(Self);}
  [TMethodAttribute(4)]
  public static System.Type ClassInfo(MetaClass Self) {return TObjectHelper.ClassInfo(Self);}
  [TMethodAttribute(4)]
  public static bool InheritsFrom(MetaClass Self, __na21253d601aa31a4612b438b AClass) {return TObjectHelper.InheritsFrom(Self, AClass);}
  [TMethodAttribute(4)]
  public static System.Reflection.MemberInfo MethodAddress(MetaClass Self, [In]string AName) {return TObjectHelper.MethodAddress(Self, AName);}
  [TMethodAttribute(4)]
  public static string MethodName(MetaClass Self, System.Reflection.MemberInfo ACode) {return TObjectHelper.MethodName(Self, ACode);}
  public object FieldAddress([In]string AName) {return TObjectHelper.FieldAddress(this, AName);}
  public void Dispatch(ref object Message) {TObjectHelper.Dispatch(this, ref Message);}
  }


  [TUnitNameAttribute("CustomVisualRows")]
  public class TVisualSumRowProxy : TCustomVisualRowProxy {
    internal bool FTotalSum;

    public TVisualSumRowProxy(TCustomDataRow aDataRow, bool aTotalSum) : 
            base(aDataRow) {
        FTotalSum = aTotalSum;
    }

    /// <summary>
    /// Finds the visual data row for the stored data row, then the first child sum row whose total
    /// flag matches. If no such child exists, the visual data row itself is returned; if that row
    /// is not found, the result is null.
    /// </summary>
    public override TCustomVisualRow GetRow(TCustomVisualRowManager RowManager) {
    	TCustomVisualRow Result;
        Result = FindVisualDataRow(RowManager);
        if(Result != null) {
            int FirstIndex = 0;
            int LastIndex = Result.ChildCount - 1;
            int i = FirstIndex;
            if (LastIndex >= i)
                for (;true;i++) {
                    if((Result.get_Children(i) is TVisualSumRow) && (((TVisualSumRow)(Result.get_Children(i))).TotalSum == FTotalSum)) {
                        Result = (TCustomVisualRow)(Result.get_Children(i));
                        break;
                    }
                    if (i == LastIndex)
                        break;
                }
        }
        return Result;
    }
  }


  [TUnitNameAttribute("CustomVisualRows")]
  public partial class TSavedRowData {
    /// <summary>
    /// Expansion state that PostRebuildRow restores for the row whose data row id this entry is
    /// stored under in the manager.
    /// </summary>
    public bool Expanded;

    public void Free() {TObjectHelper.Free(this);}
  [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
  public __na21253d601aa31a4612b438b ClassType() {return TObjectHelper.ClassType(this);}
  [TMethodAttribute(4)]
  public static string ClassName(MetaClass Self) {return TObjectHelper.ClassName(Self);}
  [TMethodAttribute(4)]
  public static bool ClassNameIs(MetaClass Self, [In]string Name) {return TObjectHelper.ClassNameIs(Self, Name);}
  [TMethodAttribute(4)]
  [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
  public static __na21253d601aa31a4612b438b ClassParent(MetaClass Self) {return TObjectHelper.ClassParent(Self);}
  [TMethodAttribute(4)]
  public static System.Type ClassInfo(MetaClass Self) {return TObjectHelper.ClassInfo(Self);}
  [TMethodAttribute(4)]
  public static bool InheritsFrom(MetaClass Self, __na21253d601aa31a4612b438b AClass) {return TObjectHelper.InheritsFrom(Self, AClass);}
  [TMethodAttribute(4)]
  public static System.Reflection.MemberInfo MethodAddress(MetaClass Self, [In]string AName) {return TObjectHelper.MethodAddress(Self, AName);}
  [TMethodAttribute(4)]
  public static string MethodName(MetaClass Self, System.Reflection.MemberInfo ACode) {return TObjectHelper.MethodName(Self, ACode);}
  public object FieldAddress([In]string AName) {return TObjectHelper.FieldAddress(this, AName);}
  public void Dispatch(ref object Message) {TObjectHelper.Dispatch(this, ref Message);}
  }
}
