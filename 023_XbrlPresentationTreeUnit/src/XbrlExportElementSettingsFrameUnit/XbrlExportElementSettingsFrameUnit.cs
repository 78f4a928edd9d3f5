/*
 * Displays the export element settings as a tree and reports which setting is selected. Init
 * stores the settings, rebuilds the tree from ElementSettings and their Children recursively, then
 * selects the node for a given setting. Each node's Data holds a TNodeData wrapper pointing at its
 * setting. TreeViewExpanded and TreeViewCollapsed write the node state back into the setting's
 * Expanded flag, which FillTree reads to reopen nodes. TreeViewDeletion frees the wrapper of the
 * node passed to it, and SelectedElement reads the setting back through the selected node's
 * wrapper.
 */
using Borland.Delphi;
using Borland.Vcl;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Borland.Delphi.Units;

/// <summary>XbrlExportElementSettingsFrameUnit</summary>
namespace XbrlExportElementSettingsFrameUnit
{
	namespace Units
	{
		class XbrlExportElementSettingsFrameUnit
		{
			static XbrlExportElementSettingsFrameUnit()
			{
			}
			
		}
	}


	/// <seealso cref="Borland.Vcl.TFrame"/>
	/// <summary>Class implementing a TreeView control to show the export element settings
	///and to select one of them</summary>
	[TUnitName("XbrlExportElementSettingsFrameUnit")]
	public class TXbrlExportElementSettingsFrame : TFrame
	{
		/// <seealso cref="Borland.Vcl.TImageList"/>
		public TImageList StateImageList;
		
		
		/// <seealso cref="Borland.Vcl.TTreeView"/>
		public TTreeView TreeView;
		
		
		/// <summary>
		/// Settings last passed to Init; FillTree reads ElementSettings from it, so Init must run
		/// before the tree is filled.
		/// </summary>
		internal XbrlExportSettingsUnit.TXbrlExportSettings FExportSettings;
		
		
		
		/// <summary>
		/// Frees the node's wrapper, if any, and clears Data so the node no longer refers to it;
		/// the setting itself is left untouched.
		/// </summary>
		public void TreeViewDeletion(object Sender, TTreeNode Node)
		{
			TNodeData NodeData = default(TNodeData);
			NodeData = (TNodeData) Node.Data;
			if (NodeData != null)
			{
				NodeData.Free();
			}
			Node.Data = null;
		}
		
		
		/// <summary>
		/// Stores the expanded state in the setting so a later FillTree restores it; Node.Data must
		/// hold a wrapper, since it is dereferenced without a check.
		/// </summary>
		public void TreeViewExpanded(object Sender, TTreeNode Node)
		{
			TNodeData NodeData = default(TNodeData);
			NodeData = (TNodeData) Node.Data;
			NodeData.FElement.Expanded = true;
		}
		
		
		
		public void TreeViewCollapsed(object Sender, TTreeNode Node)
		{
			TNodeData NodeData = default(TNodeData);
			NodeData = (TNodeData) Node.Data;
			NodeData.FElement.Expanded = false;
		}
		
		
		
		/// <summary>
		/// Rebuilds the whole tree between BeginUpdate and EndUpdate, with EndUpdate in finally so
		/// the tree is unlocked even if building fails. Top-level nodes get a state image index
		/// taken from the element's Kind; child nodes added by AddChildren get none.
		/// </summary>
		internal void FillTree()
		{
			TreeView.Items.BeginUpdate();
			try
			{
				TreeView.Items.Clear();
				{
					int stop35 = FExportSettings.ElementSettings.Count - 1;
					for (int I = 0; I <= stop35; I++)
					{
						XbrlExportElementSettingUnit.TXbrlExportElementSetting Element = default(XbrlExportElementSettingUnit.TXbrlExportElementSetting);
						TTreeNode Node = default(TTreeNode);
						Element = FExportSettings.ElementSettings[I];
						Node = TreeView.Items.Add(null, Element.Caption);
						Node.Data = new TNodeData(Element);
						Node.StateIndex = (int) Element.Kind;
						// Children are added before Expand is called, so an expanded node already
						// has its child nodes to show.
						AddChildren(Element.Children, Node);
						if (Element.Expanded)
						{
							// Expand(false) opens only this node; nested nodes with Expanded set
							// are opened during their own pass in AddChildren.
							Node.Expand(false);
						}
					}
				}
			}
		finally
			{
				TreeView.Items.EndUpdate();
			}
		}
		
		
		/// <summary>
		/// Adds each child under ParentNode depth first, recursing into its own Children; a null
		/// list adds nothing.
		/// </summary>
		internal void AddChildren(XbrlExportElementSettingUnit.TXbrlExportElementSettingList Children, TTreeNode ParentNode)
		{
			if (Children != null)
			{
				{
					int stop36 = Children.Count - 1;
					for (int I = 0; I <= stop36; I++)
					{
						XbrlExportElementSettingUnit.TXbrlExportElementSetting Element = default(XbrlExportElementSettingUnit.TXbrlExportElementSetting);
						TTreeNode Node = default(TTreeNode);
						Element = Children[I];
						Node = TreeView.Items.AddChild(ParentNode, Element.Caption);
						Node.Data = new TNodeData(Element);
						AddChildren(Element.Children, Node);
						if (Element.Expanded)
						{
							Node.Expand(false);
						}
					}
				}
			}
		}
		
		
		/// <summary>
		/// Walks all nodes in tree order with GetNext, nested ones included, and focuses and
		/// selects the first whose wrapper points at the given setting; if none matches, the
		/// selection is left unchanged.
		/// </summary>
		internal void FocusElement(XbrlExportElementSettingUnit.TXbrlExportElementSetting aFocusElement)
		{
			TTreeNode Node = default(TTreeNode);
			Node = TreeView.Items.GetFirstNode();
			if (Node != null)
			{
				do 
				{
					if (Node.Data != null && Object.Equals(((TNodeData) Node.Data).FElement, aFocusElement))
					{
						Node.Focused = true;
						Node.Selected = true;
						break;
					}
					Node = Node.GetNext();
				}
				while (!(Node == null));
			}
		}
		
		
		/// <summary>
		/// Order matters: the tree must be filled before FocusElement can find a node to select.
		/// </summary>
		public void Init(XbrlExportSettingsUnit.TXbrlExportSettings aExportSettings, XbrlExportElementSettingUnit.TXbrlExportElementSetting aFocusElement)
		{
			FExportSettings = aExportSettings;
			FillTree();
			FocusElement(aFocusElement);
		}
		
		
		/// <summary>
		/// Returns null when nothing is selected or the selected node has no wrapper.
		/// </summary>
		public XbrlExportElementSettingUnit.TXbrlExportElementSetting SelectedElement()
		{
			XbrlExportElementSettingUnit.TXbrlExportElementSetting result = default(XbrlExportElementSettingUnit.TXbrlExportElementSetting);
			TNodeData NodeData = default(TNodeData);
			result = null;
			if (TreeView.Selected != null)
			{
				NodeData = (TNodeData) TreeView.Selected.Data;
				if (NodeData != null)
				{
					result = NodeData.FElement;
				}
			}
			return result;
		}
		
		
		static TXbrlExportElementSettingsFrame()
		{
			RuntimeHelpers.RunClassConstructor(typeof(XbrlExportElementSettingsFrameUnit.Units.XbrlExportElementSettingsFrameUnit).TypeHandle);
		}
		
		public TXbrlExportElementSettingsFrame(Component AOwner) : base(AOwner)
		{
		}
		
		
		/// <summary>
		/// Wrapper stored in a node's Data so a node can be mapped back to its setting; freeing it
		/// does not free the setting it points at.
		/// </summary>
		internal class TNodeData
		{
			internal XbrlExportElementSettingUnit.TXbrlExportElementSetting FElement;
			
			public TNodeData(XbrlExportElementSettingUnit.TXbrlExportElementSetting aElement)
			{
				FElement = aElement;
			}
			
			
			public void Free()
			{
				TObjectHelper.Free(this);
			}
			
			
			static TNodeData()
			{
				RuntimeHelpers.RunClassConstructor(typeof(XbrlExportElementSettingsFrameUnit.Units.XbrlExportElementSettingsFrameUnit).TypeHandle);
			}
		}
	}
}
