/*
 * Defines small argument objects for field commands, each pairing a field number or redraw message
 * with one value: navigation direction, column, header text, visibility or enabled state. Values
 * sit in internal fields behind properties, and four classes expose Free, which passes the object
 * to TObjectHelper.Free.
 */
namespace DelfControlCommandParams
{
	public class TNavigateEndlessParam
	{
		/// <summary>
		/// Stored as ushort, so this field number is limited to 0 to 65535, unlike the uint field
		/// numbers in the other classes.
		/// </summary>
		internal ushort FFieldNo;
		internal CtlType.TNavigateDirection FNavigateDirection;

		public TNavigateEndlessParam(ushort aFieldNo, CtlType.TNavigateDirection aNavigateDirection)
		{
			FFieldNo = aFieldNo;
			FNavigateDirection = aNavigateDirection;
		}

		public ushort FieldNo
		{
			get { return FFieldNo; }
		}

		public CtlType.TNavigateDirection NavigateDirection
		{
			get { return FNavigateDirection; }
		}

		public void Free()
		{
			Borland.Delphi.TObjectHelper.Free(this);
		}
	}

	public class TRedrawEndlessFieldParam : TRedrawParam
	{
		internal byte FColumn;

		/// <summary>
		/// Only aRedrawParam's BinMsgArgObj goes to the base constructor, so a null aRedrawParam
		/// throws; the column is a byte, 0 to 255.
		/// </summary>
		public TRedrawEndlessFieldParam(TRedrawParam aRedrawParam, byte aColumn) : base(aRedrawParam.BinMsgArgObj)
		{
			FColumn = aColumn;
		}

		public byte Column
		{
			get { return FColumn; }
			set { FColumn = value; }
		}
	}

	public class TSetEndlessHeaderParam
	{
		internal uint FFieldNo;
		internal string FText;

		public TSetEndlessHeaderParam(uint aFieldNo, string aText)
		{
			FFieldNo = aFieldNo;
			FText = aText;
		}

		public uint FieldNo
		{
			get { return FFieldNo; }
			set { FFieldNo = value; }
		}

		public string Text
		{
			get { return FText; }
			set { FText = value; }
		}

		public void Free()
		{
			Borland.Delphi.TObjectHelper.Free(this);
		}
	}

	public class TSetFieldVisibleParam
	{
		internal uint FFieldNo;
		internal bool FVisible;

		public TSetFieldVisibleParam(uint aFieldNo, bool aVisible)
		{
			FFieldNo = aFieldNo;
			FVisible = aVisible;
		}

		public uint FieldNo
		{
			get { return FFieldNo; }
			set { FFieldNo = value; }
		}

		public bool Visible
		{
			get { return FVisible; }
			set { FVisible = value; }
		}

		public void Free()
		{
			Borland.Delphi.TObjectHelper.Free(this);
		}
	}

	/// <summary>
	/// Has no explicit constructor, so a new instance starts with FieldNo 0 and Enabled false until
	/// the setters are used.
	/// </summary>
	public class TSetFieldEnabledParam
	{
		internal uint FFieldNo;
		internal bool FEnabled;

		public uint FieldNo
		{
			get { return FFieldNo; }
			set { FFieldNo = value; }
		}

		public bool Enabled
		{
			get { return FEnabled; }
			set { FEnabled = value; }
		}

		public void Free()
		{
			Borland.Delphi.TObjectHelper.Free(this);
		}
	}
}
