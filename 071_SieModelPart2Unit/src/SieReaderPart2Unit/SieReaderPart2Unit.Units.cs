/*
 * Computes a running CRC-32 over the bytes of AnsiString lines, using the reflected polynomial
 * 0xEDB88320. The constructor builds a 256-entry lookup table and sets the register to all ones.
 * Each Accumulate call folds its bytes into that shared register, so splitting the input across
 * several calls gives the same checksum as one call. Reading CRC applies the final inversion
 * without changing the register, so it can be read between calls.
 */
using Borland.Delphi;
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
namespace SieReaderPart2Unit
{
	[TUnitName("SieReaderPart2Unit")]
	public partial class TCRCCalculator
	{
		/// <summary>
		/// Running register, not yet inverted. It starts at 0xFFFFFFFF and nothing resets it, so a
		/// new checksum needs a new instance.
		/// </summary>
		internal uint FCRC;
		internal uint GetCRC()
		{
			uint result = default(uint);
			// Final inversion on a copy; the register is left untouched. With no input, 0xFFFFFFFF
			// xor 0xFFFFFFFF gives 0.
			result = FCRC ^ uint.MaxValue;
			return result;
		}
		internal void CalculateCRCTable()
		{
			uint I = default(uint);
			int J = default(int);
			// Each entry is the register value after byte N is shifted through eight bit steps.
			// Entry 0 stays 0 because zero never picks up the polynomial.
			for (int N = 0; N <= 255; N++)
			{
				I = (uint)N;
				for (J = 1; J <= 8; J++)
				{
					// A set low bit means the divisor applies at this step, so the polynomial is
					// xored in after the shift.
					if ((I & 1u) != 0u)
					{
						I = (I >> 1) ^ 0xEDB88320u;
					}
					else
					{
						I = I >> 1;
					}
				}
				FCRCTable[N] = I;
			}
		}
		/// <summary>
		/// The field initializer runs before the constructor body, so the array exists when
		/// CalculateCRCTable fills it.
		/// </summary>
		internal uint[] FCRCTable = new uint [256];
		public TCRCCalculator()
		{
			// The table must be built before any Accumulate call reads from it.
			this.CalculateCRCTable();
			FCRC = uint.MaxValue;
		}
		public void Accumulate([In] AnsiString ALine)
		{
			int I = default(int);
			uint StepResult = default(uint);
			uint StoreCRC = default(uint);
			uint Disp = default(uint);
			// Null or empty data gives a count of zero, so the loop is skipped and the CRC is
			// unchanged.
			int _stop1 = Convert.ToInt32(ALine.Data != null ? ALine.Data.Length : 0);
			for (I = 1; I <= _stop1; I++)
			{
				// Table step: shift the register right by one byte, then xor in the entry chosen
				// by the low byte of register xor input. For example, from 0xFFFFFFFF with byte
				// 0x00 the index is 0xFF, and the register becomes 0x00FFFFFF xor table[255].
				StoreCRC = (FCRC >> 8) & 0x00FFFFFFu;
				Disp = ALine.Data[I - 1];
				StepResult = (FCRC ^ Disp) & 0xFFu;
				FCRC = StoreCRC ^ FCRCTable[Convert.ToInt32(StepResult)];
			}
		}
		[Browsable(false)]
		public uint CRC
		{
			get
			{
				return GetCRC();
			}
		}
		public void Free()
		{
			TObjectHelper.Free(this);
		}
		public TClass ClassType()
		{
			return TObjectHelper.ClassType(this);
		}
		public static string ClassName(MetaTCRCCalculator Self)
		{
			return TObjectHelper.ClassName(Self);
		}
		public static bool ClassNameIs(MetaTCRCCalculator Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		public static TClass ClassParent(MetaTCRCCalculator Self)
		{
			return TObjectHelper.ClassParent(Self);
		}
		public static Type ClassInfo(MetaTCRCCalculator Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}
		public static bool InheritsFrom(MetaTCRCCalculator Self, _TClass AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		public static System.Reflection.MemberInfo MethodAddress(MetaTCRCCalculator Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
		public static string MethodName(MetaTCRCCalculator Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}
		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		/// <summary>
		/// Runs the unit's class constructor before this type is first used, so unit-level
		/// initialization is in place.
		/// </summary>
		static TCRCCalculator()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SieReaderPart2Unit.Units.SieReaderPart2Unit).TypeHandle);
		}
	}
}
