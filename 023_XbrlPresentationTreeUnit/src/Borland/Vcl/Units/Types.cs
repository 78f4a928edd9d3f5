using System.Runtime.InteropServices;
using System.Security;
using Borland.Delphi;

#if WIN32_UNIT_REPEAT // repeat of 004_Flyweigh/src/Borland/Vcl/Units/Windows.cs
namespace Borland.Vcl.Units
{
	/// <summary>
	/// Platform import declarations for the kernel32 functions used by the program.
	/// </summary>
	sealed class Windows
	{
		/// <summary>
		/// bFailIfExists set to true makes the copy fail instead of overwriting an existing target
		/// file.
		/// </summary>
		[DllImport("kernel32.dll", EntryPoint = "CopyFile", SetLastError = true, CharSet = CharSet.Auto, ExactSpelling = false), SuppressUnmanagedCodeSecurity]
		internal static extern LongBool CopyFile(string lpExistingFileName, string lpNewFileName, LongBool bFailIfExists);

		[DllImport("kernel32.dll", EntryPoint = "OutputDebugString", SetLastError = true, CharSet = CharSet.Auto, ExactSpelling = false), SuppressUnmanagedCodeSecurity]
		internal static extern void OutputDebugString(string lpOutputString);

		/// <summary>
		/// Fields here are never read; they only reference the types the unit declares.
		/// </summary>
		private static class TypeReferences
		{
			private static LongBool BOOL;
		}
		/// <summary>
		/// The static constructor runs Initialize once, before the class is first used.
		/// </summary>
		static Windows()
		{
			Initialize();
		}

		internal static void Initialize()
		{
		}
	}
}
#endif

namespace XbrlPackageTypes.Units
{
	/// <summary>
	/// Unit holder class for the XBRL package types; its static constructor runs the empty
	/// Initialize.
	/// </summary>
	public sealed class XbrlPackageTypes
	{
		private static class TypeReferences
		{
			private static TXbrlPeriodType TXbrlPeriodType;
			private static TXbrlPeriod TXbrlPeriod;
			private static TDateTime[][] TXbrlPeriods;
			private static TXbrlDecimals TXbrlDecimals;
			private static string[] TXbrlDimensionValues;
			private static TXbrlValueHideOption TXbrlValueHideOption;
			private static TXbrlValueHideOptions TXbrlValueHideOptions;
			private static TXbrlHandleDuplicates TXbrlHandleDuplicates;
			private static IXbrlTaxonomy IXbrlTaxonomy;
			private static IXbrlSchema IXbrlSchema;
			private static IXbrlLinkBase IXbrlLinkBase;
			private static IXbrlLinkbaseContent IXbrlLinkbaseContent;
			private static IXbrlLinkbaseItem IXbrlLinkbaseItem;
			private static IXbrlArcRoleRef IXbrlArcRoleRef;
			private static IXbrlArc IXbrlArc;
			private static IXbrlElement IXbrlElement;
			private static IXbrlRoleType IXbrlRoleType;
			private static IXbrlRoleRef IXbrlRoleRef;
			private static IXbrlComplexType IXbrlComplexType;
			private static IXbrlExportElementSetting IXbrlExportElementSetting;
			private static IXbrlInstance IXbrlInstance;
			private static IXbrlExportSettings IXbrlExportSettings;
			private static IXbrlValueBase IXbrlValueBase;
			private static IXbrlValueBaseView IXbrlValueBaseView;
			private static TXbrlIterateOver TXbrlIterateOver;
			private static TXbrlIterateOverSet TXbrlIterateOverSet;
			private static TXbrlIterateCallbacks TXbrlIterateCallbacks;
			private static TXbrlBaseObject TXbrlBaseObject;
		}
		static XbrlPackageTypes()
		{
			Initialize();
		}
		public static void Initialize()
		{
		}
	}
}

namespace XbrlUtilsUnit.Units
{
	public sealed class XbrlUtilsUnit
	{
		private static class TypeReferences
		{
			private static TXbrlUtils TXbrlUtils;
		}
		static XbrlUtilsUnit()
		{
			Initialize();
		}
		public static void Initialize()
		{
		}
		/// <summary>
		/// Order follows period offset: index 0 is this year, index 5 is five years ago, so arrays
		/// indexed by period must keep this order.
		/// </summary>
		internal static readonly string[] XbrlPeriodStrArr = new string[] {
			"This year",
			"Previous year",
			"Two years ago",
			"Three years ago",
			"Four years ago",
			"Five years ago"};
		/// <summary>
		/// Index 0 is "INF"; from index 1 on the text is the index minus one, so index 3 gives "2"
		/// decimals.
		/// </summary>
		internal static readonly string[] XbrlDecimalsStrArr = new string[] {
			"INF",
			"0",
			"1",
			"2",
			"3",
			"4",
			"5",
			"6",
			"7",
			"8",
			"9"};
	}
}

namespace XbrlUnitUnit.Units
{
	public sealed class XbrlUnitUnit
	{
		private static class TypeReferences
		{
			private static TXbrlUnit TXbrlUnit;
			private static TXbrlUnitList TXbrlUnitList;
		}
		static XbrlUnitUnit()
		{
			Initialize();
		}
		public static void Initialize()
		{
		}
	}
}

namespace XbrlRoleTypeUnit.Units
{
	public sealed class XbrlRoleTypeUnit
	{
		private static class TypeReferences
		{
			private static TXbrlRoleTypeList TXbrlRoleTypeList;
			private static TXbrlRoleType TXbrlRoleType;
		}
		static XbrlRoleTypeUnit()
		{
			Initialize();
		}
		public static void Initialize()
		{
		}
	}
}

namespace XbrlComplexTypeUnit.Units
{
	public sealed class XbrlComplexTypeUnit
	{
		private static class TypeReferences
		{
			private static TXbrlComplexTypeKind TXbrlComplexTypeKind;
			private static TSequenceElement TSequenceElement;
			private static TSequenceElementList TSequenceElementList;
			private static TXbrlComplexType TXbrlComplexType;
			private static TXbrlComplexTypeList TXbrlComplexTypeList;
		}
		static XbrlComplexTypeUnit()
		{
			Initialize();
		}
		public static void Initialize()
		{
		}
	}
}

namespace XbrlElementUnit.Units
{
	public sealed class XbrlElementUnit
	{
		private static class TypeReferences
		{
			private static TXbrlElementList TXbrlElementList;
			private static TSubstitutionGroup TSubstitutionGroup;
			private static TBalance TBalance;
			private static TXbrlElement TXbrlElement;
		}
		static XbrlElementUnit()
		{
			Initialize();
		}
		public static void Initialize()
		{
		}
	}
}

namespace XbrlArcRoleRefUnit.Units
{
	public sealed class XbrlArcRoleRefUnit
	{
		private static class TypeReferences
		{
			private static TXbrlArcRoleRefList TXbrlArcRoleRefList;
			private static TXbrlArcRoleRef TXbrlArcRoleRef;
		}
		static XbrlArcRoleRefUnit()
		{
			Initialize();
		}
		public static void Initialize()
		{
		}
	}
}

namespace XbrlRoleRefUnit.Units
{
	public sealed class XbrlRoleRefUnit
	{
		private static class TypeReferences
		{
			private static TXbrlRoleRefList TXbrlRoleRefList;
			private static TXbrlRoleRef TXbrlRoleRef;
		}
		static XbrlRoleRefUnit()
		{
			Initialize();
		}
		public static void Initialize()
		{
		}
	}
}

namespace XbrlLocatorUnit.Units
{
	public sealed class XbrlLocatorUnit
	{
		private static class TypeReferences
		{
			private static TXbrlLocator TXbrlLocator;
		}
		static XbrlLocatorUnit()
		{
			Initialize();
		}
		public static void Initialize()
		{
		}
	}
}
