/*
 * Provides a class-level descriptor for TMvGeneralActionsTopModel. Its static instance, stored in
 * bzd, records the model's type handle and parent value and supplies fixed form-id and group
 * strings. It creates models either from a navigation-tree item or from an XML model element plus
 * file version.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Vcl;
using MvModelUnit;
namespace MvGeneralActionsTopUnit
{
  public partial class TMvGeneralActionsTopModel : AuditFormMdUnit.TAuditFormMd
  {
    #region fm
		[CLSCompliant(false), ComVisible(false)]
		public partial class sf : AuditFormMdUnit.TAuditFormMd.gb
		{
			public sf() : base()
			{
				FInstanceTypeHandle=typeof(TMvGeneralActionsTopModel).TypeHandle;
				FClassParent=AuditFormMdUnit.TAuditFormMd.gb.bnh;
			}

			static sf()
			{
				bzd=new TMvGeneralActionsTopModel.sf();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TMvGeneralActionsTopModel).TypeHandle);
			}
			/// <summary>
			/// Both values are constants, so every call returns "top" and "generalactionstop"
			/// whatever the model's state.
			/// </summary>
			public override string HardCodedFormId() { return "top"; } 
		public override string GroupString() { return "generalactionstop";} 
			public override object __n44d8890f883820620ec58307(MvNavigationTreeUnit.TMvFormItemMd ItemMd) { return new TMvGeneralActionsTopModel(ItemMd); }
			/// <summary>
			/// Passes the XML element, file version and a straight to the constructor without
			/// changing them.
			/// </summary>
			public override object __n566f5a29dca06cb94da5635f(IXMLNode ModelElement, string FileVersion, [In][DefaultParameterValue(default(TMd.__n61fe8b8c67aa6043a72eb7fa))] TMd.__n61fe8b8c67aa6043a72eb7fa a) { return new TMvGeneralActionsTopModel(ModelElement, FileVersion, a); }
		}
    #endregion
  }
}
