/*
 * Holds merge rows that pair an old and a new tree node with a merge state, under a row manager
 * whose root row is one of these rows. A row's state comes from its parent when ParentIsAdded is
 * set, and ParentChanged compares the parent node ids of the two nodes.
 */
namespace DgdMergeFileDataUnit
{
	using RowUnit;
	using TreeNodeDataUnit;
	using MergeFileDataUnit;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Borland.Delphi;
	using Borland.Vcl;

	[TUnitName("DgdMergeFileDataUnit")]
	public class TDgdMergeNodeDataManager : TRowManager
	{
		/// <summary>
		/// Makes the root row a TDgdMergeNodeData tied to this manager.
		/// </summary>
		protected internal override TRow CreateRoot()
		{
			return new TDgdMergeNodeData(this);
		}
	}

	[TUnitName("DgdMergeFileDataUnit")]
	public class TDgdMergeNodeData : TRow
	{
		internal TMergeNodeDataState FState;
		public bool ParentIsAdded;
		public TTreeNodeData OldNode;
		public TTreeNodeData NewNode;

		/// <summary>
		/// With ParentIsAdded set, the state comes from the parent's State property, which may
		/// defer again, so it walks up to the nearest row without the flag; the cast requires the
		/// parent to be a TDgdMergeNodeData.
		/// </summary>
		internal TMergeNodeDataState GetState()
		{
			TMergeNodeDataState Result;
			if (ParentIsAdded && Parent != null)
				Result = ((TDgdMergeNodeData)Parent).State;
			else
				Result = FState;
			return Result;
		}

		/// <summary>
		/// Returns true only when both nodes exist and their parents differ: old parent id "A" and
		/// new parent id "B" gives true, two rows with no parent gives false, and a missing OldNode
		/// gives false.
		/// </summary>
		internal bool GetParentChanged()
		{
			TTreeNodeData NewParentNode;
			TTreeNodeData OldParentNode;
			bool Result;
			if (NewNode != null && OldNode != null)
			{
				NewParentNode = NewNode.ParentNode;
				OldParentNode = OldNode.ParentNode;
				// && binds tighter than ||, so this is (both parents set with equal ids) or
				// (neither parent set).
				if (NewParentNode != null && OldParentNode != null && NewParentNode.NodeId == OldParentNode.NodeId || NewParentNode == null && OldParentNode == null)
					Result = false;
				else
					Result = true;
			}
			else
				Result = false;

			return Result;
		}

		public TDgdMergeNodeData(TRowManager aRowManager)
			: base(aRowManager)
		{
		}

		[Browsable(false)]
		public TMergeNodeDataState State
		{
			get
			{
				return GetState();
			}
			// The stored value is ignored by the getter while ParentIsAdded is set and a parent
			// exists.
			set
			{
				FState = value;
			}
		}

		[Browsable(false)]
		public bool ParentChanged
		{
			get
			{
				return GetParentChanged();
			}
		}
	}
}
