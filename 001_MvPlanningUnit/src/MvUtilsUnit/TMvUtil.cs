/*
 * Provides the class-reference object for TMvUtil: a shared gi instance in bno and a parameterless
 * factory returning a new TMvUtil as object.
 */
namespace MvUtilsUnit
{
	using System;
	using System.Runtime.InteropServices;
	using Borland.Vcl;
	using BaseAppStorageUnit;
	using Borland.Delphi;
	using AuditStorageUnit;
	using MvAuditStepModelsUnit;
	using MvNavigationTreeUnit;
	using AuditModelManagerUnit;
	using TorvaVio;
	using MvFundamentalDataUnit;
	using DataModelTypes;
	using AuditMvModelUnit;
	using AuditKeyRatioSveUnit;
	using ReTypes;

	[Borland.Delphi.TUnitNameAttribute("MvUtilsUnit")]
	public partial class TMvUtil
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public new partial class gi : Borland.Delphi.__na21253d601aa31a4612b438b
		{
			public gi()
			{
				// Records TMvUtil's TypeHandle; no parent metaclass is set.
				this.FInstanceTypeHandle = typeof(TMvUtil).TypeHandle;
			}
			static gi()
			{
				// Creates the shared gi instance, then forces TMvUtil's static constructor.
				TMvUtil.gi.bno = new TMvUtil.gi();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TMvUtil).TypeHandle);
			}
			public virtual object __n44d8890f883820620ec58307()
			{
				// The new instance comes back typed as object and needs a cast to TMvUtil.
				return new TMvUtil();
			}

		}
	}

}
