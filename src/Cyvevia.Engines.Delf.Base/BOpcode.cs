namespace Cyvevia.Engines.Delf.Base
{
	/// <summary>Engine-internal command codes: the clear of an endless table's rows, the external
	/// function call to the host and the "run again" answer of a cooperative evaluation step.</summary>
	public class BOpcode
	{
		public const int CLEAR = BArg.CmDCBEndlessClrList;
		public const int EXT_FUN = BArg.CmNfBExtFunc;
		public const int NEXT_CIRCLE = BArg.CmDCBRunAFewAgain;
	}

	/// <summary>How an EndlessInfo reference wakes its attribute: on the same row, or on the next row (row functions over the previous row).</summary>
	public class NodeEndless
	{
		public const int EI_ROW_CHANGE = 0;
		public const int EI_NEXT_ROW = 1;
	}
}
