/*
 * Declares the class-reference objects for the abstract TCountryKeyRatio and its concrete
 * TAuditKeyRatioSve, both built from a TBaseAppStorageUnit. The base metaclass fy returns null,
 * because an abstract class cannot be instantiated, while fx builds TAuditKeyRatioSve. fx names
 * fy.bne as its parent, which links the two metaclasses.
 */
namespace AuditKeyRatioSveUnit
{
	using System;
	using System.Runtime.InteropServices;
	using BaseAppStorageUnit;
	using AuditKeyRatioUnit;
	using Borland.Vcl;
	using AccountsManagerUnit;
	using Borland.Delphi;

	[Borland.Delphi.TUnitNameAttribute("AuditKeyRatioSveUnit")]
	public partial class TAuditKeyRatioSve : AuditKeyRatioUnit.TCountryKeyRatio
	{
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public new partial class fx : AuditKeyRatioUnit.TCountryKeyRatio.fy
		{
			public fx()
			{
				this.FInstanceTypeHandle = typeof(TAuditKeyRatioSve).TypeHandle;
				// Sets the parent link to the shared fy instance held in bne, which
				// TCountryKeyRatio's metaclass creates in its own static constructor.
				this.FClassParent = AuditKeyRatioUnit.TCountryKeyRatio.fy.bne;

			}

			static fx()
			{
				// Creates the shared fx instance first, then forces TAuditKeyRatioSve's static
				// constructor, so bnd is set by the time that class initializes.
				TAuditKeyRatioSve.fx.bnd = new TAuditKeyRatioSve.fx();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TAuditKeyRatioSve).TypeHandle);
			}

			public virtual object __n44d8890f883820620ec58307(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
			{
				// Returns the Swedish-suffixed key ratio object for the given storage unit, typed
				// as object.
				return new TAuditKeyRatioSve(AppStorageUnit);
			}
		}
	}
}
namespace AuditKeyRatioUnit
{
	using System;
	using System.Runtime.InteropServices;
	using BaseAppStorageUnit;
	using Borland.Vcl;
	using AccountsManagerUnit;
	using Borland.Delphi;

	[Borland.Delphi.TUnitNameAttribute("AuditKeyRatioUnit")]
	public abstract partial class TCountryKeyRatio
	{
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public new partial class fy : Borland.Delphi.__na21253d601aa31a4612b438b
		{

			public fy()
			{
				// No FClassParent is set here, unlike fx, which points to this class's shared
				// instance.
				this.FInstanceTypeHandle = typeof(TCountryKeyRatio).TypeHandle;

			}

			static fy()
			{
				// bne is what derived metaclasses such as fx take as their FClassParent.
				TCountryKeyRatio.fy.bne = new TCountryKeyRatio.fy();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TCountryKeyRatio).TypeHandle);
			}

			public virtual object __n44d8890f883820620ec58307(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
			{
				// TCountryKeyRatio is abstract, so this factory returns null. Code that calls it
				// through fy.bne must handle a null result.
				return null;
			}
		}
	}
}
