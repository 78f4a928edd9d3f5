/*
 * Describes the columns a tree grid of account rows can show, and lets each grid node read and
 * write cell values for those columns. A TAvailableColumnInfo is either attribute-backed (an
 * attribute, or one metadata slot of it) or a computed year-value column, and it stores its
 * visibility and width in the TMEPSettings store under a per-column ident. A TARMTreeGridNode is
 * bound to one visual row and keeps one hidden flag per grid column. Slot 0 is always the caption
 * column, so column data must be added in the grid's column order for ColIndex to line up. The
 * Get/Set data methods choose the source from the column descriptor: row attribute, attribute
 * metadata, VisualValues or cash-flow AdjustValues.
 */
using System;
using System.Reflection;
using Borland.Delphi;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Vcl.Units;
using AccountRowManagerTreeFrameUnit.Units;
using System.Runtime.CompilerServices;

namespace AccountRowManagerTreeFrameUnit
{
    /// <summary>
    /// Attribute-backed columns have a non-empty AttributeId and ColumnType actNone. Computed
    /// columns have an empty AttributeId and take their value from ColumnType and YearIndex. The
    /// two parameterised constructors build these two shapes.
    /// </summary>
    public class TAvailableColumnInfo
    {
        public String AttributeId = String.Empty;
        public RowAttributeUnit.TRowAttributeDataKind DataKind;
        /// <summary>
        /// Holds -1 for computed columns. For metadata columns it selects the metadata slot passed
        /// to GetValue/SetValue.
        /// </summary>
        public int MetaDataIndex;
        public bool IsMetaDataColumn;
        public TAvailableColumnType ColumnType;
        /// <summary>
        /// Indexes Row.VisualValues or CashFlowRow.AdjustValues for actValue and
        /// actCashFlowAdjustValue columns. The attribute constructor sets it to 0.
        /// </summary>
        public int YearIndex;
        public String Caption = String.Empty;
        public int TagValue;
        public int DefaultWidth;
        /// <summary>
        /// No constructor sets this, so it stays false until InitVisible or ToggleVisible assigns
        /// it.
        /// </summary>
        public bool Visible;
        public RowAttributeUnit.TRowAttributeVisualOptions VisualOptions;

        /// <summary>
        /// Builds the prefix for the settings value names. For example, AttributeId "Acct" with
        /// metadata index 2 gives "Acct2", and a plain attribute column gives "Acct". With no
        /// AttributeId, Caption is used instead, so computed columns need a distinct Caption before
        /// any settings call.
        /// </summary>
        internal String GetRegistryIdentStr()
        {
            String result = default;
            if (!String.IsNullOrEmpty(AttributeId))
            {
                if (IsMetaDataColumn)
                {
                    result = AttributeId + SysUtils.IntToStr(MetaDataIndex);
                }
                else
                {
                    result = AttributeId;
                }

            }
            else
            {
                result = Caption;
            }

            return result;
        }
        /// <summary>
        /// Width, data kind and visual options come from MetaData at DataIndex when the column is a
        /// metadata column, and from the attribute otherwise. MetaData is only dereferenced in the
        /// metadata branch. Caption is left empty here.
        /// </summary>
        public TAvailableColumnInfo(CustomVisualRows.TColumnInfo ColumnInfo, int aTagValue, RowAttributeUnit.IRowAttributeMetaData MetaData)
        {
            AttributeId = ColumnInfo.Attribute.GetId();
            IsMetaDataColumn = ColumnInfo.IsMetadataColumn;
            MetaDataIndex = ColumnInfo.DataIndex;

            if (IsMetaDataColumn == true)
            {
                DataKind = MetaData.GetDataKind(MetaDataIndex);
                DefaultWidth = MetaData.GetColumnWidth(MetaDataIndex);
                VisualOptions = MetaData.GetVisualOptions(MetaDataIndex);
            }
            else
            {
                DataKind = ColumnInfo.Attribute.GetDataKind();
                DefaultWidth = ColumnInfo.Attribute.GetColumnWidth();
                VisualOptions = ColumnInfo.Attribute.GetVisualOptions();
            }

            TagValue = aTagValue;
            ColumnType = TAvailableColumnType.actNone;
            YearIndex = 0;
        }
        /// <summary>
        /// Builds a computed column with no attribute. DataKind becomes radkNothing and
        /// MetaDataIndex -1, so GetRegistryIdentStr falls back to Caption, which this constructor
        /// does not set.
        /// </summary>
        public TAvailableColumnInfo(int aTagValue, TAvailableColumnType aColumnType, int aYearIndex, int aDefaultWidth, RowAttributeUnit.TRowAttributeVisualOptions aVisualOptions)
        {
            TagValue = aTagValue;
            DefaultWidth = aDefaultWidth;
            ColumnType = aColumnType;
            YearIndex = aYearIndex;
            VisualOptions = aVisualOptions;
            AttributeId = "";
            DataKind = RowAttributeUnit.TRowAttributeDataKind.radkNothing;
            MetaDataIndex = -1;
            IsMetaDataColumn = false;
        }
        /// <summary>
        /// Leaves every field at its initialiser or default: empty AttributeId and Caption, zero
        /// indexes and width, Visible false.
        /// </summary>
        public TAvailableColumnInfo()
        {
        }
        /// <summary>
        /// Reads "&lt;ident&gt; Visible" from settings and defaults to true when the value is
        /// absent. With an empty key or at design time the column is simply visible and settings
        /// are not touched.
        /// </summary>
        public void InitVisible(String KeyToRegistry, bool InDesign)
        {
            if ((!String.IsNullOrEmpty(KeyToRegistry)) && (!InDesign))
            {
                Visible = CYVEVIASettingsUnit.TMEPSettings.GetInstance().ReadBool(KeyToRegistry, (GetRegistryIdentStr() + " Visible"), true, false);
            }
            else
            {
                Visible = true;
            }

        }
        /// <summary>
        /// Follows the same rule as InitVisible for "&lt;ident&gt; Width", falling back to
        /// DefaultWidth. DefaultWidth itself is never changed here, so a saved width overrides it
        /// only through this read.
        /// </summary>
        public int GetWidth(String KeyToRegistry, bool InDesign)
        {
            int result = default;
            if ((!String.IsNullOrEmpty(KeyToRegistry)) && (!InDesign))
            {
                result = CYVEVIASettingsUnit.TMEPSettings.GetInstance().ReadInteger(KeyToRegistry, (GetRegistryIdentStr() + " Width"), DefaultWidth, false);
            }
            else
            {
                result = DefaultWidth;
            }

            return result;
        }
        /// <summary>
        /// The in-memory flag flips in every case. The new value is written to settings only when a
        /// key is given and not at design time, so without a key the toggle is lost once the object
        /// goes away.
        /// </summary>
        public void ToggleVisible(String KeyToRegistry, bool InDesign)
        {
            Visible = !Visible;
            if ((!String.IsNullOrEmpty(KeyToRegistry)) && (!InDesign))
            {
                CYVEVIASettingsUnit.TMEPSettings.GetInstance().WriteBool(KeyToRegistry, (GetRegistryIdentStr() + " Visible"), Visible, false);
            }

        }
        /// <summary>
        /// Stores the width only; it does not update DefaultWidth. The next GetWidth with the same
        /// key and ident returns aWidth.
        /// </summary>
        public void SaveWidth(String KeyToRegistry, bool InDesign, int aWidth)
        {
            if ((!String.IsNullOrEmpty(KeyToRegistry)) && (!InDesign))
            {
                CYVEVIASettingsUnit.TMEPSettings.GetInstance().WriteInteger(KeyToRegistry, (GetRegistryIdentStr() + " Width"), aWidth, false);
            }

        }
        /// <summary>
        /// Compares all eleven fields, Visible and Caption included. The same column with different
        /// visibility therefore counts as unequal. Compare must not be null, since its fields are
        /// read directly.
        /// </summary>
        public bool Equal(TAvailableColumnInfo Compare)
        {
            return ((((((((((AttributeId == Compare.AttributeId) && (DataKind == Compare.DataKind)) && (MetaDataIndex == Compare.MetaDataIndex)) && (IsMetaDataColumn == Compare.IsMetaDataColumn)) && (ColumnType == Compare.ColumnType)) && (YearIndex == Compare.YearIndex)) && (Caption == Compare.Caption)) && (TagValue == Compare.TagValue)) && (DefaultWidth == Compare.DefaultWidth)) && (Visible == Compare.Visible)) && (VisualOptions == Compare.VisualOptions);
        }

        /// <summary>
        /// This and the members that follow delegate to TObjectHelper, giving the class the
        /// Delphi-style object methods.
        /// </summary>
        public void Free()
        {
            TObjectHelper.Free(this);
        }

        public Type ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        public static String ClassName(Type Self)
        {
            return TObjectHelper.ClassName(Self);
        }
        public static bool ClassNameIs(Type Self, [In] String Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }
        public static Type ClassParent(Type Self)
        {
            return TObjectHelper.ClassParent(Self);
        }
        public static Type ClassInfo(Type Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }
        public static bool InheritsFrom(Type Self, Type AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }
        public static MemberInfo MethodAddress(Type Self, [In] String AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }
        public static String MethodName(Type Self, MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }

        public object FieldAddress([In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

    }

    /// <summary>
    /// Grid node bound to one visual row. FColumnDataList runs parallel to the grid columns and
    /// decides which cells are inert. The typed Get/Set methods route each cell to the row's data
    /// according to the column descriptor.
    /// </summary>
    public class TARMTreeGridNode : MvModelUnit.TTreeGridNode
    {
        /// <summary>
        /// Per-cell state for one grid column of this node. Only the Hidden flag is kept.
        /// </summary>
        internal class TRowColumnData
        {
            public bool Hidden;

            public TRowColumnData(bool aHidden)
            {
                Hidden = aHidden;
            }

            public void Free()
            {
                TObjectHelper.Free(this);
            }

            public Type ClassType()
            {
                return TObjectHelper.ClassType(this);
            }

            public static String ClassName(Type Self)
            {
                return TObjectHelper.ClassName(Self);
            }
            public static bool ClassNameIs(Type Self, [In] String Name)
            {
                return TObjectHelper.ClassNameIs(Self, Name);
            }
            public static Type ClassParent(Type Self)
            {
                return TObjectHelper.ClassParent(Self);
            }
            public static Type ClassInfo(Type Self)
            {
                return TObjectHelper.ClassInfo(Self);
            }
            public static bool InheritsFrom(Type Self, Type AClass)
            {
                return TObjectHelper.InheritsFrom(Self, AClass);
            }
            public static MemberInfo MethodAddress(Type Self, [In] String AName)
            {
                return TObjectHelper.MethodAddress(Self, AName);
            }
            public static String MethodName(Type Self, MemberInfo ACode)
            {
                return TObjectHelper.MethodName(Self, ACode);
            }

            public object FieldAddress([In] string AName)
            {
                return TObjectHelper.FieldAddress(this, AName);
            }

            public void Dispatch(ref object Message)
            {
                TObjectHelper.Dispatch(this, ref Message);
            }

        }

        /// <summary>
        /// Owns the TRowColumnData entries. Index i matches grid column i, and entry 0 is the
        /// caption column.
        /// </summary>
        internal TObjectList FColumnDataList = default;
        /// <summary>
        /// Must be assigned before any Get/Set data call, because every path dereferences Row and
        /// the constructor leaves it null.
        /// </summary>
        public CustomVisualRows.TCustomVisualRow Row = default;

        /// <summary>
        /// Looks up metadata by attribute id through the row's manager chain. The data methods
        /// treat a null result as "nothing to read or write".
        /// </summary>
        internal RowAttributeUnit.IRowAttributeMetaData GetMetaData([In] String AttrId)
        {
            return Row.RowManager.DataRowManager.RowAttributesMetaData[AttrId];
        }
        internal void AddCaptionColumn()
        {
            AddColumnData(false);
        }

        /// <summary>
        /// The caption slot is added at once so that index 0 exists and is visible before any value
        /// columns are appended.
        /// </summary>
        public TARMTreeGridNode(RowUnit.TCustomRowManager aRowManager) : base(aRowManager)
        {
            FColumnDataList = new TObjectList();
            AddCaptionColumn();
        }
        /// <summary>
        /// The Disposed_ guard makes a second Destroy call a no-op, so the list is freed only once.
        /// </summary>
        public override void Destroy()
        {
            if (!Disposed_)
            {
                FColumnDataList.Free();
                base.Destroy();
                Disposed_ = true;
            }

        }
        /// <summary>
        /// Re-adds the caption slot after clearing, so index 0 remains the visible caption column
        /// and later columns keep their positions.
        /// </summary>
        public void ClearColumns()
        {
            FColumnDataList.Clear();
            AddCaptionColumn();
        }
        public void AddColumnData(bool aHidden)
        {
            FColumnDataList.Add(new TARMTreeGridNode.TRowColumnData(aHidden));
        }
        public void AddHiddenColumn()
        {
            FColumnDataList.Add(new TARMTreeGridNode.TRowColumnData(true));
        }
        /// <summary>
        /// Hidden unless the index is inside the list and its flag is false. For example, with only
        /// the caption slot (Count 1), ColIndex 3 counts as hidden, so data calls for columns that
        /// were never added do nothing.
        /// </summary>
        public bool IsColumnHidden(int ColIndex)
        {
            return !((ColIndex < FColumnDataList.Count) && (!((TARMTreeGridNode.TRowColumnData)FColumnDataList[ColIndex]).Hidden));
        }
        /// <summary>
        /// Returns "" for hidden columns, for missing metadata and for Null values. Otherwise it
        /// returns VarToStr of the value. The attribute branch calls Attr.GetValue with no check,
        /// so the row must contain that attribute.
        /// </summary>
        public String GetStringData(int ColIndex, TAvailableColumnInfo ColumnInfo)
        {
            String result = "";

            if (!IsColumnHidden(ColIndex))
            {
                RowAttributeUnit.IRowAttribute Attr = Row.RowAttributes.ContainsId(ColumnInfo.AttributeId);
                if (ColumnInfo.IsMetaDataColumn)
                {
                    RowAttributeUnit.IRowAttributeMetaData MetaData = GetMetaData(ColumnInfo.AttributeId);
                    if (MetaData != null)
                    {
                        object TheValue = MetaData.GetValue(Row.RowManager.Language, Row, Attr, ColumnInfo.MetaDataIndex, false);
                        if (!Variants.VarIsNull(TheValue))
                        {
                            result = Variants.VarToStr(TheValue);
                        }

                    }

                }
                else
                {
                    object TheValue = Attr.GetValue(Row.RowManager.Language, Row);
                    if (!Variants.VarIsNull(TheValue))
                    {
                        result = Variants.VarToStr(TheValue);
                    }

                }

            }

            return result;
        }
        /// <summary>
        /// Writes through metadata at MetaDataIndex or directly to the attribute. Hidden columns
        /// and missing metadata make the call do nothing without any error.
        /// </summary>
        public void SetStringData(int ColIndex, TAvailableColumnInfo ColumnInfo, [In] String Value)
        {
            if (!IsColumnHidden(ColIndex))
            {
                RowAttributeUnit.IRowAttribute Attr = Row.RowAttributes.ContainsId(ColumnInfo.AttributeId);
                if (ColumnInfo.IsMetaDataColumn)
                {
                    RowAttributeUnit.IRowAttributeMetaData MetaData = GetMetaData(ColumnInfo.AttributeId);
                    if (MetaData != null)
                    {
                        MetaData.SetValue(Row.RowManager.Language, Row, Attr, ColumnInfo.MetaDataIndex, Value);
                    }

                }
                else
                {
                    Attr.SetValue(Row.RowManager.Language, Row, Value);
                }

            }

        }
        /// <summary>
        /// TheValue starts as Null, so hidden columns, missing metadata and any value whose variant
        /// type is not boolean all yield false.
        /// </summary>
        public bool GetBoolData(int ColIndex, TAvailableColumnInfo ColumnInfo)
        {
            bool result = default;
            object TheValue = Variants.Null();

            if (!IsColumnHidden(ColIndex))
            {
                RowAttributeUnit.IRowAttribute Attr = Row.RowAttributes.ContainsId(ColumnInfo.AttributeId);
                if (ColumnInfo.IsMetaDataColumn)
                {
                    RowAttributeUnit.IRowAttributeMetaData MetaData = GetMetaData(ColumnInfo.AttributeId);
                    if (MetaData != null)
                    {
                        TheValue = MetaData.GetValue(Row.RowManager.Language, Row, Attr, ColumnInfo.MetaDataIndex, false);
                    }

                }
                else
                {
                    TheValue = Attr.GetValue(Row.RowManager.Language, Row);
                }

            }

            // Only a true boolean variant is accepted. A string such as "True" or a number is not
            // converted and gives false.
            if (Variants.VarType(TheValue) == Variants.varBoolean)
            {
                result = (bool)TheValue;
            }
            else
            {
                result = false;
            }

            return result;
        }
        public void SetBoolData(int ColIndex, TAvailableColumnInfo ColumnInfo, [In] bool Value)
        {
            if (!IsColumnHidden(ColIndex))
            {
                RowAttributeUnit.IRowAttribute Attr = Row.RowAttributes.ContainsId(ColumnInfo.AttributeId);
                if (ColumnInfo.IsMetaDataColumn)
                {
                    RowAttributeUnit.IRowAttributeMetaData MetaData = GetMetaData(ColumnInfo.AttributeId);
                    if (MetaData != null)
                    {
                        MetaData.SetValue(Row.RowManager.Language, Row, Attr, ColumnInfo.MetaDataIndex, Value);
                    }

                }
                else
                {
                    Attr.SetValue(Row.RowManager.Language, Row, Value);
                }

            }

        }
        /// <summary>
        /// Hidden columns give 0. Otherwise ColumnType selects the source, and any ColumnType with
        /// no case below also leaves the result at 0.
        /// </summary>
        public double GetFloatData(int ColIndex, TAvailableColumnInfo ColumnInfo)
        {
            double result = default;

            if (!IsColumnHidden(ColIndex))
            {
                CashFlowRows.TCashFlowRow CashFlowRow = default;
                RowAttributeUnit.IRowAttribute Attr = default;
                RowAttributeUnit.IRowAttributeMetaData MetaData = default;
                switch (ColumnInfo.ColumnType)
                {
                    case TAvailableColumnType.actNone:
                        Attr = Row.RowAttributes.ContainsId(ColumnInfo.AttributeId);
                        if (ColumnInfo.IsMetaDataColumn)
                        {
                            MetaData = GetMetaData(ColumnInfo.AttributeId);
                            if (MetaData != null)
                            {
                                result = Convert.ToDouble(MetaData.GetValue(Row.RowManager.Language, Row, Attr, ColumnInfo.MetaDataIndex, false));
                            }

                        }
                        else
                        {
                            result = Convert.ToDouble(Attr.GetValue(Row.RowManager.Language, Row));
                        }

                        break;
                    case TAvailableColumnType.actValue:
                        result = (double)Row.VisualValues[ColumnInfo.YearIndex];
                        break;
                    case TAvailableColumnType.actChangedValue:
                        // Ignores YearIndex and always subtracts slot 1 from slot 0. For example,
                        // VisualValues[0]=150 and VisualValues[1]=100 give 50.
                        result = (double)(Row.VisualValues[0] - Row.VisualValues[1]);
                        break;
                    case TAvailableColumnType.actCashFlowAdjustValue:
                        // Assumes the row is a TCashFlowVisualRow whose DataRow is a TCashFlowRow.
                        // Any other row type throws an InvalidCastException here.
                        CashFlowRow = (CashFlowRows.TCashFlowRow)((CashFlowVisualRows.TCashFlowVisualRow)Row).DataRow;
                        result = (double)CashFlowRow.AdjustValues[ColumnInfo.YearIndex];
                        break;
                }
            }

            return result;
        }
        /// <summary>
        /// Mirrors GetFloatData, except that actChangedValue has no case. Writes to such a column
        /// are dropped, because the value is derived from two stored slots.
        /// </summary>
        public void SetFloatData(int ColIndex, TAvailableColumnInfo ColumnInfo, [In] double Value)
        {
            if (!IsColumnHidden(ColIndex))
            {
                CashFlowRows.TCashFlowRow CashFlowRow = default;
                RowAttributeUnit.IRowAttribute Attr = default;
                RowAttributeUnit.IRowAttributeMetaData MetaData = default;
                switch (ColumnInfo.ColumnType)
                {
                    case TAvailableColumnType.actNone:
                        Attr = Row.RowAttributes.ContainsId(ColumnInfo.AttributeId);
                        if (ColumnInfo.IsMetaDataColumn)
                        {
                            MetaData = GetMetaData(ColumnInfo.AttributeId);
                            if (MetaData != null)
                            {
                                MetaData.SetValue(Row.RowManager.Language, Row, Attr, ColumnInfo.MetaDataIndex, Value);
                            }

                        }
                        else
                        {
                            Attr.SetValue(Row.RowManager.Language, Row, Value);
                        }

                        break;
                    case TAvailableColumnType.actValue:
                        // The double is converted to Currency before it is stored in the row's
                        // year slot.
                        Row.VisualValues[ColumnInfo.YearIndex] = (Currency)Value;
                        break;
                    case TAvailableColumnType.actCashFlowAdjustValue:
                        CashFlowRow = (CashFlowRows.TCashFlowRow)((CashFlowVisualRows.TCashFlowVisualRow)Row).DataRow;
                        CashFlowRow.AdjustValues[ColumnInfo.YearIndex] = (Currency)Value;
                        break;
                }
            }

        }

        /// <summary>
        /// Forces the static constructor of the unit class to run before this node type is first
        /// used, so that the unit's initialisation happens first.
        /// </summary>
        static TARMTreeGridNode()
        {
            RuntimeHelpers.RunClassConstructor(typeof(AccountRowManagerTreeFrameUnit.Units.AccountRowManagerTreeFrameUnit).TypeHandle);
        }
    }
}
