/*
 * Keeps a sorted, duplicate-free set of XBRL contexts and hands out one shared context per
 * distinct key. The key is period type, period, start flag, export element setting id and
 * dimension values. FindOrAdd builds a probe context and looks it up in the sorted list through
 * CompareEvent. It then either returns the stored match or gives the probe an id and stores it.
 * Export walks the list in sort order, so each context writes itself under the given XML node.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Delphi;
using Borland.Delphi.Units;
namespace XbrlContextUnit {
	[TUnitName("XbrlContextUnit")]
	public class TXbrlContextList : IDisposable {
		/// <summary>
		/// Sorted by CompareEvent; it holds each added context in key order, not in insertion
		/// order.
		/// </summary>
		internal SortedObjectListUnit.TSortedObjectList FList;
		protected internal bool Disposed_;

		internal int GetCount() {
			return FList.Count;
		}

		internal TXbrlContext GetItems(int Index) {
			return (TXbrlContext)(FList.get_Items(Index));
		}

		/// <summary>
		/// Orders contexts by period type, then period, then start flag (false before true), then
		/// export element setting id, then dimension count, then each dimension string in turn. The
		/// context id is not part of the key.
		/// </summary>
		internal int CompareEvent(object Item1, object Item2) {
			int result;
			TXbrlContext it1 = ((TXbrlContext)Item1);
			TXbrlContext it2 = ((TXbrlContext)Item2);
			result = (int)(it1.FPeriodType) - (int)(it2.FPeriodType);
			if (result == 0) {
				result = (int)(it1.FPeriod) - (int)(it2.FPeriod);
			}
			if (result == 0) {
				result = (it1.FStartPeriod ? 1 : 0) - (it2.FStartPeriod ? 1 : 0);
			}
			if (result == 0) {
				result = it1.FExportElementSettingId - it2.FExportElementSettingId;
			}
			if (result == 0) {
				// A null array counts as length 0, so null and empty dimension arrays compare
				// equal.
				result = (it1.FDimensionValues == null ? 0 : it1.FDimensionValues.Length) - (it2.FDimensionValues == null ? 0 : it2.FDimensionValues.Length);
			}
			if (result == 0) {
				int nIndex1, nEnd;
				// This loop only runs when both arrays have the same length, so indexing it2 with
				// nIndex1 stays in range. Example: ["a","b"] against ["a","c"] ties on "a" and
				// stops at "b" versus "c" with a negative result.
				for (nIndex1 = 0, nEnd = (it1.FDimensionValues == null ? 0 : it1.FDimensionValues.Length) - 1; nEnd >= nIndex1; ++nIndex1) {
					result = Borland.Vcl.Units.SysUtils.WideCompareStr(it1.FDimensionValues[nIndex1], it2.FDimensionValues[nIndex1]);
					if (result != 0) {
						break;
					}
				}
			}
			return result;
		}

		public TXbrlContextList() {
			FList = new SortedObjectListUnit.TSortedObjectList(CompareEvent);
			// Duplicates is set to dupError; FindOrAdd searches first, so Add only receives a key
			// not already present.
			FList.Duplicates = TDuplicates.dupError;
		}

		public virtual void Dispose() {
			if (!Disposed_) {
				object Temp = FList;
				// FreeAndNil takes an object by reference, so the list goes through Temp and comes
				// back as null, leaving FList null after disposal.
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref Temp);
				FList = Temp as SortedObjectListUnit.TSortedObjectList;
				Disposed_ = true;
			}
		}

		public TXbrlContext FindOrAdd(XbrlPackageTypes.TXbrlPeriodType PeriodType, XbrlPackageTypes.TXbrlPeriod Period, bool StartPeriod) {
			TXbrlContext result;
			// The probe uses setting id -1 and no dimensions, so it only matches contexts stored
			// with that same key.
			TXbrlContext Context = new TXbrlContext("", PeriodType, Period, StartPeriod, -1, null);
			TXbrlContext FindItem;
			int nIndex = 0;
			if (FList.Search(Context, ref nIndex)) {
				FindItem = this[nIndex];
			} else {
				FindItem = null;
			}
			if (FindItem == null) {
				// Ids come from the count before adding, giving ID_0, ID_1 and so on; after Clear
				// the numbering restarts at ID_0.
				Context.FId = "ID_" + Borland.Vcl.Units.SysUtils.IntToStr(FList.Count);
				FList.Add(Context);
				result = Context;
			} else {
				// A match already exists, so the probe is released and callers share the stored
				// context.
				Context.Free();
				result = FindItem;
			}
			return result;
		}

		/// <summary>
		/// Same lookup as the three-argument overload, with the setting id and dimension values
		/// also taking part in the comparison.
		/// </summary>
		public TXbrlContext FindOrAdd(XbrlPackageTypes.TXbrlPeriodType PeriodType, XbrlPackageTypes.TXbrlPeriod Period, bool StartPeriod, [In] int ExportElementSettingId, [In] string[] DimensionValues) {
			TXbrlContext result;
			TXbrlContext Context = new TXbrlContext("", PeriodType, Period, StartPeriod, ExportElementSettingId, DimensionValues);
			TXbrlContext FindItem;
			int nIndex = 0;
			if (FList.Search(Context, ref nIndex)) {
				FindItem = this[nIndex];
			} else {
				FindItem = null;
			}
			if (FindItem == null) {
				Context.FId = "ID_" + Borland.Vcl.Units.SysUtils.IntToStr(FList.Count);
				FList.Add(Context);
				result = Context;
			} else {
				Context.Free();
				result = FindItem;
			}
			return result;
		}

		public void Clear() {
			FList.Clear();
		}

		public void Export(IXMLNode ParentNode, [In] TDateTime[][] Periods, XbrlExportSettingsUnit.TXbrlExportSettings ExportSettings) {
			int nIndex, nEnd;
			for (nIndex = 0, nEnd = FList.Count - 1; nEnd >= nIndex; ++nIndex) {
				((TXbrlContext)(FList.get_Items(nIndex))).Export(ParentNode, Periods, ExportSettings);
			}
		}

		[Browsable(false)]
		[IndexerName("Items")]
		public TXbrlContext this[int Index] {
			get {
				return GetItems(Index);
			}
		}

		[Browsable(false)]
		public int Count {
			get {
				return GetCount();
			}
		}

		public void Free() {
			TObjectHelper.Free(this);
		}

		public object FieldAddress([In] string AName) {
			return TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref object Message) {
			TObjectHelper.Dispatch(this, ref Message);
		}

		static TXbrlContextList() {
			RuntimeHelpers.RunClassConstructor(typeof(XbrlContextUnit.Units.XbrlContextUnit).TypeHandle);
		}
	}
}
