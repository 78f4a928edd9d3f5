using Borland.Delphi.Units;
using DataProviderInterfaceUnit;
using KeyRatioCalculatedValueModelUnit;
using KeyRatioEngineModelUnit;
using KeyRatioVarAndConstUnit;
using MvModelUnit.Units;
using CyveviaSystemTypes.Units;
using CYVEVIAMessagesUnit;
using SimpleObjects;

namespace KeyRatioComparativeFileModelUnit.Units
{
	// Unit KeyRatioComparativeFileModelUnit
}
