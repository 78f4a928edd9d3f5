/*
 * Makes a group node whose content is loaded from an external source. The source is found through
 * the address stored on the node's XML element and reached only through the settings object that
 * the stream returns for that address. LoadExternal keeps a deep copy of the element before the
 * first load. It then asks the settings to fill the node and records the outcome in
 * FExternalLoaded. The notifier built in the constructor carries modified and destroyed messages
 * between this node and the external source. _ResetExternal undoes a load and is reached both from
 * ResetExternal and from those messages. While a load is in effect, picture lookups and template
 * restores go through what the external settings supplied instead of the base class.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Delphi;
using Borland.Delphi.Units;
using DocumentGeneratorTypes;
using DGDStreamUnit;
using NjXMLAddressManagerUnit;
using NjXMLStyleManagerUnit;
using NjXMLPictureManagerUnit;
namespace TreeNodeExternalGroupDataUnit
{
	/// <summary>Represents a Tree  Node Data Unit</summary>
	[TUnitName("TreeNodeExternalGroupDataUnit")]
	public partial class TTreeNodeExternalGroupData : TreeNodeDataUnit.TTreeNodeData
	{
		public TTreeNodeExternalGroupData([In] IXMLNode aNodeElement) : base(TreeNodeDataUnit.TNodeKind.nkGroup, aNodeElement, "dordarex:groupdata")
		{
			// Each node gets its own notifier and subscribes to it at once, so external messages
			// reach DGDExternalNotifyEvent from construction until Dispose unsubscribes.
			FExternalNotifier = new TreeNodeDataUnit.TTreeNodeData.TDGDExternalNodeNotifier();
			FExternalNotifier.AddObserver(DGDExternalNotifyEvent);
		}
		
		public override void Dispose()
		{
			if (!Disposed_)
			{
				// The destroyed message goes out while this node is still subscribed, but its own
				// handler ignores it because the switch handles only the two external commands.
				FExternalNotifier.DGDNotify(TDGDExternalNotifyCommand.dncMainNodeDestroyed, this);
				FExternalNotifier.RemoveObserver(DGDExternalNotifyEvent);
				FExternalNotifier = null;
				base.Dispose();
				// Setting Disposed_ last means a second Dispose call does nothing.
				Disposed_ = true;
			}
		}
		
		public override bool CanDeleteNode()
		{
			return true;
		}
		
		public override bool CanRenameNode()
		{
			return true;
		}
		
		public override bool CanAddGroup()
		{
			return false;
		}
		
		public override bool CanAddNode()
		{
			return false;
		}
		
		public override bool CanPasteNode()
		{
			return false;
		}
		
		public override bool ShowChildren()
		{
			return false;
		}
		
		public override void DragDrop(TreeNodeDataUnit.TTreeNodeData DraggedNode)
		{
			MoveAsFirstChildOrNextSibling(DraggedNode);
		}
		
		public override void LoadExternal(DGDStreamUnit.TDataProviderEventList DataProviderEvents, uint Language)
		{
			// The settings are looked up again on every call from the current address. When none
			// exist, everything is skipped except the base call.
			IExternalGroupSettings ExternalGroupSettings = DGDStream.GetExternalGroupSettings(Adress);
			if (ExternalGroupSettings != null)
			{
				// Preparation runs on every call, including calls made after a successful load.
				ExternalGroupSettings.PrepareExternalSource(this, Language);
				if (!FExternalLoaded)
				{
					// The copy is taken only once, so a retry after a failed load keeps the
					// element as it was before the first attempt.
					if (FSaveNodeElement == null)
						FSaveNodeElement = NodeElement.CloneNode(true);
					// The result of Load decides FExternalLoaded. The same call also hands back
					// the callback that GetPictureManager uses.
					FExternalLoaded = ExternalGroupSettings.Load(this, Language, FExternalNotifier, out FGetPictureManagerEvent);
				}
				// Data provider events are collected on every call while loaded, not only on the
				// call that did the load.
				if (FExternalLoaded)
					ExternalGroupSettings.GetDataProviderEvents(Adress, DataProviderEvents);
			}
			base.LoadExternal(DataProviderEvents, Language);
		}
		
		public override void ResetExternal()
		{
			base.ResetExternal();
			_ResetExternal();
		}

		/** <para>Property Adress</para> */
		[System.ComponentModel.Browsable(false)]
		public string Adress
		{
			get
			{
				return GetAdress();
			}
			set
			{
				SetAdress(value);
			}
		}

		// /** <para>Variable <c>FSaveNodeElement</c></para> */
		internal IXMLNode FSaveNodeElement;

        // /** <para>Variable <c>FExternalNotifier</c></para> */
        internal IDGDExternalNodeNotifier FExternalNotifier;
        // /** <para>Variable <c>FExternalLoaded</c></para> */
        internal bool FExternalLoaded;
        // /** <para>Variable <c>FGetPictureManagerEvent</c></para> */
        internal TGetPictureManagerEvent FGetPictureManagerEvent;


        // /** <para>Method <c>GetAdress</c></para> */
        internal string
		GetAdress()
		{
			string result;
			// Read without the prefix, but written with the "dordarex:" prefix in the same
			// namespace.
			result = OleVariantHelper.op_Implicit(NodeElement.GetAttributeNS("externaladdress", "http://www.dordarex.se"));
			return result;
		}

		// /** <para>Method <c>SetAdress</c></para> */
		internal void
		SetAdress([In] string Value)
		{
			// The write uses the prefixed qualified name, while GetAdress reads by local name and
			// namespace, so both reach the same attribute.
			NodeElement.SetAttributeNS("dordarex:externaladdress", "http://www.dordarex.se", OleVariantHelper.op_Implicit(Value));
		}

		// /** <para>Method <c>DGDExternalNotifyEvent</c></para> */
		internal void
		DGDExternalNotifyEvent([In] IDGDExternalNodeNotifier Sender, [In] TDGDExternalNotifyCommand Command, [In] object Node)
		{
			TreeNodeDataUnit.TTreeNodeData Unit;
			switch (Command)
			{
				case TDGDExternalNotifyCommand.dncExternalNodeModified:
					// The modified node's id is searched within this subtree. If it is not found,
					// the loaded content no longer matches and the whole load is undone. If a
					// different object with that id is found, it gets a deep copy of the DOM node
					// and rebuilds its children. If it is the same object, nothing is done.
					Unit = FindNodeById(((TreeNodeDataUnit.TTreeNodeData) Node).NodeId, this, "{4799EFAC-B993-4C98-A5AC-849AE6E39B6E}");
					if (Unit == null)
						_ResetExternal();
					else if (!Object.Equals(Unit, (TreeNodeDataUnit.TTreeNodeData) Node))
					{
						Unit.SetDomNodeElement(((TreeNodeDataUnit.TTreeNodeData) Node).NodeElement.GetDOMNode().cloneNode(true));
						Unit.LoadChildren();
					}
					break;
				case TDGDExternalNotifyCommand.dncExternalNodeDestroyed:
					_ResetExternal();
					break;
			}
		}
		
		internal void _ResetExternal()
		{
			// Does nothing unless a load is in effect, so repeated resets after the first have no
			// effect.
			if (FExternalLoaded)
			{
				// NoPageBreak is saved before Clear and written back afterwards, so the node keeps
				// the value it had before the reset.
				TNoPageBreak OldNoPageBreak = NoPageBreak;
				Clear();
				NoPageBreak = OldNoPageBreak;
				FSaveNodeElement = null;
				// Dropping the callback makes GetPictureManager fall back to the base lookup after
				// a reset.
				FGetPictureManagerEvent = null;
				FExternalLoaded = false;
				FExternalNotifier.DGDNotify(TDGDExternalNotifyCommand.dncMainNodeDestroyed, this);
			}
		}

		protected internal override void DoIterateAddressesEx([In] TNjXmlAddressConverter AddressConverter, [In] TNjXMLStyleManager StyleManager)
		{
			DoIterateAddressesExSectionData(AddressConverter);
		}

		protected internal override void NotifyNodeModified(TreeNodeDataUnit.TTreeNodeData Node)
		{
			// External observers hear of the modification before the base class handles it.
			FExternalNotifier.DGDNotify(TDGDExternalNotifyCommand.dncMainNodeModified, Node);
			base.NotifyNodeModified(Node);
		}

		protected internal override TNjXMLPictureManager GetPictureManager([In] string aManagerId)
		{
			TNjXMLPictureManager Result;
			if (FGetPictureManagerEvent != null)
				Result = FGetPictureManagerEvent(aManagerId);
			else
				Result = base.GetPictureManager(aManagerId);
			return Result;
		}

		protected internal override void RestoreFromTemplate(TreeNodeDataUnit.TTreeNodeData Node)
		{
			// Does nothing unless a load is in effect and settings still exist for the address.
			if (FExternalLoaded)
			{
				IExternalGroupSettings ExternalGroupSettings = DGDStream.GetExternalGroupSettings(Adress);
				if (ExternalGroupSettings != null)
				{
					bool FileCreated = false;
					string TempFile;
					// FileCreated reports whether the settings made a temporary file for this
					// call. Only in that case is the file deleted after the two-argument restore.
					TempFile = ExternalGroupSettings.GetTemplateDgdFile(Adress, ref FileCreated);
					RestoreFromTemplate(Node, TempFile);
					if (FileCreated)
						SysUtils.DeleteFile(TempFile);
				}
			}
		}

		protected internal override bool CanRestoreFromTemplate(TreeNodeDataUnit.TTreeNodeData Node)
		{
			// Stays false unless loaded and the external settings report that a template file
			// exists.
			bool result = false;
			if (FExternalLoaded)
			{
				IExternalGroupSettings ExternalGroupSettings = DGDStream.GetExternalGroupSettings(Adress);
				if (ExternalGroupSettings != null)
					result = ExternalGroupSettings.HasTemplateDgdFile(Adress);
			}
			return result;
		}
	} // end class TTreeNodeExternalGroupData
} // end of namespace TreeNodeExternalGroupDataUnit
