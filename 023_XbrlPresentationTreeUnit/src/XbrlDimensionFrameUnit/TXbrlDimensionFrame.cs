/*
 * Shows one dimension of a dimensional value, either as a drop-down of explicit members or as a
 * free-text box for a typed member, and turns the user's choice back into a string.
 * InitExplicitMember or InitTypedMember is called once per frame to set the caption and choose
 * which control is visible. GetValue later reads whichever control is visible. For explicit
 * dimensions, the chosen member's content id is remembered in the settings under the dimension
 * reference and offered as the default when no value is given.
 */
namespace XbrlDimensionFrameUnit
{
	using System;
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	using Borland.Delphi.Compatibility;
	using Borland.Delphi.Units;
	using Borland.Vcl;
	using Borland.Vcl.Units;
	using CYVEVIASettingsUnit;
	using XbrlExportElementSettingUnit;

	[Borland.Delphi.TUnitNameAttribute("XbrlDimensionFrameUnit")]
	public class TXbrlDimensionFrame : Borland.Vcl.TFrame
	{
		public TComboBox ExplicitContentIdComboBox;
		public TLabel CaptionLabel;
		public TEdit TypedValueEdit;
		internal TDimension FDimension;
		static TXbrlDimensionFrame()
		{
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(XbrlDimensionFrameUnit.Units.XbrlDimensionFrameUnit).TypeHandle);
		}

		public TXbrlDimensionFrame(Component AOwner) : 
			base(AOwner)
		{
		}

		/// <summary>
		/// The label's design-time caption is the format string, filled with the dimension caption
		/// and kind. Calling this twice would format an already formatted caption.
		/// </summary>
		internal void InitCaptionLabel(string DimensionCaption, string DimensionType)
		{
			CaptionLabel.Caption = SysUtils.Format(CaptionLabel.Caption, new object[] { DimensionCaption, DimensionType });
		}

		public void InitExplicitMember(TDimension Dimension, string Value, int Number)
		{
			// Appending the number gives each sibling frame a distinct component name, because
			// components with the same owner need unique names.
			Name += SysUtils.IntToStr(Number);
			FDimension = Dimension;
			InitCaptionLabel(Dimension.ExplicitMemberList.Caption, "Explicit dimension");
			if (string.IsNullOrEmpty(Value))
			{
				// With no stored value, the last choice saved for this dimension by GetValue is
				// offered instead.
				Value = TMEPSettings.GetInstance().ReadString("Xbrl-defaultdimension", Dimension.ExplicitMemberList.DimensionRef, "", false);
			}
			ExplicitContentIdComboBox.Clear();
			int selected = -1;
			{
				int lastIndex = Dimension.ExplicitMemberList.Count - 1;
				for (int i = 0; i <= lastIndex; i += 1)
				{
					TDimensionMember el = Dimension.ExplicitMemberList[i];
					ExplicitContentIdComboBox.Items.Add(el.Caption);
					// There is no break, so with duplicate content ids the last match wins. With
					// no match, selected stays -1 and nothing is chosen.
					if (string.CompareOrdinal(Value, el.DimensionContentId) == 0)
					{
						selected = i;
					}
				}
			}
			ExplicitContentIdComboBox.ItemIndex = selected;
			ExplicitContentIdComboBox.Visible = true;
			TypedValueEdit.Visible = false;
		}

		public void InitTypedMember(TDimension Dimension, [In()] string Value, int Number)
		{
			Name += SysUtils.IntToStr(Number);
			// Exactly one typed member is required; a dimension with zero typed members also
			// raises this exception.
			if (Dimension.TypedMemberList.Count != 1)
			{
				throw new Exception("TXbrlDimensionFrame.InitTypedMember: More than one typed member in dimension.");
			}
			// The edit takes the combo box's position, so both kinds of dimension occupy the same
			// place on the frame.
			TypedValueEdit.BoundsRect = ExplicitContentIdComboBox.BoundsRect;
			InitCaptionLabel(Dimension.TypedMemberList.Caption, "Typed dimension");
			TypedValueEdit.Text = Value;
			ExplicitContentIdComboBox.Visible = false;
			TypedValueEdit.Visible = true;
		}

		public string GetValue()
		{
			string result;
			int i;
			if (ExplicitContentIdComboBox.Visible)
			{
				i = ExplicitContentIdComboBox.ItemIndex;
				// Guards against no selection (-1) and against an index past the member list; in
				// both cases the result is an empty string.
				if ((i >= 0) && (i < FDimension.ExplicitMemberList.Count))
				{
					result = FDimension.ExplicitMemberList[i].DimensionContentId;
				}
				else
				{
					result = "";
				}
				// Only a non-empty choice is stored, so clearing the selection keeps the
				// previously saved default.
				if (!string.IsNullOrEmpty(result))
				{
					TMEPSettings.GetInstance().WriteString("Xbrl-defaultdimension", FDimension.ExplicitMemberList.DimensionRef, result, false);
				}
			}
			else
			{
				result = TypedValueEdit.Text;
			}
			return result;
		}
	}
}
