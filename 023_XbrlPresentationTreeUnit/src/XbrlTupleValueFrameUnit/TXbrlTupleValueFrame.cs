/*
 * Shows a tuple value in the value view. Only the element's reference name is displayed, because a
 * tuple has no period, unit or decimals to edit. The frame implements IXbrlValueBaseView, so the
 * value view can treat it like the other value frames.
 */
namespace XbrlTupleValueFrameUnit
{
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	using Borland.Delphi.Compatibility;
	using Borland.Vcl;
	using XbrlPackageTypes;
	using XbrlValueBaseUnit;

	[Borland.Delphi.TUnitNameAttribute("XbrlTupleValueFrameUnit")]
	public class TXbrlTupleValueFrame : Borland.Vcl.TFrame, IXbrlValueBaseView
	{
		public TEdit RefNameEdit;
		public TLabel Label1;
		static TXbrlTupleValueFrame()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(XbrlTupleValueFrameUnit.Units.XbrlTupleValueFrameUnit).TypeHandle);
		}

		public TXbrlTupleValueFrame(Component AOwner) : 
			base(AOwner)
		{
		}

		internal TFrame GetInstance()
		{
			return this;
		}

		TFrame IXbrlValueBaseView.GetInstance()
		{
			return this.GetInstance();
		}

		/// <summary>
		/// Settings, taxonomy and hide options are not used; only the reference name is read from
		/// the value.
		/// </summary>
		internal void Init([In()] IXbrlExportSettings aSettings, [In()] IXbrlValueBase aValue, [In()] IXbrlTaxonomy aTaxonomy, TXbrlValueHideOptions HideOptions)
		{
			RefNameEdit.Text = ((TXbrlValueBase)(aValue.GetInstance())).ExportElementSetting.RefName;
		}

		void IXbrlValueBaseView.Init(IXbrlExportSettings aSettings, IXbrlValueBase aValue, IXbrlTaxonomy aTaxonomy, TXbrlValueHideOptions HideOptions)
		{
			this.Init(aSettings, aValue, aTaxonomy, HideOptions);
		}

		/// <summary>
		/// Nothing on this frame is editable, so there is nothing to write back.
		/// </summary>
		internal void SaveData()
		{
		}

		void IXbrlValueBaseView.SaveData()
		{
			this.SaveData();
		}
	}
}
