/*
 * Holds one saved layout position in a report: which page part and page it belongs to, the row and
 * column indexes, the vertical position, the largest ascent, descent and frame heights seen so
 * far, and a few flags with a block counter. The type is a plain record of read/write properties
 * over internal fields and runs no logic of its own. TSavePosStack creates these entries, fills
 * them from the report's current state in Push, and reads or updates the top one through its own
 * properties.
 */
using Borland.Delphi;
using ReportTypesUnit;
using System.ComponentModel;

namespace AlreVia
{
	[TUnitNameAttribute("AlreVia")]
    
	public class TSavePos
	{
		/// <summary>
		/// Push sets this to true, and TSavePosStack's Disable and Enabled methods toggle it later.
		/// </summary>
		internal bool FEnabled;
		internal TPagePart FPagePart;
		internal int FPage;
		/// <summary>
		/// Push stores the number of rows already in the current page part here, so the value is
		/// the index the next row in that part will take.
		/// </summary>
		internal int FRowIndex;
        /// <summary>
        /// Push stores the column count of the last row in that part here, or 0 when the part has
        /// no rows yet.
        /// </summary>
        internal int FColumnIndex;
        internal int FYPos;
		/// <summary>
		/// These four metrics are copied from that same last row at Push time, and are 0 when the
		/// part is still empty.
		/// </summary>
		internal int FMaxExtAscent;
		internal int FMaxDescent;
		internal int FMaxTopFrameHeight;
		internal int FMaxBottomFrameHeight;
		/// <summary>
		/// TSavePosStack may copy a true value for this flag and FromFld down to older entries that
		/// belong to the same page part.
		/// </summary>
		internal bool FAnythingInFld;
		internal bool FFromFld;
		internal bool FIsLine;
		/// <summary>
		/// Push copies the stack's own setting into this field. While it is on, BlockCount counts
		/// how many same-part pushes share this one entry.
		/// </summary>
		internal bool FUseBlockCount;
		internal int FBlockCount;

		/// <summary>
		/// Every new entry starts disabled, in the body part, with all positions and counters at
		/// zero. Push overwrites most of these values right after it inserts the entry.
		/// </summary>
		public TSavePos() : base()
		{
			FEnabled = false;
			FPagePart = TPagePart.ppBody;
			FPage = 0;
			FRowIndex = 0;
			FColumnIndex = 0;
			FYPos = 0;
			FMaxExtAscent = 0;
			FMaxDescent = 0;
			FMaxTopFrameHeight = 0;
			FMaxBottomFrameHeight = 0;
			FAnythingInFld = false;
			FFromFld = false;
			FIsLine = false;
			FUseBlockCount = false;
			FBlockCount = 0;
		}
		
		[Browsable(false)]
		public bool Enabled
		{
			get
			{
				return FEnabled;
			}
			set
			{
				FEnabled = value;
			}
		}
		
		[Browsable(false)]
		public TPagePart PagePart
		{
			get
			{
				return FPagePart;
			}
			set
			{
				FPagePart = value;
			}
		}
		
		[Browsable(false)]
		public int Page
		{
			get
			{
				return FPage;
			}
			set
			{
				FPage = value;
			}
		}
		
		[Browsable(false)]
		public int RowIndex
		{
			get
			{
				return FRowIndex;
			}
			set
			{
				FRowIndex = value;
			}
		}
		
		[Browsable(false)]
		public int ColumnIndex
		{
			get
			{
				return FColumnIndex;
			}
			set
			{
				FColumnIndex = value;
			}
		}
		
		[Browsable(false)]
		public int YPos
		{
			get
			{
				return FYPos;
			}
			set
			{
				FYPos = value;
			}
		}
		
		[Browsable(false)]
		public int MaxExtAscent
		{
			get
			{
				return FMaxExtAscent;
			}
			set
			{
				FMaxExtAscent = value;
			}
		}
		
		[Browsable(false)]
		public int MaxDescent
		{
			get
			{
				return FMaxDescent;
			}
			set
			{
				FMaxDescent = value;
			}
		}
		
		[Browsable(false)]
		public int MaxTopFrameHeight
		{
			get
			{
				return FMaxTopFrameHeight;
			}
			set
			{
				FMaxTopFrameHeight = value;
			}
		}
		
		[Browsable(false)]
		public int MaxBottomFrameHeight
		{
			get
			{
				return FMaxBottomFrameHeight;
			}
			set
			{
				FMaxBottomFrameHeight = value;
			}
		}
		
		[Browsable(false)]
		public bool AnythingInFld
		{
			get
			{
				return FAnythingInFld;
			}
			set
			{
				FAnythingInFld = value;
			}
		}
		
		[Browsable(false)]
		public bool FromFld
		{
			get
			{
				return FFromFld;
			}
			set
			{
				FFromFld = value;
			}
		}
		
		[Browsable(false)]
		public bool IsLine
		{
			get
			{
				return FIsLine;
			}
			set
			{
				FIsLine = value;
			}
		}
		
		[Browsable(false)]
		public bool UseBlockCount
		{
			get
			{
				return FUseBlockCount;
			}
			set
            {
				FUseBlockCount = value;
            }
		}
		
		[Browsable(false)]
		public int BlockCount
		{
			get
			{
				return FBlockCount;
			}
			set
			{
				FBlockCount = value;
			}
		}
	}
}
