/*
 * Edits a tree node that points to an external group: its address, its comment and the shared node
 * settings (condition, loop address, excluded document kind, sum resets, page break), which are
 * edited in an embedded NodeSettingsFrame. The frame owns an address manager that the constructor
 * creates and Destroy frees. Init clears it and passes it to GetSectionData, and SaveData passes
 * the same manager to SetSectionData, so Init must run before SaveData. Changes in the embedded
 * frame are routed to EditChanged, so edits in either part set AnythingChanged.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace ExternalGroupFrameUnit
{
	[TUnitName("ExternalGroupFrameUnit")]
	public partial class TExternalGroupFrame : IdBaseFrameUnit.TIdBaseFrame
	{
		public TPanel DescriptionPanel;
		public TMemo CommentMemo;
		public TButton GoToButton;
		public TPanel AddressPanel;
		public TLabel Label1;
		public TEdit AdressEdit;
		public NodeSettingsFrameUnit.TNodeSettingsFrame NodeSettingsFrame;
		internal TreeNodeExternalGroupDataUnit.TTreeNodeExternalGroupData FExternalGroupData;
		internal TStrings FDocumentKinds;
		internal NjXMLAddressManagerUnit.TNjXMLAddressManager FAddressManager;

		public void GoToButtonClick(object Sender)
		{
			// Looks up the settings by the address stored on the node, not by the edit's current
			// text, so an unsaved address edit is not followed; a null result does nothing.
			DocumentGeneratorTypes.IExternalGroupSettings ESGSettings = FExternalGroupData.DGDStream.GetExternalGroupSettings(FExternalGroupData.Adress);
			if (ESGSettings != null)
			{
				ESGSettings.GotoExternalSource(FExternalGroupData.Adress);
			}
		}

		public void EditChanged(object Sender)
		{
			AnythingChanged = true;
		}

		protected internal override void SetAnythingChanged([In] bool Value)
		{
			base.SetAnythingChanged(Value);
			if (!Value)
			{
				// Clearing the dirty flag also resets the controls' own Modified markers, so both
				// agree after a load or save.
				CommentMemo.Modified = false;
				AdressEdit.Modified = false;
			}
		}

		[TMethod(4u)]
		public static DgdFrameFactoryUnit.IDgdNodeFrame GetFrame(r Self, TreeNodeDataUnit.TTreeNodeData aNode, Component AOwner, DgdFrameFactoryUnit.TFrameParameters aFrameParameters)
		{
			DgdFrameFactoryUnit.IDgdNodeFrame result = default(DgdFrameFactoryUnit.IDgdNodeFrame);
			TExternalGroupFrame Frame = new TExternalGroupFrame(AOwner);
			try
			{
				// The document kinds and page-break visibility come from the factory's parameters.
				// A wrong node type fails the cast, and the frame is then freed before the
				// exception is rethrown.
				Frame.Init((TreeNodeExternalGroupDataUnit.TTreeNodeExternalGroupData)(object)aNode, aFrameParameters.DocumentKinds, aFrameParameters.ShowNoPageBreak);
				result = Frame;
			}
			catch (Exception)
			{
				System.Object FrameObject = Frame;
				SysUtils.FreeAndNil(ref FrameObject);
				Frame = FrameObject as TExternalGroupFrame;
				throw;
			}
			return result;
		}

		public TExternalGroupFrame(Component AOwner)  : base(AOwner)
		{
			FAddressManager = new NjXMLAddressManagerUnit.TNjXMLAddressManager();
		}

		public override void Destroy()
		{
			// Disposed_ makes a second Destroy do nothing, so the address manager is freed once.
			if (!Disposed_)
			{
				FAddressManager.Free();
				base.Destroy();
				Disposed_ = true;
			}
		}

		public void Init(TreeNodeExternalGroupDataUnit.TTreeNodeExternalGroupData ExternalGroupData, TStrings DocumentKinds, DocumentGeneratorTypes.TShowNoPageBreak aShowNoPageBreak)
		{
			FDocumentKinds = DocumentKinds;
			FExternalGroupData = ExternalGroupData;
			FAddressManager.Clear();
			AdressEdit.Text = FExternalGroupData.Adress;
			CommentMemo.Text = FExternalGroupData.Comment;
			// In system templates the address stays editable but the go-to button is disabled;
			// elsewhere the address panel is hidden and the comment is read-only.
			if (FExternalGroupData.DGDStream.SystemTemplate)
			{
				GoToButton.Enabled = false;
			}
			else
			{
				AddressPanel.Visible = false;
				CommentMemo.ReadOnly = true;
			}
			DocumentGeneratorTypes.TNodeSettingsFrameData NodeSettings = new DocumentGeneratorTypes.TNodeSettingsFrameData();
			// Fills the field flag, condition and loop address from the node's section, using the
			// freshly cleared address manager that SaveData later reuses.
			FExternalGroupData.GetSectionData(out NodeSettings.AnythingInFields, out NodeSettings.Condition, out NodeSettings.LoopAddress, FAddressManager);
			NodeSettings.ExcludedDocumentKind = FExternalGroupData.ExcludedDocumentKind;
			NodeSettings.ResetSumFields = FExternalGroupData.ResetSumFields;
			NodeSettings.ResetSubTotalSumFields = FExternalGroupData.ResetSubTotalSumFields;
			NodeSettings.NoPageBreak = FExternalGroupData.NoPageBreak;
			NodeSettingsFrameUnit.TNodeSettingsFrameViewOptions NodeSettingsFrameViewOptions = new NodeSettingsFrameUnit.TNodeSettingsFrameViewOptions();
			NodeSettingsFrameViewOptions.ShowStartWithPageBreak = false;
			NodeSettingsFrameViewOptions.ShowNoPageBreak = aShowNoPageBreak;
			NodeSettingsFrameViewOptions.ShowSystemTemplateSettings = FExternalGroupData.DGDStream.SystemTemplate;
			// Wired before InitFrame, so changes the embedded frame reports reach EditChanged; the
			// reset at the end of Init clears any flag raised while loading.
			NodeSettingsFrame.set_OnSetAnythingChanged(EditChanged);
			NodeSettingsFrame.InitFrame(NodeSettings, FDocumentKinds, NodeSettingsFrameViewOptions);
			AnythingChanged = false;
		}

		public override void SaveData()
		{
			DocumentGeneratorTypes.TNodeSettingsFrameData NodeSettings = new DocumentGeneratorTypes.TNodeSettingsFrameData();
			// The settings are read from the embedded frame before the node's content is cleared.
			NodeSettingsFrame.GetData(ref NodeSettings);
			FExternalGroupData.ContentElement.GetChildNodes().Clear();
			FExternalGroupData.Adress = AdressEdit.Text;
			FExternalGroupData.Comment = CommentMemo.Text;
			FExternalGroupData.SetSectionData(NodeSettings.AnythingInFields, NodeSettings.Condition, NodeSettings.LoopAddress, FAddressManager);
			FExternalGroupData.ExcludedDocumentKind = NodeSettings.ExcludedDocumentKind;
			FExternalGroupData.ResetSumFields = NodeSettings.ResetSumFields;
			FExternalGroupData.ResetSubTotalSumFields = NodeSettings.ResetSubTotalSumFields;
			FExternalGroupData.NoPageBreak = NodeSettings.NoPageBreak;
			FExternalGroupData.IncreaseVersion();
			AnythingChanged = false;
			FExternalGroupData.NotifyNodeModified();
		}
	}
}
