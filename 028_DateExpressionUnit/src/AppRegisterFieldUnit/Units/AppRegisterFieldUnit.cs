/*
 * Creates the two shared TObjectList fields on TTaAppRegisterField the first time
 * AppRegisterFieldUnit is used, through its static constructor. Finalization is not called
 * automatically; it frees both lists and leaves both fields null.
 */
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using IxreVo.Units;
using JalreRix.Units;
using ReportTypesUnit.Units;

namespace AppRegisterFieldUnit.Units
{
	public sealed class AppRegisterFieldUnit
	{
		static AppRegisterFieldUnit()
		{
			Initialization();
		}

		public static void Initialization()
		{
			TTaAppRegisterField.FAmountDataList = new TObjectList();
			TTaAppRegisterField.FAccountIdDataList = new TObjectList();
		}

		public static void Finalization()
		{
			// FreeAndNil needs a ref object, so each field is copied to a local, freed and nilled
			// there, then written back as null.
			object AmountDataList = TTaAppRegisterField.FAmountDataList;
			Borland.Vcl.Units.SysUtils.FreeAndNil(ref AmountDataList);
			TTaAppRegisterField.FAmountDataList = AmountDataList as TObjectList;
			object AccountIdDataList = TTaAppRegisterField.FAccountIdDataList;
			Borland.Vcl.Units.SysUtils.FreeAndNil(ref AccountIdDataList);
			TTaAppRegisterField.FAccountIdDataList = AccountIdDataList as TObjectList;
		}
	}
}
