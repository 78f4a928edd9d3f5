/*
 * Keeps a stack of TSavePos entries on a TObjectList whose top is always at index 0: Push inserts
 * there and Pop deletes there. Push takes a snapshot of the TCyveviaReport given at construction,
 * recording its page part, page, row count, y position and last-row metrics. When block counting
 * is on, a Push in the same page part as the top entry only raises that entry's BlockCount, and
 * Pop lowers it before it removes the entry. The property accessors read or write the top entry.
 * On an empty stack reads return 0, false or ppBody, and writes are ignored.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using ReportTypesUnit;

namespace AlreVia
{
	[TUnitNameAttribute("AlreVia")]
    
	public class TSavePosStack : Borland.Vcl.TObjectList
	{
		/// <summary>
		/// Fixed at construction. It decides whether repeated same-part pushes share one entry, and
		/// whether Push stores Page as 0 or as the report's current page.
		/// </summary>
		internal bool   FUseBlockCount;
        internal TCyveviaReport FCyveviaReport;

		/// <summary>
		/// An empty stack reports ppBody, the same part a fresh TSavePos starts with.
		/// </summary>
		internal TPagePart GetPagePart()
		{
			TPagePart result = TPagePart.ppBody;
			if (!IsEmpty())
			{
				result = Peek().PagePart;
			}
			return result;
		}
		
		internal int GetPage()
		{
			int result = 0;
			if (!IsEmpty())
			{
				result = Peek().Page;
			}
			return result;
		}
		
		internal void SetPage(int aPage)
		{
			if (!IsEmpty())
			{
				Peek().Page = aPage;
			}
		}
		
		internal int GetRowIndex()
		{
			int result = 0;
			if (!IsEmpty())
			{
				result = Peek().RowIndex;
			}
			return result;
		}
		
		internal void SetRowIndex(int aRowIndex)
		{
			if (!IsEmpty())
			{
				Peek().RowIndex = aRowIndex;
			}
		}

		internal int GetColumnIndex()
		{
			int result = 0;
			if (!IsEmpty())
			{
				result = Peek().ColumnIndex;
			}
			return result;
		}

		internal void SetColumnIndex(int aColumnIndex)
		{
			if (!IsEmpty())
			{
				Peek().ColumnIndex = aColumnIndex;
			}
		}

		internal int GetYPos()
		{
			int result = 0;
			if (!IsEmpty())
			{
				result = Peek().YPos;
			}
			return result;
		}
		
		internal void SetYPos(int aYPos)
		{
			if (!IsEmpty())
			{
				Peek().YPos = aYPos;
			}
		}
		
		internal int GetMaxExtAscent()
		{
			int result = 0;
			if (!IsEmpty())
			{
				result = Peek().MaxExtAscent;
			}
			return result;
		}
		
		internal void SetMaxExtAscent(int aMaxExtAscent)
		{
			if (!IsEmpty())
			{
				Peek().MaxExtAscent = aMaxExtAscent;
			}
		}
		
		internal int GetMaxDescent()
		{
			int result = 0;
			if (!IsEmpty())
			{
				result = Peek().MaxDescent;
			}
			return result;
		}
		
		internal void SetMaxDescent(int aMaxDescent)
		{
			if (!IsEmpty())
			{
				Peek().MaxDescent = aMaxDescent;
			}
		}
		
		internal int GetMaxTopFrameHeight()
		{
			int result = 0;
			if (!IsEmpty())
			{
				result = Peek().MaxTopFrameHeight;
			}
			return result;
		}
		
		internal void SetMaxTopFrameHeight(int aMaxTopFrameHeight)
		{
			if (!IsEmpty())
			{
				Peek().MaxTopFrameHeight = aMaxTopFrameHeight;
			}
		}
		
		internal int GetMaxBottomFrameHeight()
		{
			int result = 0;
			if (!IsEmpty())
			{
				result = Peek().MaxBottomFrameHeight;
			}
			return result;
		}
		
		internal void SetMaxBottomFrameHeight(int aMaxBottomFrameHeight)
		{
			if (!IsEmpty())
			{
				Peek().MaxBottomFrameHeight = aMaxBottomFrameHeight;
			}
		}
		
		internal bool GetAnythingInFld()
		{
			bool result = false;
			if (!IsEmpty())
			{
				result = Peek().AnythingInFld;
			}
			return result;
		}
		
		/// <summary>
		/// A true value is written only while the report is in the same page part as the top entry.
		/// It is then also set on each directly older entry of that part, and copying stops at the
		/// first entry from another part. Example: with parts from the top [Body, Body, Header,
		/// Body], only indexes 0 and 1 become true. Any other write, including false, reaches the
		/// top entry only when block counting is on, and is dropped otherwise.
		/// </summary>
		internal void SetAnythingInFld(bool aAnythingInFld)
		{
			if (!IsEmpty())
			{
                if (aAnythingInFld &&
					FCyveviaReport.GetPagePart() == Peek().PagePart)
				{
                    Peek().AnythingInFld = aAnythingInFld;
					// Level starts at 1 because the top entry was set on the line above. The test
					// Count > Level keeps PeekIndex inside the list.
					for (int Level = 1; Count > Level &&
                                        PeekIndex(Level).PagePart == Peek().PagePart; Level++)
					{
                        PeekIndex(Level).AnythingInFld = true;
					}
					return;
				}
				if (FUseBlockCount)
				{
					Peek().AnythingInFld = aAnythingInFld;
					return;
				}
			}
		}
		
		internal bool GetFromFld()
		{
			bool result = false;
			if (!IsEmpty())
			{
				result = Peek().FromFld;
			}
			return result;
		}
		
		/// <summary>
		/// Follows the same rule as SetAnythingInFld, applied to the FromFld flag.
		/// </summary>
		internal void SetFromFld(bool aFromFld)
		{
			if (!IsEmpty())
			{
                if (aFromFld &&
                    FCyveviaReport.GetPagePart() == Peek().PagePart)
				{
                    Peek().FromFld = aFromFld;
					for (int Level = 1; Count > Level &&
                                        PeekIndex(Level).PagePart == Peek().PagePart; Level++)
					{
						PeekIndex(Level).FromFld = true;
					}
					return;
				}
				if (FUseBlockCount)
				{
					Peek().FromFld = aFromFld;
                }
			}
		}
		
		internal bool GetIsLine()
		{
			bool result = false;
			if (!IsEmpty())
			{
				result = Peek().IsLine;
			}
			return result;
		}
		
		internal void SetIsLine(bool aIsLine)
		{
			if (!IsEmpty())
			{
				Peek().IsLine = aIsLine;
			}
        }

		public TSavePosStack(bool aUseBlockCount, TCyveviaReport aCyveviaReport) : base()
		{
			FUseBlockCount = aUseBlockCount;
			FCyveviaReport = aCyveviaReport;
		}
		
		public void Push()
		{
			// A new entry is created when the stack is empty, block counting is off, or the
			// report's page part differs from the top entry's part. Otherwise the top entry is
			// reused and only its BlockCount goes up.
			if (IsEmpty() ||
				!FUseBlockCount ||
				FCyveviaReport.GetPagePart() != Peek().PagePart)
			{
				// Inserting at index 0 makes the new entry the top, so the Peek call below returns
				// it.
				this.Insert(0, new TSavePos());
				TSavePos PeekSavePos = Peek();
				PeekSavePos.Enabled = true;
				// Copies the stack's block-count setting into the new entry.
				PeekSavePos.UseBlockCount = FUseBlockCount;
				// Starts at 1, so a single matching Pop removes the entry when no later pushes
				// were merged into it.
				PeekSavePos.BlockCount = 1;
				PeekSavePos.PagePart = FCyveviaReport.GetPagePart();
				TRowObj PrevRow;
				// The three GetPartRows calls all return the row list of the current part on the
				// current page. PrevRow is its last row, or null when the list is empty.
				if (GetPartRows(FCyveviaReport.GetCurrPage()).Count > 0)
				{
					PrevRow = GetPartRows(FCyveviaReport.GetCurrPage()).get_Items(GetPartRows(FCyveviaReport.GetCurrPage()).Count - 1) as TRowObj;
				}
				else
				{
					PrevRow = null;
				}
				if (FUseBlockCount)
				{
					PeekSavePos.Page = 0;
				}
				else
				{
                    PeekSavePos.Page = FCyveviaReport.CurrentPage;
				}
				// For example, with 3 rows already in the part, RowIndex becomes 3.
				PeekSavePos.RowIndex = GetPartRows(FCyveviaReport.GetCurrPage()).Count;
				PeekSavePos.YPos = FCyveviaReport.CurrentYPos;
				PeekSavePos.AnythingInFld = false;
				PeekSavePos.FromFld = false;
				PeekSavePos.IsLine = false;
				if (PrevRow != null)
				{
					PeekSavePos.ColumnIndex = PrevRow.FColumnColl.Count;
					PeekSavePos.MaxExtAscent = PrevRow.MaxExtAscent;
					PeekSavePos.MaxDescent = PrevRow.MaxDescent;
					PeekSavePos.MaxTopFrameHeight = PrevRow.MaxTopFrameHeight;
					PeekSavePos.MaxBottomFrameHeight = PrevRow.MaxBottomFrameHeight;
				}
				else {
					PeekSavePos.ColumnIndex = 0;
					PeekSavePos.MaxExtAscent = 0;
					PeekSavePos.MaxDescent = 0;
					PeekSavePos.MaxTopFrameHeight = 0;
					PeekSavePos.MaxBottomFrameHeight = 0;
				}
			}
			else {
				Peek().BlockCount = Peek().BlockCount + 1;
			}
		}
		
		public void Pop()
		{
			if (Count > 0)
			{
				// The entry is removed when block counting is off or only one push is left on it;
				// otherwise only its count drops. Example: after three merged pushes BlockCount is
				// 3, so two Pops bring it to 1 and the third deletes the entry. Calling Pop on an
				// empty stack does nothing.
				if (!FUseBlockCount ||
					Peek().BlockCount == 1)
				{
					Delete(0);
				}
				else {
					Peek().BlockCount = Peek().BlockCount - 1;
				}
			}
		}
		
		public TSavePos Peek()
		{
			TSavePos result;
			if (!IsEmpty())
			{
				result = this.get_Items(0) as TSavePos;
			}
			else
			{
				result = null;
			}
			return result;
		}
		
		/// <summary>
		/// Index 0 is the top and higher indexes are older entries. Unlike Peek, this method does
		/// no emptiness check, so callers keep Index below Count.
		/// </summary>
		public TSavePos PeekIndex(int Index)
		{
			return this.get_Items(Index) as TSavePos;
		}
		
		public bool IsEmpty()
		{
			return this.Count == 0;
		}
		
		public int ItemsOnStack()
		{
			return this.Count;
		}
		
		public bool IsEnabled()
		{
            // The flag is 0 (false) only when the stack is non-empty, the top entry is in the
            // report's current page part and that entry is disabled. An empty stack or a different
            // part yields true.
            int EnabledFlag = (IsEmpty() == false &&
                              PagePart == FCyveviaReport.GetPagePart() &&
                              Peek().Enabled == false) ?
                                0 :
				                1;
			return (EnabledFlag != 0);
		}
		
		public void Disable()
		{
			// The top entry is changed only when it belongs to the page part the report is in now;
			// Enabled below uses the same guard.
			if (!IsEmpty() &&
                PagePart == FCyveviaReport.GetPagePart())
			{
				Peek().Enabled = false;
			}
		}
		
		public void Enabled()
		{
            if (!IsEmpty() &&
                PagePart == FCyveviaReport.GetPagePart())
			{
				Peek().Enabled = true;
			}
		}

		/// <summary>
		/// Chooses the header, body or footer row list of the given page from the report's current
		/// page part, so Push measures the part being laid out. Any other part value throws.
		/// </summary>
		private Borland.Vcl.TObjectList GetPartRows(TPage Page)
		{
			Borland.Vcl.TObjectList result;
			switch (FCyveviaReport.GetPagePart())
			{
				case TPagePart.ppHeader:
					result = Page.Header;
					break;
				case TPagePart.ppBody:
					result = Page.Body;
					break;
				case TPagePart.ppFooter:
					result = Page.Footer;
					break;
				default:
					throw new Exception("Unknown page part");
			}
			return result;
		}

		[Browsable(false)]
		public TPagePart PagePart
		{
			get
			{
				return GetPagePart();
			}
		}
		
		[Browsable(false)]
		public int Page
		{
			get
			{
				return GetPage();
			}
			set
			{
				SetPage(value);
			}
		}
		
		[Browsable(false)]
		public int RowIndex
		{
			get
			{
				return GetRowIndex();
			}
			set
			{
				SetRowIndex(value);
			}
		}
		
		[Browsable(false)]
		public int ColumnIndex
		{
			get
			{
				return GetColumnIndex();
			}
			set
            {
				SetColumnIndex(value);
			}
		}
		
		[Browsable(false)]
		public int YPos
		{
			get
			{
				return GetYPos();
			}
			set
			{
				SetYPos(value);
			}
		}
		
		[Browsable(false)]
		public int MaxExtAscent
		{
			get
			{
				return GetMaxExtAscent();
			}
			set
			{
				SetMaxExtAscent(value);
			}
		}
		
		[Browsable(false)]
		public int MaxDescent
		{
			get
			{
				return GetMaxDescent();
			}
			set
			{
				SetMaxDescent(value);
			}
		}
		
		[Browsable(false)]
		public int MaxTopFrameHeight
		{
			get
			{
				return GetMaxTopFrameHeight();
			}
			set
			{
				SetMaxTopFrameHeight(value);
			}
		}
		
		[Browsable(false)]
		public int MaxBottomFrameHeight
		{
			get
			{
				return GetMaxBottomFrameHeight();
			}
			set
			{
				SetMaxBottomFrameHeight(value);
			}
		}
		
		[Browsable(false)]
		public bool AnythingInFld
		{
			get
			{
				return GetAnythingInFld();
			}
			set
			{
				SetAnythingInFld(value);
			}
		}
		
		[Browsable(false)]
		public bool FromFld
		{
			get
			{
				return GetFromFld();
			}
			set
			{
				SetFromFld(value);
			}
		}
		
		[Browsable(false)]
		public bool IsLine
		{
			get
			{
				return GetIsLine();
			}
			set
            {
				SetIsLine(value);
            }
		}
	}
}
