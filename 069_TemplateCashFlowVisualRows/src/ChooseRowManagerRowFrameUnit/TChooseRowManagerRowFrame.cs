/*
 * Presents the visual rows of a row manager as a tree so rows can be chosen by DataRowId. FillTree
 * walks the rows recursively from the root. It skips invisible rows, skips row kinds missing from
 * ShowRowKinds, and removes leaves that the OnValidateSelection callback rejects. In
 * msCheckBoxSelection the node image index is the check state, toggled by clicking the icon.
 * msRowSelection uses the tree's multi-select, and other modes use plain selection.
 * SetSelectedRows and GetSelectedRows convert between id lists and node state. MultiSelection,
 * ShowRowKinds and OnValidateSelection are read while nodes are built, so they only affect a tree
 * filled after they are set.
 */
using System;
using System.Reflection;
using Borland.Vcl;
using Microsoft.Win32;

using System.Runtime.InteropServices;
using Borland.Delphi;

namespace ChooseRowManagerRowFrameUnit
{
	#region  TChooseRowManagerRowFrame
	[Borland.Delphi.TUnitNameAttribute("ChooseRowManagerRowFrameUnit")]
	public class TChooseRowManagerRowFrame : TFrame
	{
		#region  TRowImage
		/// <summary>
		/// The values double as image list indexes and as the check state. riNone marks nodes with
		/// no DataRowId, which cannot be checked.
		/// </summary>
		internal enum TRowImage : byte
		{
			riNone = 0,
			riUnchecked = 1,
			riChecked = 2
		}
		#endregion

		public Borland.Vcl.TTreeView TreeView;
		public Borland.Vcl.TImageList ImageList;
		internal CustomVisualRows.TCustomVisualRowManager FRowManager;
		
		/// <summary>
		/// Uses the current cursor position, converted to client coordinates, and acts only when
		/// the hit test reports the icon. An unchecked node becomes checked, a checked node falls
		/// through to become unchecked, and riNone nodes stay unchanged.
		/// </summary>
		public void TreeViewClick(object Sender)
		{
			Borland.Vcl.TTreeNode Node;
			Borland.Vcl.TPoint Pt;
			if (Borland.Vcl.Units.Windows.GetCursorPos(out Pt) != (Borland.Delphi.LongBool) 0)
			{
				Pt = TreeView.ScreenToClient(Pt);
				
				Borland.Vcl.THitTests TestInfo = TreeView.GetHitTestInfoAt(Pt.X, Pt.Y);
				// THitTests is a set held as bits, so membership of htOnIcon is tested by shifting
				// 1 by its ordinal.
				if ((((int) TestInfo & (1 << (int) Borland.Vcl.THitTest.htOnIcon))) != 0)
				{
					
					Node = TreeView.GetNodeAt(Pt.X, Pt.Y);
					if (Node != null)
					{
						switch (GetImageIndex(Node))
						{
							
							case TRowImage.riUnchecked: 
								SetImageIndex(Node, TRowImage.riChecked);
								return ;
							
							
							case TRowImage.riChecked: 
								break;
							
							
							default: 
								return ;
							
						}
						
						
						SetImageIndex(Node, TRowImage.riUnchecked);
					}
				}
			}
		}
		
		/// <summary>
		/// Setting SelectedIndex as well keeps the same box shown whether or not the node is
		/// selected.
		/// </summary>
		internal void SetImageIndex(Borland.Vcl.TTreeNode Node, TRowImage RowImage)
		{
			Node.ImageIndex = (sbyte) (((byte) RowImage));
			Node.SelectedIndex = (sbyte) (((byte) RowImage));
		}
		
		/// <summary>
		/// Any index outside 0..2 is reported as riNone, so nodes without a checkbox are never
		/// treated as checked.
		/// </summary>
		internal TRowImage GetImageIndex(Borland.Vcl.TTreeNode Node)
		{
			if (Node.ImageIndex >= 0 && Node.ImageIndex <= 2)
            {
                return ((TRowImage)((byte)Node.ImageIndex));
            }
            else
				return TRowImage.riNone;
		}
		
		/// <summary>
		/// Top-level leaves need a second pass because AddChildren only prunes the children of
		/// nodes it has just created. Afterwards the tree scrolls to the first node.
		/// </summary>
		internal void FillTree()
		{
			TreeView.Items.BeginUpdate();
			try
			{
				
				// Clear
				TreeView.Items.Clear();
				
				if (FRowManager != null)
				{
					
					// I. Grab all container lines and units lines recursively
					AddChildren((CustomVisualRows.TCustomVisualRow)FRowManager.Root, null);
					
					// II. Remove invalid rows top-rows
					RemoveInvalidTopRows();
					
					
					TreeView.TopItem = TreeView.Items.GetFirstNode();
				}
			}
			finally
			{
				TreeView.Items.EndUpdate();
			}
		}
		
		/// <summary>
		/// Builds the tree depth first; a skipped row kind drops its whole subtree. Children are
		/// pruned after the recursion, so a node whose children were all removed becomes a leaf.
		/// Its parent's pass, or RemoveInvalidTopRows, then validates that node.
		/// </summary>
		internal void AddChildren(CustomVisualRows.TCustomVisualRow Row, Borland.Vcl.TTreeNode ParentNode)
		{
			for (int i = 0, iTo = Row.ChildCount - 1; i <= iTo; i++)
			{
				
				CustomVisualRows.TCustomVisualRow RowChild = (CustomVisualRows.TCustomVisualRow) Row.get_Children( i);
				if (RowChild.Visible)
				{
					
					// Continue here if kind is not allowed
					if (IsHiddenRowKind( this, RowChild, typeof(CustomVisualRows.TVisualSumRow), AccountRowManagerTypes.TChooseRowKind.rkSumRow))
						continue;
					if (IsHiddenRowKind( this, RowChild, typeof(AccountVisualRows.TVisualRoundRow), AccountRowManagerTypes.TChooseRowKind.rkRoundRow))
						continue;
					if (IsHiddenRowKind( this, RowChild, typeof(SplitRowAttributeUnit.TSplitRow), AccountRowManagerTypes.TChooseRowKind.rkSplitRow))
						continue;
					if (IsHiddenRowKind( this, RowChild, typeof(SplitAccountRowAttributeUnit.TSplitAccountRow), AccountRowManagerTypes.TChooseRowKind.rkSplitAccountRow))
						continue;
					
					System.String Caption = RowChild.Caption;
					if (System.String.Compare(Caption, "") == 0)
						Caption = RowChild.GetEmptyCaption();
					
					Borland.Vcl.TTreeNode ChildNode = TreeView.Items.AddChildObject(ParentNode, Caption, RowChild);
					AddChildren(RowChild, ChildNode);
					RemoveInvalidChildren(ChildNode);
					
					
					if (FMultiSelection == AccountRowManagerTypes.TChooseRowMultiSelection.msCheckBoxSelection)
					{
						// Only rows with a DataRowId get a checkbox; grouping rows show none.
						if (System.String.Compare(RowChild.DataRowId, "") != 0)
							SetImageIndex(ChildNode, TRowImage.riUnchecked);
						else
							SetImageIndex(ChildNode, TRowImage.riNone);
					}
					
					
					// Passing true also expands all descendants.
					ChildNode.Expand(true);
				}
			}
		}
		
		/// <summary>
		/// The loop walks backwards so deleting a node does not shift children that have not been
		/// visited yet. Only leaves are validated, and nodes with children are kept.
		/// </summary>
		internal void RemoveInvalidChildren(Borland.Vcl.TTreeNode ParentNode)
		{
			if (get_OnValidateSelection() != null)
			{
				for (int i = ParentNode.Count - 1; i >= 0; i--)
				{
					Borland.Vcl.TTreeNode ChildNode = ParentNode[i];
					if (ChildNode.Count == 0)
					{
						if ( ! get_OnValidateSelection()((CustomVisualRows.TCustomVisualRow) ChildNode.Data))
							ChildNode.Delete();
					}
				}
			}
		}
		
		internal void RemoveInvalidTopRows()
		{
			if (get_OnValidateSelection() != null)
			{
				Borland.Vcl.TTreeNode RowNode = TreeView.Items.GetFirstNode();
				while (RowNode != null)
				{
					// The next sibling is read before a possible Delete, which would otherwise
					// leave the walk without a node to continue from.
					Borland.Vcl.TTreeNode RowNode2 = RowNode.getNextSibling();
					if (RowNode.Count == 0)
					{
						if ( ! get_OnValidateSelection()((CustomVisualRows.TCustomVisualRow) RowNode.Data))
							RowNode.Delete();
					}
					RowNode = RowNode2;
				}
			}
		}
		
		internal AccountRowManagerTypes.TChooseRowMultiSelection FMultiSelection;
		/// <summary>
		/// The image list is attached only in checkbox mode. The tree's MultiSelect is on only for
		/// msRowSelection, and existing node images are not reset.
		/// </summary>
		internal void SetMultiSelection( [System.Runtime.InteropServices.In] AccountRowManagerTypes.TChooseRowMultiSelection Value)
		{
			if (FMultiSelection != Value)
			{
				FMultiSelection = Value;
				if (FMultiSelection == AccountRowManagerTypes.TChooseRowMultiSelection.msCheckBoxSelection)
					TreeView.Images = ImageList;
				else
					TreeView.Images = null;
				TreeView.MultiSelect = FMultiSelection == AccountRowManagerTypes.TChooseRowMultiSelection.msRowSelection;
			}
		}
		
		/// <summary>
		/// GetNext walks every node at every depth, so checks below the top level are cleared too.
		/// </summary>
		internal void ClearSelections()
		{
			TreeView.Items.BeginUpdate();
			try
			{
				
				if (FMultiSelection == AccountRowManagerTypes.TChooseRowMultiSelection.msCheckBoxSelection)
				{
					Borland.Vcl.TTreeNode RowNode = TreeView.Items.GetFirstNode();
					while (RowNode != null)
					{
						if (GetImageIndex(RowNode) == TRowImage.riChecked)
							SetImageIndex(RowNode, TRowImage.riUnchecked);
						RowNode = RowNode.GetNext();
					}
				}
				else
					TreeView.ClearSelection(false);
			}
			finally
			{
				TreeView.Items.EndUpdate();
			}
		}
		
		/// <summary>
		/// Marks the first node, in tree order, whose DataRowId equals RowId and returns false if
		/// none matches. Outside checkbox mode, ssCtrl adds the node to the existing selection
		/// instead of replacing it.
		/// </summary>
		internal bool SelectRow( [System.Runtime.InteropServices.In] System.String RowId)
		{
			bool Result = false;
			Borland.Vcl.TTreeNode RowNode = TreeView.Items.GetFirstNode();
			while (RowNode != null)
			{
				if (RowNode.Data != null && System.String.Compare(RowId, ((CustomVisualRows.TCustomVisualRow) RowNode.Data).DataRowId) == 0)
				{
					if (FMultiSelection == AccountRowManagerTypes.TChooseRowMultiSelection.msCheckBoxSelection)
						SetImageIndex(RowNode, TRowImage.riChecked);
					else
						TreeView.Select(RowNode, Borland.Vcl.TShiftState.ssCtrl);
					Result = true;
					break;
				}
				RowNode = RowNode.GetNext();
			}
			return Result;
		}
		
		internal bool IsSelected(Borland.Vcl.TTreeNode Node)
		{
			if (FMultiSelection == AccountRowManagerTypes.TChooseRowMultiSelection.msCheckBoxSelection)
				return GetImageIndex(Node) == TRowImage.riChecked;
			else
				return Node.Selected;
		}
		
		internal AccountRowManagerTypes.TChooseRowKinds FShowRowKinds;
		public void SetRowManager(CustomVisualRows.TCustomVisualRowManager aRowManager)
		{
			FRowManager = aRowManager;
			FillTree();
		}
		
		/// <summary>
		/// In msNone only the first id is applied. In the other modes every id is applied, and
		/// SelectRow is placed before || so it still runs after an earlier match. The result is
		/// true when at least one id was found.
		/// </summary>
		public bool SetSelectedRows(Borland.Vcl.TStringList Rows)
		{
			bool Result = false;
			TreeView.Items.BeginUpdate();
			try
			{
				ClearSelections();
				if (Rows.Count > 0)
					if (FMultiSelection == AccountRowManagerTypes.TChooseRowMultiSelection.msNone)
						Result = SelectRow(Rows.get_Strings(0));
					else
						for (int i = 0, iTo = Rows.Count - 1; i <= iTo; i++)
							Result = SelectRow(Rows.get_Strings(i)) || Result;
			}
			finally
			{
				TreeView.Items.EndUpdate();
			}
			return Result;
		}
		
		/// <summary>
		/// Appends to Rows without clearing it, and adds only nodes that pass IsValidSelection.
		/// </summary>
		public void GetSelectedRows(Borland.Vcl.TStringList Rows)
		{
			TreeView.Items.BeginUpdate();
			try
			{
				
				if (FMultiSelection == AccountRowManagerTypes.TChooseRowMultiSelection.msCheckBoxSelection)
				{
					Borland.Vcl.TTreeNode RowNode = TreeView.Items.GetFirstNode();
					while (RowNode != null)
					{
						if (GetImageIndex(RowNode) == TRowImage.riChecked)
						{
							if (IsValidSelection(RowNode))
								Rows.Add(((CustomVisualRows.TCustomVisualRow) RowNode.Data).DataRowId);
						}
						RowNode = RowNode.GetNext();
					}
				}
				else
					for (int i = 0, iTo = (TreeView.SelectionCount - 1); i <= iTo; i++)
					{
						Borland.Vcl.TTreeNode RowNode = TreeView.get_Selections(i);
						if (IsValidSelection(RowNode))
							Rows.Add(((CustomVisualRows.TCustomVisualRow) RowNode.Data).DataRowId);
					}
			}
			finally
			{
				TreeView.Items.EndUpdate();
			}
		}
		
		#region  IsHiddenRowKind
		
		/// <summary>
		/// A row is hidden when it is an instance of ClassType, subclasses included, and the bit
		/// for RowKind is not set in the ShowRowKinds byte. Example: if the rkSumRow bit is set,
		/// sum rows are shown. Kinds with an ordinal of 8 or more do not fit the byte, so they are
		/// always hidden.
		/// </summary>
		private static bool IsHiddenRowKind( [System.Runtime.InteropServices.In] TChooseRowManagerRowFrame Self, [System.Runtime.InteropServices.In] CustomVisualRows.TCustomVisualRow aRow, [System.Runtime.InteropServices.In] System.Type ClassType, [System.Runtime.InteropServices.In] AccountRowManagerTypes.TChooseRowKind RowKind)
		{
			bool result;
			if (ClassType.IsInstanceOfType(aRow) && !((int) RowKind < 8 && ((byte) Self.FShowRowKinds & (1 << (int) RowKind)) != 0))
				result = true;
			else
				result = false;
			return result;
		}
		#endregion

		
		/// <summary>
		/// A node counts only when it carries a row with a non-empty DataRowId and the callback, if
		/// one is set, accepts that row.
		/// </summary>
		private bool IsValidSelection(Borland.Vcl.TTreeNode Node)
		{
			bool Result = Node.Data != null && System.String.Compare(((CustomVisualRows.TCustomVisualRow) Node.Data).DataRowId, "") != 0;
			if (Result && (get_OnValidateSelection() != null))
				Result = get_OnValidateSelection()(Node.Data as CustomVisualRows.TCustomVisualRow);
			return Result;
		}
		/// <summary>
		/// Scrolls to and focuses the first selected node in tree order; nothing changes when no
		/// node is selected.
		/// </summary>
		public void FocusFirstSelectedRow()
		{
			Borland.Vcl.TTreeNode Node = TreeView.Items.GetFirstNode();
			while (Node != null)
			{
				if (IsSelected(Node))
				{
					TreeView.TopItem = Node;
					Node.Focused = true;
					break;
				}
				Node = Node.GetNext();
			}
		}
		
		/// <summary>
		/// A single callback: adding a handler replaces the stored one rather than combining with
		/// it.
		/// </summary>
		internal TValidateSelectionEvent FOnValidateSelection;
		[System.ComponentModel.Browsable(false)]
		public event TValidateSelectionEvent OnValidateSelection
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add 
			{
				set_OnValidateSelection(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove 
			{
			}
		}

		
		public TChooseRowManagerRowFrame(System.ComponentModel.Component AOwner) : base(AOwner)
		{

		}

		#region Member Access
		
		#region ShowRowKinds (read-write)
		
		[System.ComponentModel.Browsable(false)]
		public AccountRowManagerTypes.TChooseRowKinds ShowRowKinds
		{
			get
			{
				return FShowRowKinds;
			}
			// Changing this does not rebuild the tree; it applies on the next SetRowManager.
			set
			{
				FShowRowKinds = value;
			}
		}
		#endregion ShowRowKinds
		
		#region MultiSelection (read-write)
		
		[System.ComponentModel.Browsable(false)]
		public AccountRowManagerTypes.TChooseRowMultiSelection MultiSelection
		{
			get
			{
				return FMultiSelection;
			}
			[param: System.Runtime.InteropServices.In]
            set
            {
                SetMultiSelection(value);
            }
		}
		#endregion MultiSelection

		#region OnValidateSelection (read-write)
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TValidateSelectionEvent get_OnValidateSelection()
		{
			return FOnValidateSelection;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnValidateSelection(TValidateSelectionEvent Value)
		{
			FOnValidateSelection = Value;
		}
		#endregion OnValidateSelection
		#endregion Member Access
	}
	#endregion
	
}
