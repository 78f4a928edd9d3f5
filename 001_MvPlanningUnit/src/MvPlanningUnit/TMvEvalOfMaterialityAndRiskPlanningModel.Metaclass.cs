/*
 * Gives TMvEvalOfMaterialityAndRiskPlanningModel, a TMvPlanningModel, a metaobject rn. rn links to
 * TMvPlanningModel.me.btg, returns the form id held in cFormId, and creates the model from a
 * navigation-tree form item or from an XML element.
 */
using System;
using Borland.Delphi;
using MvModelUnit;

namespace MvPlanningUnit
{
	[Borland.Delphi.TUnitName("MvPlanningUnit")]
	public partial class TMvEvalOfMaterialityAndRiskPlanningModel : TMvPlanningModel
	{
		#region rn
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public new partial class rn : me
		{
			static rn()
			{
				byl = new rn();
				// byl is assigned before the model's static constructor is forced, so that static
				// code sees this metaobject.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TMvEvalOfMaterialityAndRiskPlanningModel).TypeHandle);
			}
			public rn()
			{
				FInstanceTypeHandle = typeof(TMvEvalOfMaterialityAndRiskPlanningModel).TypeHandle;
				FClassParent = TMvPlanningModel.me.btg;
			}
			public override object __n44d8890f883820620ec58307(MvNavigationTreeUnit.TMvFormItemMd ItemMd)
			{
				return new TMvEvalOfMaterialityAndRiskPlanningModel(ItemMd);
			}
			public override string HardCodedFormId()
			{
				// cFormId is used to initialise a const, so it must remain a compile-time constant
				// string. Turning it into a field or a property would stop this line from
				// compiling.
				const string ___result = cFormId;
				return ___result;
			}
			/// <summary>
			/// No GroupString override is present, so this model reports the group it inherits from
			/// me.
			/// </summary>
			public override object __n566f5a29dca06cb94da5635f(Borland.Vcl.IXMLNode ModelElement, string FileVersion, [System.Runtime.InteropServices.In] TMd.__n61fe8b8c67aa6043a72eb7fa Options = 0)
			{
				return new TMvEvalOfMaterialityAndRiskPlanningModel(ModelElement, FileVersion, Options);
			}
		}
		#endregion
	}
}
