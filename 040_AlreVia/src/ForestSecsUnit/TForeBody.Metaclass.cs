/*
 * Provides TForeBody's class-reference object under MetaTForeCustomSection and overrides both flag
 * sets. The body reports no container at all and only top and bottom sizing, with no dsMove.
 */
namespace ForestSecsUnit
{
	using System;
	using System.Runtime.InteropServices;
	using Borland.Delphi;
	using Borland.Vcl;
	using ReportTypesUnit;
	using ForestBandUnit;
	using ForestPrnblUnit;
	using ForestSecUnit;
	

	[Borland.Delphi.TUnitName("ForestSecsUnit")]
	public partial class TForeBody : ForestSecUnit.TForeCustomSection
	{
		[ComVisible(false)]
		[System.CLSCompliant(false)]
		// Delphi class information
		public partial class MetaTForeBody : ForestSecUnit.TForeCustomSection.MetaTForeCustomSection
		{
			public MetaTForeBody()
			{
				this.FInstanceTypeHandle = typeof(TForeBody).TypeHandle;
				this.FClassParent = ForestSecUnit.TForeCustomSection.MetaTForeCustomSection.Instance;
			}
			
			static MetaTForeBody()
			{
				global::ForestSecsUnit.TForeBody.MetaTForeBody.Instance = new global::ForestSecsUnit.TForeBody.MetaTForeBody();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TForeBody).TypeHandle);
			}
			
			/// <summary>
			/// Creates a TForeBody owned by AOwner.
			/// </summary>
			public override object Create(System.ComponentModel.Component AOwner)
			{
				return new TForeBody(AOwner);
			}
			
			/// <summary>
			/// Returns the empty set, so a test such as (AllowedContainer() &amp; ciSection) != 0
			/// is false here though true for the parent metaclass.
			/// </summary>
			public override ReportTypesUnit.TContainedInSet AllowedContainer()
			{
				return 0;
			}
			
			/// <summary>
			/// Returns dsSizeTop | dsSizeBottom without dsMove.
			/// </summary>
			public override ReportTypesUnit.TCompMoveSet AllowedCompMove()
			{
				return ReportTypesUnit.TCompMoveSet.dsSizeTop | ReportTypesUnit.TCompMoveSet.dsSizeBottom;
			}
		}
	}
} // ForestSecsUnit
