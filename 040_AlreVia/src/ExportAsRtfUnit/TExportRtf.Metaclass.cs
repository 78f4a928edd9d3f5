/*
 * Supplies the class-reference object for TExportRtf, chained through FClassParent to the
 * TExportMethod metaclass. It offers a factory Create and a class-level DoOnAppHasSpecialExport
 * answer. That answer comes from the static FOnAppHasSpecialExport handler on TExportRtf, which
 * every caller shares.
 */
namespace ExportAsRtfUnit
{
	using System;
	using System.Runtime.InteropServices;
	using ReportGeneratorExportUnit;
	using ReportTypesUnit;
	using Borland.Delphi;
	
	[Borland.Delphi.TUnitName("ExportAsRtfUnit")]
	public partial class TExportRtf : ReportGeneratorExportUnit.TExportMethod
	{
		[ComVisible(false)]
		[System.CLSCompliant(false)]
		// Delphi class information
		public partial class MetaTExportRtf : ReportGeneratorExportUnit.TExportMethod.MetaTExportMethod
		{
			public MetaTExportRtf()
			{
				this.FInstanceTypeHandle = typeof(TExportRtf).TypeHandle;
				this.FClassParent = ReportGeneratorExportUnit.TExportMethod.MetaTExportMethod.Instance;
			}
			
			static MetaTExportRtf()
			{
				global::ExportAsRtfUnit.TExportRtf.MetaTExportRtf.Instance = new global::ExportAsRtfUnit.TExportRtf.MetaTExportRtf();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TExportRtf).TypeHandle);
			}
			
			/// <summary>
			/// With no handler assigned the method returns false. Otherwise the handler's own
			/// result is passed back unchanged.
			/// </summary>
			protected internal override bool DoOnAppHasSpecialExport(ReportTypesUnit.IRendableReportContainer ReportContainer)
			{
				bool Result;
				if (TExportRtf.FOnAppHasSpecialExport != null)
				{
					Result = TExportRtf.FOnAppHasSpecialExport(ReportContainer);
				}
				else
				{
					Result = false;
				}
				return Result;
			}
			
			public virtual object Create()
			{
				return new TExportRtf();
			}
		}
	}
} // ExportAsRtfUnit
