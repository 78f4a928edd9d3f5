/*
 * Lays out a 16-byte mouse-wheel message. XPos and YPos share bytes 8 to 11 with Pos, so writing
 * either view changes the other.
 */
using Borland.Vcl;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Drawing;
using Borland.Delphi;
using System.Windows.Forms.VisualStyles;
using System.Drawing.Design;

namespace FlatUtilitys
{
	[StructLayout(LayoutKind.Explicit, Pack = 1, Size = 16), TUnitNameAttribute("FlatUtilitys")]
	public struct TWMMouseWheel
	{
		[FieldOffset(0)]
		public uint Msg;
		[FieldOffset(4)]
		public ushort Keys;
		/// <summary>
		/// Unsigned, so a 16-bit pattern written as -120 reads back here as 65416.
		/// </summary>
		[FieldOffset(6)]
		public ushort Delta;
		[FieldOffset(8)]
		public short XPos;
		[FieldOffset(10)]
		public short YPos;
		[FieldOffset(8)]
		public TSmallPoint Pos;
		[FieldOffset(12)]
		public int Result;
		static TWMMouseWheel()
		{
			RuntimeHelpers.RunClassConstructor(typeof(FlatUtilitys.Units.FlatUtilitys).TypeHandle);
		}
	}
}
