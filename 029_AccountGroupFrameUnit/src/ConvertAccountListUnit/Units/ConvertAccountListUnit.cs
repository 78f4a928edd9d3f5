/*
 * Provides two ordering callbacks for TConvertAccount items: one compares the original account id
 * and the other the new id. The unit first initializes the container, accounts manager and
 * SysUtils units they rely on.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace ConvertAccountListUnit.Units
{
	/// <remarks>
	///	Class originally defined in this file
	/// </remarks>
	public sealed class ConvertAccountListUnit
	{
		static ConvertAccountListUnit()
		{
			// Dependencies
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AccountsManagerInterfaceUnit.Units.AccountsManagerInterfaceUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AccountsManagerUIInterfaceUnit.Units.AccountsManagerUIInterfaceUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			Initialization();
		}
		
		public static void Initialization()
		{
			// Initialization
		}
		
		#region Methods
		/// <summary>
		/// Comparison callback taking an object pair, as list sorting expects. Both items are cast
		/// to TConvertAccount, so passing any other type throws an invalid cast exception.
		/// </summary>
		internal static int CompareByOriginalId(object Item1, object Item2) {
			int CompareByOriginalIdResult;
			// Returns the sign given by CompareStr with the user-locale option, so ids are ordered
			// by the user's locale rules rather than by raw character codes. Equal ids give zero.
			CompareByOriginalIdResult = Borland.Vcl.Units.SysUtils.CompareStr(((TConvertAccount)(Item1)).Original.AccountId, ((TConvertAccount)(Item2)).Original.AccountId, TLocaleOptions.loUserLocale);
			return CompareByOriginalIdResult;
		}
		internal static int CompareByNewId(object Item1, object Item2) {
			// Applies the same comparison to NewId, so the two callbacks differ only in which
			// string field they compare.
			return Borland.Vcl.Units.SysUtils.CompareStr(((TConvertAccount)(Item1)).NewId, ((TConvertAccount)(Item2)).NewId, TLocaleOptions.loUserLocale);
		}
		#endregion
	}
}
