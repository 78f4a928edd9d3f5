/*
 * Provides the class-reference object for TAuditStorageUnitList. Its shared fr instance is stored
 * in bmx, and a parameterless factory returns a new list typed as object.
 */
namespace AuditStorageUnitList
{
	using System;
	using System.Runtime.InteropServices;
	using AppStorageUnit = BaseAppStorageUnit;
	using Borland.Vcl;
	using Borland.Delphi;
	using AccountsManagerUnit;
	using AuditModelManagerUnit;

	using SieToAccountsManagerUnit;


	[Borland.Delphi.TUnitNameAttribute("AuditStorageUnitList")]
	public partial class TAuditStorageUnitList : System.IDisposable
	{
		#region / / /     D e s i g n e d   C l a s s   M e t a d a t a     / / / 
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public new partial class fr : Borland.Delphi.__na21253d601aa31a4612b438b
		{
			public fr()
			{
				// Records TAuditStorageUnitList's TypeHandle; no parent metaclass is set.
				this.FInstanceTypeHandle = typeof(TAuditStorageUnitList).TypeHandle;
			}
			static fr()
			{
				// bmx is assigned before the outer class's static constructor is forced, in the
				// same order as the other metaclasses.
				TAuditStorageUnitList.fr.bmx = new TAuditStorageUnitList.fr();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TAuditStorageUnitList).TypeHandle);
			}
			public virtual object __n44d8890f883820620ec58307()
			{
				// Returns a new list; the caller owns it and, since the class implements
				// IDisposable, is the one to dispose it.
				return new TAuditStorageUnitList();
			}
		}
		#endregion / / /     D e s i g n e d   C l a s s   M e t a d a t a     / / / 
	}

}
