/*
 * Keeps the same TXbrlElement objects in two sorted lists so they can be found two ways: FList
 * orders them with TXbrlElement.Compare and serves Find, while FRefNameList orders them by
 * FRefName and serves FindByRefName. FRefNameList does not own its objects, so FList alone is
 * responsible for the elements. Add must be the only way in, because it inserts each element into
 * both lists. ResolveReferences and IterateAll walk FList only.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using TClass = Borland.Delphi.__na21253d601aa31a4612b438b;

namespace XbrlElementUnit
{
    [TUnitName("XbrlElementUnit")]
    public partial class TXbrlElementList : IDisposable
    {
        internal SortedObjectListUnit.TSortedObjectList FList;
        internal SortedObjectListUnit.TSortedObjectList FRefNameList;
        new protected internal bool Disposed_ = false;

        internal int CompareEvent(object Item1, object Item2)
        {return ((TXbrlElement) Item1).Compare((TXbrlElement) Item2);}
        internal int CompareRefNameEvent(object Item1, object Item2)
        {return Borland.Vcl.Units.SysUtils.WideCompareStr(((TXbrlElement) Item1).FRefName, ((TXbrlElement) Item2).FRefName);}
        /// <summary>
        /// OwnsObjects is false on FRefNameList so the shared elements are freed once, through
        /// FList; both lists are set to dupError.
        /// </summary>
        public TXbrlElementList() { FList = new SortedObjectListUnit.TSortedObjectList(CompareEvent); FList.Duplicates = TDuplicates.dupError; FRefNameList = new SortedObjectListUnit.TSortedObjectList(CompareRefNameEvent); FRefNameList.OwnsObjects = false; FRefNameList.Duplicates = TDuplicates.dupError; }
        public virtual void Dispose()
        {
          if (!Disposed_) {
            // FRefNameList is freed first, so it is gone before FList frees the elements it also
            // points to.
            FRefNameList.Free(); FList.Free(); Disposed_ = true; 
          }
        }
        /// <summary>
        /// The same object goes into both lists, so Find and FindByRefName return the same instance
        /// for one element.
        /// </summary>
        public void Add(TXbrlElement Item) { FList.Add(Item); FRefNameList.Add(Item); }
        public XbrlPackageTypes.IXbrlElement Find([In] string ID)
        {
          XbrlPackageTypes.IXbrlElement Result;
          TXbrlElement SearchKey;
          int Index = 0;

          // A temporary key built from ID is searched in FList using CompareEvent, then freed;
          // null is returned when nothing matches.
          SearchKey = new TXbrlElement(ID, default(TXbrlElement.cp));
          if (FList.Search( SearchKey, ref Index))
            Result = (TXbrlElement) FList.get_Items(Index);
          else
            Result = null;
          SearchKey.Free();
          return Result;
        }

        public XbrlPackageTypes.IXbrlElement FindByRefName([In] string aRefName)
        {
          XbrlPackageTypes.IXbrlElement Result;
          TXbrlElement SearchKey;
          int Index = 0;

          // Uses the other key constructor and searches FRefNameList, which is ordered by FRefName
          // rather than by Compare.
          SearchKey = new TXbrlElement(aRefName, default(TXbrlElement.cq));
          if(FRefNameList.Search( SearchKey, ref Index)) 
            Result = (TXbrlElement) FRefNameList.get_Items(Index);
          else
            Result = null;
          SearchKey.Free();
          return Result;
        }

        public void ResolveReferences([In] XbrlPackageTypes.IXbrlSchema Schema)
        {
          int ii;
          ii = 0;
          // Calls ResolveReferences on every element with the same schema, in FList order.
          while (ii <= FList.Count - 1) {
              ((TXbrlElement) FList.get_Items(ii)).ResolveReferences(Schema);
              ii++;
          }
        }

        public void IterateAll(XbrlPackageTypes.TXbrlIterateCallbacks IterateCallbacks)
        {
          int ii;
          ii = 0;
          // Callbacks receive elements in FList order, that is, the order defined by
          // TXbrlElement.Compare, not insertion order.
          while (ii <= FList.Count - 1) {
            IterateCallbacks.HandleElement((TXbrlElement) FList.get_Items(ii));
            ii++;
          }
        }

        public void Free() {Borland.Delphi.TObjectHelper.Free(this);}
        [return: TAliasType(typeof(TClass))]
        public TClass ClassType() {return Borland.Delphi.TObjectHelper.ClassType(this);}
        [TMethod(4u)]
        public static string ClassName (TXbrlElementList.p Self) { return Borland.Delphi.TObjectHelper.ClassName(Self); }
        [TMethod(4u)]
        public static bool ClassNameIs (TXbrlElementList.p Self, [In] string Name) { return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name); }
        [TMethod(4u)]
        [return: TAliasType(typeof(TClass))]
        public static TClass ClassParent (TXbrlElementList.p Self) { return Borland.Delphi.TObjectHelper.ClassParent(Self); }
        [TMethod(4u)]
        public static Type ClassInfo (TXbrlElementList.p Self) { return Borland.Delphi.TObjectHelper.ClassInfo(Self); }
        [TMethod(4u)]
        public static bool InheritsFrom (TXbrlElementList.p Self, TClass AClass) { return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass); }
        [TMethod(4u)]
        public static System.Reflection.MemberInfo MethodAddress (TXbrlElementList.p Self, [In] string AName) { return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName); }
        [TMethod(4u)]
        public static string MethodName (TXbrlElementList.p Self, System.Reflection.MemberInfo ACode) { return Borland.Delphi.TObjectHelper.MethodName(Self, ACode); }
        public object FieldAddress(string AName) { return Borland.Delphi.TObjectHelper.FieldAddress(this, AName); }
        public void Dispatch(ref object Message) { Borland.Delphi.TObjectHelper.Dispatch(this, ref Message); }
    }
}
