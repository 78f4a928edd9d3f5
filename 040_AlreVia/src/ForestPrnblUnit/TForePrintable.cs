using System.ComponentModel;
using Borland.Delphi;
using Borland.Vcl;
using ReportTypesUnit;
using ForestRptUnit;
using ForestReportUnit;
using VelriVo;

namespace ForestPrnblUnit {
	/// <summary>
	/// 
    /// Delphi declaration:
	/// type TForePrintable = class(TGraphicControl)
	/// public
	///     constructor Create(AOwner: TComponent)
	///     function SendToDoc(Msg: cardinal; WParam, LParam: integer): integer; virtual;
	///     procedure Print; virtual; abstract;
	///     function IsPropertyVisible(const PropertyStr: string): boolean; virtual; abstract;
	///     procedure SetFontInScreenCanvas(Canvas: TCanvas; FontAlias: TFontAlias)
	///             {WARNING! FontAlias! 0-based}
	///     function GetHintText: string; virtual
	///     procedure CallLoaded
	/// end;
	/// 
	/// 
	/// </summary>
	public abstract partial class TForePrintable : TGraphicControl 
	{

		/// <summary>
		/// Base for every design-time element that can print itself into a report.
		/// </summary>
		public TForePrintable(Component AOwner) : base(AOwner){}

		public abstract void Print();

		public abstract bool IsPropertyVisible(string PropertyStr);

		public virtual string GetHintText()
		{
			return "";
		}

		public void CallLoaded()
		{
			Loaded();
		}

		/// <summary>
		/// function SendToDoc(Msg: cardinal; WParam, LParam: integer): integer; virtual;
		/// </summary>
		public int SendToDoc(uint Msg, int WParam, int LParam)
		{
			// The base always returns 0 and ignores its arguments.
			return 0;
		}

		public void SetFontInScreenCanvas(TCanvas Canvas, TFontAlias FontAlias)
		{
			TForestReportFont FRptFont;
			// FontAlias is a 0-based index into ForestFontArray; a value outside the array throws.
			FRptFont = ForestReportUnit.Units.ForestReportUnit.ForestFontArray[(int) (FontAlias)];
			Canvas.Font.Name = FRptFont.TypeFace;
			// A negative Size asks for the character height instead of the cell height, matching
			// the report font size.
			Canvas.Font.Size = -FRptFont.Size;
			Canvas.Font.Style = FRptFont.Style;
			Canvas.Font.Color = TColor.clBlack;
		}
	}
}
