/*
 * Packs and unpacks a field position held in one uint, with X in the low 16 bits and Y in the high
 * 16 bits.
 */
using Borland.Delphi;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace MelneDex
{
	[StructLayout(LayoutKind.Sequential, Pack=1)]
	[TUnitName("MelneDex")]
	public struct TFieldNoRec
	{
		public ushort FieldX;
		public ushort FieldY;

		public static void SetY(ref uint FieldNo, ushort Y)
		{
			// Keeps X and replaces Y: FieldNo 65541 (X 5, Y 1) with Y 3 gives 196613.
			FieldNo = (FieldNo & 65535u) + ((uint)Y << 16);
		}

		public static void SetX(ref uint FieldNo, ushort X)
		{
			// Clearing the low half first means the added X cannot carry into Y.
			FieldNo = (FieldNo & 4294901760u) + X;
		}

		public static ushort GetY([In] uint FieldNo)
		{
			return (ushort)((FieldNo & 4294901760u) >> 16);
		}

		public static ushort GetX([In] uint FieldNo)
		{
			return (ushort)(FieldNo & 65535u);
		}

		static TFieldNoRec()
		{
			RuntimeHelpers.RunClassConstructor(typeof(MelneDex.Units.MelneDex).TypeHandle);
		}
	}
}
