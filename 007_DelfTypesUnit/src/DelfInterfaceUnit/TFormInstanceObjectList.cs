
/*
 * Keeps an ordered list of form instance objects, each holding a form id and its own address
 * object. AddNew is the only member shown that puts items in, so every entry is a
 * TFormInstanceObject. Items are read by index through Items and Count, removed with Delete, and
 * reordered with Sort, which falls back to the unit's comparer. Dispose frees the underlying
 * TObjectList once. TFormInstanceObject creates its address when constructed and exposes both of
 * its fields read-only.
 */
using Borland.Delphi;


using System.Reflection;

using Borland.Delphi.ExportNamespace;

using System.Runtime.InteropServices;

using System.ComponentModel;

using Borland.Vcl;


using DelfAddressUnit;
using DelfInterfaceUnit.Units;

using Borland.Delphi.Types;

namespace DelfInterfaceUnit
{
    [TUnitNameAttribute("DelfInterfaceUnit")]
    public partial class TFormInstanceObjectList : System.IDisposable
    {

        /// <summary>
        /// Holds the items in insertion order until Sort or Delete changes that order; Dispose
        /// frees it.
        /// </summary>
        internal TObjectList FList;
        /// <summary>
        /// Set by the first Dispose so that a second call does not free FList again.
        /// </summary>
        protected internal bool Disposed_;
        /// <summary>
        /// The as-cast would give null for an entry that is not a TFormInstanceObject, which AddNew
        /// never adds; FList is left to reject an out-of-range I.
        /// </summary>
        internal TFormInstanceObject GetItem(int I) { return (FList[I] as TFormInstanceObject); }
        internal int GetCount() { return FList.Count; }
        public TFormInstanceObjectList() { FList = new TObjectList(); }
        public virtual void Dispose()
        {
            if (!(Disposed_))
            {
                FList.Free();
                Disposed_ = true;
            }
        }
        /// <summary>
        /// The new object is both stored in the list and returned, so the caller works on the same
        /// instance that the list holds.
        /// </summary>
        public TFormInstanceObject AddNew()
        {
            TFormInstanceObject Result = new TFormInstanceObject();
            FList.Add(Result);
            return Result;
        }
        public void Delete(int I) { FList.Delete(I); }
        /// <summary>
        /// A null aSortFunction, which is the default, sorts with FormInstanceObjectListCompare
        /// from the unit class.
        /// </summary>
        public void Sort([DefaultParameterValue(null)] TListSortCompare aSortFunction)
        {
            if (aSortFunction != null)
            {
                FList.Sort(aSortFunction);
            }
            else
            {
                FList.Sort(DelfInterfaceUnit.Units.DelfInterfaceUnit.FormInstanceObjectListCompare);
            }
        }
        /// <summary>
        /// Count and Items are hidden from the designer by Browsable(false) and are read-only;
        /// there is no setter for replacing an item.
        /// </summary>
        [Browsable(false)]
        public int Count { get { return GetCount(); } }
        [System.Runtime.CompilerServices.IndexerName("Items")]
        [Browsable(false)]
        public TFormInstanceObject this[int I] { get { return GetItem(I); } }

        /// <summary>
        /// Delphi TObject members mapped onto TObjectHelper for this class.
        /// </summary>
        public void Free() { TObjectHelper.Free(this); }
        [return: TAliasType(typeof(TClass))]
        public TClass ClassType() { return TObjectHelper.ClassType(this); }
        [TMethodAttribute(TMethodKind.mkClassFunction)]
        public static string ClassName(MetaTFormInstanceObjectList Self) { return TObjectHelper.ClassName(Self); }
        [TMethodAttribute(TMethodKind.mkClassFunction)]
        public static bool ClassNameIs(MetaTFormInstanceObjectList Self, [System.Runtime.InteropServices.In] string Name) { return TObjectHelper.ClassNameIs(Self, Name); }
        [TMethodAttribute(TMethodKind.mkClassFunction)]
        [return: TAliasType(typeof(TClass))]
        public static TClass ClassParent(MetaTFormInstanceObjectList Self) { return TObjectHelper.ClassParent(Self); }
        [TMethodAttribute(TMethodKind.mkClassFunction)]
        public static System.Type ClassInfo(MetaTFormInstanceObjectList Self) { return TObjectHelper.ClassInfo(Self); }
        [TMethodAttribute(TMethodKind.mkClassFunction)]
        public static bool InheritsFrom(MetaTFormInstanceObjectList Self, TClass AClass) { return TObjectHelper.InheritsFrom(Self, AClass); }
        [TMethodAttribute(TMethodKind.mkClassFunction)]
        public static MemberInfo MethodAddress(MetaTFormInstanceObjectList Self, [System.Runtime.InteropServices.In] string AName) { return TObjectHelper.MethodAddress(Self, AName); }
        [TMethodAttribute(TMethodKind.mkClassFunction)]
        public static string MethodName(MetaTFormInstanceObjectList Self, MemberInfo ACode) { return TObjectHelper.MethodName(Self, ACode); }

        public object FieldAddress([System.Runtime.InteropServices.In] string AName) { return TObjectHelper.FieldAddress(this, AName); }
        public void Dispatch(ref object Message) { TObjectHelper.Dispatch(this, ref Message); }
        static TFormInstanceObjectList() { System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfInterfaceUnit.Units.DelfInterfaceUnit).TypeHandle); }
    }

    [TUnitNameAttribute("DelfInterfaceUnit")]
    public partial class TFormInstanceObject
    {
        /// <summary>
        /// The constructor leaves FFormId null, and FormId only returns it.
        /// </summary>
        internal string FFormId;
        internal IDelfAddress FDelfAddress;
        /// <summary>
        /// Every object gets its own address from TDelfAddressFactory.New when it is created,
        /// rather than sharing one.
        /// </summary>
        public TFormInstanceObject() { FDelfAddress = TDelfAddressFactory.New(); }
        [Browsable(false)]
        public string FormId { get { return FFormId; } }
        [Browsable(false)]
        public IDelfAddress DelfAddress { get { return FDelfAddress; } }

        public void Free() { TObjectHelper.Free(this); }
        [return: TAliasType(typeof(TClass))]
        public TClass ClassType() { return TObjectHelper.ClassType(this); }
        [TMethodAttribute(TMethodKind.mkClassFunction)]
        public static string ClassName(MetaTFormInstanceObject Self) { return TObjectHelper.ClassName(Self); }
        [TMethodAttribute(TMethodKind.mkClassFunction)]
        public static bool ClassNameIs(MetaTFormInstanceObject Self, [System.Runtime.InteropServices.In] string Name) { return TObjectHelper.ClassNameIs(Self, Name); }
        [TMethodAttribute(TMethodKind.mkClassFunction)]
        [return: TAliasType(typeof(TClass))]
        public static TClass ClassParent(MetaTFormInstanceObject Self) { return TObjectHelper.ClassParent(Self); }
        [TMethodAttribute(TMethodKind.mkClassFunction)]
        public static System.Type ClassInfo(MetaTFormInstanceObject Self) { return TObjectHelper.ClassInfo(Self); }
        [TMethodAttribute(TMethodKind.mkClassFunction)]
        public static bool InheritsFrom(MetaTFormInstanceObject Self, TClass AClass) { return TObjectHelper.InheritsFrom(Self, AClass); }
        [TMethodAttribute(TMethodKind.mkClassFunction)]
        public static MemberInfo MethodAddress(MetaTFormInstanceObject Self, [System.Runtime.InteropServices.In] string AName) { return TObjectHelper.MethodAddress(Self, AName); }
        [TMethodAttribute(TMethodKind.mkClassFunction)]
        public static string MethodName(MetaTFormInstanceObject Self, MemberInfo ACode) { return TObjectHelper.MethodName(Self, ACode); }

        public object FieldAddress([System.Runtime.InteropServices.In] string AName) { return TObjectHelper.FieldAddress(this, AName); }
        public void Dispatch(ref object Message) { TObjectHelper.Dispatch(this, ref Message); }
        /// <summary>
        /// Like the list class, this class runs the DelfInterfaceUnit unit initialization from its
        /// static constructor before first use.
        /// </summary>
        static TFormInstanceObject() { System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfInterfaceUnit.Units.DelfInterfaceUnit).TypeHandle); }
    }
}
