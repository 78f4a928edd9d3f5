/*
 * Provides the class-reference object for TAuditFormMd, which derives from the TMd metaclass and
 * builds audit form models either from a form item or from an XML element. It also supplies the
 * virtual GroupString and HardCodedFormId, which throw here, so each concrete form metaclass must
 * override them. ReturnPrintNode fetches the storage unit for a form item and wraps it in a
 * TAuditFormPrintNode.
 */
namespace AuditFormMdUnit
{
	using System;
	using System.Runtime.InteropServices;

	using Borland.Vcl;

	using PrintTreeUnit;
	using MvUtilsUnit;
	using AuditStorageUnit;
	using AuditModelManagerUnit;
	using CYVEVIAModelUnit;
	using Borland.Delphi;
	using StorageTypes;
	using MvModelUnit;
	using SruRowAttributeUnit;
	using AccountsManagerInterfaceUnit;
	using MvNavigationTreeUnit;
	using DataModelTypes;
	using RePrintTreeClassUnit;


	using ReTypes;
	using AppStorageUnit = BaseAppStorageUnit;























	using ISieImportControlServiceUnit;






	[Borland.Delphi.TUnitNameAttribute("AuditFormMdUnit")]
	public partial class TAuditFormMd : MvModelUnit.TMd
	{
		#region / / /     D e s i g n e d   C l a s s   M e t a d a t a     / / / 
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public new partial class gb : MvModelUnit.TMd.__n79f14a4544ea1e3731fc84c3
		{
			public gb()
			{
				this.FInstanceTypeHandle = typeof(TAuditFormMd).TypeHandle;
				// Links to the TMd metaclass's __nb235c1e93c71e7796b98d39c instance as parent. A
				// derived metaclass such as TMvFundamentalDataModel.ga in turn links to bnh, which
				// gives the chain ga, gb, TMd.
				this.FClassParent = MvModelUnit.TMd.__n79f14a4544ea1e3731fc84c3.__nb235c1e93c71e7796b98d39c;
			}
			static gb()
			{
				// bnh is the instance that derived metaclasses use as their FClassParent, so it
				// must be created here before they refer to it.
				TAuditFormMd.gb.bnh = new TAuditFormMd.gb();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TAuditFormMd).TypeHandle);
			}
			public virtual object __n44d8890f883820620ec58307(MvNavigationTreeUnit.TMvFormItemMd ItemMd)
			{
				// Derived metaclasses override this, so a caller holding a gb reference gets
				// whichever form model class the reference stands for.
				return new TAuditFormMd(ItemMd);

			}
			public virtual string GroupString()
			{
				// Fails on purpose until a subclass overrides it. For example,
				// TMvFundamentalDataModel.ga returns "fundamentaldata" and never reaches this
				// line, while a metaclass without an override throws with its class name in the
				// message.
				throw new System.Exception("GroupString must be set for " + MvModelUnit.TMd.ClassName(this));
			}

			public virtual string HardCodedFormId()
			{
				// Uses the same rule as GroupString: any metaclass that lacks an override throws
				// here instead of returning an empty or default id.
				throw new System.Exception("HardCodedFormId must be set for " + MvModelUnit.TMd.ClassName(this));
			}



			public virtual PrintTreeUnit.TPrintNode ReturnPrintNode(string aCaption, MvNavigationTreeUnit.TMvFormItemMd aItemMd)
			{
				// The storage unit found for aItemMd is cast straight to TAuditStorageUnit. A
				// non-null result of another type throws InvalidCastException, while null passes
				// through as null.
				AuditStorageUnit.TAuditStorageUnit StorageUnit = (AuditStorageUnit.TAuditStorageUnit)(object)MvUtilsUnit.TMvUtil.GetAppStorageUnitFromModel(aItemMd);
				// The print node receives the caption, the storage unit and the item model, so the
				// node can work with the audit data stored for that form item.
				return new RePrintTreeClassUnit.TAuditFormPrintNode(aCaption, false, StorageUnit, aItemMd);

			}
			public override object __n566f5a29dca06cb94da5635f(Borland.Vcl.IXMLNode ModelElement, string FileVersion, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.DefaultParameterValue(MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa.__nc2bddfe52801e65e35bc1261)]MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa a)
			{
				// Overrides the TMd metaclass's XML factory, so loading through a TMd reference
				// that holds gb produces a TAuditFormMd built from ModelElement and FileVersion.
				return new TAuditFormMd(ModelElement, FileVersion, a);
			}
		}
		#endregion / / /     D e s i g n e d   C l a s s   M e t a d a t a     / / / 
	}

}
