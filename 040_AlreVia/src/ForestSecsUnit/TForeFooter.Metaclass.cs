/*
 * Gives TForeFooter a class-reference object under MetaTForeCustomSection whose flag sets match
 * MetaTForeBody's: an empty container set and vertical sizing without dsMove.
 */
namespace ForestSecsUnit
{
	using System;
	using System.Runtime.InteropServices;
	using Borland.Delphi;
	using Borland.Vcl;
	using ReportTypesUnit;
	using ForestBandUnit;
	
	[Borland.Delphi.TUnitName("ForestSecsUnit")]
	public partial class TForeFooter : ForestSecUnit.TForeCustomSection
	{
		[ComVisible(false)]
		[System.CLSCompliant(false)]
		// Delphi class information
		public partial class MetaTForeFooter : ForestSecUnit.TForeCustomSection.MetaTForeCustomSection
		{
			public MetaTForeFooter()
			{
				this.FInstanceTypeHandle = typeof(TForeFooter).TypeHandle;
				this.FClassParent = ForestSecUnit.TForeCustomSection.MetaTForeCustomSection.Instance;
			}
			
			/// <summary>
			/// The singleton is assigned first, and only then is TForeFooter's type initializer
			/// forced to run.
			/// </summary>
			static MetaTForeFooter()
			{
				global::ForestSecsUnit.TForeFooter.MetaTForeFooter.Instance = new global::ForestSecsUnit.TForeFooter.MetaTForeFooter();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TForeFooter).TypeHandle);
			}
			
			/// <summary>
			/// Creates a TForeFooter for AOwner and returns it as object.
			/// </summary>
			public override object Create(System.ComponentModel.Component AOwner)
			{
				return new TForeFooter(AOwner);
			}
			
			/// <summary>
			/// Returns the empty set, discarding MetaTForeCustomSection's ciSection | ciHeader |
			/// ciBody | ciFooter.
			/// </summary>
			public override ReportTypesUnit.TContainedInSet AllowedContainer()
			{
				return 0;
			}
			
			public override ReportTypesUnit.TCompMoveSet AllowedCompMove()
			{
				return ReportTypesUnit.TCompMoveSet.dsSizeTop | ReportTypesUnit.TCompMoveSet.dsSizeBottom;
			}
		}
	}
} // ForestSecsUnit
