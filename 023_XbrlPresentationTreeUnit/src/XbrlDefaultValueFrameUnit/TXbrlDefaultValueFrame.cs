/*
 * Edits the export attributes of a plain XBRL value: the element's reference name and type are
 * shown, and the user picks a period, the start-period flag, decimals and a unit. Init copies the
 * value into the controls and looks the element up through the taxonomy. SaveData writes the
 * controls back into the same value object. The frame is driven through IXbrlValueBaseView, so a
 * host calls GetInstance, then Init, then SaveData. The unit list depends on the element type and
 * on the units in the export settings.
 */
namespace XbrlDefaultValueFrameUnit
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
	using XbrlUtilsUnit;
	using XbrlElementUnit;
	using XbrlTaxonomyUnit;

	[Borland.Delphi.TUnitNameAttribute("XbrlDefaultValueFrameUnit")]
	public class TXbrlDefaultValueFrame : Borland.Vcl.TFrame, IXbrlValueBaseView
	{
		public TEdit RefNameEdit;
		public TLabel Label1;
		public TEdit TypeEdit;
		public TLabel Label2;
		public TPanel NumericPanel;
		public TComboBox UnitRefComboBox;
		public TComboBox DecimalsComboBox;
		public TLabel Label5;
		public TLabel Label4;
		public TPanel PeriodPanel;
		public TComboBox PeriodComboBox;
		public TLabel PeriodLabel;
		public TCheckBox StartPeriodCheckBox;
		internal TXbrlExportSettings FSettings;
		internal TXbrlValueBase FValue;
		/// <summary>
		/// Runs the class constructor of the unit type
		/// XbrlDefaultValueFrameUnit.Units.XbrlDefaultValueFrameUnit before this frame is first
		/// used, so unit-level initialization happens first.
		/// </summary>
		static TXbrlDefaultValueFrame()
		{
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(XbrlDefaultValueFrameUnit.Units.XbrlDefaultValueFrameUnit).TypeHandle);
		}

		public TXbrlDefaultValueFrame(Component AOwner) : 
			base(AOwner)
		{
			// The period and decimals lists are filled once here, because Init selects entries by
			// looking up their text in these lists.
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
			FSettings = (TXbrlExportSettings)(aSettings.GetInstance());
			FValue = (TXbrlValueBase)(aValue.GetInstance());
			// The taxonomy element supplies the type shown in TypeEdit and the period type that
			// decides whether StartPeriodCheckBox is enabled.
			TXbrlElement element = (TXbrlElement)(((TXbrlTaxonomy)(aTaxonomy.GetInstance())).FindElement(FValue.ExportElementSetting.RefName).GetInstance());
			RefNameEdit.Text = FValue.ExportElementSetting.RefName;
			TypeEdit.Text = element._Type;
			// TypeEdit must already be set, since the unit list is filtered by the text in
			// TypeEdit.
			UpdateUnitComboBox();
			// IndexOf yields -1 when the stored period's text is not in the list, which leaves
			// nothing selected.
			PeriodComboBox.ItemIndex = PeriodComboBox.Items.IndexOf(TXbrlUtils.PeriodToStr(FValue.Period));
			StartPeriodCheckBox.Enabled = element.PeriodType == TXbrlPeriodType.ptInstant;
			StartPeriodCheckBox.Checked = FValue.StartPeriod;
			DecimalsComboBox.ItemIndex = DecimalsComboBox.Items.IndexOf(TXbrlUtils.DecimalsToStr(FValue.Decimals));
			// An empty unit reference defaults to the first listed unit. A non-empty one that is
			// not in the list gives index -1, so no unit is selected.
			if (string.IsNullOrEmpty(FValue.UnitRef) && (UnitRefComboBox.Items.Count > 0))
			{
				UnitRefComboBox.ItemIndex = 0;
			}
			else
			{
				UnitRefComboBox.ItemIndex = UnitRefComboBox.Items.IndexOf(FValue.UnitRef);
			}
			NumericPanel.Visible = FValue.ExportElementSetting.IsNumeric;
			// When the period panel is hidden, the numeric panel moves into its left position so
			// no gap is left.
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
			// Values are read back from the combo texts, reversing the PeriodToStr and
			// DecimalsToStr lookups done in Init.
			FValue.Period = TXbrlUtils.StrToPeriod(PeriodComboBox.Text);
			FValue.StartPeriod = StartPeriodCheckBox.Checked;
			FValue.Decimals = TXbrlUtils.StrToDecimals(DecimalsComboBox.Text);
			FValue.UnitRef = UnitRefComboBox.Text;
		}

		void IXbrlValueBaseView.SaveData()
		{
			this.SaveData();
		}

		internal void UpdateUnitComboBox()
		{
			TXbrlUtils.InitUnitsComboBox(UnitRefComboBox, FSettings.Units, TypeEdit.Text);
		}
	}
}
