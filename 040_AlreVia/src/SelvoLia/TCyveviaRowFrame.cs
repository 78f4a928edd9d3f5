/*
 * Holds a row frame as an ordered list of cell objects, each with an end position, border flags
 * and a gray background value. Changing the column count or a cell goes through SetColumns,
 * SetCell or a cell's own change event, which routes to CellChanged; CellChanged keeps shared
 * borders between neighbouring cells in step and then raises the frame's single OnChange handler.
 * ReadData and WriteData store the cells in a fixed binary layout, and DefineProperties decides
 * whether that data is written at all. DrawOnCanvas and GetRtfFormatString turn the cells into
 * screen rectangles or RTF border and shading control words.
 */
using VelriVo;
using FrameTypesUnit;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace SelvoLia
{
	/// <summary>Row frame definition made up of a number of cell definitions</summary>
	[TUnitNameAttribute("SelvoLia")]
	public partial class TCyveviaRowFrame : MarshalByRefObject, IDisposable, __n55dcf512b8b3d981086a5e3e
	{
		/// <summary>Frame dimensions</summary>
		[Browsable(false)]
		public int Columns
		{
			get
			{
				return GetColumns();
			}
			set
			{
				SetColumns(value);
			}
		}

		/// <summary>Default cell property</summary>
		[IndexerName("Cells")]
		[Browsable(false)]
		public TCell this[int Ind]
		{
			get
			{
				return GetCell(Ind);
			}
			set
			{
				SetCell(Ind, value);
			}
		}
		internal int GetColumns()
		{
			int i = 0;
			// A frame is created with a list holding one cell, and Dispose frees the list, so this
			// guard only affects calls made outside that lifetime.
			if (FCellList != null)
			{
				i = FCellList.Count;
			}
			return i;
		}

		internal void SetColumns(int AColumn)
		{
			// Growing or shrinking goes through one helper and then raises Changed once, so
			// setting the same count raises no event.
			if (AColumn != GetColumns())
			{
				if (AColumn > GetColumns())
				{
					AddColumns(this, AColumn - GetColumns());
				}
				else if (AColumn < GetColumns())
				{
					RemoveColumns(this, GetColumns() - AColumn);
				}

				Changed();
			}
		}

		private static void RemoveColumns(TCyveviaRowFrame Self, int HowMany)
		{
			int i;
			// Each cell is freed and removed from the tail, so the first AColumn cells keep their
			// settings.
			for (i = 1; i <= HowMany; i++)
			{
				(Self.FCellList[Self.FCellList.Count - 1] as TCell).Free();
				Self.FCellList.Delete(Self.FCellList.Count - 1);
			}

			// The new last cell gets EndPosition 0; DrawOnCanvas stretches the last cell to the
			// right edge of the rectangle, so its end position is not used there.
			if (Self.FCellList.Count > 0)
			{
				(Self.FCellList[Self.FCellList.Count - 1] as TCell).EndPosition = 0;
			}
		}

		private static void AddColumns(TCyveviaRowFrame Self, int HowMany)
		{
			int i;
			TCell cell;
			// New cells are appended after the current last cell, each wired to CellChanged so
			// later edits keep borders in step.
			for (i = 1; i <= HowMany; i++)
			{
				cell = new TCell();
				cell.set_OnChange(new TNotifyEvent(Self.CellChanged));
				// When the cell before it has a right border, the new cell's borders are set to
				// left only, so the shared edge is marked on both sides; for the second and later
				// new cells, the cell before is the one just added.
				if (Self.FCellList.Count > 0 && (Self[Self.FCellList.Count - 1].Borders & TBorderSet.bsRight) != 0)
				{
					cell.Borders = TBorderSet.bsLeft;
				}

				Self.FCellList.Add(cell);
			}
		}

		internal TCell GetCell(int Ind)
		{
			TCell i;
			// Only the upper bound is checked here; a negative index is passed on to the list as
			// it stands.
			if (Ind < FCellList.Count)
			{
				i = FCellList[Ind] as TCell;
			}
			else
			{
				throw new Exception("Error in TCyveviaRowFrame.GetCell: GetCell index error");
			}

			return i;
		}

		internal void SetCell(int Ind, TCell Cell)
		{
			// Ind may equal the count, which appends a new cell; larger indexes raise an
			// exception.
			if (Ind <= FCellList.Count)
			{
				TCell i;
				if (Ind == FCellList.Count)
				{
					// The frame stores a duplicate, so the caller keeps its own cell and later
					// changes to it do not reach this frame.
					i = Cell.Duplicate();
					i.set_OnChange(new TNotifyEvent(CellChanged));
					FCellList.Add(i);
					Changed();
				}
				else if (!Cell.Equal(FCellList[Ind] as TCell))
				{
					i = Cell.Duplicate();
					i.set_OnChange(new TNotifyEvent(CellChanged));
					(FCellList[Ind] as TCell).Free();
					FCellList[Ind] = i;
				}
			}
			else
			{
				throw new Exception("Error in TCyveviaRowFrame.SetCell: SetCell index error");
			}
		}

		/// <summary>Event notification, Called when a cell change</summary>
		[Browsable(false)]
		public event TNotifyEvent OnChange
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnChange(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				// Removing clears the handler only when it is the one currently stored; removing
				// any other delegate does nothing.
				if (FOnChange == value)
				{
					set_OnChange(null);
				}
			}
		}
		internal void CellChanged(object Sender)
		{
			int i = 0;
			// Finds the index of the cell that raised the event by linear search; if no cell
			// matches, i ends at Columns and both border branches below are skipped, though
			// Changed still fires.
			for (; i < Columns && !Object.Equals(Sender, this[i]); i++)
			{
			}

			TBorderSet x;
			// A right border on the changed cell is copied as a left border onto the next cell,
			// and its absence clears that left border. For example, with cells 0, 1, 2 and cell 1
			// gaining a right border, cell 2 gains a left border.
			if (i < Columns - 1)
			{
				x = this[i + 1].Borders;
				if ((this[i].Borders & TBorderSet.bsRight) != 0 && (this[i + 1].Borders & TBorderSet.bsLeft) == 0)
				{
					x |= TBorderSet.bsLeft;
					this[i + 1].Borders = x;
				}
				else if ((this[i].Borders & TBorderSet.bsRight) == 0 && (this[i + 1].Borders & TBorderSet.bsLeft) != 0)
				{
					x &= ~TBorderSet.bsLeft;
					this[i + 1].Borders = x;
				}
			}

			// The same mirroring runs toward the previous cell: the changed cell's left border
			// sets or clears the previous cell's right border.
			if (i > 0 && i < Columns)
			{
				x = this[i - 1].Borders;
				if ((this[i].Borders & TBorderSet.bsLeft) != 0 && (this[i - 1].Borders & TBorderSet.bsRight) == 0)
				{
					x |= TBorderSet.bsRight;
					this[i - 1].Borders = x;
				}
				else if ((this[i].Borders & TBorderSet.bsLeft) == 0 && (this[i - 1].Borders & TBorderSet.bsRight) != 0)
				{
					x &= ~TBorderSet.bsRight;
					this[i - 1].Borders = x;
				}
			}

			Changed();
		}

		internal void ReadData(TStream Stream)
		{
			TCell cell;
			// Integers are stored as 2-byte signed values and widened to int on read.
			Func<int> readInt = () =>
			{
				short w = default(short);
				Stream.Read(ref w, 2);
				int result = w;
				return result;
			};
			Func<bool> readBoolean = () =>
			{
				bool b = default(bool);
				Stream.Read(ref b, 1);
				return b;
			};
			int qty = 0;
			// Existing cells are freed first, so the stream fully replaces the row; a stored count
			// of 0 leaves the frame with no cells.
			FreeCells();
			int n = readInt();
			if (qty < n)
			{
				do
				{
					cell = new TCell();
					// Per cell the layout is: end position (2 bytes), left, top, right and bottom
					// flags (1 byte each, in that order), then gray background (2 bytes);
					// WriteData writes the same order.
					cell.EndPosition = readInt();
					if (readBoolean())
					{
						cell.Borders = cell.Borders | TBorderSet.bsLeft;
					}

					if (readBoolean())
					{
						cell.Borders = cell.Borders | TBorderSet.bsTop;
					}

					if (readBoolean())
					{
						cell.Borders = cell.Borders | TBorderSet.bsRight;
					}

					if (readBoolean())
					{
						cell.Borders = cell.Borders | TBorderSet.bsBottom;
					}

					cell.GrayBackground = readInt();
					// Cells read here are added without calling Changed or the border mirroring in
					// CellChanged.
					cell.set_OnChange(new TNotifyEvent(CellChanged));
					FCellList.Add(cell);
					qty++;
				} while (qty < n);
			}
		}

		internal void WriteData(TStream Stream)
		{
			Action<short> writeShortInt = (sx) =>
			{
				Stream.Write(sx, 2);
			};
			Action<bool> writeBoolean = (bb) =>
			{
				Stream.Write(bb, 1);
			};
			// The count and integer values are cast to short, so values outside the 16-bit range
			// do not survive a round trip through ReadData.
			writeShortInt((short) FCellList.Count);
			int i;
			int to_ = FCellList.Count - 1;
			i = 0;
			if (to_ >= i)
			{
				to_++;
				do
				{
					writeShortInt((short) this[i].EndPosition);
					writeBoolean((this[i].Borders & TBorderSet.bsLeft) != 0);
					writeBoolean((this[i].Borders & TBorderSet.bsTop) != 0);
					writeBoolean((this[i].Borders & TBorderSet.bsRight) != 0);
					writeBoolean((this[i].Borders & TBorderSet.bsBottom) != 0);
					writeShortInt((short) this[i].GrayBackground);
					i++;
				} while (i != to_);
			}
		}

		internal void FreeCells()
		{
			int i;
			int to_ = FCellList.Count - 1;
			i = 0;
			if (to_ >= i)
			{
				to_++;
				// Every cell object is freed before the list is cleared, so no list entry is left
				// pointing at a freed cell.
				do
				{
					(FCellList[i] as TCell).Free();
					i++;
				} while (i != to_);
			}

			FCellList.Clear();
		}

		/// <summary>For internal use only</summary>
		protected internal virtual void DefineProperties(TFiler Filer)
		{
			// The binary "Cells" data is stored only when there is more than one cell, or the
			// single cell has a gray background above 0 or any border; a row with one plain cell
			// writes nothing and keeps the constructor's single cell when loaded.
			Filer.DefineBinaryProperty("Cells", new TStreamProc(ReadData), new TStreamProc(WriteData), FCellList.Count > 1 || FCellList.Count == 1 && (this[0].GrayBackground > 0 || this[0].Borders != 0));
		}

		void __n55dcf512b8b3d981086a5e3e.DefineProperties(TFiler Filer)
		{
			this.DefineProperties(Filer);
		}

		/// <summary>Creates instance of row frame</summary>
		public TCyveviaRowFrame()
		{
			// A new frame starts with one default cell wired to CellChanged.
			TPersistentHelper.Create(this);
			TCell cell = new TCell();
			cell.set_OnChange(new TNotifyEvent(CellChanged));
			FCellList = new TList();
			FCellList.Add(cell);
		}

		static TCyveviaRowFrame()
		{
			// Runs the class constructor of the unit's SelvoLia type before this class is first
			// used.
			RuntimeHelpers.RunClassConstructor(typeof(SelvoLia.Units.SelvoLia).TypeHandle);
		}

		/// <summary>Destroys and frees intance of row frame</summary>
		public virtual void Dispose()
		{
			// A second call returns at once, so the cells and the list are freed only once.
			if (Disposed_)
			{
				return;
			}

			FreeCells();
			FCellList.Free();
			Disposed_ = true;
		}

		/// <summary>Max top border weight in 300 dpi pixels</summary>
		public int TopHeight300dpi()
		{
			int i;
			int result = 0;
			// The result is 4 if any cell has a top border and 0 otherwise; it does not depend on
			// which cell or on the border width.
			for (i = 0; i < FCellList.Count; i++)
			{
				if ((this[i].Borders & TBorderSet.bsTop) != 0)
				{
					result = 4;
				}
			}

			return result;
		}

		/// <summary>Max bottom border weight in 300 dpi pixels</summary>
		public int BottomHeight300dpi()
		{
			int i;
			int result = 0;
			// Same rule as TopHeight300dpi, for bottom borders.
			for (i = 0; i < FCellList.Count; i++)
			{
				if ((this[i].Borders & TBorderSet.bsBottom) != 0)
				{
					result = 4;
				}
			}

			return result;
		}

		/// <summary>Checks equal of row frame</summary>
		public bool Equal(TCyveviaRowFrame AFrame)
		{
			bool result;
			// Frames are equal when they are the same object, or have the same column count and
			// each pair of cells at the same index is Equal; the column check comes first, so the
			// cell loop never indexes past the end of AFrame's list.
			if (AFrame == this || GetColumns() == AFrame.GetColumns() && cellsEqual(this))
			{
				result = true;
			}
			else
			{
				result = false;
			}

			return result;

			bool cellsEqual(TCyveviaRowFrame Self)
			{
				int i;
				bool same = true;
				// The loop stops at the first unequal pair.
				for (i = 0; i < Self.FCellList.Count && same; i++)
				{
					same = (Self.FCellList[i] as TCell).Equal(AFrame.FCellList[i] as TCell);
				}

				return same;
			}
		}

		/// <summary>Makes duplicate of row frame</summary>
		public TCyveviaRowFrame Duplicate()
		{
			TCell cell;
			TCyveviaRowFrame result = new TCyveviaRowFrame();
			// The default cell from the constructor is freed so the copy holds exactly the
			// source's cells.
			result.FreeCells();
			// The copy shares the source's OnChange handler.
			result.set_OnChange(FOnChange);
			int j;
			int to_ = FCellList.Count - 1;
			j = 0;
			if (to_ >= j)
			{
				to_++;
				do
				{
					cell = this[j].Duplicate();
					// Each copied cell reports to the new frame's CellChanged, not to the source
					// frame's.
					cell.set_OnChange(new TNotifyEvent(result.CellChanged));
					result.FCellList.Add(cell);
					j++;
				} while (j != to_);
			}

			return result;
		}

		/// <summary>Draws row frame on canvas with dpi resolution </summary>
		public void DrawOnCanvas(TCanvas ACanvas, TRect ARect, int Res)
		{
			int i, to_;
			int k = 0;
			int j = 0;
			to_ = Columns - 1;
			i = j;
			if (to_ >= i)
			{
				to_++;
				do
				{
					TRect rect;
					// Each cell starts at the previous cell's end position, converted by
					// MmToPixels at Res; the first starts at 0. For end positions 30 and 60 and a
					// third, last cell, the spans run from 0 to 30, 30 to 60, and 60 to
					// ARect.Right.
					if (i == Columns - 1)
					{
						rect = Borland.Vcl.Units.Types.Rect(ARect.Left + VelriVo.Units.VelriVo.MmToPixels(k, Res), ARect.Top, ARect.Right, ARect.Bottom);
					}
					else
					{
						rect = Borland.Vcl.Units.Types.Rect(ARect.Left + VelriVo.Units.VelriVo.MmToPixels(k, Res), ARect.Top, ARect.Left + VelriVo.Units.VelriVo.MmToPixels(this[i].EndPosition, Res), ARect.Bottom);
					}

					// The last argument tells the cell whether it is the last one in the row.
					this[i].DrawOnCanvas(ACanvas, rect, Res, i == Columns - 1);
					k = this[i].EndPosition;
					i++;
				} while (i != to_);
			}
		}

		/// <summary>Fires Changed event </summary>
		public virtual void Changed()
		{
			// Without a handler assigned, Changed does nothing.
			if (FOnChange != null)
			{
				FOnChange(this);
			}
		}

		/// <summary>To get string for RtfGenerator</summary>
		public string GetRtfFormatString()
		{
			int i, j;
			string result = "";
			// RTF text is produced only for a frame with exactly one cell; frames with more cells,
			// or none, give an empty string.
			if (FCellList.Count == 1)
			{
				if (this[0].GrayBackground != 0)
				{
					// The gray value is divided by 10, rounded and added to 16; for example, a
					// gray background of 50 gives "\cbpat21".
					result = result + "\\cbpat" + SysUtils.IntToStr(16L + checked((long)System.Math.Round(this[0].GrayBackground / 10d)));
				}

				// The border width in points is multiplied by 20 and rounded, giving the RTF width
				// in twips; 0.5 points gives 10. The same width and the spacing of 20 are used for
				// every side.
				i = (int)checked((long)System.Math.Round(this[0].BorderWidthInPoints() * 20d));
				j = 20;
				if ((this[0].Borders & TBorderSet.bsTop) != 0)
				{
					result = result + "\\brdrt\\brdrs\\brdrw" + SysUtils.IntToStr(i) + "\\brsp" + SysUtils.IntToStr(j);
				}

				if ((this[0].Borders & TBorderSet.bsBottom) != 0)
				{
					result = result + "\\brdrb\\brdrs\\brdrw" + SysUtils.IntToStr(i) + "\\brsp" + SysUtils.IntToStr(j);
				}

				if ((this[0].Borders & TBorderSet.bsRight) != 0)
				{
					result = result + "\\brdrr\\brdrs\\brdrw" + SysUtils.IntToStr(i) + "\\brsp" + SysUtils.IntToStr(j);
				}

				if ((this[0].Borders & TBorderSet.bsLeft) != 0)
				{
					result = result + "\\brdrl\\brdrs\\brdrw" + SysUtils.IntToStr(i) + "\\brsp" + SysUtils.IntToStr(j);
				}

				// "\plain" is added only when some shading or border text was produced.
				if (string.CompareOrdinal(result, "") != 0)
				{
					result += "\\plain";
				}
			}

			return result;
		}

		/// <summary>Event notification, Called when a cell change</summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnChange()
		{
			return FOnChange;
		}

		/// <summary>Event notification, Called when a cell change</summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnChange(TNotifyEvent Value)
		{
			FOnChange = Value;
		}

		protected internal virtual void AssignTo(MarshalByRefObject Dest)
		{
			// Assign, AssignTo, GetOwner, GetNamePath and GetRootDesigner pass straight to
			// TPersistentHelper; the explicit interface members forward to the protected virtual
			// ones.
			TPersistentHelper.AssignTo(this, Dest);
		}

		void __n55dcf512b8b3d981086a5e3e.AssignTo(MarshalByRefObject Dest)
		{
			this.AssignTo(Dest);
		}

		protected internal virtual MarshalByRefObject GetOwner()
		{
			return TPersistentHelper.GetOwner(this);
		}

		MarshalByRefObject __n55dcf512b8b3d981086a5e3e.GetOwner()
		{
			return this.GetOwner();
		}

		public virtual void Assign(MarshalByRefObject Source)
		{
			TPersistentHelper.Assign(this, Source);
		}

		public virtual string GetNamePath()
		{
			return TPersistentHelper.GetNamePath(this);
		}

		public virtual IDesignerNotify GetRootDesigner()
		{
			return TPersistentHelper.GetRootDesigner(this);
		}

		public void Free()
		{
			// Free and the class-information methods below pass straight to TObjectHelper.
			TObjectHelper.Free(this);
		}

		[return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
		public __na21253d601aa31a4612b438b ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		[TMethodAttribute(0x4)]
		public static string ClassName(MetaTCyveviaRowFrame Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[TMethodAttribute(0x4)]
		public static bool ClassNameIs(MetaTCyveviaRowFrame Self, [In]string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		/// <summary>Unit private, non-sharable class type: see ClassType</summary>
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class MetaTCyveviaRowFrame : __na21253d601aa31a4612b438b
		{
			static MetaTCyveviaRowFrame()
			{
				// The static constructor creates the pf instance and then runs TCyveviaRowFrame's
				// class constructor.
				pf = new MetaTCyveviaRowFrame();
				RuntimeHelpers.RunClassConstructor(typeof(TCyveviaRowFrame).TypeHandle);
			}

			public MetaTCyveviaRowFrame()
			{
				FInstanceTypeHandle = typeof(TCyveviaRowFrame).TypeHandle;
			}

			public virtual object __n44d8890f883820620ec58307()
			{
				// Returns a new frame built by the public constructor, so it starts with one
				// default cell.
				return new TCyveviaRowFrame();
			}
		}

		[TMethodAttribute(0x4)]
		[return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent(MetaTCyveviaRowFrame Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[TMethodAttribute(0x4)]
		public static Type ClassInfo(MetaTCyveviaRowFrame Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[TMethodAttribute(0x4)]
		public static bool InheritsFrom(MetaTCyveviaRowFrame Self, __na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[TMethodAttribute(0x4)]
		public static System.Reflection.MemberInfo MethodAddress(MetaTCyveviaRowFrame Self, [In]string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[TMethodAttribute(0x4)]
		public static string MethodName(MetaTCyveviaRowFrame Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}

		public object FieldAddress([In]string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
	}
}
