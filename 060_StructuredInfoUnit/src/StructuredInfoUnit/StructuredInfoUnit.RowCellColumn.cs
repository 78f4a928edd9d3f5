/*
 * Models a table in which each row holds its cells, each cell points back to its row and column,
 * and each column can keep a value-sorted view of its cells. A cell's value is read through
 * GetValue. For a calculated column, GetValue evaluates the column expression through the owning
 * TStructuredInfo on first access and then caches the result. Text output uses the owner's
 * FormatHandler together with the column's Format. Column sorting walks the rows in key order and
 * inserts each cell where BinarySearchPosition says. Searching and sorting both read through Pivot
 * and GetCount, which switch between the raw rows and the sorted list depending on FSort.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using StructuredInfoMisc;
using TSortType = StructuredInfoMisc.TSortType;
using StructuredInfoUnit.Units;

namespace StructuredInfoUnit
{
	[TUnitName("StructuredInfoUnit")]
	public partial class TStructuredInfoRow : IDisposable
	{
		#region Local members
		/// <summary>
		/// Cells of this row, indexed by column index. GetValue and GetFormatedValue use the column
		/// index directly as the list index.
		/// </summary>
		internal TObjectList FCells;
		internal TStructuredInfo FSI;
		internal int FRowIndex;
		internal int GetCellCount()
		{
			return FCells.Count;
		}
		#endregion

		/// <summary>
		/// Because of the as cast, an item that is not a TStructuredInfoCell comes back as null
		/// instead of raising an error.
		/// </summary>
		internal TStructuredInfoCell GetCell(int CellIndex)
		{
			return FCells[CellIndex] as TStructuredInfoCell;
		}

		/// <summary>
		/// Starts with an empty cell list and keeps SI as the back reference used for column-name
		/// lookup and expression evaluation.
		/// </summary>
		internal TStructuredInfoRow(TStructuredInfo SI)
		{
			FSI = SI;
			FCells = new TObjectList();
		}

		/// <summary>
		/// Getter for SI.
		/// </summary>
		internal TStructuredInfo SI
		{
			get { return FSI; }
		}

		protected internal bool Disposed_;
		public virtual void Dispose()
		{
			// Disposed_ turns repeated Dispose calls into no-ops, so the cell list is freed only
			// once.
			if (!Disposed_) {
                FCells.Free();
				Disposed_ = true;
			}
		}
		/// <summary>
		/// Joins each cell's formatted text with ADelimiter between items and none at the end. For
		/// example, cells "1" and "x" with ", " give "1, x", and a row with no cells gives an empty
		/// string. Calculated cells are evaluated along the way.
		/// </summary>
		public string ToString([DefaultParameterValue(", ")]string ADelimiter)
		{
			string Result = "";

			for (int i = 0; i <= FCells.Count - 1; i++)
			{
                Result += ((TStructuredInfoCell)(FCells[i])).ToString();
                if (i < FCells.Count - 1)
					Result += ADelimiter;
			}
            return Result;
		}

	    /// <summary>
		/// Getting a Value;
		/// </summary>
		public TCyveviaData GetValue(int ColumnIndex)
		{
            // Reads through the cell's Value property, so a calculated cell is evaluated on first
            // access.
            return ((TStructuredInfoCell)(FCells[ColumnIndex])).Value;
		}

		/// <summary>
		/// Getting a Value;
		/// </summary>
		public TCyveviaData GetValue(string ColumnName)
		{
            // Resolves the name to an index through the owning TStructuredInfo, then reuses the
            // index overload.
            return GetValue(FSI.GetColumnIndexFromName(ColumnName));
		}

		/// <summary>
		/// Getting formated String;
		/// </summary>
		public string GetFormatedValue(int ColumnIndex)
		{
            // Uses the cell's ToString, which applies the column Format and the owner's
            // FormatHandler.
            return ((TStructuredInfoCell)(FCells[ColumnIndex])).ToString();
		}

	    /// <summary>
		/// Getting formated String;
		/// </summary>
		public string GetFormatedValue(string ColumnName)
		{
			return GetFormatedValue(FSI.GetColumnIndexFromName(ColumnName));
		}

		[Browsable(false)]
		public int RowIndex { get	{ return FRowIndex; } }

		[Browsable(false)]
		public int CellCount { get	{ return GetCellCount(); } }

		[IndexerName("Cells")]
		[Browsable(false)]
		public TStructuredInfoCell this[int CellIndex] { get { return GetCell(CellIndex); } }
			/// <summary>
			/// Delphi-style object methods. Each one forwards to TObjectHelper with either this
			/// instance or the given class reference.
			/// </summary>
			public void Free() {TObjectHelper.Free(this);}
			[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
			public __na21253d601aa31a4612b438b ClassType() {return TObjectHelper.ClassType(this);}
		[TMethod(MethodKind.mkClassFunction)]
		public static string ClassName([In] __na21253d601aa31a4612b438b Self) 		{
  			return TObjectHelper.ClassName(Self);
		}
		[TMethod(MethodKind.mkClassFunction)]
		public static bool ClassNameIs([In] __na21253d601aa31a4612b438b Self, [In] string Name) 		{
  			return TObjectHelper.ClassNameIs(Self, Name);
		}
		[TMethod(MethodKind.mkClassFunction)]
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent([In] __na21253d601aa31a4612b438b Self) 		{
  			return TObjectHelper.ClassParent(Self);
		}
		[TMethod(MethodKind.mkClassFunction)]
		public static Type ClassInfo([In] __na21253d601aa31a4612b438b Self) 		{
  			return TObjectHelper.ClassInfo(Self);
		}
		[TMethod(MethodKind.mkClassFunction)]
		public static bool InheritsFrom([In] __na21253d601aa31a4612b438b Self, [In] __na21253d601aa31a4612b438b AClass) 		{
  			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		[TMethod(MethodKind.mkClassFunction)]
		public static MemberInfo MethodAddress([In] __na21253d601aa31a4612b438b Self, [In] string AName) 		{
  			return TObjectHelper.MethodAddress(Self, AName);
		}
		[TMethod(MethodKind.mkClassFunction)]
		public static string MethodName([In] __na21253d601aa31a4612b438b Self, [In] MemberInfo ACode) 		{
  			return TObjectHelper.MethodName(Self, ACode);
		}
			public object FieldAddress([In] string AName) {return TObjectHelper.FieldAddress(this, AName);}
			public void Dispatch(ref object Message) {TObjectHelper.Dispatch(this, ref Message);}

    }

	[TUnitName("StructuredInfoUnit")]
	public partial class TStructuredInfoCell : IDisposable
	{
		#region Local members
		/// <summary>
		/// Stored value. For a calculated cell it is null until the first evaluation fills it.
		/// </summary>
		internal TCyveviaData FValue;
		internal TStructuredInfoRow FSIRow;
		internal TStructuredInfoColumn FSIColumn;
		/// <summary>
		/// Evaluates only when no value is cached and the column is calculated. The result is kept
		/// in FValue, so later reads skip evaluation. A non-calculated cell with a null value stays
		/// null.
		/// </summary>
		internal void CalculateValueIfWeHaveTo()
		{
			if (FValue == null)
			{
				if (SIColumn.FCalculated) {
					FValue = FSIRow.SI.EvalExpression(FSIRow, FSIColumn);
				}
			}
		}
		#endregion

		internal TCyveviaData GetValue()
		{
			CalculateValueIfWeHaveTo();
            return FValue;
		}

		/// <summary>
		/// AValue may be null for a cell of a calculated column; CalculateValueIfWeHaveTo fills it
		/// later.
		/// </summary>
		protected internal TStructuredInfoCell(TCyveviaData AValue, TStructuredInfoRow ARow, TStructuredInfoColumn AColumn)
		{
			FValue = AValue;
			FSIRow = ARow;
			FSIColumn = AColumn;
		}

		protected internal bool Disposed_;
		public virtual void Dispose()
		{
			// Guard so that repeated Dispose calls free the value only once.
			if (!Disposed_) {
                FValue.Free();
				Disposed_ = true;
			}
		}
		/// <summary>
		/// Evaluates first so a calculated cell has a value to format, then formats with the
		/// owner's FormatHandler and the column's Format string.
		/// </summary>
		public override string ToString()
		{
            // For Calculated Fields.
			CalculateValueIfWeHaveTo();

			return FValue.ToString(FSIRow.SI.FormatHandler, SIColumn.Format);
		}

		[Browsable(false)]
		public TStructuredInfoRow SIRow { get { return FSIRow; } }

		[Browsable(false)]
		public TStructuredInfoColumn SIColumn { get { return FSIColumn; } }

		[Browsable(false)]
		public TCyveviaData Value { get { return GetValue(); } }

			/// <summary>
			/// Delphi-style object methods, each forwarding to TObjectHelper.
			/// </summary>
			public void Free() {TObjectHelper.Free(this);}
			[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
			public __na21253d601aa31a4612b438b ClassType() {return TObjectHelper.ClassType(this);}
		[TMethod(MethodKind.mkClassFunction)]
		public static string ClassName([In] __na21253d601aa31a4612b438b Self) 		{
  			return TObjectHelper.ClassName(Self);
		}
		[TMethod(MethodKind.mkClassFunction)]
		public static bool ClassNameIs([In] __na21253d601aa31a4612b438b Self, [In] string Name) 		{
  			return TObjectHelper.ClassNameIs(Self, Name);
		}
		[TMethod(MethodKind.mkClassFunction)]
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent([In] __na21253d601aa31a4612b438b Self) 		{
  			return TObjectHelper.ClassParent(Self);
		}
		[TMethod(MethodKind.mkClassFunction)]
		public static Type ClassInfo([In] __na21253d601aa31a4612b438b Self) 		{
  			return TObjectHelper.ClassInfo(Self);
		}
		[TMethod(MethodKind.mkClassFunction)]
		public static bool InheritsFrom([In] __na21253d601aa31a4612b438b Self, [In] __na21253d601aa31a4612b438b AClass) 		{
  			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		[TMethod(MethodKind.mkClassFunction)]
		public static MemberInfo MethodAddress([In] __na21253d601aa31a4612b438b Self, [In] string AName) 		{
  			return TObjectHelper.MethodAddress(Self, AName);
		}
		[TMethod(MethodKind.mkClassFunction)]
		public static string MethodName([In] __na21253d601aa31a4612b438b Self, [In] MemberInfo ACode) 		{
  			return TObjectHelper.MethodName(Self, ACode);
		}
			public object FieldAddress([In] string AName) {return TObjectHelper.FieldAddress(this, AName);}
			public void Dispatch(ref object Message) {TObjectHelper.Dispatch(this, ref Message);}

    }

	[TUnitName("StructuredInfoUnit")]
	public partial class TStructuredInfoColumn : IDisposable
	{
		#region Local members
		/// <summary>
		/// List of this column's cells in value order, filled by SortColumn. Pivot and GetCount
		/// read it whenever FSort is not stNo.
		/// </summary>
		internal TObjectList FCells;
		internal StructuredInfoMisc.TSortType FSort;
		internal int FColumnIndex;
		internal string FName;
		internal string FCaption;
		internal StructuredInfoMisc.TCyveviaDataType FDataType;
		internal bool FCalculated;
		internal string FExpression;
		internal int FWidth;
		internal Borland.Vcl.TAlignment FAlignment;
		internal bool FVisible;
		internal string FFormat;
		/// <summary>
		/// Direction of the last sort; set to true by the constructor.
		/// </summary>
		internal bool FAscendingSort;
		internal TStructuredInfo FSI;
		// For lookup we need the a list of separat values.
		internal TStringList FLookupData;

		/// <summary>
		/// Are the row indexes sorted ascending or descending or not at all.
		/// </summary>
		internal bool IsSorted(bool Ascending)
		{
            // True unless the sorted view is needed but empty (FSort is not stNo and there are no
            // cells) or the requested direction differs from FAscendingSort. For example, FSort
            // stNo with both flags true gives true even with no cells.
            return !((FCells.Count <= 0 && FSort != TSortType.stNo) || Ascending != FAscendingSort);
		}

		/// <summary>
		/// Sort the column ascending or descending.
		/// </summary>
		internal void SortColumn(bool Ascending)
		{
			// Clear previous sort
			FCells.Clear();

			// Stored before the inserts so that the flag and the view agree.
			FAscendingSort = Ascending;
			// Rows are visited in key order, and each cell is placed at the position
			// BinarySearchPosition reports for its value. Empty values get position 0 and go to
			// the front.
			for (int j = 0; j <= FSI.RowCount - 1; j++)
			{
				TStructuredInfoRow Row = FSI.GetKeySortedRow(j);
				TStructuredInfoCell Element = Row[FColumnIndex];
				int Pos;
				BinarySearchPosition(Element.GetValue(), Ascending, out Pos);
				// A position at or past the end appends. This covers the first cell, when the
				// search leaves Pos at 0 on an empty view.
				if (Pos >= FCells.Count)
					FCells.Add(Element);
				else
					FCells.Insert(Pos, Element);
			}
		}

		/// <summary>
		/// Reads the value at a position of the search view. When FSort is stNo it takes the
		/// key-sorted row's cell; otherwise it takes the entry in the sorted cell list. It goes
		/// through Value, so calculated cells are evaluated.
		/// </summary>
		internal TCyveviaData Pivot(int pivot)
		{
			return FSort == TSortType.stNo ? FSI.GetKeySortedRow(pivot)[FColumnIndex].Value : (FCells[pivot] as TStructuredInfoCell).Value;
        }
        /// <summary>
        /// Element count of the same view that Pivot reads, chosen by the same FSort test.
        /// </summary>
        internal int GetCount()
		{
			return FSort == TSortType.stNo ? FSI.RowCount : FCells.Count;
        }

		/// <summary>
		/// Search the data sorted binary for a specific value.
		/// </summary>
		/// <returns>
		/// true, if the value was found
		/// </returns>
		internal bool BinarySearchPosition(TCyveviaData Value, bool Ascending, out int RowIndex)
		{
			int aLow, Res, aMed, aHigh;
			bool BinarySearchPositionResult = false;
			// RowIndex stays 0 and the result false when the view is empty, when the value is
			// empty, or when the value falls before the first element in the chosen direction.
			RowIndex = 0;
			aLow = 0;
			aHigh = GetCount() - 1;
			if (aHigh >= 0)
			{
				if (Value.IsEmpty)
					return BinarySearchPositionResult;
				// Ascending order needs the first element's Compare to be at most 0. Descending
				// order needs it to be strictly above 0, so a value equal to the first element in
				// descending order also leaves RowIndex at 0.
				if ((!Ascending || Pivot(0).Compare(Value) <= 0) && (Ascending || Pivot(0).Compare(Value) > 0))
				{
					if (aLow < aHigh)
					  do
					  {
						  // Rounds the midpoint up so that setting aLow to aMed always moves
						  // forward and the loop ends.
						  aMed = (aLow + aHigh + 1) / 2;
						  Res = Pivot(aMed).Compare(Value);
						  // Negating the result lets one loop serve descending order.
						  if (!Ascending)
							  Res = -Res;
						  if (Res <= 0)
							  aLow = aMed;
						  else
							  aHigh = aMed - 1;
					  } while (!(aLow >= aHigh));
					// aLow ends at the last element whose direction-adjusted Compare is at most 0,
					// and RowIndex is one past it. For example, in ascending order with Compare
					// results -1, 0, 0, 1: aMed 2 gives 0, so aLow becomes 2; aMed 3 gives 1, so
					// aHigh becomes 2. RowIndex is then 3 and the value is found.
					RowIndex = aLow + 1;
					// A match at any index, including 0, is reported as found.
					BinarySearchPositionResult = Pivot(aLow).Compare(Value) == 0 ? 1 != 0 : 0 != 0;
				}
			}
			return BinarySearchPositionResult;
		}
		/// <summary>
		/// Search the data sorted binary for a specific value.
		/// </summary>
		/// <returns>
		/// true, if the value was found
		/// </returns>
		internal bool BinarySearchPosition(string Value, bool Ascending, out int RowIndex)
		{
			int aLow, Res, aMed, aHigh;
			bool BinarySearchPositionResult = false;
			RowIndex = 0;
			aLow = 0;
			aHigh = GetCount() - 1;
			if (aHigh >= 0)
			{
				// Blank or whitespace-only text is never searched.
				if (string.IsNullOrEmpty(Borland.Vcl.Units.SysUtils.Trim(Value)))
					return BinarySearchPositionResult;
				// In this overload both directions accept a first element that compares equal.
				if ((!Ascending || Pivot(0).Compare(Value) <= 0) && (Ascending || Pivot(0).Compare(Value) >= 0))
				{
					if (aLow < aHigh)
				      do
				      {
						  // Rounds down and moves aHigh to aMed when Compare is 0 or more, so the
						  // loop finds the first element not before the value.
						  aMed = (aLow + aHigh) / 2;
						  Res = Pivot(aMed).Compare(Value);
						  if (!Ascending)
							  Res = -Res;
						  if (Res < 0)
							  aLow = aMed + 1;
						  else
							  aHigh = aMed;
				      } while (!(aLow >= aHigh));
					// The matching position, in either order.
					RowIndex = aLow;
					// For example, with Compare results -1, 0, 0, 1: aMed 1 gives 0, so aHigh
					// becomes 1; aMed 0 gives -1, so aLow becomes 1. RowIndex is then 1 and the
					// value is found. Unlike the TCyveviaData overload, RowIndex is the first
					// match, not one past the last.
					BinarySearchPositionResult = Pivot(aLow).Compare(Value) == 0 ? 1 != 0 : 0 != 0;
				}
			}
			return BinarySearchPositionResult;
		}

		/// <summary>
		/// Getter for LookupData
		/// </summary>
		internal TStringList GetLookupData()
		{
            return FLookupData;
		}

		#endregion

		/// <summary>
		/// The cell list is created with false so it does not own the cells. Clearing or freeing it
		/// leaves the cells, which the rows also hold, in place.
		/// </summary>
		protected internal TStructuredInfoColumn(TStructuredInfo SI, int ColumnIndex)
		{
			FSI = SI;
			FColumnIndex = ColumnIndex;
			FCells = new TObjectList(false);
			FAscendingSort = true;
			FLookupData = new TStringList();
		}

		protected internal bool Disposed_;
		public virtual void Dispose()
		{
			// Frees the sorted view and the lookup list once. The cells in the view are not freed
			// here.
			if (!Disposed_) {
                FCells.Free();
				FLookupData.Free();
				Disposed_ = true;
			}
		}

		/// <summary>
		/// Setter for AscendingSort;
		/// </summary>
		[Browsable(false)]
		public bool AscendingSort { get { return FAscendingSort; } set { FAscendingSort = value; } }

		/// <summary>
		/// Read-only here. The value decides whether Pivot and GetCount use the raw rows (stNo) or
		/// the sorted cell list.
		/// </summary>
		[Browsable(false)]
		public StructuredInfoMisc.TSortType Sort { get { return FSort; } }

		[Browsable(false)]
		public string Name { get { return FName; } }

		[Browsable(false)]
		public string Caption { get { return FCaption; } }

		/// <summary>
		/// Getter for DataType
		/// </summary>
		[Browsable(false)]
		public StructuredInfoMisc.TCyveviaDataType DataType { get { return FDataType; } set { FDataType = value; } }

		[Browsable(false)]
		public bool Calculated { get { return FCalculated; } set { FCalculated = value; } }

		[Browsable(false)]
		public string Expression { get { return FExpression; } set { FExpression = value; } }

		[Browsable(false)]
		public int Width { get { return FWidth; } }

		/// <summary>
		/// Getter for Alignment
		/// </summary>
		[Browsable(false)]
		public Borland.Vcl.TAlignment Alignment { get { return FAlignment; } }

		[Browsable(false)]
		public bool Visible { get { return FVisible; } }

		[Browsable(false)]
		public int ColumnIndex { get { return FColumnIndex; } }

		[Browsable(false)]
		public string Format { get { return FFormat; } set { FFormat = value; } }

		[Browsable(false)]
		public TStringList LookupData { get { return GetLookupData(); } }
			/// <summary>
			/// Delphi-style object methods, each forwarding to TObjectHelper.
			/// </summary>
			public void Free() {TObjectHelper.Free(this);}
			[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
			public __na21253d601aa31a4612b438b ClassType() {return TObjectHelper.ClassType(this);}
		[TMethod(MethodKind.mkClassFunction)]
		public static string ClassName([In] __na21253d601aa31a4612b438b Self) 		{
  			return TObjectHelper.ClassName(Self);
		}
		[TMethod(MethodKind.mkClassFunction)]
		public static bool ClassNameIs([In] __na21253d601aa31a4612b438b Self, [In] string Name) 		{
  			return TObjectHelper.ClassNameIs(Self, Name);
		}
		[TMethod(MethodKind.mkClassFunction)]
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent([In] __na21253d601aa31a4612b438b Self) 		{
  			return TObjectHelper.ClassParent(Self);
		}
		[TMethod(MethodKind.mkClassFunction)]
		public static Type ClassInfo([In] __na21253d601aa31a4612b438b Self) 		{
  			return TObjectHelper.ClassInfo(Self);
		}
		[TMethod(MethodKind.mkClassFunction)]
		public static bool InheritsFrom([In] __na21253d601aa31a4612b438b Self, [In] __na21253d601aa31a4612b438b AClass) 		{
  			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		[TMethod(MethodKind.mkClassFunction)]
		public static MemberInfo MethodAddress([In] __na21253d601aa31a4612b438b Self, [In] string AName) 		{
  			return TObjectHelper.MethodAddress(Self, AName);
		}
		[TMethod(MethodKind.mkClassFunction)]
		public static string MethodName([In] __na21253d601aa31a4612b438b Self, [In] MemberInfo ACode) 		{
  			return TObjectHelper.MethodName(Self, ACode);
		}
			public object FieldAddress([In] string AName) {return TObjectHelper.FieldAddress(this, AName);}
			public void Dispatch(ref object Message) {TObjectHelper.Dispatch(this, ref Message);}
    }
}
