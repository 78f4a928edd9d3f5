/*
 * Names the two directions a gradient fill can run.
 */
using KeyRatioFrameClassesUnit;
using System.Windows.Forms;

namespace GradientMeterUnit
{
	// Unit GradientMeterUnit

	public enum TGradientFillDirection : byte
	{
		gfdHorizontal,
		gfdVertical,
	}
}
