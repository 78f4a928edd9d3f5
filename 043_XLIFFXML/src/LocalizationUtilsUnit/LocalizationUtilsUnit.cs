/*
 * Supplies class-reference objects for TLocalizationUtils and TLocaleInfo. Each nested Meta class
 * stores a shared Instance in its static constructor and records the handle of the type it
 * describes. It builds a fresh instance through its parameterless factory method.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using XLIFF_XML;
using TMX_XML;
namespace LocalizationUtilsUnit
{
	[TUnitName("LocalizationUtilsUnit")]
	public partial class TLocalizationUtils
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public partial class MetaTLocalizationUtils : __na21253d601aa31a4612b438b
		{
			
			
			/// <summary>
			/// Instance is assigned first, so it is already set when TLocalizationUtils's class
			/// constructor is then forced to run.
			/// </summary>
			static MetaTLocalizationUtils()
			{
				Instance = new TLocalizationUtils.MetaTLocalizationUtils();
				RuntimeHelpers.RunClassConstructor(typeof(TLocalizationUtils).TypeHandle);
			}
			
			public MetaTLocalizationUtils()
			{
				FInstanceTypeHandle = typeof(TLocalizationUtils).TypeHandle;
			}
			/// <summary>
			/// Returns a new TLocalizationUtils built with its parameterless constructor, typed as
			/// object.
			/// </summary>
			public virtual object __n44d8890f883820620ec58307()
			{
				object result;
				object @as = new TLocalizationUtils();
				result = @as;
				return result;
			}
		}
		
	}
	
	internal partial class TLocaleInfo
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public partial class MetaTLocaleInfo : __na21253d601aa31a4612b438b
		{
			
			
			static MetaTLocaleInfo()
			{
				Instance = new TLocaleInfo.MetaTLocaleInfo();
				RuntimeHelpers.RunClassConstructor(typeof(TLocaleInfo).TypeHandle);
			}
			
			public MetaTLocaleInfo()
			{
				FInstanceTypeHandle = typeof(TLocaleInfo).TypeHandle;
			}
			/// <summary>
			/// Same factory shape as the TLocalizationUtils metaclass, producing a new TLocaleInfo.
			/// </summary>
			public virtual object __n44d8890f883820620ec58307()
			{
				object result;
				object @as = new TLocaleInfo();
				result = @as;
				return result;
			}
		}
		
	}
	
}
