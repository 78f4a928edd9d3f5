/*
 * Handles a plain group node in the tree. On precompilation it first emits a subtotal-reset or
 * sum-reset marker under the current parent when the node asks for sum fields to be reset, then
 * compiles its children through the base class, and it skips both steps for excluded document
 * kinds. Address iteration covers only the node's section data, and dropped nodes go in as the
 * first child or next sibling.
 */
using Borland.Delphi;
using Borland.Vcl;
using DGDStreamUnit;
using NjXMLStyleManagerUnit;
using Object = System.Object;
using System.Runtime.InteropServices;
using TreeNodeDataUnit;

namespace TreeNodeGroupDataUnit
{
	[TUnitNameAttribute("TreeNodeGroupDataUnit")]
	public partial class TTreeNodeGroupData : TreeNodeDataUnit.TTreeNodeData
	{
		/// <summary>
		/// Only the section data's addresses are converted; the style manager argument is not used
		/// here.
		/// </summary>
		protected internal override void DoIterateAddressesEx([In] NjXMLAddressManagerUnit.TNjXmlAddressConverter AddressConverter, [In] NjXMLStyleManagerUnit.TNjXMLStyleManager StyleManager)
		{
			DoIterateAddressesExSectionData(AddressConverter);
		}

		public TTreeNodeGroupData(IXMLNode aNodeElement) : base(TreeNodeDataUnit.TNodeKind.nkGroup, aNodeElement, "dordarex:groupdata")
		{
		}

		public override void PreCompile(DGDStreamUnit.TPreCompileData PreCompileData)
		{
			if (!PreCompileData.DGDStream.IsDocumentKindsExcluded(ExcludedDocumentKind))
			{
				// At most one marker is emitted: subtotal-reset when subtotal reset is also set,
				// otherwise sum-reset.
				if (ResetSumFields)
				{
					if (ResetSubTotalSumFields)
					{
						PreCompileData.CurrentParentElement.AddChild("subtotal-reset", "", false, -1);
					}
					else
					{
						PreCompileData.CurrentParentElement.AddChild("sum-reset", "", false, -1);
					}
				}
				// Markers are added before the children compile, so the reset comes ahead of this
				// group's content in the output.
				base.PreCompile(PreCompileData);
			}
		}

		public override bool CanRenameNode()
		{
			return true;
		}

		public override void DragDrop(TreeNodeDataUnit.TTreeNodeData DraggedNode)
		{
			// Placement of the dropped node as child or sibling is decided by the inherited
			// helper.
			MoveAsFirstChildOrNextSibling(DraggedNode);
		}

		static TTreeNodeGroupData()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TreeNodeGroupDataUnit.Units.TreeNodeGroupDataUnit).TypeHandle);
		}
	}
}
