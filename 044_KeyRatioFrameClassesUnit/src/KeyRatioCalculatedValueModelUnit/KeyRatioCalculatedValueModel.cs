using Borland.Delphi.Units;
using Borland.Vcl.Units;
using SimpleObjects;

namespace KeyRatioCalculatedValueModelUnit
{
	// Unit KeyRatioCalculatedValueModelUnit

	public delegate void TFuncExtCalc(string aTerm, int aIndex, TDoubleObject aValue, TBooleanObject aResult);
}
