/*
 * Holds only an empty sealed unit class.
 */
using Borland.Vcl;
using Borland.Vcl.Units;

namespace ContentManagerViewComponentUnit.Units {

public sealed class ContentManagerViewComponentUnit	// Class 
{
}} // namespace ContentManagerViewComponentUnit.Units
