/*
 * Provides the class object for word-processor tool tree-node data. Its singleton __Fields links
 * to TTreeNodeData's class object and creates the data from an XML node.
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


namespace TreeNodeWpToolDataUnit
{
	[TUnitName("TreeNodeWpToolDataUnit")]
	public partial class TTreeNodeWpToolData : TTreeNodeData
	{
		[CLSCompliant(false), ComVisible(false)]
		public partial class __Fields : TTreeNodeData.__Fields
		{
			public __Fields()
			{
				FInstanceTypeHandle = typeof(TTreeNodeWpToolData).TypeHandle;
				FClassParent = TTreeNodeData.__Fields.__Instance;
			}
			static __Fields()
			{
				__Instance = new __Fields();
				RuntimeHelpers.RunClassConstructor(typeof(TTreeNodeWpToolData).TypeHandle);
			}
			/// <summary>
			/// A new virtual creator, not an override. Callers holding only a
			/// TTreeNodeData.__Fields reference cannot call it.
			/// </summary>
			public virtual object __Create(IXMLNode aNodeElement)
			{
				return new TTreeNodeWpToolData(aNodeElement);
			}
		}
	}
}
