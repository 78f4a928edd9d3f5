/*
 * Provides the class object for XML table tree-node data. Its singleton __Fields links to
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


namespace TreeNodeXMLTableDataUnit
{
	[TUnitName("TreeNodeXMLTableDataUnit")]
	public partial class TTreeNodeXMLTableData : TTreeNodeData
	{
		[CLSCompliant(false), ComVisible(false)]
		public partial class __Fields : TTreeNodeData.__Fields
		{
			public __Fields()
			{
				FInstanceTypeHandle = typeof(TTreeNodeXMLTableData).TypeHandle;
				FClassParent = TTreeNodeData.__Fields.__Instance;
			}
			static __Fields()
			{
				__Instance = new __Fields();
				RuntimeHelpers.RunClassConstructor(typeof(TTreeNodeXMLTableData).TypeHandle);
			}
			/// <summary>
			/// Virtual rather than override, so this creator is visible only through this derived
			/// class object. The node goes to the constructor unchanged.
			/// </summary>
			public virtual object __Create(IXMLNode aNodeElement)
			{
				return new TTreeNodeXMLTableData(aNodeElement);
			}
		}
	}
}
