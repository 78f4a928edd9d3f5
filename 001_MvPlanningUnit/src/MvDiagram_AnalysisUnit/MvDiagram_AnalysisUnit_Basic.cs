/*
 * Declares TMvDiagram_AnalysisModel, a TAuditFormMd with the group "company-description", and its
 * subclass TMvDiagram_Analysis_Model. Each has a metaobject (ri and rj) whose factories build that
 * exact class from a form item or from an XML model element. rj derives from ri and takes ri's
 * stored instance byg as its FClassParent, so the subclass links to its base's metaobject and
 * inherits the group.
 */
using System;
using Borland.Delphi;
using AuditFormMdUnit;
using MvNavigationTreeUnit;
using System.Windows.Forms;
using MvModelUnit;
using Borland.Vcl;
using BaseAppStorageUnit;
namespace MvDiagram_AnalysisUnit
{
	[Borland.Delphi.TUnitName("MvDiagram_AnalysisUnit")]
	public partial class TMvDiagram_AnalysisModel : TAuditFormMd
	{
		#region ri
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public new partial class ri : gb
		{
			static ri()
			{
				// byg is set here to the ri instance. rj, and rh in the head model, read this
				// field as their parent metaobject.
				byg = new ri();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TMvDiagram_AnalysisModel).TypeHandle);
			}
			public ri()
			{
				FInstanceTypeHandle = typeof(TMvDiagram_AnalysisModel).TypeHandle;
				FClassParent = TAuditFormMd.gb.bnh;
			}
			/// <summary>
			/// rj and rh do not override this, so both subclasses report the same group.
			/// </summary>
			public override string GroupString()
			{
				const string ___result = "company-description";
				return ___result;
			}
			public override object __n44d8890f883820620ec58307(MvNavigationTreeUnit.TMvFormItemMd ItemMd)
			{
				return new TMvDiagram_AnalysisModel(ItemMd);
			}
			public override object __n566f5a29dca06cb94da5635f(Borland.Vcl.IXMLNode ModelElement, string FileVersion, [System.Runtime.InteropServices.In] TMd.__n61fe8b8c67aa6043a72eb7fa Options = 0)
			{
				return new TMvDiagram_AnalysisModel(ModelElement, FileVersion, Options);
			}
		}
		#endregion
	}
	#region TMvDiagram_Analysis_Model
	[Borland.Delphi.TUnitName("MvDiagram_AnalysisUnit")]
	public partial class TMvDiagram_Analysis_Model : TMvDiagram_AnalysisModel
	{
		#region rj
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public new partial class rj : TMvDiagram_AnalysisModel.ri
		{
			static rj()
			{
				byh = new rj();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TMvDiagram_Analysis_Model).TypeHandle);
			}
			/// <summary>
			/// The ri constructor runs first and sets both fields for the base model. These
			/// assignments then replace them with the subclass's type handle and ri's stored
			/// instance.
			/// </summary>
			public rj()
			{
				FInstanceTypeHandle = typeof(TMvDiagram_Analysis_Model).TypeHandle;
				FClassParent = TMvDiagram_AnalysisModel.ri.byg;
			}
			/// <summary>
			/// Without this override, the inherited ri factory would build the base
			/// TMvDiagram_AnalysisModel instead of this subclass.
			/// </summary>
			public override object __n44d8890f883820620ec58307(MvNavigationTreeUnit.TMvFormItemMd ItemMd)
			{
				return new TMvDiagram_Analysis_Model(ItemMd);
			}
			public override object __n566f5a29dca06cb94da5635f(Borland.Vcl.IXMLNode ModelElement, string FileVersion, [System.Runtime.InteropServices.In] TMd.__n61fe8b8c67aa6043a72eb7fa Options = 0)
			{
				return new TMvDiagram_Analysis_Model(ModelElement, FileVersion, Options);
			}
		}
		#endregion
	}
	#endregion
}
