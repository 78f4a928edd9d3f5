/*
 * Gives TMvRoutineDescriptionHeadModel, a TMvRoutineDescriptionModel, a metaobject rk. rk links to
 * TMvRoutineDescriptionModel.jf.bqh, returns the form id "head", and creates the model from a
 * navigation-tree form item or from an XML model element.
 */
using System;
using Borland.Delphi;
using MvModelUnit;

namespace MvRoutineDescriptionUnit
{
	#region TMvRoutineDescriptionHeadModel
	[Borland.Delphi.TUnitName("MvRoutineDescriptionUnit")]
	public partial class TMvRoutineDescriptionHeadModel : TMvRoutineDescriptionModel
	{
		#region rk
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public new partial class rk : jf
		{
			static rk()
			{
				byi = new rk();
				// byi is set first, so the model's static constructor, which this call forces,
				// already sees the metaobject.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TMvRoutineDescriptionHeadModel).TypeHandle);
			}
			public rk()
			{
				FInstanceTypeHandle = typeof(TMvRoutineDescriptionHeadModel).TypeHandle;
				// The jf constructor runs before this body and writes its own values. These
				// assignments replace them.
				FClassParent = TMvRoutineDescriptionModel.jf.bqh;
			}
			public override string HardCodedFormId()
			{
				// rs in the closing-audit unit returns the same id "head", so the form id alone
				// does not tell these two model types apart.
				const string ___result = "head";
				return ___result;
			}
			public override object __n44d8890f883820620ec58307(MvNavigationTreeUnit.TMvFormItemMd ItemMd)
			{
				return new TMvRoutineDescriptionHeadModel(ItemMd);
			}
			public override object __n566f5a29dca06cb94da5635f(Borland.Vcl.IXMLNode ModelElement, string FileVersion, [System.Runtime.InteropServices.In] TMd.__n61fe8b8c67aa6043a72eb7fa Options = 0)
			{
				return new TMvRoutineDescriptionHeadModel(ModelElement, FileVersion, Options);
			}
		}
		#endregion
	}
	#endregion
}
