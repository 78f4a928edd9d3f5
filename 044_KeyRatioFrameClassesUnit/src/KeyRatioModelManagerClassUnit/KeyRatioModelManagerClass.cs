using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using MvModelUnit;

namespace KeyRatioModelManagerClassUnit
{
	// Unit KeyRatioModelManagerClassUnit

	public delegate object TGetComparativeValuesListPrintTree(TModelManager aModelManager);
}
