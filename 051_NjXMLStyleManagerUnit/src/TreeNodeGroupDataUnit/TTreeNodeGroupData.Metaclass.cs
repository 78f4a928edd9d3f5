/*
 * Provides the class object for group tree-node data. Its singleton __Fields links to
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


namespace TreeNodeGroupDataUnit
{
	[TUnitName("TreeNodeGroupDataUnit")]
	public partial class TTreeNodeGroupData : TTreeNodeData
	{
		[CLSCompliant(false), ComVisible(false)]
		public partial class __Fields : TTreeNodeData.__Fields
		{
			public __Fields()
			{
				FInstanceTypeHandle = typeof(TTreeNodeGroupData).TypeHandle;
				FClassParent = TTreeNodeData.__Fields.__Instance;
			}
			static __Fields()
			{
				__Instance = new __Fields();
				RuntimeHelpers.RunClassConstructor(typeof(TTreeNodeGroupData).TypeHandle);
			}
			/// <summary>
			/// A new virtual slot rather than an override. A TTreeNodeData.__Fields reference
			/// cannot call it; the caller must hold this derived class object.
			/// </summary>
			public virtual object __Create(IXMLNode aNodeElement)
			{
				return new TTreeNodeGroupData(aNodeElement);
			}
		}
	}
}
