// SortedObjectListUnit: an object list kept sorted by the compare that its owner gives (an event or an
// override of Compare); Search finds an item by binary search, Duplicates rules what Add does with an equal one.
using System;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;

namespace SortedObjectListUnit
{
	public delegate int TCompareEvent(object Item1, object Item2);

	public class TSortedObjectList : TObjectList
	{
		public class __nfc644e9d1568c363e14b4e80 : __na21253d601aa31a4612b438b
		{
			public static TClass __nb235c1e93c71e7796b98d39c = new __nfc644e9d1568c363e14b4e80();
			public __nfc644e9d1568c363e14b4e80() { FInstanceTypeHandle = typeof(TSortedObjectList).TypeHandle; }
		}
		public class _ : __nfc644e9d1568c363e14b4e80 { }
		public static TClass ClassInfo => __nfc644e9d1568c363e14b4e80.__nb235c1e93c71e7796b98d39c;

		bool FSorted = true;
		public TCompareEvent CompareEvent;
		public TDuplicates Duplicates = TDuplicates.dupAccept;

		public TSortedObjectList() { }
		public TSortedObjectList(TCompareEvent Event) { CompareEvent = Event; }

		/// <summary>Without a compare event the objects are ordered by identity.</summary>
		public virtual int Compare(object Obj1, object Obj2)
		{
			if (CompareEvent != null) return CompareEvent(Obj1, Obj2);
			return RuntimeHelpers.GetHashCode(Obj1).CompareTo(RuntimeHelpers.GetHashCode(Obj2));
		}

		/// <summary>Setting Sorted sorts the list; while it is false Add appends.</summary>
		public bool Sorted
		{
			get { return FSorted; }
			set { if (value && !FSorted) Sort(Compare); FSorted = value; }
		}

		/// <summary>Binary search: true when an equal item is found; Index is its place, or where Key belongs.</summary>
		public bool Search(object Key, ref int Index)
		{
			if (!FSorted) { for (Index = 0; Index < Count; Index++) if (Compare(get_Items(Index), Key) == 0) return true; return false; }
			int l = 0, h = Count - 1; bool found = false;
			while (l <= h)
			{
				int i = (l + h) >> 1, c = Compare(get_Items(i), Key);
				if (c < 0) l = i + 1;
				else { h = i - 1; if (c == 0) { found = true; if (Duplicates != TDuplicates.dupAccept) l = i; } }
			}
			Index = l;
			return found;
		}

		/// <summary>As Search, but with duplicates Index is the first of the equal items.</summary>
		public bool SearchFirst(object Key, ref int Index)
		{
			bool found = Search(Key, ref Index);
			while (found && Index > 0 && Compare(get_Items(Index - 1), Key) == 0) Index--;
			return found;
		}

		public new int Add(object Item)
		{
			if (!FSorted) return base.Add(Item);
			int i = 0;
			if (Search(Item, ref i))
			{
				if (Duplicates == TDuplicates.dupIgnore) return i;
				if (Duplicates == TDuplicates.dupError) throw new InvalidOperationException("Sorted list does not allow duplicates");
				while (i < Count && Compare(get_Items(i), Item) == 0) i++;
			}
			Insert(i, Item);
			return i;
		}

		/// <summary>Adds Item when no equal item is in the list, else removes that one; true when added.</summary>
		public bool AddElseRemove(object Item)
		{
			int i = 0;
			if (Search(Item, ref i)) { Delete(i); return false; }
			if (FSorted) Insert(i, Item); else base.Add(Item);
			return true;
		}

		public void Sort() { Sort(Compare); }

		public void Assign(TList Source)
		{
			Clear();
			for (int i = 0; i < Source.Count; i++) Add(Source.get_Items(i));
		}
	}
}

namespace SortedObjectListUnit.Units
{
	public sealed class SortedObjectListUnit { }
}
