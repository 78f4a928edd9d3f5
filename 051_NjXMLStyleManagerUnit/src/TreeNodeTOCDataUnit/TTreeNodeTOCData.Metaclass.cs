/*
 * Provides the class object for table-of-contents tree-node data. Its singleton __Fields links to
 * TTreeNodeData's class object and builds the data from an XML node.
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


namespace TreeNodeTOCDataUnit
{
	[TUnitName("TreeNodeTOCDataUnit")]
	public partial class TTreeNodeTOCData : TTreeNodeData
	{
		[CLSCompliant(false), ComVisible(false)]
		public partial class __Fields : TTreeNodeData.__Fields
		{
			public __Fields()
			{
				FInstanceTypeHandle = typeof(TTreeNodeTOCData).TypeHandle;
				FClassParent = TTreeNodeData.__Fields.__Instance;
			}
			static __Fields()
			{
				__Instance = new __Fields();
				RuntimeHelpers.RunClassConstructor(typeof(TTreeNodeTOCData).TypeHandle);
			}
			/// <summary>
			/// Only a reference typed as this derived __Fields reaches this creator, because it is
			/// virtual and not an override.
			/// </summary>
			public virtual object __Create(IXMLNode ANodeElement)
			{
				return new TTreeNodeTOCData(ANodeElement);
			}
		}
	}
}
