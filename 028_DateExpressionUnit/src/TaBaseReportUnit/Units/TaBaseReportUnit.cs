/*
 * Defines report styling constants: two gray tone levels and three font size code strings.
 */
namespace TaBaseReportUnit.Units
{
	public sealed class TaBaseReportUnit
	{
		/// <summary>
		/// The byte type limits these tones to 0 through 255.
		/// </summary>
		public const byte cGrayToneOnHeader = 30;
		public const byte cGrayToneOnJournalEntryHeader = 10;
		public const string cFontSizeNormal = "NM";
		public const string cFontSizeNormalBold = "BM";
		public const string cFontSizeHeadline = "BL";
	}
}
