/*
 * Gives TMvEngagementLetterModel, a TMvPlanningModel, a metaobject rd. rd links to
 * TMvPlanningModel.me.btg, returns the fixed form id "EngagementLetterDoc" and the group
 * "starting-documents", and creates the model from a form item or from an XML model element.
 */
using System;
using Borland.Delphi;
using MvModelUnit;

namespace MvPlanningUnit
{
	[Borland.Delphi.TUnitName("MvPlanningUnit")]
	public partial class TMvEngagementLetterModel : TMvPlanningModel
	{
		#region rd
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public new partial class rd : me
		{
			static rd()
			{
				byb = new rd();
				// byb is set before the model's static constructor runs, so that setup can already
				// see this metaobject.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TMvEngagementLetterModel).TypeHandle);
			}
			public rd()
			{
				FInstanceTypeHandle = typeof(TMvEngagementLetterModel).TypeHandle;
				// The me constructor runs first and sets both fields. This body then overwrites
				// them with this model's values.
				FClassParent = TMvPlanningModel.me.btg;
			}
			public override string HardCodedFormId()
			{
				const string ___result = "EngagementLetterDoc";
				return ___result;
			}
			/// <summary>
			/// This group differs from the group the other planning models in this unit inherit.
			/// </summary>
			public override string GroupString()
			{
				const string ___result = "starting-documents";
				return ___result;
			}
			public override object __n44d8890f883820620ec58307(MvNavigationTreeUnit.TMvFormItemMd ItemMd)
			{
				return new TMvEngagementLetterModel(ItemMd);
			}
			public override object __n566f5a29dca06cb94da5635f(Borland.Vcl.IXMLNode ModelElement, string FileVersion, [System.Runtime.InteropServices.In] TMd.__n61fe8b8c67aa6043a72eb7fa Options = 0)
			{
				return new TMvEngagementLetterModel(ModelElement, FileVersion, Options);
			}
		}
		#endregion
	}
}
