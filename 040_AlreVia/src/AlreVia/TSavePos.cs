using Borland.Delphi;
using ReportTypesUnit;
using System.ComponentModel;

namespace AlreVia
{
	[TUnitNameAttribute("AlreVia")]
    
	public class TSavePos
	{
		internal bool FEnabled;
		internal TPagePart FPagePart;
		internal int FPage;
		internal int FRowIndex;
        internal int FColumnIndex;
        internal int FYPos;
		internal int FMaxExtAscent;
		internal int FMaxDescent;
		internal int FMaxTopFrameHeight;
		internal int FMaxBottomFrameHeight;
		internal bool FAnythingInFld;
		internal bool FFromFld;
		internal bool FIsLine;
		internal bool FUseBlockCount;
		/// <summary>
		/// With block counting, one entry stands for BlockCount nested pushes in the same page
		/// part.
		/// </summary>
		internal int FBlockCount;

		public TSavePos() : base()
		{
			// A new position starts disabled, in the body, with every metric at zero.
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
				bool result = FEnabled;
				return result;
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
				TPagePart result = FPagePart;
				return result;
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
				int result = FPage;
				return result;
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
				int result = FRowIndex;
				return result;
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
				int result = FColumnIndex;
				return result;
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
				int result = FYPos;
				return result;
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
				int result = FMaxExtAscent;
				return result;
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
				int result = FMaxDescent;
				return result;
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
				int result = FMaxTopFrameHeight;
				return result;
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
				int result = FMaxBottomFrameHeight;
				return result;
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
				bool result = FAnythingInFld;
				return result;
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
				bool result = FFromFld;
				return result;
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
				bool result = FIsLine;
				return result;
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
				bool result = FUseBlockCount;
				return result;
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
				int result = FBlockCount;
				return result;
			}
			set
			{
				FBlockCount = value;
			}
		}
	}
}
