/*
 * Keeps linkbase items in a list sorted by each item's own Compare, plus a second, lazily built
 * index that orders the same objects by locator reference. Find looks an item up by address label
 * through a temporary search key, and FindLocator returns every locator sharing a reference.
 * FindLocator needs MakeElementsSearchable to have built the second index, and after further Add
 * calls that index must be rebuilt before it shows the new items. Setting Sorted applies to both
 * lists.
 */
using Borland.Delphi;
using Borland.Vcl;
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using XbrlPackageTypes;
using XbrlUtilsUnit;
using SysUtils = Borland.Vcl.Units.SysUtils;


namespace XbrlLinkbaseItemUnit
{
    [TUnitName("XbrlLinkbaseItemUnit")]
    public partial class TXbrlLinkbaseItemList : IDisposable
    {
        /// <summary>
        /// Main store, ordered by CompareEvent, with Duplicates set to dupError.
        /// </summary>
        internal SortedObjectListUnit.TSortedObjectList FList;
        /// <summary>
        /// Null until MakeElementsSearchable runs; then holds the same objects as FList ordered by
        /// reference, without owning them.
        /// </summary>
        internal SortedObjectListUnit.TSortedObjectList FLocatorSortedList;
        /// <summary>
        /// Calls the virtual Compare of the first item, so a subclass tie-break such as a label's
        /// language applies when that item is of the subclass type.
        /// </summary>
        internal int CompareEvent(object Item1, object Item2)
        {
            return (Item1 as TXbrlLinkbaseItem).Compare(Item2 as TXbrlLinkbaseItem);
        }

        /// <summary>
        /// Items that are not TXbrlLocator count as an empty reference, so they all compare equal
        /// to one another and sort before any non-empty reference.
        /// </summary>
        internal int CompareLocator(object Item1, object Item2)
        {
            int result;
            string reference1;
            if (Item1 is XbrlLocatorUnit.TXbrlLocator)
            {
                reference1 = (Item1 as XbrlLocatorUnit.TXbrlLocator).Reference;
            }
            else
            {
                reference1 = "";
            }

            string reference2;
            if (Item2 is XbrlLocatorUnit.TXbrlLocator)
            {
                reference2 = (Item2 as XbrlLocatorUnit.TXbrlLocator).Reference;
            }
            else
            {
                reference2 = "";
            }

            // AnsiCompareText ignores case, so "Assets" and "assets" count as the same reference.
            result = SysUtils.AnsiCompareText(reference1, reference2);
            return result;
        }

        internal bool GetSorted()
        {
            return FList.Sorted;
        }

        /// <summary>
        /// Keeps the locator index, when it exists, in the same sorted mode as the main list.
        /// </summary>
        internal void SetSorted([In] bool Value)
        {
            FList.Sorted = Value;
            if (FLocatorSortedList != null)
            {
                FLocatorSortedList.Sorted = Value;
            }

            return;
        }

        public TXbrlLinkbaseItemList()
        {
            FList = new SortedObjectListUnit.TSortedObjectList(CompareEvent);
            FList.Duplicates = TDuplicates.dupError;
            return;
        }

        /// <summary>
        /// Frees the non-owning locator index first; the items themselves are released with FList.
        /// </summary>
        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                if (FLocatorSortedList != null)
                {
                    FLocatorSortedList.Free();
                }
                FList.Free();
                Disposed_ = true;
            }
        }

        public void RemoveReferences()
        {
            int first = 0;
            int limit = FList.Count - 1;
            int i = first;
            if (limit >= i)
            {
                limit = limit + 1;
                do
                {
                    ((TXbrlLinkbaseItem)FList[i]).RemoveReferences();
                    i = i + 1;
                } while (i != limit);
            }

            return;
        }

        public void Add(TXbrlLinkbaseItem Item)
        {
            FList.Add(Item);
            return;
        }

        /// <summary>
        /// Builds a throwaway key holding only the address label and searches FList with it,
        /// returning null when nothing matches.
        /// </summary>
        public TXbrlLinkbaseItem Find([In] string AddressLabel)
        {
            TXbrlLinkbaseItem searchKey;
            TXbrlLinkbaseItem result;
            // The key is a plain TXbrlLinkbaseItem, so subclass Compare overrides that test the
            // other item's type, such as language or kind, add nothing and the match rests on the
            // base comparison.
            searchKey = new TXbrlLinkbaseItem(AddressLabel, TXbrlLinkbaseItem.cr.NO);
            int iItem = default;
            try
            {
                if (FList.Search(searchKey, ref iItem)) { result = (TXbrlLinkbaseItem)FList[iItem]; }
                else { result = null; }
            }
            finally
            {
                // Freed in finally so the key is released even if Search throws.
                searchKey.Free();
            }
            return result;
        }

        public void IterateAll(XbrlPackageTypes.TXbrlIterateCallbacks IterateCallbacks)
        {
            int first = 0;
            int limit = FList.Count - 1;
            int i = first;
            if (limit >= i)
            {
                limit = limit + 1;
                do
                {
                    IterateCallbacks.HandleLinkbaseItem((TXbrlLinkbaseItem)FList[i]);
                    i = i + 1;
                } while (i != limit);
            }

            return;
        }

        /// <summary>
        /// Rebuilds the locator index from scratch: clear it, copy every item of FList while
        /// unsorted, then switch it to sorted order by reference.
        /// </summary>
        public void MakeElementsSearchable()
        {
            if (FLocatorSortedList == null)
            {
                FLocatorSortedList = new SortedObjectListUnit.TSortedObjectList(CompareLocator);
                // Not owning the objects means clearing or freeing this index leaves the items in
                // FList untouched.
                FLocatorSortedList.OwnsObjects = false;
                FLocatorSortedList.Duplicates = TDuplicates.dupError;
            }

            FLocatorSortedList.Clear();
            FLocatorSortedList.Sorted = false;
            FLocatorSortedList.Assign(FList);
            FLocatorSortedList.Sorted = true;
            return;
        }

        /// <summary>
        /// Appends to ItemList every entry whose reference equals Reference, ignoring case,
        /// starting at the index Search returns and moving forward while CompareLocator still gives
        /// 0; with references a, b, b, c and Reference b found at index 1, entries 1 and 2 are
        /// added. Returns false and adds nothing when there is no match.
        /// </summary>
        public bool FindLocator([In] string Reference, TObjectList ItemList)
        {
            bool result = false;
            // Made non-owning so that freeing ItemList does not free the found items; entries
            // already in ItemList are kept.
            ItemList.OwnsObjects = false;
            var aLocator = new XbrlLocatorUnit.TXbrlLocator(Reference, XbrlLocatorUnit.TXbrlLocator.cs.NO);
            int index = default;
            try
            {
                if (FLocatorSortedList.Search(aLocator, ref index))
                {
                    result = true;
                    do
                    {
                        ItemList.Add(FLocatorSortedList[index]);
                        index++;
                    } while (index < FLocatorSortedList.Count && CompareLocator(aLocator, FLocatorSortedList[index]) == 0);
                }
            }
            finally
            {
                // Freed in finally so the temporary locator is released even if the search throws.
                aLocator.Free();
            }

            return result;
        }

        /// <summary>
        /// Reading reports only FList's mode; setting changes both lists.
        /// </summary>
        [Browsable(false)]
        public bool Sorted
        {
            get { return GetSorted(); }
            [param: In]
            set { SetSorted(value); }
        }

        public void Free()
        {
            TObjectHelper.Free(this);
        }

        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public __na21253d601aa31a4612b438b ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        [TMethod(4)]
        public static string ClassName(x Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [TMethod(4)]
        public static bool ClassNameIs(x Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [TMethod(4)]
        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public static __na21253d601aa31a4612b438b ClassParent(x Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [TMethod(4)]
        public static Type ClassInfo(x Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [TMethod(4)]
        public static bool InheritsFrom(x Self, __na21253d601aa31a4612b438b AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethod(4)]
        public static MemberInfo MethodAddress(x Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [TMethod(4)]
        public static string MethodName(x Self, MemberInfo ACode)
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

        static TXbrlLinkbaseItemList()
        {
            // Makes sure the static constructor of XbrlLinkbaseItemUnit.Units.XbrlLinkbaseItemUnit
            // has run before this class is first used.
            RuntimeHelpers.RunClassConstructor(typeof(XbrlLinkbaseItemUnit.Units.XbrlLinkbaseItemUnit).TypeHandle);
        }

        protected internal bool Disposed_;

    }
} // end unit XbrlLinkbaseItemUnit
