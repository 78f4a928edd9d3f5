/*
 * Provides the class object for footer group tree-node data: a singleton __Fields linked to
 * TTreeNodeData's class object, whose creator builds the data from an XML node.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using TreeNodeDataUnit;
using Borland.Delphi;
using Borland.Vcl;
using System.ComponentModel.Design;
using System.Windows.Forms;
using Borland.VclRtl;
using Borland.VclXmlRtl;
using TreeNodeDataUnit;


namespace TreeNodeFooterGroupDataUnit
{
	[TUnitName("TreeNodeFooterGroupDataUnit")]
	public partial class TTreeNodeFooterGroupData : TTreeNodeData
	{
		[CLSCompliant(false), ComVisible(false)]
		public partial class __Fields : TTreeNodeData.__Fields
		{
			public __Fields()
			{
				FInstanceTypeHandle = typeof(TTreeNodeFooterGroupData).TypeHandle;
				FClassParent = TTreeNodeData.__Fields.__Instance;
			}
			static __Fields()
			{
				__Instance = new __Fields();
				RuntimeHelpers.RunClassConstructor(typeof(TTreeNodeFooterGroupData).TypeHandle);
			}
			/// <summary>
			/// Declared virtual, not override, so only a reference typed as this __Fields reaches
			/// it. As a TTreeNodeData.__Fields, this class object can serve as the node class in
			/// the frame factory.
			/// </summary>
			public virtual object __Create(IXMLNode aNodeElement)
			{
				return new TTreeNodeFooterGroupData(aNodeElement);
			}
		}
	}
}
