/*
 * Declares the nested classes a and b, derived from Borland.Delphi.__na21253d601aa31a4612b438b,
 * for THelpUtils and TQGUtils. Each constructor records the matching type handle in the inherited
 * FInstanceTypeHandle field. Each class constructor stores one new instance of itself and then
 * forces the matching class to initialize. The virtual __n44d8890f883820620ec58307 builds a fresh
 * instance of THelpUtils or TQGUtils. The unit class constructor forces the listed VCL, help,
 * storage, message, date, SSN and Cyvevia units to initialize before the empty hook runs.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace QueryGuideUtils
{
	[Borland.Delphi.TUnitNameAttribute("QueryGuideUtils")]
	public partial class THelpUtils  
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public partial class a : Borland.Delphi.__na21253d601aa31a4612b438b
		{
			public a()
			{
				FInstanceTypeHandle = typeof(QueryGuideUtils.THelpUtils).TypeHandle;
			}
			static a()
			{
				// s is assigned before the THelpUtils class constructor is forced, so s is already
				// set when that constructor runs.
				s = new THelpUtils.a();
				RuntimeHelpers.RunClassConstructor(typeof(QueryGuideUtils.THelpUtils).TypeHandle);
			}
			
			/// <summary>
			/// Because this method is virtual, a subclass of a can return another object. Here it
			/// returns a new THelpUtils on every call.
			/// </summary>
			public virtual object __n44d8890f883820620ec58307()
			{
				return new QueryGuideUtils.THelpUtils();
			}
		}
	}
}
namespace QueryGuideUtils
{
	[Borland.Delphi.TUnitNameAttribute("QueryGuideUtils")]
	public partial class TQGUtils  
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public partial class b : Borland.Delphi.__na21253d601aa31a4612b438b
		{
			public b()
			{
				FInstanceTypeHandle = typeof(QueryGuideUtils.TQGUtils).TypeHandle;
			}
			static b()
			{
				// In the same order as for a, t is set first, and then the TQGUtils class
				// constructor is forced.
				t = new TQGUtils.b();
				RuntimeHelpers.RunClassConstructor(typeof(QueryGuideUtils.TQGUtils).TypeHandle);
			}
			
			/// <summary>
			/// Each call returns a new TQGUtils, and no instance is cached.
			/// </summary>
			public virtual object __n44d8890f883820620ec58307()
			{
				return new QueryGuideUtils.TQGUtils();
			}
		}
	}
}
namespace QueryGuideUtils.Units
{
	/// <summary>
	/// <para>
	///   The QueryGuideUtils module implements the classes THelpUtils and
	///   TQGUtils used by a number of other program modules in the Query Guide.
	/// </para>
	/// </summary>
	public sealed class QueryGuideUtils 
	{
		/// <summary>
		/// The value follows the pattern unit name, colon, constant name. This is the same key
		/// pattern that WPTemplateManagerUnit passes when it fetches its message texts.
		/// </summary>
		[Borland.Delphi.TResourceKeyStringAttribute]
		public const string cErrorFileWriteProtected = "QueryGuideUtils:cErrorFileWriteProtected";

		static QueryGuideUtils()
		{
			RuntimeHelpers.RunClassConstructor(typeof(QueryGuideUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(HelpSystemUnit.Units.HelpSystemUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			// This repeats the Windows request just above, and the second call returns at once
			// because that class constructor has already run.
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(StorageManagerUnit.Units.StorageManagerUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(StorageTypes.Units.StorageTypes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CYVEVIADateUnit.Units.CYVEVIADateUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SSNNumberUnit.Units.SSNNumberUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CyveviaSystemUtils.Units.CyveviaSystemUtils).TypeHandle);
			UnitInitialization();
		}

		public static void UnitInitialization()
		{
		}
		
		private class l
		{
			private THelpUtils THelpUtils;
			private TQGUtils TQGUtils;
		}
	}
}
