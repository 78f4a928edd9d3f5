/*
 * Declares TInitSiModel, a callback that takes a TStructuredInfoListviewFrame, a model name and a
 * parent TWinControl and returns a bool.
 */
#pragma warning disable 1591

namespace StructuredInfoListviewFrameUnit
{
	using Borland.Delphi;
	using Borland.Vcl;
	using StructuredInfoMisc;
	using StructuredInfoUnit;

	[Borland.Delphi.TUnitNameAttribute("StructuredInfoListviewFrameUnit")]
	public delegate bool TInitSiModel(TStructuredInfoListviewFrame Frame, string ModelName, Borland.Vcl.TWinControl Parent);
}
