/*
 * Provides the class-reference object for TSveCountrySpecific, the concrete subclass of
 * TBaseCountrySpecific. Its metaclass gl derives from fm, links to fm.bms as parent, and builds
 * instances from a TBaseAppStorageUnit, where the base factory returns null.
 */
namespace CountrySpecificSveUnit
{
	using System;
	using System.Runtime.InteropServices;
	using AkBase = AuditKeyRatioUnit;
	using AkCountry = AuditKeyRatioSveUnit;
	using AppStorageUnit = BaseAppStorageUnit;
	using Borland.Vcl;
	using Borland.Delphi;
	using CountrySpecificBaseUnit;
	using ReTypes;
	using MvFundamentalDataUnit;
	using AccountsManagerInterfaceUnit;
	using AccountsManagerUIInterfaceUnit;

	[Borland.Delphi.TUnitNameAttribute("CountrySpecificSveUnit")]
	public partial class TSveCountrySpecific : CountrySpecificBaseUnit.TBaseCountrySpecific
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public new partial class gl : CountrySpecificBaseUnit.TBaseCountrySpecific.fm
		{
			public gl()
			{
				this.FInstanceTypeHandle = typeof(TSveCountrySpecific).TypeHandle;
				// Links to the shared fm instance, placing this metaclass under
				// TBaseCountrySpecific in the parent chain.
				this.FClassParent = CountrySpecificBaseUnit.TBaseCountrySpecific.fm.bms;
			}
			static gl()
			{
				// Stores the shared gl instance in bnr, then forces TSveCountrySpecific's static
				// constructor.
				TSveCountrySpecific.gl.bnr = new TSveCountrySpecific.gl();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSveCountrySpecific).TypeHandle);
			}
			public virtual object __n44d8890f883820620ec58307(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
			{
				// Unlike fm's factory, which returns null, this one builds a real
				// TSveCountrySpecific for the given storage unit.
				return new TSveCountrySpecific(AppStorageUnit);
			}
		}
	}
}
