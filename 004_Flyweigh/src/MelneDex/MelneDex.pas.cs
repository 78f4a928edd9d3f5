/*
 * Packs a field's two 16-bit coordinates into one UInt32, with X in the low half and Y in the high
 * half. For example, X=3 and Y=2 give 0x00020003.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace MelneDex
{
	using Borland.Delphi;
	using Borland.Vcl;

	[StructLayout(LayoutKind.Sequential, Pack = 1), TUnitName("MelneDex")]
	public struct TFieldNoRec
	{
		public UInt16 FieldX;
		public UInt16 FieldY;

		public static void SetY(ref UInt32 FieldNo, UInt16 Y)
    {
      // Keeps the low half and replaces the high half: FieldNo 0x00050003 with Y=7 becomes
      // 0x00070003.
      FieldNo = (UInt32) ((FieldNo & 0xFFFF) + (Y << 16));
    }

		public static void SetX(ref UInt32 FieldNo, UInt16 X)
    {
      FieldNo = (UInt32) ((FieldNo & 0xFFFF0000) + X);
    }

		public static UInt16 GetY([In] UInt32 FieldNo)
    {
      return (UInt16)((FieldNo & 0xFFFF0000) >> 16);
    }

		public static UInt16 GetX([In] UInt32 FieldNo)
    {
      return (UInt16)((FieldNo & 0xFFFF));
    }

	}
}
