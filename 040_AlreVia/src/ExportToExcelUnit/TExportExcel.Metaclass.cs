/*
 * Supplies TExportExcel's class-reference object, which links to the TExportMethod metaclass as
 * its parent and builds exporters through Create.
 */
namespace ExportToExcelUnit
{
	using System;
	using System.Runtime.InteropServices;
	using ReportGeneratorExportUnit;
	using Borland.Delphi;
	
	[Borland.Delphi.TUnitName("ExportToExcelUnit")]
	public partial class TExportExcel : ReportGeneratorExportUnit.TExportMethod
	{
		[ComVisible(false)]
		[System.CLSCompliant(false)]
		// Delphi class information
		public partial class MetaTExportExcel : ReportGeneratorExportUnit.TExportMethod.MetaTExportMethod
		{
			public MetaTExportExcel()
			{
				this.FInstanceTypeHandle = typeof(TExportExcel).TypeHandle;
				this.FClassParent = ReportGeneratorExportUnit.TExportMethod.MetaTExportMethod.Instance;
			}
			
			/// <summary>
			/// Instance is assigned before RunClassConstructor forces TExportExcel's static
			/// initialization, so that code finds the metaclass already set.
			/// </summary>
			static MetaTExportExcel()
			{
				global::ExportToExcelUnit.TExportExcel.MetaTExportExcel.Instance = new global::ExportToExcelUnit.TExportExcel.MetaTExportExcel();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TExportExcel).TypeHandle);
			}
			
			/// <summary>
			/// Returns a new TExportExcel as object.
			/// </summary>
			public virtual object Create()
			{
				return new TExportExcel();
			}
		}
	}
} // ExportToExcelUnit
