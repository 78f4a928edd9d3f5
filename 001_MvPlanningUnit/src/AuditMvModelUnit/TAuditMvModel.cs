/*
 * Provides the class-reference object for TAuditMvModel, derived from TMEPModel's metaclass. It
 * keeps a shared gd instance in bnj and a factory that builds a model from a storage unit id and a
 * form address.
 */
namespace AuditMvModelUnit
{
	using System;
	using System.Runtime.InteropServices;
	using Borland.Vcl;
	using ReTypes;
	using MvNavigationTreeUnit;
	using StorageTypes;
	using Borland.Delphi;
	using AuditStorageUnit;
	using CYVEVIAModelUnit;
	using MvModelUnit;
	using DataModelTypes;

	[Borland.Delphi.TUnitNameAttribute("AuditMvModelUnit")]
	public partial class TAuditMvModel : CYVEVIAModelUnit.TMEPModel
	{
		#region D e s i g n e d   C l a s s   M e t a d a t a
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public new partial class gd : CYVEVIAModelUnit.TMEPModel.__na5a5218dfa27facd42054388
		{
			public gd()
			{
				this.FInstanceTypeHandle = typeof(TAuditMvModel).TypeHandle;
				// Names TMEPModel's metaclass instance as the parent, which places TAuditMvModel
				// under TMEPModel in the metaclass chain.
				this.FClassParent = CYVEVIAModelUnit.TMEPModel.__na5a5218dfa27facd42054388.__nb235c1e93c71e7796b98d39c;
			}
			static gd()
			{
				// bnj is set before TAuditMvModel's static constructor is forced to run.
				TAuditMvModel.gd.bnj = new TAuditMvModel.gd();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TAuditMvModel).TypeHandle);
			}
			public virtual object __n44d8890f883820620ec58307([DataModelTypes.TStorageUnitId] int StorageUnitId, string MvFormAddress)
			{
				// StorageUnitId carries the TStorageUnitId attribute but is a plain int. It is
				// passed on with MvFormAddress unchanged, so the value must be a valid storage
				// unit id when the call is made.
				return new TAuditMvModel(StorageUnitId, MvFormAddress);
			}
		}
		#endregion D e s i g n e d   C l a s s   M e t a d a t a
	}
}
