/*
 * Declares a three-level chain of closing-audit check-list models: TMvClosingAuditHeadModel
 * derives from TMvBaseClosingAuditCheckListModel, which derives from
 * TMvClosingAuditCheckListModel, which derives from TAuditFormMd. Each model has a metaobject
 * class that mirrors this chain (rs derives from rt, rt from ru, ru from gb). Each metaobject's
 * FClassParent is the instance its base metaobject class stores statically: rs points at rt.byr
 * and rt points at ru.bys. rs gets its group "closing-audit-action" by inheriting it from rt, and
 * adds the form id "head". The two factory methods in each class build that class's own model.
 */
using System;
using Borland.Delphi;
using AuditFormMdUnit;
using MvNavigationTreeUnit;
using System.Windows.Forms;
using MvModelUnit;
using Borland.Vcl;
using BaseAppStorageUnit;
namespace MvClosingAuditCheckListUnit
{
	#region TMvClosingAuditHeadModel
	[Borland.Delphi.TUnitName("MvClosingAuditCheckListUnit")]
	public partial class TMvClosingAuditHeadModel : TMvBaseClosingAuditCheckListModel
	{
		#region rs
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public new partial class rs : rt
		{
			static rs()
			{
				// byq is assigned before TMvClosingAuditHeadModel's static constructor is forced
				// to run, so that static setup already sees this metaobject.
				byq = new rs();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TMvClosingAuditHeadModel).TypeHandle);
			}
			/// <summary>
			/// The rt constructor runs first and sets both fields to rt's values. This body then
			/// overwrites them, so the fields end up describing TMvClosingAuditHeadModel with rt's
			/// instance as its parent.
			/// </summary>
			public rs()
			{
				FInstanceTypeHandle = typeof(TMvClosingAuditHeadModel).TypeHandle;
				// Reading rt.byr runs rt's static constructor if it has not run yet, so byr holds
				// the rt instance that constructor creates.
				FClassParent = TMvBaseClosingAuditCheckListModel.rt.byr;
			}
			public override string HardCodedFormId()
			{
				// rs has no GroupString override, so this head model reports rt's
				// "closing-audit-action" group together with this id.
				const string ___result = "head";
				return ___result;
			}
			public override object __n44d8890f883820620ec58307(MvNavigationTreeUnit.TMvFormItemMd ItemMd)
			{
				return new TMvClosingAuditHeadModel(ItemMd);
			}
			public override object __n566f5a29dca06cb94da5635f(Borland.Vcl.IXMLNode ModelElement, string FileVersion, [System.Runtime.InteropServices.In] TMd.__n61fe8b8c67aa6043a72eb7fa Options = 0)
			{
				return new TMvClosingAuditHeadModel(ModelElement, FileVersion, Options);
			}
		}
		#endregion
	}
	#endregion
	#region TMvBaseClosingAuditCheckListModel
	[Borland.Delphi.TUnitName("MvClosingAuditCheckListUnit")]
	public partial class TMvBaseClosingAuditCheckListModel : TMvClosingAuditCheckListModel
	{
		#region rt
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public new partial class rt : ru
		{
			static rt()
			{
				byr = new rt();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TMvBaseClosingAuditCheckListModel).TypeHandle);
			}
			public rt()
			{
				FInstanceTypeHandle = typeof(TMvBaseClosingAuditCheckListModel).TypeHandle;
				// bys is the ru instance that ru's static constructor creates.
				FClassParent = TMvClosingAuditCheckListModel.ru.bys;
			}
			/// <summary>
			/// Only this level of the chain overrides the group. rs inherits it, while ru keeps the
			/// group it inherits from gb.
			/// </summary>
			public override string GroupString()
			{
				const string ___result = "closing-audit-action";
				return ___result;
			}
			public override object __n44d8890f883820620ec58307(MvNavigationTreeUnit.TMvFormItemMd ItemMd)
			{
				return new TMvBaseClosingAuditCheckListModel(ItemMd);
			}
			public override object __n566f5a29dca06cb94da5635f(Borland.Vcl.IXMLNode ModelElement, string FileVersion, [System.Runtime.InteropServices.In] TMd.__n61fe8b8c67aa6043a72eb7fa Options = 0)
			{
				return new TMvBaseClosingAuditCheckListModel(ModelElement, FileVersion, Options);
			}
		}
		#endregion
	}
	#endregion
	#region TMvClosingAuditCheckListModel
	[Borland.Delphi.TUnitName("MvClosingAuditCheckListUnit")]
	public partial class TMvClosingAuditCheckListModel : TAuditFormMd
	{
		#region ru
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public new partial class ru : gb
		{
			static ru()
			{
				bys = new ru();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TMvClosingAuditCheckListModel).TypeHandle);
			}
			public ru()
			{
				FInstanceTypeHandle = typeof(TMvClosingAuditCheckListModel).TypeHandle;
				FClassParent = TAuditFormMd.gb.bnh;
			}
			/// <summary>
			/// Each level overrides both factories. Without the overrides, a call through this
			/// metaobject would build an instance of the base class instead.
			/// </summary>
			public override object __n44d8890f883820620ec58307(MvNavigationTreeUnit.TMvFormItemMd ItemMd)
			{
				return new TMvClosingAuditCheckListModel(ItemMd);
			}
			public override object __n566f5a29dca06cb94da5635f(Borland.Vcl.IXMLNode ModelElement, string FileVersion, [System.Runtime.InteropServices.In] TMd.__n61fe8b8c67aa6043a72eb7fa Options = 0)
			{
				return new TMvClosingAuditCheckListModel(ModelElement, FileVersion, Options);
			}
		}
		#endregion
	}
	#endregion
}
