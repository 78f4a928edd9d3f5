/*
 * Gives TMvInstructionsPlanningModel, a TMvPlanningModel, a metaobject rf. rf links to
 * TMvPlanningModel.me.btg, returns the form id "Instructions" with the group it inherits from me,
 * and creates the model from a form item or from an XML model element.
 */
using System;
using Borland.Delphi;
using MvModelUnit;

namespace MvPlanningUnit
{
	[Borland.Delphi.TUnitName("MvPlanningUnit")]
	public partial class TMvInstructionsPlanningModel : TMvPlanningModel
	{
		#region rf
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public new partial class rf : me
		{
			static rf()
			{
				byd = new rf();
				// byd holds the metaobject before TMvInstructionsPlanningModel's static
				// constructor is forced to run.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TMvInstructionsPlanningModel).TypeHandle);
			}
			public rf()
			{
				FInstanceTypeHandle = typeof(TMvInstructionsPlanningModel).TypeHandle;
				FClassParent = TMvPlanningModel.me.btg;
			}
			/// <summary>
			/// rf overrides only the id and keeps me's GroupString. TMvEngagementLetterModel, by
			/// contrast, replaces both.
			/// </summary>
			public override string HardCodedFormId()
			{
				const string ___result = "Instructions";
				return ___result;
			}
			public override object __n44d8890f883820620ec58307(MvNavigationTreeUnit.TMvFormItemMd ItemMd)
			{
				return new TMvInstructionsPlanningModel(ItemMd);
			}
			/// <summary>
			/// The file version and Options, which defaults to 0, pass unchanged to the loading
			/// constructor.
			/// </summary>
			public override object __n566f5a29dca06cb94da5635f(Borland.Vcl.IXMLNode ModelElement, string FileVersion, [System.Runtime.InteropServices.In] TMd.__n61fe8b8c67aa6043a72eb7fa Options = 0)
			{
				return new TMvInstructionsPlanningModel(ModelElement, FileVersion, Options);
			}
		}
		#endregion
	}
}
