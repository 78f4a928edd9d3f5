/*
 * Check-list image constants: -1 marks no image, while 1 and 2 are the flat unchecked and checked
 * states.
 */
namespace BureauCheckListFrameUnit.Units
{
	#region Constants

	public sealed class BureauCheckListFrameUnit
	{
		#region Fields

		public const sbyte cNoImage = -1;
		public const byte cFlatUnCheck = 1;
		public const byte cFlatChecked = 2;

		#endregion
	}

	#endregion
}
