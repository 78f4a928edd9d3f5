/*
 * Holds the option lists a render setup offers: printer paper trays as name/code pairs, paper
 * sizes, and scaling modes, plus a struct that groups page size, margins and scale. Each list
 * wraps its values in small item objects and offers a bounds-checked indexer, an add method, a
 * linear search and a CopyFrom that rebuilds the list from another list. The tray list also keeps
 * a selected tray index and a default tray index. In these indexes, negative values select the
 * manual tray or the default entry. The tray list frees its item objects itself in Dispose and
 * CopyFrom. Every type's static constructor first forces the unit's class constructor to run.
 */
namespace RenderOptionsUnit
{
    using Borland.Delphi;
    using Borland.Vcl;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TUnitName("RenderOptionsUnit")]
    public partial class TPaperTrayList : TStringList, IDisposable
    {
        /// <summary>
        /// PaperTrayIndex: -2 -> Manual Paper tray, -1 -> Default Printer PaperTrayIndex </summary>
        internal int FPaperTrayIndex;
        /// <summary>
        /// DefaultPaperTrayIndex: -1 -> First entry </summary>
        internal int FDefaultPaperTrayIndex;

        /// <summary>
        /// Set once Dispose has freed the tray objects, so a second Dispose call frees nothing
        /// again.
        /// </summary>
        protected internal bool Disposed_;
        /// <summary>
        /// Frees the TPaperTrayData attached to each entry, walking from the last index to the
        /// first, and runs only once per instance.
        /// </summary>
        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                int I = this.Count - 1;
                if (I >= 0)
                    do
                    {
                        (this.get_Objects(I) as TPaperTrayData).Free();
                        I += -1;
                    }
                    while (I != -1);
                Disposed_ = true;
            }
        }

        /// <summary>
        /// Maps a tray index to its printer code. -2 gives the manual tray constant, -1 gives the
        /// code of the default entry, 0..Count-1 gives that entry's code, and anything else gives
        /// 0. Example: with three trays and FDefaultPaperTrayIndex = -1, index -1 returns the code
        /// of entry 0.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("Codes")]
        [System.ComponentModel.Browsable(false)]
        public ushort this[int PaperTrayIndex]
        {
            get
            {
                ushort Result;
                // An empty list yields 0 for every index, including -2, so the manual tray code is
                // returned only once at least one tray has been added.
                if ((PaperTrayIndex < -2) || (PaperTrayIndex >= this.Count) || (Count <= 0))
                    Result = 0;
                else
                {
                    // Negative indexes are special cases. -1 resolves through
                    // FDefaultPaperTrayIndex, and a negative default falls back to entry 0, which
                    // exists because Count > 0 was checked above.
                    if (PaperTrayIndex == -2)
                    {
                        Result = (ushort)ReportTypesUnit.Units.ReportTypesUnit.cManualPaperTrayCode;
                    }
                        // Default PaperTray
                    else if (PaperTrayIndex == -1)
                        Result = (this.get_Objects(((FDefaultPaperTrayIndex < 0) ? 0 : FDefaultPaperTrayIndex)) as TPaperTrayData).Code;
                    else
                        Result = (this.get_Objects(PaperTrayIndex) as TPaperTrayData).Code;
                }
                return Result;
            }
        }

        /// <summary>
        /// Stores the name as the list string and a new TPaperTrayData holding name and code as its
        /// object. The tray's position in the list is therefore the tray index that the Codes
        /// indexer reads.
        /// </summary>
        public void AddPaperTray(string Name, ushort Code)
        {
            var PaperTrayData = new TPaperTrayData();
            PaperTrayData.Name = Name;
            PaperTrayData.Code = Code;
            this.AddObject(PaperTrayData.Name, PaperTrayData);
        }

        /// <summary>
        /// Linear search through the Codes indexer from 0 upward. Returns the first index whose
        /// code equals Code, or -1 when none does or the list is empty; if two trays share a code,
        /// the lower index wins.
        /// </summary>
        public int PaperTrayIndexOf(ushort Code)
        {
            int Result = -1;
            int Stop = this.Count - 1;
            for (int I = 0; I <= Stop; I++)
            {
                if (Code == this[I])
                {
                    Result = I;
                    break;
                }
            }
            return Result;
        }

        /// <summary>
        /// Rebuilds this list from List. It frees and removes the current tray objects, then adds
        /// fresh TPaperTrayData objects with each source name and code, and finally copies both
        /// indexes. A null List leaves everything unchanged.
        /// </summary>
        public void CopyFrom(TPaperTrayList List)
        {
            if (List != null)
            {
                int I = this.Count - 1;
                if (I >= 0)
                    do
                    {
                        (this.get_Objects(I) as TPaperTrayData).Free();
                        I += -1;
                    }
                    while (I != -1);
                // Clear runs only after the objects were freed, so no remaining entry points at a
                // freed TPaperTrayData.
                Clear();
                int Stop = List.Count - 1;
                int I2 = 0;
                if (I2 <= Stop)
                {
                    int stop = Stop + 1;
                    do
                    {
                        // Reads the code through the source's indexer; for a non-negative index in
                        // range this is the stored code, never a special -1/-2 value.
                        AddPaperTray(List.get_Strings(I2), List[I2]);
                        I2++;
                    }
                    while (I2 != stop);
                }

                // The indexes are copied as plain numbers, not remapped; they keep their meaning
                // because the entries were added in the source's order.
                FPaperTrayIndex = List.PaperTrayIndex;
                FDefaultPaperTrayIndex = List.DefaultPaperTrayIndex;
            }
        }

        /// <summary>
        /// Selected tray index in the scheme the Codes indexer uses: -2 manual, -1 default,
        /// otherwise a list position. The setter stores the value without range checks, and the
        /// property is hidden from design-time property browsing.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public int PaperTrayIndex
        {
            get // getter
            {
                return this.FPaperTrayIndex;
            }

            set // setter
            {
                this.FPaperTrayIndex = value;
            }
        }

        /// <summary>
        /// Entry that index -1 resolves to in the Codes indexer; any negative value means entry 0.
        /// Stored without range checks.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public int DefaultPaperTrayIndex
        {
            get // getter
            {
                return this.FDefaultPaperTrayIndex;
            }

            set // setter
            {
                this.FDefaultPaperTrayIndex = value;
            }
        }

        /// <summary>
        /// Delegates to the shared string-list helper; unlike Dispose, it does not set Disposed_.
        /// </summary>
        public void FreeObjects()
        {
            PageSequenceListUnit.TStringListHelper.FreeObjects(this);
        }
        /// <summary>
        /// RunClassConstructor makes the static constructor of
        /// RenderOptionsUnit.Units.RenderOptionsUnit run, if it has not run yet, before this type
        /// is first used, so unit-level initialization is in place.
        /// </summary>
        static TPaperTrayList()
        {
            RuntimeHelpers.RunClassConstructor(typeof(RenderOptionsUnit.Units.RenderOptionsUnit).TypeHandle);
        }
    }

    [TUnitName("RenderOptionsUnit")]
    public partial class TPaperTrayData
    {
        /// <summary>
        /// Tray name; AddPaperTray also stores it as the list string.
        /// </summary>
        public string Name;
        /// <summary>
        /// Printer code returned by the Codes indexer and matched by PaperTrayIndexOf.
        /// </summary>
        public ushort Code;
        /// <summary>
        /// Delegates to TObjectHelper.Free; TPaperTrayList calls this for each tray it drops.
        /// </summary>
        public void Free()
        {
            Borland.Delphi.TObjectHelper.Free(this);
        }

        /// <summary>
        /// This and the members below mirror the TObject-style API by forwarding to TObjectHelper.
        /// The static ones take the metaclass as Self and cast it to System.Type before forwarding.
        /// </summary>
        [return: TAliasType(typeof(System.Type))]
        public System.Type ClassType()
        {
            return Borland.Delphi.TObjectHelper.ClassType(this);
        }

        [Borland.Delphi.TMethod(4u)]
        public static string ClassName(TPaperTrayData.MetaClass Self)
        {
            return TObjectHelper.ClassName((System.Type)Self);
        }

        [TMethod(4u)]
        public static bool ClassNameIs(TPaperTrayData.MetaClass Self, [In] string Name)
        {
            return Borland.Delphi.TObjectHelper.ClassNameIs((System.Type)Self, Name);
        }

        [Borland.Delphi.TMethod(4u)]
        [return: TAliasType(typeof(System.Type))]
        public static System.Type ClassParent(TPaperTrayData.MetaClass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassParent((System.Type)Self);
        }

        [Borland.Delphi.TMethod(4u)]
        public static System.Type ClassInfo(TPaperTrayData.MetaClass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassInfo((System.Type)Self);
        }

        [Borland.Delphi.TMethod(4u)]
        public static bool InheritsFrom(TPaperTrayData.MetaClass Self, System.Type AClass)
        {
            return Borland.Delphi.TObjectHelper.InheritsFrom((System.Type)Self, AClass);
        }

        [Borland.Delphi.TMethod(4u)]
        public static System.Reflection.MemberInfo MethodAddress(TPaperTrayData.MetaClass Self, [In] string AName)
        {
            return Borland.Delphi.TObjectHelper.MethodAddress((System.Type)Self, AName);
        }

        [Borland.Delphi.TMethod(4u)]
        public static string MethodName(TPaperTrayData.MetaClass Self, System.Reflection.MemberInfo ACode)
        {
            return Borland.Delphi.TObjectHelper.MethodName((System.Type)Self, ACode);
        }

        public object FieldAddress([In] string AName)
        {
            return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

        /// <summary>
        /// Same unit initialization step as in TPaperTrayList.
        /// </summary>
        static TPaperTrayData()
        {
            RuntimeHelpers.RunClassConstructor(typeof(RenderOptionsUnit.Units.RenderOptionsUnit).TypeHandle);
        }
    }

    [TUnitName("RenderOptionsUnit")]
    public partial class TPaperSizeList : TObjectList
    {
        public TPaperSizeList()
        {
        }

        /// <summary>
        /// AOwnsObjects is passed on to TObjectList, which decides whether the list frees items
        /// when they are removed or cleared.
        /// </summary>
        public TPaperSizeList(bool AOwnsObjects) : base(AOwnsObjects)
        {
        }

        /// <summary>
        /// Returns null instead of raising for an index outside 0..Count-1 or for an entry that is
        /// not a TPaperSizeItem, so callers must check for null.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("PaperSizes")]
        [System.ComponentModel.Browsable(false)]
        public TPaperSizeItem this[int i] 
        {
            get
            { 
                TPaperSizeItem Result = null; 
                if ((i >= 0) && (i < this.Count) && (this.get_Items(i) != null) && (this.get_Items(i) is TPaperSizeItem))
                    Result = (TPaperSizeItem)this.get_Items(i); 
                return Result;
            }
        }        
        /// <summary>
        /// Appends a new item wrapping PaperSize; duplicates are not rejected, so call Find first
        /// when uniqueness matters.
        /// </summary>
        public void AddPaperSize(ReportTypesUnit.TPaperSize PaperSize)
        {
            TPaperSizeItem TempPaperSizeItem = new TPaperSizeItem();
            TempPaperSizeItem.PaperSize = PaperSize;
            Add(TempPaperSizeItem);
        }
        /// <summary>
        /// True when PaperSizeIndexOf finds the value at any index.
        /// </summary>
        public bool Find(ReportTypesUnit.TPaperSize PaperSize)
        {
            return PaperSizeIndexOf(PaperSize) > -1;
        }
        
        /// <summary>
        /// Returns the first index holding PaperSize, or -1. Entries that the indexer returns as
        /// null are skipped rather than compared.
        /// </summary>
        public int PaperSizeIndexOf(ReportTypesUnit.TPaperSize PaperSize)
        {
            int Result = -1; TPaperSizeItem TempPaperSize;
            int stop = this.Count - 1;
            for (int I = 0; I <= stop; I++)
            {
                TempPaperSize = this[I];
                if (TempPaperSize != null && PaperSize == TempPaperSize.PaperSize)
                {
                    Result = I;
                    break;
                }
            }
            return Result;
        }

        /// <summary>
        /// Appends one item per TPaperSize value from 0 to 1, two items in all, without clearing
        /// first. Calling it on a non-empty list keeps the earlier items and can add duplicates.
        /// </summary>
        public void FillWithAllValues()
        {
            int I = 0;            
            do
            {
                TPaperSizeItem TempPaperSize = new TPaperSizeItem();
                // The byte cast turns the loop counter into the enum value; the stop value 2 in
                // the while test fixes how many values are added.
                TempPaperSize.PaperSize = (ReportTypesUnit.TPaperSize)(byte)I;
                Add(TempPaperSize);
                I += 1;
            }
            while (I != 2);
        }

        /// <summary>
        /// Clears this list, then appends new items carrying the source's paper sizes in the same
        /// order. The two lists share no item objects, and a null List leaves this list unchanged.
        /// </summary>
        public void CopyFrom(TPaperSizeList List)
        {
            if (List != null)
            {
                // Whether the cleared items are freed depends on the AOwnsObjects setting given at
                // construction.
                Clear();
                int Stop = List.Count - 1;
                int I = 0;
                if (I <= Stop)
                {
                    int stop = Stop + 1;
                    do
                    {
                        AddPaperSize(List[I].PaperSize);
                        I++;
                    }
                    while (I != stop);
                }
            }
        }
        static TPaperSizeList()
        {
            // Same unit initialization step as in TPaperTrayList.
            RuntimeHelpers.RunClassConstructor(typeof(RenderOptionsUnit.Units.RenderOptionsUnit).TypeHandle);
        }
    }

    [TUnitName("RenderOptionsUnit")]
    public partial class TPaperSizeItem
    {
        /// <summary>
        /// Paper size value, wrapped in an object so it can sit in a TObjectList.
        /// </summary>
        public ReportTypesUnit.TPaperSize PaperSize;
        public void Free()
        {
            Borland.Delphi.TObjectHelper.Free(this);
        }

        /// <summary>
        /// Like TPaperTrayData, the members below forward to TObjectHelper, and the static ones
        /// cast the metaclass Self to System.Type.
        /// </summary>
        [return: TAliasType(typeof(System.Type))]
        public System.Type ClassType()
        {
            return Borland.Delphi.TObjectHelper.ClassType(this);
        }

        [Borland.Delphi.TMethod(4u)]
        public static string ClassName(TPaperSizeItem.MetaClass Self)
        {
            return TObjectHelper.ClassName((System.Type)Self);
        }

        [TMethod(4u)]
        public static bool ClassNameIs(TPaperSizeItem.MetaClass Self, [In] string Name)
        {
            return Borland.Delphi.TObjectHelper.ClassNameIs((System.Type)Self, Name);
        }

        [Borland.Delphi.TMethod(4u)]
        [return: TAliasType(typeof(System.Type))]
        public static System.Type ClassParent(TPaperSizeItem.MetaClass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassParent((System.Type)Self);
        }

        [Borland.Delphi.TMethod(4u)]
        public static System.Type ClassInfo(TPaperSizeItem.MetaClass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassInfo((System.Type)Self);
        }

        [Borland.Delphi.TMethod(4u)]
        public static bool InheritsFrom(TPaperSizeItem.MetaClass Self, System.Type AClass)
        {
            return Borland.Delphi.TObjectHelper.InheritsFrom((System.Type)Self, AClass);
        }

        [Borland.Delphi.TMethod(4u)]
        public static System.Reflection.MemberInfo MethodAddress(TPaperSizeItem.MetaClass Self, [In] string AName)
        {
            return Borland.Delphi.TObjectHelper.MethodAddress((System.Type)Self, AName);
        }

        [Borland.Delphi.TMethod(4u)]
        public static string MethodName(TPaperSizeItem.MetaClass Self, System.Reflection.MemberInfo ACode)
        {
            return Borland.Delphi.TObjectHelper.MethodName((System.Type)Self, ACode);
        }

        public object FieldAddress([In] string AName)
        {
            return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

        static TPaperSizeItem()
        {
            RuntimeHelpers.RunClassConstructor(typeof(RenderOptionsUnit.Units.RenderOptionsUnit).TypeHandle);
        }
    }

    /// <summary>
    /// Same pattern as TPaperSizeList, here for TScalingMode values, except that Find searches
    /// inline and there is no index-of method.
    /// </summary>
    [TUnitName("RenderOptionsUnit")]
    public class TScalingModeList : TObjectList
    {
        public TScalingModeList()
        {
        }

        /// <summary>
        /// AOwnsObjects goes to TObjectList and controls whether items are freed on removal or
        /// Clear.
        /// </summary>
        public TScalingModeList(bool AOwnsObjects) : base(AOwnsObjects)
        {
        }

        /// <summary>
        /// Returns null for an out-of-range index or an entry that is not a TScalingModeItem.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("ScalingModes")]
        [System.ComponentModel.Browsable(false)]
        public TScalingModeItem this[int i] 
        {
            get
            {
                TScalingModeItem Result = null; 
                if ((i >= 0) &&  (i < Count) && (this.get_Items(i) != null) && (this.get_Items(i) is TScalingModeItem)) 
                    Result = (TScalingModeItem)this.get_Items(i); 
                return Result;
            }
        }        
        public void AddScalingMode(ReportTypesUnit.TScalingMode ScalingMode)
        {
            TScalingModeItem TempScalingModeItem = new TScalingModeItem();
            TempScalingModeItem.ScalingMode = ScalingMode;
            Add(TempScalingModeItem);
        }
        /// <summary>
        /// Linear scan that stops at the first item whose ScalingMode matches; null entries are
        /// skipped, and an empty list gives false.
        /// </summary>
        public bool Find(ReportTypesUnit.TScalingMode ScalingMode)
        {
            bool Result = false;
            TScalingModeItem TempScalingMode;
            int stop = this.Count - 1;
            for (int I = 0; I <= stop; I++)
            {
                TempScalingMode = this[I];
                if (TempScalingMode != null && ScalingMode == TempScalingMode.ScalingMode)
                {
                    Result = true;
                    break;
                }
            }
            return Result;
        }
        /// <summary>
        /// Appends one item per TScalingMode value from 0 to 3, four items in all, without clearing
        /// first; repeated calls add duplicates.
        /// </summary>
        public void FillWithAllValues()
        {
            int I = 0;
            do
            {
                TScalingModeItem TempScalingMode = new TScalingModeItem();
                TempScalingMode.ScalingMode = (ReportTypesUnit.TScalingMode)(byte)I;
                Add(TempScalingMode);
                I += 1;
            }
            while (I != 4);
        }

        /// <summary>
        /// Clears this list and appends fresh items with the source's scaling modes in order; a
        /// null List leaves this list untouched.
        /// </summary>
        public void CopyFrom(TScalingModeList List)
        {
            if (List != null)
            {
                Clear();
                int Stop = List.Count - 1;
                int i = 0;
                if (i <= Stop)
                {
                    int stop = Stop + 1;
                    do
                    {
                        AddScalingMode(List[i].ScalingMode);
                        i++;
                    }
                    while (i != stop);
                }
            }
        }
        static TScalingModeList()
        {
            RuntimeHelpers.RunClassConstructor(typeof(RenderOptionsUnit.Units.RenderOptionsUnit).TypeHandle);
        }
    }

    [TUnitName("RenderOptionsUnit")]
    public partial class TScalingModeItem
    {
        /// <summary>
        /// Scaling mode value, wrapped so it can be stored in TScalingModeList.
        /// </summary>
        public ReportTypesUnit.TScalingMode ScalingMode;
        public void Free()
        {
            Borland.Delphi.TObjectHelper.Free(this);
        }

        /// <summary>
        /// These members forward to TObjectHelper, and the static ones cast the metaclass Self to
        /// System.Type.
        /// </summary>
        [return: TAliasType(typeof(System.Type))]
        public System.Type ClassType()
        {
            return Borland.Delphi.TObjectHelper.ClassType(this);
        }

        [Borland.Delphi.TMethod(4u)]
        public static string ClassName(TScalingModeItem.MetaClass Self)
        {
            return TObjectHelper.ClassName((System.Type)Self);
        }

        [TMethod(4u)]
        public static bool ClassNameIs(TScalingModeItem.MetaClass Self, [In] string Name)
        {
            return Borland.Delphi.TObjectHelper.ClassNameIs((System.Type)Self, Name);
        }

        [Borland.Delphi.TMethod(4u)]
        [return: TAliasType(typeof(System.Type))]
        public static System.Type ClassParent(TScalingModeItem.MetaClass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassParent((System.Type)Self);
        }

        [Borland.Delphi.TMethod(4u)]
        public static System.Type ClassInfo(TScalingModeItem.MetaClass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassInfo((System.Type)Self);
        }

        [Borland.Delphi.TMethod(4u)]
        public static bool InheritsFrom(TScalingModeItem.MetaClass Self, System.Type AClass)
        {
            return Borland.Delphi.TObjectHelper.InheritsFrom((System.Type)Self, AClass);
        }

        [Borland.Delphi.TMethod(4u)]
        public static System.Reflection.MemberInfo MethodAddress(TScalingModeItem.MetaClass Self, [In] string AName)
        {
            return Borland.Delphi.TObjectHelper.MethodAddress((System.Type)Self, AName);
        }

        [Borland.Delphi.TMethod(4u)]
        public static string MethodName(TScalingModeItem.MetaClass Self, System.Reflection.MemberInfo ACode)
        {
            return Borland.Delphi.TObjectHelper.MethodName((System.Type)Self, ACode);
        }

        public object FieldAddress([In] string AName)
        {
            return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

        static TScalingModeItem()
        {
            // Same unit initialization step as in TPaperTrayList.
            RuntimeHelpers.RunClassConstructor(typeof(RenderOptionsUnit.Units.RenderOptionsUnit).TypeHandle);
        }
    }

    /// <summary>
    /// Groups a page size and page margins, both typed in millimetres, with a page scale.
    /// LayoutKind.Auto lets the runtime choose the field order, so this struct has no fixed memory
    /// layout for passing to unmanaged code.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    [TUnitName("RenderOptionsUnit")]
    public struct TMoveAndScaleData
    {
        public ReportTypesUnit.TPointMM PageSizeMM;
        public ReportTypesUnit.TPageMarginsMM PageMarginsMM;
        public ReportTypesUnit.TScale PageScale;
        static TMoveAndScaleData()
        {
            RuntimeHelpers.RunClassConstructor(typeof(RenderOptionsUnit.Units.RenderOptionsUnit).TypeHandle);
        }
    }

}
