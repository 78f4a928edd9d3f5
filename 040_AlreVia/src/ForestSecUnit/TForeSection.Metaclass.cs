/*
 * Holds TForeSection's class-reference object under MetaTForeCustomSection. Only the type handle,
 * parent link and Create are set here, so its container and move flags are those of
 * MetaTForeCustomSection.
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
	using ForestSecsUnit;
	

	[Borland.Delphi.TUnitName("ForestSecUnit")]
	public partial class TForeSection : ForestSecUnit.TForeCustomSection
	{
		[ComVisible(false)]
		[System.CLSCompliant(false)]
		// Delphi class information
		public partial class MetaTForeSection : ForestSecUnit.TForeCustomSection.MetaTForeCustomSection
		{
			public MetaTForeSection()
			{
				this.FInstanceTypeHandle = typeof(TForeSection).TypeHandle;
				this.FClassParent = ForestSecUnit.TForeCustomSection.MetaTForeCustomSection.Instance;
			}
			
			/// <summary>
			/// Instance is stored before TForeSection's own static initialization runs through
			/// RunClassConstructor.
			/// </summary>
			static MetaTForeSection()
			{
				global::ForestSecUnit.TForeSection.MetaTForeSection.Instance = new global::ForestSecUnit.TForeSection.MetaTForeSection();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TForeSection).TypeHandle);
			}
			
			/// <summary>
			/// Builds a TForeSection for AOwner.
			/// </summary>
			public override object Create(System.ComponentModel.Component AOwner)
			{
				return new TForeSection(AOwner);
			}
		}
	}
} // ForestSecUnit
