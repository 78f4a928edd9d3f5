/*
 * Edits a value whose element has dimensions. It has the same period, start-period, decimals and
 * unit controls as the default value frame, plus one TXbrlDimensionFrame per dimension of the
 * element's primary item, stacked in DimensionPanel. Init builds the dimension frames from
 * FPrimaryItem.Dimensions, paired by index with FValue.DimensionValues, and resizes the frame to
 * fit them. SaveData reads back the common fields and then each dimension frame's GetValue into
 * DimensionValues at the same index. The frame is used through IXbrlValueBaseView, with Init
 * called before SaveData.
 */
namespace XbrlDimensionValueFrameUnit
{
	using System;
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	using Borland.Delphi.Compatibility;
	using Borland.Delphi.Units;
	using Borland.Vcl;
	using Borland.Vcl.Units;
	using XbrlPackageTypes;
	using XbrlExportSettingsUnit;
	using XbrlValueBaseUnit;
	using XbrlExportElementSettingUnit;
	using XbrlElementUnit;
	using XbrlUtilsUnit;
	using XbrlTaxonomyUnit;
	using XbrlDimensionFrameUnit;

	[Borland.Delphi.TUnitNameAttribute("XbrlDimensionValueFrameUnit")]
	public class TXbrlDimensionValueFrame : Borland.Vcl.TFrame, IXbrlValueBaseView
	{
		public TEdit RefNameEdit;
		public TLabel Label1;
		public TPanel DimensionPanel;
		public TPanel Panel1;
		public TEdit TypeEdit;
		public TLabel Label2;
		public TPanel PeriodPanel;
		public TLabel PeriodLabel;
		public TComboBox PeriodComboBox;
		public TCheckBox StartPeriodCheckBox;
		public TPanel NumericPanel;
		public TLabel Label5;
		public TLabel Label4;
		public TComboBox UnitRefComboBox;
		public TComboBox DecimalsComboBox;
		internal TXbrlExportSettings FSettings;
		internal TXbrlValueBase FValue;
		/// <summary>
		/// Primary item of the value's export setting; its Dimensions list decides how many
		/// dimension frames are built.
		/// </summary>
		internal TXbrlExportElementSetting FPrimaryItem;
		static TXbrlDimensionValueFrame()
		{
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(XbrlDimensionValueFrameUnit.Units.XbrlDimensionValueFrameUnit).TypeHandle);
		}

		public TXbrlDimensionValueFrame(Component AOwner) : 
			base(AOwner)
		{
			TXbrlUtils.InitPeriodsComboBox(PeriodComboBox);
			TXbrlUtils.InitDecimalsComboBox(DecimalsComboBox);
			TabStop = false;
		}

		internal TFrame GetInstance()
		{
			return this;
		}

		TFrame IXbrlValueBaseView.GetInstance()
		{
			return this.GetInstance();
		}

		internal void Init([In()] IXbrlExportSettings aSettings, [In()] IXbrlValueBase aValue, [In()] IXbrlTaxonomy aTaxonomy, TXbrlValueHideOptions HideOptions)
		{
			int i;
			FSettings = (TXbrlExportSettings)(aSettings.GetInstance());
			FValue = (TXbrlValueBase)(aValue.GetInstance());
			FPrimaryItem = FValue.ExportElementSetting.PrimaryItem;
			TXbrlElement element = (TXbrlElement)(((TXbrlTaxonomy)(aTaxonomy.GetInstance())).FindElement(FValue.ExportElementSetting.RefName).GetInstance());
			// Unlike the default value frame, this shows the setting's caption rather than its
			// reference name.
			RefNameEdit.Text = FValue.ExportElementSetting.Caption;
			TypeEdit.Text = element._Type;
			// Must come after TypeEdit is set, because the unit list is filtered by that text.
			UpdateUnitComboBox();
			int dimensionPanelClientHeight = 0;
			{
				int lastIndex = FPrimaryItem.Dimensions.Count - 1;
				// DimensionValues must have at least as many entries as the primary item has
				// dimensions, since it is indexed with the same i.
				for (i = 0; i <= lastIndex; i += 1)
				{
					InitDimension(FPrimaryItem.Dimensions[i], FValue.DimensionValues[i], i + 1, ref dimensionPanelClientHeight);
				}
			}
			// The whole frame grows or shrinks by the change in panel height. For example, a panel
			// with client height 40 holding two 30-pixel dimension frames is set to 60, and Height
			// rises by 20.
			Height += dimensionPanelClientHeight - DimensionPanel.ClientHeight;
			DimensionPanel.ClientHeight = dimensionPanelClientHeight;
			PeriodComboBox.ItemIndex = PeriodComboBox.Items.IndexOf(TXbrlUtils.PeriodToStr(FValue.Period));
			StartPeriodCheckBox.Enabled = element.PeriodType == TXbrlPeriodType.ptInstant;
			StartPeriodCheckBox.Checked = FValue.StartPeriod;
			DecimalsComboBox.ItemIndex = DecimalsComboBox.Items.IndexOf(TXbrlUtils.DecimalsToStr(FValue.Decimals));
			// An empty unit reference falls back to the first unit; an unknown one leaves no unit
			// selected.
			if (string.IsNullOrEmpty(FValue.UnitRef) && (UnitRefComboBox.Items.Count > 0))
			{
				UnitRefComboBox.ItemIndex = 0;
			}
			else
			{
				UnitRefComboBox.ItemIndex = UnitRefComboBox.Items.IndexOf(FValue.UnitRef);
			}
			NumericPanel.Visible = FValue.ExportElementSetting.IsNumeric;
			if ((HideOptions & TXbrlValueHideOptions.vhoPeriod) != 0)
			{
				PeriodPanel.Visible = false;
				NumericPanel.Left = PeriodPanel.Left;
			}
		}

		void IXbrlValueBaseView.Init(IXbrlExportSettings aSettings, IXbrlValueBase aValue, IXbrlTaxonomy aTaxonomy, TXbrlValueHideOptions HideOptions)
		{
			this.Init(aSettings, aValue, aTaxonomy, HideOptions);
		}

		internal void SaveData()
		{
			int i;
			FValue.Period = TXbrlUtils.StrToPeriod(PeriodComboBox.Text);
			FValue.StartPeriod = StartPeriodCheckBox.Checked;
			FValue.Decimals = TXbrlUtils.StrToDecimals(DecimalsComboBox.Text);
			FValue.UnitRef = UnitRefComboBox.Text;
			{
				int lastIndex = DimensionPanel.ControlCount - 1;
				// The i-th control of DimensionPanel is taken to be the frame built for dimension
				// i. This holds because InitDimension adds the frames in dimension order and
				// places nothing else in the panel.
				for (i = 0; i <= lastIndex; i += 1)
				{
					FValue.DimensionValues[i] = ((TXbrlDimensionFrame)(DimensionPanel.get_Controls(i))).GetValue();
				}
			}
		}

		void IXbrlValueBaseView.SaveData()
		{
			this.SaveData();
		}

		internal void InitDimension(TDimension Dimension, string Value, int Number, ref int TotalHeight)
		{
			// The new frame is owned by this frame, so it is freed with it, and it is parented to
			// DimensionPanel for display.
			TXbrlDimensionFrame fr = new TXbrlDimensionFrame(this);
			fr.TabStop = false;
			fr.Parent = DimensionPanel;
			// Setting a large Top before aligning to the top makes each new frame settle below
			// those already added, so the on-screen order matches the dimension order.
			fr.Top = 500;
			fr.Align = TAlign.alTop;
			// A dimension with no explicit member list, or an empty one, is treated as typed,
			// which requires exactly one typed member.
			if ((Dimension.ExplicitMemberList != null) && (Dimension.ExplicitMemberList.Count > 0))
			{
				fr.InitExplicitMember(Dimension, Value, Number);
			}
			else
			{
				fr.InitTypedMember(Dimension, Value, Number);
			}
			// Adds this frame's height to the running total that Init uses to size DimensionPanel.
			TotalHeight += fr.Height;
		}

		internal void UpdateUnitComboBox()
		{
			TXbrlUtils.InitUnitsComboBox(UnitRefComboBox, FSettings.Units, TypeEdit.Text);
		}
	}
}
