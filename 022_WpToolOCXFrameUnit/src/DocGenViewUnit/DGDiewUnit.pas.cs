/*
 * Declares TFocusNodeInfo, holding a TTreeNodeData and a TTreeNode side by side.
 */
#pragma warning disable 1591

namespace DocGenViewUnit
{
	using System.Runtime.InteropServices;
	
	
	[StructLayoutAttribute(LayoutKind.Auto)]
	internal struct TFocusNodeInfo
	{
		
		public TreeNodeDataUnit.TTreeNodeData FocusNodeData;
		
		public Borland.Vcl.TTreeNode FocusedNode;
	}
}
