using Borland.Delphi.Units;
using Borland.Vcl.Units;
using KeyRatioComparativeFileModelUnit;
using KeyRatioUtilityClassesUnit;
using System.Windows.Forms;

namespace KeyRatioComparativeValuesFrameUnit
{
	// Unit KeyRatioComparativeValuesFrameUnit

	public delegate void TComparativeActiveFileChanged(TKeyRatioComparativeFileModel NewFileModel);
}
