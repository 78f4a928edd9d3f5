/*
 * Provides the class object for header group tree-node data. Its singleton __Fields links to
 * TTreeNodeData's class object and creates the data from an XML node.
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


namespace TreeNodeHeaderGroupDataUnit
{
	[TUnitName("TreeNodeHeaderGroupDataUnit")]
	public partial class TTreeNodeHeaderGroupData : TTreeNodeData
	{
		[CLSCompliant(false), ComVisible(false)]
		public partial class __Fields : TTreeNodeData.__Fields
		{
			public __Fields()
			{
				FInstanceTypeHandle = typeof(TTreeNodeHeaderGroupData).TypeHandle;
				FClassParent = TTreeNodeData.__Fields.__Instance;
			}
			static __Fields()
			{
				__Instance = new __Fields();
				RuntimeHelpers.RunClassConstructor(typeof(TTreeNodeHeaderGroupData).TypeHandle);
			}
			/// <summary>
			/// This adds a creator instead of overriding one, so the caller must hold this derived
			/// class object. The XML node is passed through unchanged.
			/// </summary>
			public virtual object __Create(IXMLNode aNodeElement)
			{
				return new TTreeNodeHeaderGroupData(aNodeElement);
			}
		}
	}
}
