/*
 * Node editor for a header/footer group. It combines header and footer check boxes, an embedded
 * page-settings frame and an embedded node-settings frame, and all of them read from and write to
 * one TTreeNodeHeadFootGroupData. GetFrame builds and initialises the frame. Init fills the
 * subframes and check boxes, then clears the change state. SaveData gathers everything back into
 * the node, raises its version and notifies listeners. Changes are tracked in two places: the base
 * flag (also set by the node-settings frame through EditChanged) and the page-settings frame's own
 * flag, and GetAnythingChanged merges the two.
 */
#region Using directives
using System;
using Borland.Vcl;
using Borland.Vcl.Units;
using NjXMLAddressManagerUnit;
using DocumentGeneratorTypes;
using TreeNodeDataUnit;
using DgdFrameFactoryUnit;
using TreeNodeHeadFootGroupDataUnit;
#endregion

namespace HeadFootGroupFrameUnit
{
	public partial class THeadFootGroupFrame : IdBaseFrameUnit.TIdBaseFrame
	{
		public DGDPageSettingsFrameUnit.TDGDPageSettingsFrame DGDPageSettingsFrame;
		public TPanel Panel1;
		public TGroupBox GroupBox1;
		public TCheckBox UseHeaderCheckBox;
		public TCheckBox UseFooterCheckBox;
		public NodeSettingsFrameUnit.TNodeSettingsFrame NodeSettingsFrame;
		internal TTreeNodeHeadFootGroupData FNodeData;
		internal TNjXMLAddressManager FAddressManager;
		
		public void EditChanged(Object Sender)
		{
			AnythingChanged = true;
		}
		
		protected internal override bool GetAnythingChanged()
		{
			// The page-settings frame keeps its own flag, so an edit made there alone still
			// reports this frame as changed.
			return ((base.GetAnythingChanged() || DGDPageSettingsFrame.AnythingChanged));
		}
		
		protected internal override void SetAnythingChanged(bool Value)
		{
			base.SetAnythingChanged(Value);
			// Only a reset is passed down. Setting true leaves the page frame's flag alone,
			// because the OR in GetAnythingChanged already reports true.
			if (!Value)
			{
				DGDPageSettingsFrame.AnythingChanged = Value;
			}
		}
		
		public static IDgdNodeFrame GetFrame(THeadFootGroupFrame.o Self, TTreeNodeData aNode, System.ComponentModel.Component AOwner, TFrameParameters aFrameParameters)
		{
			IDgdNodeFrame Result;
			THeadFootGroupFrame Frame = new THeadFootGroupFrame(AOwner);
			try
			{
				// The cast requires aNode to be a TTreeNodeHeadFootGroupData; a wrong node type
				// throws here and lands in the catch below.
				Frame.Init((TTreeNodeHeadFootGroupData) aNode, aFrameParameters.DocumentKinds, aFrameParameters.ShowNoPageBreak);
				Result  = Frame;
			}
			catch
			{
				// A frame that fails to initialise is freed and the exception is rethrown, so no
				// half-filled frame stays with the owner.
				object FrameObject = Frame;
				SysUtils.FreeAndNil(ref FrameObject);
				throw;
			}
			return Result;
		}
		
		public THeadFootGroupFrame(System.ComponentModel.Component AOwner) : base(AOwner)
		{
			FAddressManager = new TNjXMLAddressManager();
		}
		
		public override void Destroy()
		{
			if (!Disposed_)
			{
				FAddressManager.Free();
				base.Destroy();
				Disposed_ = true;
			}
		}
		
		public void Init(TTreeNodeHeadFootGroupData HeadFootData, TStrings DocumentKinds, TShowNoPageBreak aShowNoPageBreak)
		{
			FNodeData = HeadFootData;
			UseHeaderCheckBox.Checked = FNodeData.UseHeader;
			UseFooterCheckBox.Checked = FNodeData.UseFooter;
			DGDPageSettingsFrame.Init(HeadFootData);
			TNodeSettingsFrameData Data = default(TNodeSettingsFrameData);
			FNodeData.GetSectionData(out Data.AnythingInFields, out Data.Condition, out Data.LoopAddress, FAddressManager);
			Data.ExcludedDocumentKind = FNodeData.ExcludedDocumentKind;
			Data.ResetSumFields = FNodeData.ResetSumFields;
			Data.ResetSubTotalSumFields = FNodeData.ResetSubTotalSumFields;
			// The handler is hooked before InitFrame. Control updates inside InitFrame may
			// therefore call EditChanged, which is why AnythingChanged is reset at the end of
			// Init.
			NodeSettingsFrame.set_OnSetAnythingChanged(EditChanged);
			NodeSettingsFrameUnit.TNodeSettingsFrameViewOptions ViewOptions;
			// This node kind hides both page-break options. The system-template panel is shown
			// only when the node's stream is a system template.
			ViewOptions.ShowStartWithPageBreak = false;
			ViewOptions.ShowNoPageBreak = TShowNoPageBreak.nbNo;
			ViewOptions.ShowSystemTemplateSettings = FNodeData.DGDStream.SystemTemplate;
			NodeSettingsFrame.InitFrame(Data, DocumentKinds, ViewOptions);
			AnythingChanged = false;
		}
		
		public override void SaveData()
		{
			// Only the fields GetData fills are copied below. The page-break fields are left
			// unused for this node kind.
			TNodeSettingsFrameData Data = default(TNodeSettingsFrameData);
			NodeSettingsFrame.GetData(ref Data);
			// The content element's children are removed first, so SetSectionData writes into an
			// empty element rather than adding to old content.
			FNodeData.ContentElement.GetChildNodes().Clear();
			FNodeData.SetSectionData(Data.AnythingInFields, Data.Condition, Data.LoopAddress, FAddressManager);
			FNodeData.ExcludedDocumentKind = Data.ExcludedDocumentKind;
			FNodeData.ResetSumFields = Data.ResetSumFields;
			FNodeData.ResetSubTotalSumFields = Data.ResetSubTotalSumFields;
			FNodeData.UseHeader = UseHeaderCheckBox.Checked;
			FNodeData.UseFooter = UseFooterCheckBox.Checked;
			DGDPageSettingsFrame.SaveData();
			// The version is raised and the flag cleared before notification, so listeners see the
			// saved state with a clean flag.
			FNodeData.IncreaseVersion();
			AnythingChanged = false;
			FNodeData.NotifyNodeModified();
		}
	}
}
