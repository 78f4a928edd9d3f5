/*
 * Gives TMvDiagram_AnalysisHead_Model, another subclass of TMvDiagram_AnalysisModel, a metaobject
 * rh. rh derives from ri, links to ri's stored instance byg as its parent, and inherits the
 * "company-description" group. Its two factories create the head model from a form item or from an
 * XML element.
 */
using System;
using Borland.Delphi;
using AuditFormMdUnit;
using MvModelUnit;
using MvNavigationTreeUnit;

namespace MvDiagram_AnalysisUnit
{
	#region TMvDiagram_AnalysisHead_Model
	[Borland.Delphi.TUnitName("MvDiagram_AnalysisUnit")]
	public partial class TMvDiagram_AnalysisHead_Model : TMvDiagram_AnalysisModel
	{
		#region rh
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public new partial class rh : ri
		{
			static rh()
			{
				byf = new rh();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TMvDiagram_AnalysisHead_Model).TypeHandle);
			}
			/// <summary>
			/// The ri constructor body runs first and writes its own values. The assignments below
			/// overwrite them with this model's type and parent.
			/// </summary>
			public rh()
			{
				FInstanceTypeHandle = typeof(TMvDiagram_AnalysisHead_Model).TypeHandle;
				FClassParent = TMvDiagram_AnalysisModel.ri.byg;
			}
			/// <summary>
			/// This override replaces ri's factory, so calls made through rh create the head model
			/// rather than the base model.
			/// </summary>
			public override object __n44d8890f883820620ec58307(MvNavigationTreeUnit.TMvFormItemMd ItemMd)
			{
				return new TMvDiagram_AnalysisHead_Model(ItemMd);
			}
			public override object __n566f5a29dca06cb94da5635f(Borland.Vcl.IXMLNode ModelElement, string FileVersion, [System.Runtime.InteropServices.In] TMd.__n61fe8b8c67aa6043a72eb7fa Options = 0)
			{
				return new TMvDiagram_AnalysisHead_Model(ModelElement, FileVersion, Options);
			}
		}
		#endregion
	}
	#endregion
}
