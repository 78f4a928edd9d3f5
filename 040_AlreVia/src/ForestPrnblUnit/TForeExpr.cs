/*
 * Holds TForeExpr's class-reference object, chained under MetaTForeData. It overrides neither set,
 * so it reports ciRow, ciHeader, ciBody and ciFooter, with dsMove, dsSizeLeft and dsSizeRight.
 */
namespace ForestPrnblUnit
{
	using System;
	using System.Runtime.InteropServices;
	using Borland.Delphi;
	using Borland.Vcl;
	using ReportTypesUnit;
	

	[Borland.Delphi.TUnitName("ForestPrnblUnit")]
	public partial class TForeExpr : TForeData
	{
		[ComVisible(false)]
		[System.CLSCompliant(false)]
		// Delphi class information
		public partial class MetaTForeExpr : TForeData.MetaTForeData
		{
			public MetaTForeExpr()
			{
				this.FInstanceTypeHandle = typeof(TForeExpr).TypeHandle;
				this.FClassParent = TForeData.MetaTForeData.Instance;
			}
			
			static MetaTForeExpr()
			{
				global::ForestPrnblUnit.TForeExpr.MetaTForeExpr.Instance = new global::ForestPrnblUnit.TForeExpr.MetaTForeExpr();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TForeExpr).TypeHandle);
			}
			
			/// <summary>
			/// Creates a TForeExpr owned by AOwner.
			/// </summary>
			public override object Create(System.ComponentModel.Component AOwner)
			{
				return new TForeExpr(AOwner);
			}
		}
	}
} // ForestPrnblUnit
