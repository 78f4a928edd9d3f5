/*
 * Base for export fact values that form a tree: a tuple value holds one child value per child of
 * its element setting, and a value's dimension array is sized to its primary item's dimensions.
 * Subclasses supply the concrete child type through CreateChild and the child list through
 * GetChildValues. Setting ExportElementSetting shapes a value. Save writes it to an XML node, and
 * the CreateOnLoad constructor reads that same layout back. Assign makes a deep copy, while
 * CopyFromOtherTaxonomy copies data into a value that already has a matching shape.
 * TXbrlValueBaseList keeps values in an unsorted object list and saves and loads them as a series
 * of item nodes.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Borland.Vcl;
using XbrlPackageTypes;
using XbrlExportElementSettingUnit;
using SortedObjectListUnit;
using SysUtils = Borland.Vcl.Units.SysUtils;

namespace XbrlValueBaseUnit
{
    public abstract partial class TXbrlValueBase : TXbrlBaseObject, IXbrlValueBase, IDisposable
    {
        /// <summary>
        /// Its single member only fills the optional trailing parameter that sets the load
        /// constructor apart from the setting constructor.
        /// </summary>
        public enum LoadMarker : byte
        {
            Default = 0
        }

        internal TXbrlExportElementSetting FExportElementSetting;
        /// <summary>
        /// One string per dimension of the primary item; SetExportElementSetting sizes it, and it
        /// may be null until then.
        /// </summary>
        internal string[] FDimensionValues;
        internal TXbrlPeriod FPeriod;
        internal bool FStartPeriod;
        internal TXbrlDecimals FDecimals;
        internal string FUnitRef;
        internal bool FJoinDuplicates;

        /// <summary>
        /// Save and CopyFromOtherTaxonomy test this field for null directly, while the other paths
        /// reach the list through ChildValues, which calls GetChildValues.
        /// </summary>
        protected internal TXbrlValueBaseList FChildValues;
        protected internal bool Disposed_;

        protected internal abstract TXbrlValueBaseList GetChildValues();
        protected internal abstract TXbrlValueBase CreateChild(TXbrlExportElementSetting aElementSetting);

        public TXbrlValueBase(TXbrlExportElementSetting aElementSetting)
        {
            // Goes through the property so that SetExportElementSetting builds the children and
            // the dimension array.
            ExportElementSetting = aElementSetting;
            FDecimals = TXbrlDecimals.d0;
        }

        [Borland.Delphi.TIdentifier("CreateOnLoad")]
        public TXbrlValueBase(IXMLNode aNode, LoadMarker marker = LoadMarker.Default)
        {
            IXMLNode tNode;
            int I;

            tNode = aNode.GetChildNodes().FindNode("child-list");
            if (tNode != null)
                ChildValues.Load(tNode);

            tNode = aNode.GetChildNodes().FindNode("dim-list");
            if (tNode != null)
            {
                // The count attribute, clamped at 0, sizes the array before the v nodes are stored
                // in document order.
                Array.Resize(ref FDimensionValues, Math.Max(0, SysUtils.StrToInt(Convert.ToString(tNode.GetAttribute("count")))));
                tNode = tNode.GetChildNodes().First();
                I = 0;
                if (tNode != null)
                    do
                    {
                        FDimensionValues[I] = tNode.GetText();
                        I++;
                        tNode = tNode.NextSibling();
                    } while (tNode != null);
            }

            FPeriod = (TXbrlPeriod)SysUtils.StrToInt(aNode.GetChildNodes().GetNode("p").GetText());
            tNode = aNode.GetChildNodes().FindNode("sp");
            // A missing sp node, or any text other than "1", loads as false.
            FStartPeriod = (tNode != null) && (tNode.GetText() == "1");
            FDecimals = (TXbrlDecimals)SysUtils.StrToInt(aNode.GetChildNodes().GetNode("d").GetText());
            FUnitRef = aNode.GetChildNodes().GetNode("u").GetText();
            FJoinDuplicates = aNode.GetChildNodes().GetNode("j").GetText() == "1";
        }

        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                Borland.Delphi.TObjectHelper.Free(FChildValues);
                Disposed_ = true;
            }
        }

        public TXbrlValueBase CreateCopy()
        {
            // CreateChild gives an object of the subclass's type for the same setting, and Assign
            // then replaces its contents with deep copies from this value.
            TXbrlValueBase Result = CreateChild(FExportElementSetting);
            Result.Assign(this);
            return Result;
        }

        public virtual void Save(IXMLNode aNode)
        {
            IXMLNode tNode;
            int I;
            int tCount;

            // Children are written only when the field holds a list, and dim-list only when there
            // is at least one entry, so null and empty dimension arrays save alike. Two
            // dimensions, for example, give a dim-list with count="2" and two v nodes.
            if (FChildValues != null)
                FChildValues.Save(aNode.AddChild("child-list", -1));

            if (FDimensionValues == null)
                tCount = 0;
            else
                tCount = FDimensionValues.Length;
            if (tCount > 0)
            {
                tNode = aNode.AddChild("dim-list", -1);
                tNode.SetAttribute("count", SysUtils.IntToStr(tCount));
                for (I = 0; I < tCount; I++)
                    tNode.AddChild("v", -1).SetNodeValue(FDimensionValues[I]);
            }

            // Enums are stored as their integer values, and sp and j as 1 or 0, matching the "1"
            // tests on load.
            aNode.AddChild("p", -1).SetNodeValue(SysUtils.IntToStr((sbyte)FPeriod));
            aNode.AddChild("sp", -1).SetNodeValue((sbyte)(FStartPeriod ? 1 : 0));
            aNode.AddChild("d", -1).SetNodeValue(SysUtils.IntToStr((sbyte)FDecimals));
            aNode.AddChild("u", -1).SetNodeValue(FUnitRef);
            aNode.AddChild("j", -1).SetNodeValue((sbyte)(FJoinDuplicates ? 1 : 0));
        }

        /// <summary>
        /// Deep copy: the old children are freed, and each source child is rebuilt through
        /// CreateChild and its own Assign. Only the element setting reference is shared with the
        /// source.
        /// </summary>
        public virtual void Assign(TXbrlValueBase Source)
        {
            int I;
            TXbrlValueBase tChild;

            FExportElementSetting = Source.FExportElementSetting;
            Borland.Delphi.TObjectHelper.Free(FChildValues);
            FChildValues = null;
            if (Source.ChildValues != null)
                for (I = 0; I < Source.ChildValues.Count; I++)
                {
                    tChild = CreateChild(Source.ChildValues[I].ExportElementSetting);
                    tChild.Assign(Source.ChildValues[I]);
                    ChildValues.Add(tChild);
                }
            // Sized to the source length, or 0 when the source has none, before the strings are
            // copied over.
            Array.Resize(ref FDimensionValues, Source.DimensionValues == null ? 0 : Source.DimensionValues.Length);
            for (I = 0; I < FDimensionValues.Length; I++)
                FDimensionValues[I] = Source.DimensionValues[I];

            FPeriod = Source.FPeriod;
            FStartPeriod = Source.FStartPeriod;
            FDecimals = Source.FDecimals;
            FUnitRef = Source.UnitRef;
            FJoinDuplicates = Source.FJoinDuplicates;
        }

        /// <summary>
        /// Copies data only and keeps this value's own element setting. Both values need children
        /// or both none, the same child count, and the same dimension count, or an exception is
        /// raised. Children are matched by index and copied recursively.
        /// </summary>
        public virtual void CopyFromOtherTaxonomy(TXbrlValueBase Source)
        {
            int I;
            int tOwnLength;
            int tSourceLength;

            if (((FChildValues != null) && (Source.FChildValues == null)) ||
                ((FChildValues == null) && (Source.FChildValues != null)))
                throw new Exception("TXbrlValueBase.CopyFromOtherTaxonomy: Childvalues different.");
            if (Source.ChildValues != null)
            {
                if (ChildValues.Count != Source.ChildValues.Count)
                    throw new Exception("TXbrlValueBase.CopyFromOtherTaxonomy: Childvalues count different.");

                // Each level is checked just before it is copied, so a mismatch found in a later
                // child leaves the earlier children already overwritten.
                for (I = 0; I < Source.ChildValues.Count; I++)
                    ChildValues[I].CopyFromOtherTaxonomy(Source.ChildValues[I]);
            }

            tOwnLength = FDimensionValues == null ? 0 : FDimensionValues.Length;
            tSourceLength = Source.DimensionValues == null ? 0 : Source.DimensionValues.Length;
            if (tOwnLength != tSourceLength)
                throw new Exception("TXbrlValueBase.CopyFromOtherTaxonomy: DimensionValues length different.");
            for (I = 0; I < tSourceLength; I++)
                FDimensionValues[I] = Source.DimensionValues[I];

            FPeriod = Source.FPeriod;
            FStartPeriod = Source.FStartPeriod;
            FDecimals = Source.FDecimals;
            FUnitRef = Source.UnitRef;
            FJoinDuplicates = Source.FJoinDuplicates;
        }

        protected internal virtual void SetExportElementSetting(TXbrlExportElementSetting Value)
        {
            int I;

            // A null setting is stored and leaves children and dimensions as they were.
            FExportElementSetting = Value;
            if (FExportElementSetting != null)
            {
                if (FExportElementSetting.Kind == TXbrlExportElementKind.eekTuple)
                {
                    // Appends one child per child of the tuple's setting to the current child
                    // list, each of them shaped by its own setting through CreateChild.
                    for (I = 0; I < FExportElementSetting.Children.Count; I++)
                    {
                        this.ChildValues.Add(this.CreateChild(FExportElementSetting.Children[I]));
                    }
                }
                else
                {
                    Borland.Delphi.TObjectHelper.Free(FChildValues);
                    FChildValues = null;
                }

                // Array.Resize keeps the existing entries up to the new length; without a primary
                // item the array becomes empty.
                if (FExportElementSetting.PrimaryItem != null)
                    Array.Resize(ref FDimensionValues, FExportElementSetting.PrimaryItem.Dimensions.Count);
                else
                    Array.Resize(ref FDimensionValues, 0);
            }
        }

        /// <summary>
        /// Formats a number in fixed notation with as many decimals as the Decimals property gives,
        /// where dINF counts as 0. Values outside the listed cases throw. For example, d2 and
        /// 1234.5 give "1234.50".
        /// </summary>
        protected internal string FloatToString(double Value)
        {
            int tDecimal;
            string tOldDecimalSeparator;
            string Result;

            switch (Decimals)
            {
                case TXbrlDecimals.dINF: tDecimal = 0; break;
                case TXbrlDecimals.d0: tDecimal = 0; break;
                case TXbrlDecimals.d1: tDecimal = 1; break;
                case TXbrlDecimals.d2: tDecimal = 2; break;
                case TXbrlDecimals.d3: tDecimal = 3; break;
                case TXbrlDecimals.d4: tDecimal = 4; break;
                case TXbrlDecimals.d5: tDecimal = 5; break;
                case TXbrlDecimals.d6: tDecimal = 6; break;
                case TXbrlDecimals.d7: tDecimal = 7; break;
                case TXbrlDecimals.d8: tDecimal = 8; break;
                case TXbrlDecimals.d9: tDecimal = 9; break;
                default:
                    throw new Exception("TXbrlValueDefinition.FloatToString: Invalid Decimal");
            }
            tOldDecimalSeparator = SysUtils.DecimalSeparator;
            try
            {
                // Forces "." as the separator so output does not depend on locale settings; the
                // finally block restores the global value even if formatting throws.
                SysUtils.DecimalSeparator = ".";
                Result = SysUtils.FloatToStrF(Value, TFloatFormat.ffFixed, 20, tDecimal);
            }
            finally
            {
                SysUtils.DecimalSeparator = tOldDecimalSeparator;
            }
            return Result;
        }

        /// <summary>
        /// Gives the lowercase forms that XML Schema uses for boolean values.
        /// </summary>
        protected internal string BooleanToString(bool Value)
        {
            if (Value)
                return "true";
            else
                return "false";
        }

        object IXbrlValueBase.GetInstance()
        {
            return GetInstance();
        }

        [Browsable(false)]
        public TXbrlExportElementSetting ExportElementSetting
        {
            get { return FExportElementSetting; }
            set { SetExportElementSetting(value); }
        }

        [Browsable(false)]
        public string[] DimensionValues
        {
            get { return FDimensionValues; }
        }

        [Browsable(false)]
        public TXbrlPeriod Period
        {
            get { return FPeriod; }
            set { FPeriod = value; }
        }

        [Browsable(false)]
        public bool StartPeriod
        {
            get { return FStartPeriod; }
            set { FStartPeriod = value; }
        }

        [Browsable(false)]
        public TXbrlDecimals Decimals
        {
            get { return FDecimals; }
            set { FDecimals = value; }
        }

        [Browsable(false)]
        public string UnitRef
        {
            get { return FUnitRef; }
            set { FUnitRef = value; }
        }

        [Browsable(false)]
        public TXbrlValueBaseList ChildValues
        {
            get { return GetChildValues(); }
        }

        [Browsable(false)]
        public bool JoinDuplicates
        {
            get { return FJoinDuplicates; }
            set { FJoinDuplicates = value; }
        }
    }

    /// <summary>
    /// Items are kept in insertion order, because Sorted starts false; sorting and Search depend on
    /// a subclass setting Sorted and CompareEvent.
    /// </summary>
    public abstract class TXbrlValueBaseList : IDisposable
    {
        internal TSortedObjectList FList;
        protected internal bool Disposed_;

        protected internal abstract TXbrlValueBase CreateChildOnLoad(IXMLNode aNode);

        public TXbrlValueBaseList()
        {
            FList = new TSortedObjectList();
            FList.Sorted = false;
        }

        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                FList.Free();
                Disposed_ = true;
            }
        }

        /// <summary>
        /// Each child element of aNode becomes one item, made by the subclass's CreateChildOnLoad
        /// and added in document order.
        /// </summary>
        public void Load(IXMLNode aNode)
        {
            IXMLNode tNode;

            tNode = aNode.GetChildNodes().First();
            if (tNode != null)
                do
                {
                    Add(CreateChildOnLoad(tNode));
                    tNode = tNode.NextSibling();
                } while (tNode != null);
        }

        /// <summary>
        /// Writes one item node per entry in list order, which Load reads back in the same order.
        /// </summary>
        public void Save(IXMLNode aNode)
        {
            int I;

            for (I = 0; I < Count; I++)
                this[I].Save(aNode.AddChild("item", -1));
        }

        /// <summary>
        /// Clears this list, then adds an independent deep copy of each source value through
        /// CreateCopy.
        /// </summary>
        public virtual void Assign(TXbrlValueBaseList Source)
        {
            int I;

            this.Clear();
            for (I = 0; I < Source.Count; I++)
                this.Add(Source[I].CreateCopy());
        }

        public void Clear()
        {
            FList.Clear();
        }

        public void Add(TXbrlValueBase Item)
        {
            FList.Add(Item);
        }

        public void Delete(int Index)
        {
            FList.Delete(Index);
        }

        public int Remove(TXbrlValueBase Item)
        {
            return FList.Remove(Item);
        }

        internal int GetCount()
        {
            return FList.Count;
        }

        internal TXbrlValueBase GetItems(int Index)
        {
            return (TXbrlValueBase)FList.get_Items(Index);
        }

        internal void SetCompareEvent(TCompareEvent Value)
        {
            FList.CompareEvent = Value;
        }

        internal TCompareEvent GetCompareEvent()
        {
            return FList.CompareEvent;
        }

        protected internal bool Search(TXbrlValueBase SearchedItem, ref int Index)
        {
            return FList.Search(SearchedItem, ref Index);
        }

        internal void SetSorted(bool Value)
        {
            FList.Sorted = Value;
        }

        internal bool GetSorted()
        {
            return FList.Sorted;
        }

        protected internal bool Sorted
        {
            get { return GetSorted(); }
            set { SetSorted(value); }
        }

        [Browsable(false)]
        protected internal TCompareEvent CompareEvent
        {
            get { return GetCompareEvent(); }
            set { SetCompareEvent(value); }
        }

        [Browsable(false)]
        public int Count
        {
            get { return GetCount(); }
        }

        [IndexerName("Items")]
        [Browsable(false)]
        public TXbrlValueBase this[int Index]
        {
            get { return GetItems(Index); }
        }
    }
}
