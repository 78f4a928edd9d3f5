/*
 * Holds the class-reference object for TExportTabSeparatedFile. The singleton Instance carries the
 * type handle and a FClassParent link to MetaTExportMethod.Instance, and Create builds new
 * exporters.
 */
namespace ExportToFile_TabSeparated_Unit
{
	using System;
	using System.Runtime.InteropServices;
	using ReportGeneratorExportUnit;
	using ReportTypesUnit;
	using Borland.Delphi;
	

	[Borland.Delphi.TUnitName("ExportToFile_TabSeparated_Unit")]
	public partial class TExportTabSeparatedFile : ReportGeneratorExportUnit.TExportMethod
	{
		[ComVisible(false)]
		[System.CLSCompliant(false)]
		// Delphi class information
		public partial class MetaTExportTabSeparatedFile : ReportGeneratorExportUnit.TExportMethod.MetaTExportMethod
		{
			/// <summary>
			/// Reading the parent metaclass's Instance here chains this metaclass under
			/// TExportMethod's, mirroring the C# base class.
			/// </summary>
			public MetaTExportTabSeparatedFile()
			{
				this.FInstanceTypeHandle = typeof(TExportTabSeparatedFile).TypeHandle;
				this.FClassParent = ReportGeneratorExportUnit.TExportMethod.MetaTExportMethod.Instance;
			}
			
			static MetaTExportTabSeparatedFile()
			{
				global::ExportToFile_TabSeparated_Unit.TExportTabSeparatedFile.MetaTExportTabSeparatedFile.Instance = new global::ExportToFile_TabSeparated_Unit.TExportTabSeparatedFile.MetaTExportTabSeparatedFile();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TExportTabSeparatedFile).TypeHandle);
			}
			
			/// <summary>
			/// Takes no arguments and returns a new TExportTabSeparatedFile typed as object.
			/// </summary>
			public virtual object Create()
			{
				return new TExportTabSeparatedFile();
			}
		}
	}
} // ExportToFile_TabSeparated_Unit
