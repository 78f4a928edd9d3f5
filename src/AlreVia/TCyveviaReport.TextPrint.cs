// TCyveviaReport's TextPrint in the shortest form 073's SIE import-control rows use (Delphi's default parameters):
// the report's normal font ("NM", the font the report sets up first), alignment left.
namespace AlreVia
{
	partial class TCyveviaReport
	{
		public void TextPrint(string aTxt, double aXPos) => TextPrint(aTxt, aXPos, "NM");
	}
}
