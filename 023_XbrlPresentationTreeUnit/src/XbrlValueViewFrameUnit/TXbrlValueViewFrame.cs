/*
 * Hosts the editor for one instance value. ShowValue picks a sub-frame suited to the value's
 * element, places it at the top of the scroll box and shows the value text below it. The previous
 * sub-frame is always closed first: its fields and the value text are saved back into the instance
 * value, then it is freed. FView and FInstanceValue are set together in InitView and cleared
 * together in CloseView.
 */
namespace XbrlValueViewFrameUnit
{
	using System;
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	using Borland.Delphi.Compatibility;
	using Borland.Vcl;
	using XbrlPackageTypes;
	using XbrlTaxonomyUnit;
	using XbrlInstanceUnit;
	using XbrlInstanceValueUnit;
	using XbrlExportElementSettingUnit;
	using XbrlDefaultValueFrameUnit;
	using XbrlTupleValueFrameUnit;
	using XbrlDimensionValueFrameUnit;

	[Borland.Delphi.TUnitNameAttribute("XbrlValueViewFrameUnit")]
	public class TXbrlValueViewFrame : Borland.Vcl.TFrame
	{
		public TScrollBox ScrollBox;
		public TPanel ValuePanel;
		public TEdit ValueEdit;
		public TLabel Label1;
		internal IXbrlValueBaseView FView;
		internal TXbrlInstanceValue FInstanceValue;
		static TXbrlValueViewFrame()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(XbrlValueViewFrameUnit.Units.XbrlValueViewFrameUnit).TypeHandle);
		}

		public TXbrlValueViewFrame(Component AOwner) : 
			base(AOwner)
		{
		}

		internal void InitView([In()] IXbrlValueBaseView aView, [In()] IXbrlExportSettings aSettings, [In()] TXbrlInstanceValue aValue, [In()] IXbrlTaxonomy aTaxonomy, TXbrlValueHideOptions HideOptions)
		{
			FInstanceValue = aValue;
			FView = aView;
			// The sub-frame is initialised before it is parented and measured, so its Height
			// already includes any dimension frames when ValuePanel is placed below it.
			FView.Init(aSettings, FInstanceValue, aTaxonomy, HideOptions);
			TFrame frm = FView.GetInstance();
			frm.Top = 0;
			frm.Left = 0;
			frm.Align = TAlign.alTop;
			frm.TabStop = false;
			frm.Parent = ScrollBox;
			ValuePanel.Top = frm.Height;
			ValueEdit.Text = FInstanceValue.Value;
			// Tuples carry no value of their own, so the text box is disabled for them.
			ValueEdit.Enabled = FInstanceValue.ExportElementSetting.Kind != TXbrlExportElementKind.eekTuple;
		}

		internal void CloseView([DefaultParameterValueAttribute(true)] bool SaveData)
		{
			// With SaveData false the edits are discarded, but the sub-frame is still freed.
			if (SaveData && (FView != null))
			{
				FView.SaveData();
				FInstanceValue.Value = ValueEdit.Text;
			}
			TFrame frm = FView.GetInstance();
			FView = null;
			// The sub-frame is owned by this frame but is freed here at once, so only one
			// sub-frame exists at a time.
			frm.Free();
			FInstanceValue = null;
		}

		public void ShowValue(TXbrlInstanceValue aValue, TXbrlInstance aInstance, TXbrlTaxonomy aTaxonomy, TXbrlValueHideOptions HideOptions)
		{
			if (FView != null)
			{
				CloseView(true);
			}
			// A null value just closes the current view and leaves the area empty.
			if (aValue != null)
			{
				// Any element with a primary item is shown in the dimension frame, whatever its
				// kind.
				if (aValue.ExportElementSetting.PrimaryItem != null)
				{
					InitView(new TXbrlDimensionValueFrame(this), aInstance.ExportSettings, aValue, aTaxonomy, HideOptions);
				}
				else
				{
					switch (aValue.ExportElementSetting.Kind)
					{
						case TXbrlExportElementKind.eekDefault:
							InitView(new TXbrlDefaultValueFrame(this), aInstance.ExportSettings, aValue, aTaxonomy, HideOptions);
							break;
						case TXbrlExportElementKind.eekTuple:
							InitView(new TXbrlTupleValueFrame(this), aInstance.ExportSettings, aValue, aTaxonomy, HideOptions);
							break;
						case TXbrlExportElementKind.eekDimension:
							InitView(new TXbrlDimensionValueFrame(this), aInstance.ExportSettings, aValue, aTaxonomy, HideOptions);
							break;
						// Any other kind raises an exception, after the previous view has already
						// been closed.
						default:
							throw new Exception("TXbrlValueViewFrame.ShowValue: Not a valid kind.");
					}
				}
			}
		}
	}
}
