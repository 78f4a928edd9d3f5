/*
 * Computes the standard CRC-32 checksum (reflected polynomial 0xEDB88320) over the bytes of
 * AnsiString values. The constructor fills a 256-entry lookup table and sets the register to all
 * ones. Each Accumulate call folds its bytes into that register, so several calls checksum their
 * strings as one concatenated sequence. Reading CRC inverts a copy, so accumulation can continue
 * afterwards.
 */
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Delphi.Units;
using SieWriterTypesUnit.Units;
using System;
using System.ComponentModel;
using System.Security.Cryptography;

namespace SieWriterPart2Unit
{
	namespace Units
	{
		[TUnitName("SieWriterPart2Unit")]
		public class SieWriterPart2Unit
		{
		}
	}

	[TUnitName("SieWriterPart2Unit")]
	public partial class TCRCCalculator
	{
		internal uint FCRC;
		internal uint GetCRC()
		{
			// This is the final XOR of CRC-32, and FCRC stays uninverted. For the bytes
			// "123456789" the result is 0xCBF43926.
			return FCRC ^ 0xFFFFFFFF;
		}

		internal void CalculateCRCTable()
		{
			uint RuleR;
			int N;

			{
				int RuleI = 0;
				while (true)
				{
					RuleR = (uint)RuleI;
					// N counts from -8 up to 0, which gives each entry eight shift steps. For
					// example, index 128 reaches 1 after seven shifts, and the eighth shift yields
					// 0xEDB88320.
					N = -8;
					do
					{
						if ((RuleR & 1) != 0)
						{
							RuleR = (RuleR >> 1) ^ 0xEDB88320;
						}
						else
						{
							RuleR = (RuleR >> 1);
						}

						N++;
					}
					while (!(N == 0));

					this.FCRCTable[RuleI] = RuleR;
					RuleI++;
					if (RuleI == 256)
					{
						break;
					}
				}
			}
		}

		internal uint[] FCRCTable = new uint[256];
		public TCRCCalculator()
		{
			CalculateCRCTable();
			// The register starts as all ones, so a fresh calculator reports CRC 0.
			FCRC = 0xFFFFFFFF;
		}

		public void Accumulate(AnsiString AString)
		{
			int RuleI2;
			int RuleL;
			uint TempW;
			uint TempLLW;

			// Null or empty data gives length 0, which skips the loop and leaves the register
			// unchanged.
			RuleL = (((AString.Data != null)) ? (AString.Data.Length) : (0));
			RuleI2 = 1;
			if ((RuleL >= RuleI2))
			{
				// The bound becomes exclusive, so the loop covers positions 1 through the length,
				// and Data is read at a one-based offset.
				RuleL++;
				do
				{
					TempW = (FCRC >> 8);
					byte[] Data = AString.Data;
					// The low byte of the register XOR the data byte selects the table entry,
					// which is then XORed into the register shifted right by eight.
					uint TableIndex = (FCRC ^ Data[RuleI2 - 1]) & 0xFF;
					TempLLW = FCRCTable[TableIndex];
					this.FCRC = TempW ^ TempLLW;
					RuleI2++;
				}
				while (RuleI2 != RuleL);
			}
		}

		[return: TAliasType(typeof(TClass))]
		public TClass ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		[TMethod(4)]
		public static string ClassName(MetaTCRCCalculator Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[TMethod(4)]
		public static bool ClassNameIs(MetaTCRCCalculator Self, string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[TMethod(4)]
		[return: TAliasType(typeof(TClass))]
		public static TClass ClassParent(MetaTCRCCalculator Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[TMethod(4)]
		public static System.Type ClassInfo(MetaTCRCCalculator Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[TMethod(4)]
		public static bool InheritsFrom(MetaTCRCCalculator Self, TClass AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[TMethod(4)]
		public static System.Reflection.MemberInfo MethodAddress(MetaTCRCCalculator Self, string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[TMethod(4)]
		public static string MethodName(MetaTCRCCalculator Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}

		public object FieldAddress(string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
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

		static TCRCCalculator()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.SieWriterPart2Unit).TypeHandle);
		}
	}
}
