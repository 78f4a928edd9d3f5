/*
 * Gives TForeCustomSection a concrete class-reference object under MetaTForeBand, replacing the
 * band's empty defaults. Its Create builds a real section, and its flag sets name the section,
 * header, body and footer containers and vertical sizing.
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
	public partial class TForeCustomSection : ForestBandUnit.TForeBand
	{
		[ComVisible(false)]
		[System.CLSCompliant(false)]
		// Delphi class information
		public partial class MetaTForeCustomSection : ForestBandUnit.TForeBand.MetaTForeBand
		{
			public MetaTForeCustomSection()
			{
				this.FInstanceTypeHandle = typeof(TForeCustomSection).TypeHandle;
				this.FClassParent = ForestBandUnit.TForeBand.MetaTForeBand.Instance;
			}
			
			static MetaTForeCustomSection()
			{
				global::ForestSecUnit.TForeCustomSection.MetaTForeCustomSection.Instance = new global::ForestSecUnit.TForeCustomSection.MetaTForeCustomSection();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TForeCustomSection).TypeHandle);
			}
			
			/// <summary>
			/// Unlike MetaTForeBand, returns a TForeCustomSection owned by AOwner rather than null.
			/// </summary>
			public override object Create(System.ComponentModel.Component AOwner)
			{
				return new TForeCustomSection(AOwner);
			}
			
			/// <summary>
			/// Has neither ciRow nor ciEndless, unlike MetaTForeRow's set.
			/// </summary>
			public override ReportTypesUnit.TContainedInSet AllowedContainer()
			{
				return ReportTypesUnit.TContainedInSet.ciSection | ReportTypesUnit.TContainedInSet.ciHeader | ReportTypesUnit.TContainedInSet.ciBody | ReportTypesUnit.TContainedInSet.ciFooter;
			}
			
			/// <summary>
			/// Gives dsMove | dsSizeTop | dsSizeBottom: vertical sizing, where MetaTForeData has
			/// dsSizeLeft and dsSizeRight instead.
			/// </summary>
			public override ReportTypesUnit.TCompMoveSet AllowedCompMove()
			{
				return ReportTypesUnit.TCompMoveSet.dsMove | (
				(ReportTypesUnit.TCompMoveSet) ((int) ReportTypesUnit.TCompMoveSet.dsSizeTop | (int) ReportTypesUnit.TCompMoveSet.dsSizeBottom));
			}
		}
	}
} // ForestSecUnit
