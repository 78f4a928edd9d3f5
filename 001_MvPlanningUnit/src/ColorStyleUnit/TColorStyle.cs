/*
 * Supplies the colors for forms, panels, TMvEndless grids and splitters as static lookups that
 * keep no state. Each getter asks UseNjColor which of two palettes to use. One palette is fixed
 * numeric TColor values. The other is standard VCL system colors or values from the
 * TVifStyleManager instance's color maps. InitForm, InitEndless and InitSplitter apply these
 * getters to a control's properties, so one call gives a control the current palette.
 */
namespace ColorStyleUnit
{
	using Borland.Vcl;
	using TVifStyleManager = EvdeVel.TVifStyleManager;

	public partial class TColorStyle
	{
		/// <summary>
		/// Palette switch read by most getters and by InitSplitter. The self argument is not read.
		/// </summary>
		internal static bool UseNjColor(object self)
		{
			return true;
		}

		public static TColor GetTopPanelColor(object self)
		{
			// This alternative branch reads VisualStyle.ColorMap from the style manager instance,
			// while the row getters below read ColorMap directly from the instance.
			if (UseNjColor(self)) return (TColor)16051690; else return TVifStyleManager.GetInstance(TVifStyleManager.MetaClass.Instance).VisualStyle.ColorMap.PanelColor2;
		}

		public static TColor GetEndlessActiveCellColor(object self)
		{
			if (UseNjColor(self)) return (TColor)15590109; else return TColor.clHighlight;
		}

		public static TColor GetEndlessActiveRowColor(object self)
		{
			if (UseNjColor(self)) return (TColor)14537421; else return TVifStyleManager.GetInstance(TVifStyleManager.MetaClass.Instance).ColorMap.EndlessFocusedRow;
		}

		public static TColor GetEndlessEvenRowColor(object self)
		{
			if (UseNjColor(self)) return (TColor)16185078; else return (TColor)16185078;
		}

		public static TColor GetEndlessFixedColor(object self)
		{
			if (UseNjColor(self)) return (TColor)16051690; else return TColor.clWindow;
		}

		public static TColor GetEndlessOddRowColor(object self)
		{
			if (UseNjColor(self)) return (TColor)16710908; else return TVifStyleManager.GetInstance(TVifStyleManager.MetaClass.Instance).ColorMap.EndlessRow;
		}

		public static TColor GetMainEndlessColor(object self)
		{
			if (UseNjColor(self)) return TColor.clWhite; else return TColor.clWindow;
		}

		public static TColor GetMainPanelColor(object self)
		{
			if (UseNjColor(self)) return (TColor)16579321; else return TColor.clBtnFace;
		}

		public static TColor GetMemoColor(object self)
		{
			if (UseNjColor(self)) return TColor.clWhite; else return TColor.clWindow;
		}

		public static TColor GetMiddleLinePanelColor(object self)
		{
			if (UseNjColor(self)) return (TColor)9792085; else return (TColor)9792085;
		}

		public static TColor GetPageControlColor(object self)
		{
			if (UseNjColor(self)) return (TColor)16051690; else return TColor.clBtnFace;
		}

		public static TColor GetStatePanelEndColor(object self)
		{
			if (UseNjColor(self)) return (TColor)16051690; else return TColor.clBtnFace;
		}

		public static TColor GetStatePanelStartColor(object self)
		{
			if (UseNjColor(self)) return (TColor)14337982; else return (TColor)12632256;
		}

		public static TColor GetDisabledColor(object self)
		{
			if (UseNjColor(self)) return (TColor)15132390; else return TColor.clBtnFace;
		}

		/// <summary>
		/// Returns the caller's background unchanged, so calculation cells keep whatever color they
		/// would otherwise have.
		/// </summary>
		public static TColor GetCalculationColor(object self, TColor BackgroundColor)
		{
			return BackgroundColor;
		}

		/// <summary>
		/// Locked calculation cells share the disabled color, so changing GetDisabledColor changes
		/// both.
		/// </summary>
		public static TColor GetCalculationLockedColor(object self)
		{
			return GetDisabledColor(self);
		}

		public static TColor GetLinkColor(object self)
		{
			if (UseNjColor(self)) return TColor.clBlue; else return TColor.clBlue;
		}

		public static TColor GetLink_HasData_Color(object self)
		{
			if (UseNjColor(self)) return TColor.clGreen; else return TColor.clGreen;
		}

		public static TColor GetWK_Panel_Color(object self)
		{
			if (UseNjColor(self)) return (TColor)11102215; else return (TColor)11102215;
		}

		public static TColor GetWK_Higlight_Color(object self)
		{
			if (UseNjColor(self)) return (TColor)14863531; else return (TColor)14863531;
		}

		/// <summary>
		/// Only the form's own Color is set here. Panels and grids on it need their own calls.
		/// </summary>
		public static void InitForm(object self, TForm aForm)
		{
			aForm.Color = GetMainPanelColor(self);
		}

		/// <summary>
		/// Sets all six TMvEndless color properties from the matching getters, so a grid color
		/// getter only takes effect once it is assigned here.
		/// </summary>
		public static void InitEndless(object self, MvEndlessControlUnit.TMvEndless aEndless)
		{
			aEndless.Color = GetMainEndlessColor(self);
			aEndless.ColorActiveCell = GetEndlessActiveCellColor(self);
			aEndless.ColorActiveRow = GetEndlessActiveRowColor(self);
			aEndless.ColorEvenRow = GetEndlessEvenRowColor(self);
			aEndless.ColorOddRow = GetEndlessOddRowColor(self);
			aEndless.FixedColor = GetEndlessFixedColor(self);
		}

		public static void InitSplitter(object self, TSplitter Splitter)
		{
			// The splitter is colored only under the first palette. Otherwise it keeps the color
			// it already has.
			if (UseNjColor(self)) Splitter.Color = (TColor)9792085;
		}
	}
}
