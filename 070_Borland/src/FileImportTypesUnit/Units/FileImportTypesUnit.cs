/*
 * Combines wizard attribute flags and wizard page flags into shared set constants.
 */
namespace FileImportTypesUnit.Units
{
	#region Constants

	public sealed class FileImportTypesUnit
	{
		#region Fields

		public const TWizardAttributeSet DefaultWizardAttribute = TWizardAttributeSet.Visible | TWizardAttributeSet.Enabled;
		/// <summary>
		/// Mandatory items are visible and checked but lack Enabled, unlike the selected set, which
		/// has all three flags.
		/// </summary>
		public const TWizardAttributeSet MandatoryWizardAttribute = TWizardAttributeSet.Visible | TWizardAttributeSet.Checked;
		public const TWizardAttributeSet SelectedWizardAttribute = TWizardAttributeSet.Visible | TWizardAttributeSet.Checked | TWizardAttributeSet.Enabled;
		/// <summary>
		/// AllPages is the union of the four page flags.
		/// </summary>
		public const TWizardPagesSet AllPages = TWizardPagesSet.PageFolder | TWizardPagesSet.PageFields | TWizardPagesSet.PageRules | TWizardPagesSet.PageAdministrator;

		#endregion
	}

	#endregion
}
