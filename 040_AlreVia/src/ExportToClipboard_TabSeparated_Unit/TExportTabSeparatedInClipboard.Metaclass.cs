/*
 * Defines the class-reference object for TExportTabSeparatedInClipboard. Its static constructor
 * stores the singleton Instance before running TExportTabSeparatedInClipboard's own type
 * initializer, so that initializer can already read Instance. The metaclass object records the
 * instance type handle and points FClassParent at the TExportMethod metaclass.
 */
namespace ExportToClipboard_TabSeparated_Unit
{
	using System;
	using System.Runtime.InteropServices;
	using ReportGeneratorExportUnit;
	using ReportTypesUnit;
	using Borland.Delphi;
	

	[Borland.Delphi.TUnitName("ExportToClipboard_TabSeparated_Unit")]
	public partial class TExportTabSeparatedInClipboard : ReportGeneratorExportUnit.TExportMethod
	{
		[ComVisible(false)]
		[System.CLSCompliant(false)]
		// Delphi class information
		public partial class MetaTExportTabSeparatedInClipboard : ReportGeneratorExportUnit.TExportMethod.MetaTExportMethod
		{
			public MetaTExportTabSeparatedInClipboard()
			{
				this.FInstanceTypeHandle = typeof(TExportTabSeparatedInClipboard).TypeHandle;
				this.FClassParent = ReportGeneratorExportUnit.TExportMethod.MetaTExportMethod.Instance;
			}
			
			static MetaTExportTabSeparatedInClipboard()
			{
				global::ExportToClipboard_TabSeparated_Unit.TExportTabSeparatedInClipboard.MetaTExportTabSeparatedInClipboard.Instance = new global::ExportToClipboard_TabSeparated_Unit.TExportTabSeparatedInClipboard.MetaTExportTabSeparatedInClipboard();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TExportTabSeparatedInClipboard).TypeHandle);
			}
			
			/// <summary>
			/// Parameterless factory: returns a fresh TExportTabSeparatedInClipboard typed as
			/// object, for the caller to cast.
			/// </summary>
			public virtual object Create()
			{
				return new TExportTabSeparatedInClipboard();
			}
		}
	}
} // ExportToClipboard_TabSeparated_Unit
