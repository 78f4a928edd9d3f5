/*
 * Declares a sealed class that holds only public string constants: names for an errors folder and
 * its grid, the grid's column names, and names for estimated, prior-year summed and lock values of
 * deviation and class errors. Because they are const, each value is copied into every assembly
 * that references it at compile time, so changing a string means rebuilding those assemblies too.
 */
namespace MvErrorOnPostUnit.Units {
	using AuditAppUnit.Units;
	using AuditConstUnit.Units;
	using AuditFormMdUnit.Units;
	using AuditStorageUnit.Units;
	using BaseAppStorageUnit.Units;
	using MvModelUnit.Units;
	using CompDataUnit.Units;
	using MvUtilsUnit.Units;
	using MvViewUnit.Units;
	using MvWorkPaperUnit.Units;
	using Borland.Delphi.Windows;
	using MvCompanyDescriptionUnit.Units;
	using System.Windows.Forms;
	using Borland.Vcl;
	using Borland.Vcl.Units;

	public sealed class MvErrorOnPostUnit {
		public const string CPostError_Folder = "errors-folder";

		public const string CPostError_Grid = "error-endless";

		/// <summary>
		/// Column names are bare lowercase words or hyphenated words with no control-type suffix,
		/// unlike entry keys in MvWorkPaperUnit such as "sizeofsel-intedit".
		/// </summary>
		public const string CPostErrorCol_Post = "post";

		public const string CPostErrorCol_Text = "text";

		public const string CPostErrorCol_ValueDiff = "value-diff";

		public const string CPostErrorCol_SizeOfSel = "sizeofsel";

		public const string CPostErrorCol_Population = "population";

		public const string CPostErrorCol_Deviation = "deviation";

		public const string CPostErrorCol_CorrDeviation = "corr-deviation";

		public const string CPostErrorCol_Class = "class";

		public const string CPostErrorCol_CorrClass = "corr-class";

		public const string CPostErrorCol_Year = "year";

		/// <summary>
		/// Holds the same text as MvWorkPaperUnit.CError_Notation_EstimatedDevError, so the two
		/// constants compare equal as strings.
		/// </summary>
		public const string CPostError_EstimatedDevError = "estimated-dev-error";

		/// <summary>
		/// Prior-year names come in deviation and class pairs, with corrected and value-diff
		/// variants of each; the "from-prev-year" and "prev-year" forms are separate strings that
		/// never compare equal.
		/// </summary>
		public const string CPostError_SumDevErrorsFromPrevYear = "sum-dev-errors-from-prev-year";

		public const string CPostError_SumClassErrorsFromPrevYear = "sum-class-errors-from-prev-year";

		public const string CPostError_SumDevErrorPrevYear = "sum-dev-error-prev-year";

		public const string CPostError_SumClassErrorPrevYear = "sum-class-error-prev-year";

		public const string CPostError_SumCorrDevErrorPrevYear = "sum-corr-dev-error-prev-year";

		public const string CPostError_SumCorrClassErrorPrevYear = "sum-corr-class-error-prev-year";

		public const string CPostError_SumValueDiffDevErrorPrevYear = "sum-value-diff-dev-error-prev-year";

		public const string CPostError_SumValueDiffClassErrorPrevYear = "sum-value-diff-class-error-prev-year";

		public const string CPostError_SumCorrValueDiffDevErrorPrevYear = "sum-corr-value-diff-dev-error-prev-year";

		public const string CPostError_SumCorrValueDiffClassErrorPrevYear = "sum-corr-value-diff-class-error-prev-year";

		public const string CPostError_LockErrorPrevYear = "lock-error-prev-year";
	}
}
