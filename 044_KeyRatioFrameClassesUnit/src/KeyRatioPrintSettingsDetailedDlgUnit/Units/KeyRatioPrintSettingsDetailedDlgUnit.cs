using Borland.Delphi.Units;
using KeyRatioUtilityClassesUnit;
using System.Windows.Forms;

namespace KeyRatioPrintSettingsDetailedDlgUnit.Units
{
	// Unit KeyRatioPrintSettingsDetailedDlgUnit

	public sealed class KeyRatioPrintSettingsDetailedDlgUnit
	{
	}
}
