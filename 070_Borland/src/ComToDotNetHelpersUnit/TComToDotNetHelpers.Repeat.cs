/*
 * Declares the empty class TComToDotNetHelpers, tagged with its unit name.
 */
namespace ComToDotNetHelpersUnit
{
	using Borland.Delphi;
	using Borland.Delphi.Units;
	
	
	[
		TUnitName("ComToDotNetHelpersUnit")
	]
	public class TComToDotNetHelpers
	{
	}
}
