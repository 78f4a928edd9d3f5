// The product's linkbase kinds (unit XbrlLinkbaseUnit), from their callers in 023.
using System;
namespace XbrlLinkbaseUnit
{
	public enum TXbrlLinkbaseKind : byte { lbPresentation, lbDefinition, lbCalculation, lbLabel, lbReference, lbExtended }
	/// <summary>Set of TXbrlLinkbaseKind: one byte of bit flags (kind k is bit k).</summary>
	[Flags] public enum TXbrlLinkbaseKindSet : byte { }
}
