/*
 * Edits a group node: its comment and the shared node settings held by an embedded
 * NodeSettingsFrame. Init copies the node's section data, excluded document kind, sum resets and
 * page-break value into that frame, whose change events feed EditChanged. The address manager is
 * created in the constructor, cleared in Init and freed in Destroy. It is handed to both
 * GetSectionData and SetSectionData, so Init must precede SaveData. SaveData reads the embedded
 * frame, clears the node's content, writes everything back, raises the version and sends the
 * notification.
 */
using System;
using System.ComponentModel;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace GroupFrameUnit
{
	[TUnitName("GroupFrameUnit")]
	public partial class TGroupFrame : IdBaseFrameUnit.TIdBaseFrame
	{
		public TPanel MainGroupPanel;
		public NodeSettingsFrameUnit.TNodeSettingsFrame NodeSettingsFrame;
		public TPanel CommentPanel;
		public TLabel GroupCommentLabel;
		public TMemo GroupCommentMemo;
		internal TreeNodeGroupDataUnit.TTreeNodeGroupData FGroupData;
		internal TStrings FDocumentKinds;
		internal NjXMLAddressManagerUnit.TNjXMLAddressManager FAddressManager;

		public void EditChanged(object Sender)
		{
			AnythingChanged = true;
		}

		[TMethod(4u)]
		public static DgdFrameFactoryUnit.IDgdNodeFrame GetFrame(t Self, TreeNodeDataUnit.TTreeNodeData aNode, Component AOwner, DgdFrameFactoryUnit.TFrameParameters aFrameParameters)
		{
			DgdFrameFactoryUnit.IDgdNodeFrame result = default(DgdFrameFactoryUnit.IDgdNodeFrame);
			TGroupFrame Frame = new TGroupFrame(AOwner);
			try
			{
				Frame.Init((TreeNodeGroupDataUnit.TTreeNodeGroupData)(object)aNode, aFrameParameters.DocumentKinds, aFrameParameters.ShowNoPageBreak);
				result = Frame;
			}
			catch (Exception)
			{
				// If the cast or Init fails, the half-built frame is freed before the exception is
				// rethrown.
				System.Object FrameObject = Frame;
				SysUtils.FreeAndNil(ref FrameObject);
				Frame = FrameObject as TGroupFrame;
				throw;
			}
			return result;
		}

		public TGroupFrame(Component AOwner)  : base(AOwner)
		{
			FAddressManager = new NjXMLAddressManagerUnit.TNjXMLAddressManager();
		}

		public override void Destroy()
		{
			if (!Disposed_)
			{
				// Freed only on the first Destroy; Disposed_ makes repeated calls do nothing.
				FAddressManager.Free();
				base.Destroy();
				Disposed_ = true;
			}
		}

		public void Init(TreeNodeGroupDataUnit.TTreeNodeGroupData GroupData, TStrings DocumentKinds, DocumentGeneratorTypes.TShowNoPageBreak aShowNoPageBreak)
		{
			FDocumentKinds = DocumentKinds;
			FGroupData = GroupData;
			FAddressManager.Clear();
			GroupCommentMemo.Lines.Text = FGroupData.Comment;
			DocumentGeneratorTypes.TNodeSettingsFrameData NodeSettings = new DocumentGeneratorTypes.TNodeSettingsFrameData();
			FGroupData.GetSectionData(out NodeSettings.AnythingInFields, out NodeSettings.Condition, out NodeSettings.LoopAddress, FAddressManager);
			NodeSettings.ExcludedDocumentKind = FGroupData.ExcludedDocumentKind;
			NodeSettings.ResetSumFields = FGroupData.ResetSumFields;
			NodeSettings.ResetSubTotalSumFields = FGroupData.ResetSubTotalSumFields;
			NodeSettings.NoPageBreak = FGroupData.NoPageBreak;
			NodeSettingsFrameUnit.TNodeSettingsFrameViewOptions NodeSettingsFrameViewOptions = new NodeSettingsFrameUnit.TNodeSettingsFrameViewOptions();
			// Start-with-page-break is never offered here. The no-page-break option follows the
			// caller, and the system-template settings follow the template.
			NodeSettingsFrameViewOptions.ShowStartWithPageBreak = false;
			NodeSettingsFrameViewOptions.ShowNoPageBreak = aShowNoPageBreak;
			NodeSettingsFrameViewOptions.ShowSystemTemplateSettings = GroupData.DGDStream.SystemTemplate;
			NodeSettingsFrame.set_OnSetAnythingChanged(EditChanged);
			NodeSettingsFrame.InitFrame(NodeSettings, FDocumentKinds, NodeSettingsFrameViewOptions);
			// A non-system template shows the comment read-only, and only when one exists.
			if (!GroupData.DGDStream.SystemTemplate)
			{
				GroupCommentMemo.ReadOnly = true;
				if (string.IsNullOrEmpty(FGroupData.Comment))
				{
					CommentPanel.Visible = false;
				}
			}
			// Cleared last, after the embedded frame is loaded, so the newly shown node starts
			// unchanged.
			AnythingChanged = false;
		}

		public override void SaveData()
		{
			DocumentGeneratorTypes.TNodeSettingsFrameData NodeSettings = new DocumentGeneratorTypes.TNodeSettingsFrameData();
			// Read before the content is cleared, so the embedded frame's current values are what
			// gets written back.
			NodeSettingsFrame.GetData(ref NodeSettings);
			FGroupData.ContentElement.GetChildNodes().Clear();
			FGroupData.Comment = GroupCommentMemo.Lines.Text;
			FGroupData.SetSectionData(NodeSettings.AnythingInFields, NodeSettings.Condition, NodeSettings.LoopAddress, FAddressManager);
			FGroupData.ExcludedDocumentKind = NodeSettings.ExcludedDocumentKind;
			FGroupData.ResetSumFields = NodeSettings.ResetSumFields;
			FGroupData.ResetSubTotalSumFields = NodeSettings.ResetSubTotalSumFields;
			FGroupData.NoPageBreak = NodeSettings.NoPageBreak;
			FGroupData.IncreaseVersion();
			AnythingChanged = false;
			FGroupData.NotifyNodeModified();
		}

		public override bool ShowHelp()
		{
			bool result = default(bool);
			HelpSystemUnit.THelpSystem.ShowHelp("WhatIsAGroup");
			result = true;
			return result;
		}
	}
}
