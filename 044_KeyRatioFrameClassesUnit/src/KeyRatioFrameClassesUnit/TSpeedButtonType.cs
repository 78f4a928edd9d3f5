/*
 * Byte-backed enumeration naming three speed-button kinds: dialog, reset, graph.
 */
using Borland.Delphi.Units;
using Borland.Vcl.Units;

namespace KeyRatioFrameClassesUnit
{
	// Unit KeyRatioFrameClassesUnit

	internal enum TSpeedButtonType : byte
	{
		sptShowDialog,
		sptReset,
		sptGraph,
	}
}
