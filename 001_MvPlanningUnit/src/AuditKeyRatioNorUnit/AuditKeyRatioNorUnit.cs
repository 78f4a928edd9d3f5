/*
 * Supplies one country's key ratio catalogue. Ids and texts come from the 41-entry
 * KeyRatioArrayNor table, and a fixed default row list is offered. Values are delegated to
 * TCalcFromBasKeyRatio.Calc with the storage unit given to the base constructor.
 */
using System;
using System.Runtime.InteropServices;
using AuditKeyRatioNorUnit.Units;
using Borland.Delphi;

namespace AuditKeyRatioNorUnit
{
	[StructLayout(LayoutKind.Auto)]
	internal struct TIdText
	{
		public string Id;
		public string Text;
	}

	[TUnitName("AuditKeyRatioNorUnit")]
	public partial class TAuditKeyRatioNor : AuditKeyRatioUnit.TCountryKeyRatio
	{
		#region unit AuditKeyRatioNorUnit
		public override string GetDefaultRows()
		{
			return "A8,A1,A2,A40,A20,A4,A5,A7,A3";
		}

		/// <summary>
		/// Index is 1-based, so Index 1 reads table element 0; any Index outside 1..41 returns an
		/// empty string.
		/// </summary>
		public override string GetKeyRatioId(int Index)
		{
			string _result = "";

			if (Index > 0 && Index <= 41)
			{
				_result = Units.AuditKeyRatioNorUnit.KeyRatioArrayNor[checked(Index - 1)].Id;
			}
			return _result;
		}

		/// <summary>
		/// Walks entries 1 to 41 and returns the Text of the first entry whose Id gives 0 against
		/// Id; with no match the result stays empty.
		/// </summary>
		public override string GetKeyRatioName([In] string Id)
		{
			int Index = 0;
			string _result = "";

			Index = 1;
			do
			{
				if (0 == Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Units.AuditKeyRatioNorUnit.KeyRatioArrayNor[Index - 1].Id, Id))
				{
					_result = Units.AuditKeyRatioNorUnit.KeyRatioArrayNor[Index - 1].Text;
					break;
				}
				++Index;
			} while (!((Index == 42)));
			return _result;
		}

		public override int GetKeyRatioCount()
		{
			return 41;
		}

		public override double Calculate([In] string Id, int Year)
		{
			return TCalcFromBasKeyRatio.Calc(TCalcFromBasKeyRatio.MetaClass.Instance, AppStorageUnit, Id, Year);
		}

		/// <summary>
		/// Only the term LS is answered, by setting Value to 28 and returning true; any other term
		/// leaves Value unchanged and returns false.
		/// </summary>
		public override bool BasKeyRatioEvent(string aTerm, int aIndex, ref double Value)
		{
			bool Result = false;

			if (0 == Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(aTerm, "LS"))
			{
				Value = 28;
				Result = true;
			}
			return Result;
		}

		public TAuditKeyRatioNor(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
			: base(AppStorageUnit)
		{
		}
		#endregion unit AuditKeyRatioNorUnit
	}
}
