/*
 * Edits a header group node's minimum height and bottom margin, which the node keeps in
 * centimetres and the frame shows as text. Init formats both values with FloatToStr and clears the
 * dirty flag. SaveData parses them with StrToFloat, clears the node's content, stores the values,
 * raises the version and sends the notification. Typing in and leaving the edits go through a
 * shared decimal-field helper.
 */
using System;
using System.ComponentModel;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace HeaderGroupFrameUnit
{
	[TUnitName("HeaderGroupFrameUnit")]
	public partial class THeaderGroupFrame : IdBaseFrameUnit.TIdBaseFrame
	{
		public TGroupBox GroupBox1;
		public TLabel HeaderMinHeightLabel;
		public TEdit HeaderMinHeightEdit;
		public TLabel HeaderBottomMarginLabel;
		public TEdit HeaderBottomMarginEdit;
		internal TreeNodeHeaderGroupDataUnit.TTreeNodeHeaderGroupData FHeaderGroupData;

		public THeaderGroupFrame(Component AOwner)  : base(AOwner)
		{
		}

		public void EditChanged(object Sender)
		{
			AnythingChanged = true;
			// The leave handler also runs on each change, not only on Exit.
			DocumentGeneratorUtilsUnit.TDecimalEditField.OnLeaveDecimalEditField(Sender);
		}

		public void HeaderMinHeightEditKeyPress(object Sender, ref char Key)
		{
			// Key is passed by reference, so the helper's handling of it decides what reaches the
			// edit.
			DocumentGeneratorUtilsUnit.TDecimalEditField.OnKeyPressdecimalEditField(Sender, ref Key);
		}

		public void HeaderMinHeightEditExit(object Sender)
		{
			DocumentGeneratorUtilsUnit.TDecimalEditField.OnLeaveDecimalEditField(Sender);
		}

		[TMethod(4u)]
		public static DgdFrameFactoryUnit.IDgdNodeFrame GetFrame(s Self, TreeNodeDataUnit.TTreeNodeData aNode, Component AOwner, DgdFrameFactoryUnit.TFrameParameters aFrameParameters)
		{
			DgdFrameFactoryUnit.IDgdNodeFrame result = default(DgdFrameFactoryUnit.IDgdNodeFrame);
			THeaderGroupFrame Frame = new THeaderGroupFrame(AOwner);
			try
			{
				// A node of another type fails the cast, after which the frame is freed and the
				// exception rethrown.
				Frame.Init((TreeNodeHeaderGroupDataUnit.TTreeNodeHeaderGroupData)(object)aNode);
				result = Frame;
			}
			catch (Exception)
			{
				System.Object FrameObject = Frame;
				SysUtils.FreeAndNil(ref FrameObject);
				Frame = FrameObject as THeaderGroupFrame;
				throw;
			}
			return result;
		}

		public void Init(TreeNodeHeaderGroupDataUnit.TTreeNodeHeaderGroupData HeaderGroupData)
		{
			FHeaderGroupData = HeaderGroupData;
			HeaderMinHeightEdit.Text = SysUtils.FloatToStr(FHeaderGroupData.MinHeaderHeightAsCM);
			HeaderBottomMarginEdit.Text = SysUtils.FloatToStr(FHeaderGroupData.BottomMarginAsCM);
			// The loaded values count as unchanged, and this also clears any change events fired
			// by setting the texts above.
			AnythingChanged = false;
		}

		public override void SaveData()
		{
			// StrToFloat raises on text it cannot parse, such as an empty edit. Both edits are
			// parsed before the content is cleared, so the node then keeps its content and version.
			double MinHeaderHeightAsCM = SysUtils.StrToFloat(HeaderMinHeightEdit.Text);
			double BottomMarginAsCM = SysUtils.StrToFloat(HeaderBottomMarginEdit.Text);
			FHeaderGroupData.ContentElement.GetChildNodes().Clear();
			FHeaderGroupData.MinHeaderHeightAsCM = MinHeaderHeightAsCM;
			FHeaderGroupData.BottomMarginAsCM = BottomMarginAsCM;
			FHeaderGroupData.IncreaseVersion();
			AnythingChanged = false;
			// The notification comes after the flag is cleared and the version raised.
			FHeaderGroupData.NotifyNodeModified();
		}

		public override bool ShowHelp()
		{
			bool result = default(bool);
			// Opens the header help topic and reports the request as handled.
			HelpSystemUnit.THelpSystem.ShowHelp("WhatIsAHeader");
			result = true;
			return result;
		}
	}
}
