/*
 * Edits a footer group node's minimum height and top margin, which the node keeps in centimetres
 * and the frame shows as text. Init formats both values with FloatToStr. SaveData parses them back
 * with StrToFloat, clears the node's content, writes the values, raises the version and sends the
 * notification. Both edits share a decimal-field helper for key presses and for leaving the field.
 */
using System;
using System.ComponentModel;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace FooterGroupFrameUnit
{
	[TUnitName("FooterGroupFrameUnit")]
	public partial class TFooterGroupFrame : IdBaseFrameUnit.TIdBaseFrame
	{
		public TGroupBox GroupBox1;
		public TLabel FooterMinHeightLabel;
		public TEdit FooterMinHeightEdit;
		public TLabel FooterTopMarginLabel;
		public TEdit FooterTopMarginEdit;
		internal TreeNodeFooterGroupDataUnit.TTreeNodeFooterGroupData FFooterGroupData;

		public TFooterGroupFrame(Component AOwner)  : base(AOwner)
		{
		}

		public void EditChanged(object Sender)
		{
			AnythingChanged = true;
			// The helper's leave handler runs on every change as well, not only on Exit.
			DocumentGeneratorUtilsUnit.TDecimalEditField.OnLeaveDecimalEditField(Sender);
		}

		public void FooterMinHeightEditKeyPress(object Sender, ref char Key)
		{
			// Key is passed by reference, so whatever the helper does to it applies to the typed
			// character.
			DocumentGeneratorUtilsUnit.TDecimalEditField.OnKeyPressdecimalEditField(Sender, ref Key);
		}

		public void FooterMinHeightEditExit(object Sender)
		{
			DocumentGeneratorUtilsUnit.TDecimalEditField.OnLeaveDecimalEditField(Sender);
		}

		[TMethod(4u)]
		public static DgdFrameFactoryUnit.IDgdNodeFrame GetFrame(q Self, TreeNodeDataUnit.TTreeNodeData aNode, Component AOwner, DgdFrameFactoryUnit.TFrameParameters aFrameParameters)
		{
			DgdFrameFactoryUnit.IDgdNodeFrame result = default(DgdFrameFactoryUnit.IDgdNodeFrame);
			TFooterGroupFrame Frame = new TFooterGroupFrame(AOwner);
			try
			{
				// A node of another type fails the cast; the frame is then freed and the exception
				// rethrown.
				Frame.Init((TreeNodeFooterGroupDataUnit.TTreeNodeFooterGroupData)(object)aNode);
				result = Frame;
			}
			catch (Exception)
			{
				System.Object FrameObject = Frame;
				SysUtils.FreeAndNil(ref FrameObject);
				Frame = FrameObject as TFooterGroupFrame;
				throw;
			}
			return result;
		}

		public void Init(TreeNodeFooterGroupDataUnit.TTreeNodeFooterGroupData FooterGroupData)
		{
			FFooterGroupData = FooterGroupData;
			// FloatToStr uses the current locale's decimal separator, the same one StrToFloat
			// expects in SaveData. For example, 1.5 shows as "1,5" under a comma locale and parses
			// back to 1.5.
			FooterMinHeightEdit.Text = SysUtils.FloatToStr(FFooterGroupData.MinFooterHeightAsCM);
			FooterTopMarginEdit.Text = SysUtils.FloatToStr(FFooterGroupData.TopMarginAsCM);
			AnythingChanged = false;
		}

		public override void SaveData()
		{
			// StrToFloat raises on text it cannot parse, such as an empty edit. Both edits are
			// parsed before the content is cleared, so the node then keeps its content and version.
			double MinFooterHeightAsCM = SysUtils.StrToFloat(FooterMinHeightEdit.Text);
			double TopMarginAsCM = SysUtils.StrToFloat(FooterTopMarginEdit.Text);
			FFooterGroupData.ContentElement.GetChildNodes().Clear();
			FFooterGroupData.MinFooterHeightAsCM = MinFooterHeightAsCM;
			FFooterGroupData.TopMarginAsCM = TopMarginAsCM;
			FFooterGroupData.IncreaseVersion();
			AnythingChanged = false;
			FFooterGroupData.NotifyNodeModified();
		}

		public override bool ShowHelp()
		{
			bool result = default(bool);
			// Opens the footer help topic and reports the request as handled.
			HelpSystemUnit.THelpSystem.ShowHelp("WhatIsAFooter");
			result = true;
			return result;
		}
	}
}
