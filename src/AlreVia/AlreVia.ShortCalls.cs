// TCyveviaReport's print calls in the shorter forms 029's reports use (Delphi's default parameters):
// alignment left, no frame.
using IxreVo;
using ReportTypesUnit;
namespace AlreVia
{
	partial class TCyveviaReport
	{
		public void TextPrint(string aTxt, double aXPos, string aFont) => TextPrint(aTxt, aXPos, aFont, TTabAlignment.taLeftJustify);
		public void TextFieldPrint(ICyveviaAddress aAddress, double aXPos, string aFont) => TextFieldPrint(aAddress, aXPos, aFont, TTabAlignment.taLeftJustify, false, -1, null);
		public void PageNumberPrint(string aFormat, double aXPos, string aFont, TTabAlignment aTabAlignment) => PageNumberPrint(aFormat, aXPos, aFont, aTabAlignment, null);
		public void TextFieldPrint(ICyveviaAddress aAddress, double aXPos, string aFont, TTabAlignment aTabAlignment, bool aTreatAsLabel, double aTextWidth) => TextFieldPrint(aAddress, aXPos, aFont, aTabAlignment, aTreatAsLabel, aTextWidth, null);
		public void NumberFieldPrint(ICyveviaAddress aAddress, double aXPos, string aFont, TTabAlignment aTabAlignment, FormatListUnit.TFormatFloat aFormatData, bool aTreatAsLabel = false) => NumberFieldPrint(aAddress, aXPos, aFont, aTabAlignment, aFormatData, aTreatAsLabel, null);
		public void DateTimeFieldPrint(ICyveviaAddress aAddress, double aXPos, string aFont, TTabAlignment aTabAlignment, FormatListUnit.TFormatDateTime aFormatData) => DateTimeFieldPrint(aAddress, aXPos, aFont, aTabAlignment, aFormatData, false, null);
		public void LoopSectionEnd(ICyveviaAddress LoopAddress) => LoopSectionEnd(LoopAddress, null, DataProviderTypesUnit.TDataProviderSortOrder.dpsoIncreasing, null);
		public void DateTimePrint(double aXPos, string aFont, TTabAlignment aTabAlignment, FormatListUnit.TFormatDateTime aFormatData) => DateTimePrint(aXPos, aFont, aTabAlignment, aFormatData, null);
	}
}
