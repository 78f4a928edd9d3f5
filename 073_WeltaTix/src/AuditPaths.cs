/*
 * Passes template path lookups, with their expand flag, to RePaths.
 */
namespace WeltaTix
{
	class AuditPaths
	{
		public static string GetTemplatesPath(bool expand)
		{
			return RePaths.Units.RePaths.GetTemplatesPath(expand);
		}
	}
}
