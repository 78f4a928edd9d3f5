using Borland.Delphi.Units;
using KeyRatioUtilityClassesUnit;
using CYVEVIASettingsUnit;
using System.Windows.Forms;

namespace KeyRatioReportOptionFormUnit.Units
{
	// Unit KeyRatioReportOptionFormUnit

	public sealed class KeyRatioReportOptionFormUnit
	{
	}
}
