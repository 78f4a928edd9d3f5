/*
 * Edits the document-level settings of a generator tree node: title, comment, document kinds,
 * compile events, help topic, the no-page-break choice, page settings through an embedded frame,
 * and XBRL value definitions through a dialog. GetFrame builds the frame and calls Init, which
 * copies the node into the controls and, for non-system templates, hides or locks the system-only
 * parts. Edits set AnythingChanged, and the getter also reports the page settings frame's flag.
 * SaveData writes the controls back into the node stored by Init, so Init must run first.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace DocumentInfoFrameUnit
{
	[TUnitName("DocumentInfoFrameUnit")]
	public partial class TDocumentInfoFrame : IdBaseFrameUnit.TIdBaseFrame
	{
		public TLabel Label1;
		public DGDPageSettingsFrameUnit.TDGDPageSettingsFrame DGDPageSettingsFrame;
		public TEdit PostCompileEventEdit;
		public TLabel Label3;
		public TEdit PreCompileEventEdit;
		public TLabel Label2;
		public TMemo DocumentKindsMemo;
		public TLabel DocumentKindsLabel;
		public TPanel CommentPanel;
		public TLabel DocumentCommentLabel;
		public TMemo DocumentCommentMemo;
		public TLabel Label4;
		public TEdit HelpTopicEdit;
		public TEdit DocumentTitleEdit;
		public TPanel SystemPanel;
		public TPanel MainPanel;
		public TCheckBox NoPageBreakCheckBox;
		public TButton XbrlButton;
		/// <summary>
		/// Node being edited; set by Init and written back by SaveData and by the XBRL dialog.
		/// </summary>
		internal TreeNodeDocumentInfoDataUnit.TTreeNodeDocumentInfoData FDocumentInfoData;

		public TDocumentInfoFrame(Component AOwner)  : base(AOwner)
		{
		}

		public void FieldChanged(object Sender)
		{
			AnythingChanged = true;
		}

		public void XbrlButtonClick(object Sender)
		{
			// The editor hands its edited copy back through FDocumentInfoData.XbrlValueDefs, so the
			// node's definitions are already changed when it returns true; the dirty flag only
			// records that a save is still pending.
			if (XbrlDefinitionEditFormUnit.TXbrlDefinitionEditForm.Execute(DocumentInfoFrameUnit.Units.DocumentInfoFrameUnit.DocGenXbrlProject, ref FDocumentInfoData.XbrlValueDefs, default(XbrlPackageTypes.TXbrlValueHideOptions), false))
			{
				AnythingChanged = true;
			}
		}

		protected internal override bool GetAnythingChanged()
		{
			bool result = default(bool);
			// Dirty if either this frame or the embedded page settings frame has unsaved edits.
			result = base.GetAnythingChanged() || DGDPageSettingsFrame.AnythingChanged;
			return result;
		}

		protected internal override void SetAnythingChanged([In] bool Value)
		{
			base.SetAnythingChanged(Value);
			// Only clearing reaches the child. Setting true marks this frame alone, which the
			// getter already reports, while clearing must also reset the child so the getter can
			// return false.
			if (!Value)
			{
				DGDPageSettingsFrame.AnythingChanged = Value;
			}
		}

		[TMethod(4u)]
		public static DgdFrameFactoryUnit.IDgdNodeFrame GetFrame(p Self, TreeNodeDataUnit.TTreeNodeData aNode, Component AOwner, DgdFrameFactoryUnit.TFrameParameters aFrameParameters)
		{
			DgdFrameFactoryUnit.IDgdNodeFrame result = default(DgdFrameFactoryUnit.IDgdNodeFrame);
			TDocumentInfoFrame Frame = new TDocumentInfoFrame(AOwner);
			try
			{
				// The cast throws if aNode is not a document info node; that, like any failure in
				// Init, lands in the catch.
				Frame.Init((TreeNodeDocumentInfoDataUnit.TTreeNodeDocumentInfoData)(object)aNode);
				result = Frame;
			}
			catch (Exception)
			{
				// The half-built frame is freed before rethrowing, so the caller gets either a
				// fully initialised frame or an exception.
				System.Object FrameObject = Frame;
				SysUtils.FreeAndNil(ref FrameObject);
				Frame = FrameObject as TDocumentInfoFrame;
				throw;
			}
			return result;
		}

		public void Init(TreeNodeDocumentInfoDataUnit.TTreeNodeDocumentInfoData DocumentInfoData)
		{
			FDocumentInfoData = DocumentInfoData;
			DocumentTitleEdit.Text = FDocumentInfoData.Title;
			DocumentCommentMemo.Lines.Text = FDocumentInfoData.Comment;
			DocumentKindsMemo.Lines.Assign(FDocumentInfoData.DocumentKinds);
			PreCompileEventEdit.Text = FDocumentInfoData.PreCompileEvent;
			PostCompileEventEdit.Text = FDocumentInfoData.PostCompileEvent;
			HelpTopicEdit.Text = FDocumentInfoData.HelpTopicId;
			NoPageBreakCheckBox.Enabled = true;
			// A stored value other than yes or no shows as a greyed, disabled box that the user
			// cannot change.
			switch (FDocumentInfoData.NoPageBreak)
			{
				case DocumentGeneratorTypes.TNoPageBreak.npbYes:
					NoPageBreakCheckBox.State = TCheckBoxState.cbChecked;
					break;
				case DocumentGeneratorTypes.TNoPageBreak.npbNo:
					NoPageBreakCheckBox.State = TCheckBoxState.cbUnchecked;
					break;
				default:
					NoPageBreakCheckBox.Enabled = false;
					NoPageBreakCheckBox.State = TCheckBoxState.cbGrayed;
					break;
			}
			// Outside system templates the system panel is hidden and the main panel shrinks by
			// its height (300 minus 80 leaves 220), so no gap remains. Title and comment become
			// read-only, and an empty comment is hidden entirely.
			if (!FDocumentInfoData.DGDStream.SystemTemplate)
			{
				SystemPanel.Visible = false;
				MainPanel.Height -= SystemPanel.Height;
				DocumentTitleEdit.ReadOnly = true;
				DocumentCommentMemo.ReadOnly = true;
				if (string.IsNullOrEmpty(FDocumentInfoData.Comment))
				{
					CommentPanel.Visible = false;
				}
			}
			DGDPageSettingsFrame.Init(DocumentInfoData);
			XbrlButton.Enabled = DocumentInfoFrameUnit.Units.DocumentInfoFrameUnit.DocGenXbrlProject != null;
			// Cleared after loading so change events raised while filling the controls do not
			// count as edits; through the override this also resets the page settings frame.
			AnythingChanged = false;
			// At 144 DPI the frame is scaled by 144/96, that is 1.5 times; at 96 or below it keeps
			// its designed size.
			if (Forms.Screen.PixelsPerInch > 96)
			{
				ChangeScale(Forms.Screen.PixelsPerInch, 96);
			}
		}

		public override void SaveData()
		{
			FDocumentInfoData.ContentElement.GetChildNodes().Clear();
			FDocumentInfoData.Title = DocumentTitleEdit.Text;
			FDocumentInfoData.Comment = DocumentCommentMemo.Lines.Text;
			FDocumentInfoData.DocumentKinds = DocumentKindsMemo.Lines;
			FDocumentInfoData.PreCompileEvent = PreCompileEventEdit.Text;
			FDocumentInfoData.PostCompileEvent = PostCompileEventEdit.Text;
			FDocumentInfoData.HelpTopicId = HelpTopicEdit.Text;
			DGDPageSettingsFrame.SaveData();
			// A greyed box matches neither case, so the stored no-page-break value stays as it
			// was.
			switch (NoPageBreakCheckBox.State)
			{
				case TCheckBoxState.cbChecked:
					FDocumentInfoData.NoPageBreak = DocumentGeneratorTypes.TNoPageBreak.npbYes;
					break;
				case TCheckBoxState.cbUnchecked:
					FDocumentInfoData.NoPageBreak = DocumentGeneratorTypes.TNoPageBreak.npbNo;
					break;
			}
			FDocumentInfoData.SaveXbrlValueDefs();
			FDocumentInfoData.UpdateObservers();
			FDocumentInfoData.IncreaseVersion();
			// The flag is cleared and the version raised before NotifyNodeModified, so anything
			// that notification triggers sees the saved state.
			AnythingChanged = false;
			FDocumentInfoData.NotifyNodeModified();
		}

		public override bool ShowHelp()
		{
			bool result = default(bool);
			HelpSystemUnit.THelpSystem.ShowHelp("DocumentNode");
			result = true;
			return result;
		}
	}
}
