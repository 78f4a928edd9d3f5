/*
 * Provides the class-reference object for the abstract TBaseCountrySpecific. Its factory returns
 * null, and its two node-visibility methods return false for any NodeGuid unless a derived
 * metaclass overrides them. TSveCountrySpecific.gl derives from this fm and uses bms as its
 * parent.
 */
namespace CountrySpecificBaseUnit
{
	using System;
	using System.Runtime.InteropServices;
	using AkBase = AuditKeyRatioUnit;
	using AkCountry = AuditKeyRatioSveUnit;
	using AppStorageUnit = BaseAppStorageUnit;
	using Borland.Vcl;
	using Borland.Delphi;

	using AccountsManagerUIInterfaceUnit;





	[Borland.Delphi.TUnitNameAttribute("CountrySpecificBaseUnit")]
	public abstract partial class TBaseCountrySpecific : AccountsManagerUIInterfaceUnit.IChartOfAccounts
	{

		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public new partial class fm : Borland.Delphi.__na21253d601aa31a4612b438b
		{

			public fm()
			{
				this.FInstanceTypeHandle = typeof(TBaseCountrySpecific).TypeHandle;

			}

			static fm()
			{
				// bms is the instance that TSveCountrySpecific.gl takes as its FClassParent.
				TBaseCountrySpecific.fm.bms = new TBaseCountrySpecific.fm();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TBaseCountrySpecific).TypeHandle);
			}

			public virtual object __n44d8890f883820620ec58307(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
			{
				// TBaseCountrySpecific is abstract, so no instance is built; callers receive null
				// for any storage unit.
				return null;
			}

			public virtual bool AddVisibleInMinimalDoc(string NodeGuid)
			{
				// Returns false for every NodeGuid, including null or empty ones; whatever the
				// name suggests, the base metaclass adds nothing.
				return false;
			}

			public virtual bool RemoveAsVisibleInLimitedDoc(string NodeGuid)
			{
				// Like AddVisibleInMinimalDoc, returns false for every NodeGuid and removes
				// nothing.
				return false;
			}
		}
	}

}
