using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Borland.Vcl;
using Borland.Delphi;
using ReportGeneratorExportUnit;
using ReportTypesUnit;

namespace ExportToWordUnit
{
	/// <summary>
	/// Wrapper class for unit ExportToWordUnit
	/// </summary>
	[TUnitNameAttribute("ExportToWordUnit")]
	public partial class TExportWord : TExportMethod
	{
		#if !NO_CLI_SUPPORT
		[ComVisible(false)]
		[CLSCompliant(false)]
		public partial class gk : TExportMethod.dw
		{
			public gk()
			{
				FInstanceTypeHandle = typeof(TExportWord).TypeHandle;
				FClassParent = TExportMethod.dw.rj;
			}

			static gk()
			{
				tv = new gk();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TExportWord).TypeHandle);
			}

		#region Application specific

			protected internal override bool DoOnAppHasSpecialExport(IRendableReportContainer ReportContainer)
			{
				bool Result;
				if (FOnAppHasSpecialExport != null)
					Result = FOnAppHasSpecialExport(ReportContainer);
				else
					Result = false;
				return Result;
			}
		#endregion END Application specific

			public virtual object __n44d8890f883820620ec58307()
			{
				return new TExportWord();
			}

		}

		#endif
	}
}
