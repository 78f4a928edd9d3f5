/*
 * Packs one control field's runtime settings into a fixed binary record of three ushorts, a
 * WordBool, nine int address fields and a field kind.
 */
using System.Runtime.InteropServices;

namespace Ctlfield
{
	/// <summary>
	/// Pack = 1 leaves no padding between fields.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	internal struct TCtlFieldRuntimeProperties
	{
		public ushort RecEnterOrder;
		public ushort RecMaxLength;
		public ushort RecDecimals;
		public Borland.Delphi.WordBool RecTabStop;
		public int RecValueAddress;
		public int RecEnabledAddress;
		public int RecReadOnlyAddress;
		public int RecVisibleAddress;
		public int RecZeroDisplayAddress;
		public int RecCurrentRowAddress;
		public int RecSelectionListAddress;
		public int RecFSHHintAddress;
		public int RecFontColorAddress;
		public CtlType.TFieldKind RecKind;
	}
}
