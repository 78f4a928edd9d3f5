/*
 * Provides the class-reference object for the abstract TForeBand, parented to the TCustomPanel
 * metaclass. Its defaults are what descendant metaclasses override: an empty TContainedInSet, an
 * empty TCompMoveSet, and a Create that builds nothing.
 */
namespace ForestBandUnit
{
	using System;
	using System.Runtime.InteropServices;
	using Borland.Delphi;
	using Borland.Vcl;
	using ReportTypesUnit;
	using ForestPrnblUnit;
	

	[Borland.Delphi.TUnitName("ForestBandUnit")]
	public abstract partial class TForeBand : Borland.Vcl.TCustomPanel
	{
		[ComVisible(false)]
		[System.CLSCompliant(false)]
		// Delphi class information
		public partial class MetaTForeBand : Borland.Vcl.TCustomPanel.MetaTCustomPanel
		{
			public MetaTForeBand()
			{
				this.FInstanceTypeHandle = typeof(TForeBand).TypeHandle;
				this.FClassParent = Borland.Vcl.TCustomPanel.MetaTCustomPanel.Instance;
			}
			
			static MetaTForeBand()
			{
				global::ForestBandUnit.TForeBand.MetaTForeBand.Instance = new global::ForestBandUnit.TForeBand.MetaTForeBand();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TForeBand).TypeHandle);
			}
			
			/// <summary>
			/// The literal 0 converts to the flags type as an empty set; the section metaclasses
			/// below return non-empty combinations instead.
			/// </summary>
			public virtual @ReportTypesUnit.TContainedInSet AllowedContainer()
			{
				ReportTypesUnit.TContainedInSet __result;
				__result = 0;
				return __result;
			}
			
			/// <summary>
			/// Returns null because TForeBand is abstract and cannot be constructed; concrete
			/// descendants return real instances.
			/// </summary>
			public override object Create(System.ComponentModel.Component AOwner)
			{
				return null;
			}
			
			public virtual @ReportTypesUnit.TCompMoveSet AllowedCompMove()
			{
				ReportTypesUnit.TCompMoveSet __result;
				__result = 0;
				return __result;
			}
		}
	}
} // ForestBandUnit
