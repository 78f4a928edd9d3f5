/*
 * Lists the four wizard pages as an ordered array and numbers the wizard's six steps from 0 to 5.
 */
using FileImportTypesUnit;

namespace FileImportWizardFormUnit.Units
{
	#region Constants

	public sealed class FileImportWizardFormUnit
	{
		#region Fields

		public static readonly TWizardPages[] AllPagesArray = new TWizardPages[] { TWizardPages.PageFolder, TWizardPages.PageFields, TWizardPages.PageRules, TWizardPages.PageAdministrator };
		public const byte pageSelectPath = 0;
		public const byte pageSelectFields = 1;
		public const byte pageSelectRules = 2;
		public const byte pageSelectResponsible = 3;
		/// <summary>
		/// The finish and summary steps, 4 and 5, have no entry in AllPagesArray.
		/// </summary>
		public const byte pageFinish = 4;
		public const byte pageSummary = 5;

		#endregion
	}

	#endregion
}
