/*
 * Supplies TForeLineBlock's class-reference object, chained under MetaTForeCustomSection. It
 * overrides both flag methods yet returns the same combinations its parent does, so a line block
 * and a plain custom section report identical sets. Only Create differs, building a
 * TForeLineBlock.
 */
namespace ForestSecUnit
{
	using System;
	using System.Runtime.InteropServices;
	using Borland.Delphi;
	using Borland.Vcl;
	using ReportTypesUnit;
	using ForestBandUnit;
	using ForestPrnblUnit;
	

	[Borland.Delphi.TUnitName("ForestSecUnit")]
	public partial class TForeLineBlock : TForeCustomSection
	{
		[ComVisible(false)]
		[System.CLSCompliant(false)]
		// Delphi class information
		public partial class MetaTForeLineBlock : ForestSecUnit.TForeCustomSection.MetaTForeCustomSection
		{
			public MetaTForeLineBlock()
			{
				this.FInstanceTypeHandle = typeof(TForeLineBlock).TypeHandle;
				this.FClassParent = ForestSecUnit.TForeCustomSection.MetaTForeCustomSection.Instance;
			}
			
			static MetaTForeLineBlock()
			{
				global::ForestSecUnit.TForeLineBlock.MetaTForeLineBlock.Instance = new global::ForestSecUnit.TForeLineBlock.MetaTForeLineBlock();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TForeLineBlock).TypeHandle);
			}
			
			/// <summary>
			/// Returns a new TForeLineBlock for AOwner, typed as object.
			/// </summary>
			public override object Create(System.ComponentModel.Component AOwner)
			{
				return new TForeLineBlock(AOwner);
			}
			
			/// <summary>
			/// Gives ciSection | ciHeader | ciBody | ciFooter; the cast and grouping change only
			/// the expression's shape, not the resulting set.
			/// </summary>
			public override ReportTypesUnit.TContainedInSet AllowedContainer()
			{
				return ReportTypesUnit.TContainedInSet.ciSection | (ReportTypesUnit.TContainedInSet) ((int) ReportTypesUnit.TContainedInSet.ciHeader | (int) ReportTypesUnit.TContainedInSet.ciBody)
				| ReportTypesUnit.TContainedInSet.ciFooter;
			}
			
			/// <summary>
			/// Equals the parent's dsMove | dsSizeTop | dsSizeBottom.
			/// </summary>
			public override ReportTypesUnit.TCompMoveSet AllowedCompMove()
			{
				return ReportTypesUnit.TCompMoveSet.dsMove | (
				(ReportTypesUnit.TCompMoveSet) ((int) ReportTypesUnit.TCompMoveSet.dsSizeTop | (int) ReportTypesUnit.TCompMoveSet.dsSizeBottom));
			}
		}
	}
} // ForestSecUnit
