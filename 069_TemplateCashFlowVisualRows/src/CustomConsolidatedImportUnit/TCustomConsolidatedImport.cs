/*
 * Empty base class that the consolidated row manager's nested import type derives from.
 */
namespace CustomConsolidatedImportUnit {
	public class TCustomConsolidatedImport {
	} /* TCustomConsolidatedImport */

} /* CustomConsolidatedImportUnit */
