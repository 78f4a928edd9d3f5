/*
 * Two report helpers pass print and preview requests on to KeyRatioReportsUnit, one for the key
 * ratio comparative values report and one for its list variant, and do nothing in export mode.
 * Each class also carries the Delphi TObject members. These forward to TObjectHelper with either
 * the instance or the class reference passed as Self.
 */
using System;
using System.Runtime.InteropServices;

using Mp = CyveviaSystemTypes;


using Borland.Delphi;
using Borland.Vcl;
using Type = System.Type;

namespace KeyRatioReportsHelperUnit_NoMonitor_UseFromApp
{
	using KeyRatioUtilityClassesUnit;
	using DataProviderInterfaceUnit;
	using MvModelUnit;
	using TClass = Borland.Delphi._TClass;


	namespace Units
	{
		public class KeyRatioReportsHelperUnit_NoMonitor_UseFromApp
		{
		}
	}
	
	/// <summary>Класс постоения отчетa "Основные показатели"</summary>
	[TUnitName("KeyRatioReportsHelperUnit_NoMonitor_UseFromApp")]
	public partial class TKeyRatioComparativeValuesReportHelper
	{
		/// <summary>
		/// Export behaviour returns at once. Any other behaviour calls the report's Print with a
		/// flag that is true only for ReportBehaviour_Print, so the default Preview passes false.
		/// aNoOfPrintOuts, which defaults to 1, is passed through unchanged.
		/// </summary>
		[TMethod(4u)]
		public static void Print(MetaTKeyRatioComparativeValuesReportHelper Self, IDataProvider DataProvider, MvModelUnit.TModelManager aModelManager, TKeyRatioVisualOptions aKeyRatioVisualOptions, TKeyRatioReportType aKeyRatioReportType, String aExportMethods, [DefaultParameterValue(Mp.TReportBehaviour.ReportBehaviour_Preview)] Mp.TReportBehaviour aReportBehaviour, [DefaultParameterValue(1)] int aNoOfPrintOuts, [DefaultParameterValue(null)] object aKeyRatioReportDocument)
		{
			if(aReportBehaviour != Mp.TReportBehaviour.ReportBehaviour_Export)
				KeyRatioReportsUnit.TKeyRatioComparativeValuesReport.Print(DataProvider, aModelManager, aKeyRatioVisualOptions, aKeyRatioReportType, aExportMethods, ((aReportBehaviour == Mp.TReportBehaviour.ReportBehaviour_Print)?true:false), aNoOfPrintOuts);
		}

		/// <summary>
		/// Free and the members after it mirror TObject. Instance members pass this and static ones
		/// pass the Self class reference. Each returns what TObjectHelper returns, and class
		/// results are cast to _TClass.
		/// </summary>
		public void Free()
		{
			TObjectHelper.Free(this);
		}

		[return: TAliasType(typeof(TClass))]
		public TClass ClassType()
		{
			return (Borland.Delphi._TClass)TObjectHelper.ClassType(this);
		}

		[TMethod(4u)]
		public static string ClassName(MetaTKeyRatioComparativeValuesReportHelper Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		/// <summary>
		/// Compares Name with the name of the class that Self refers to.
		/// </summary>
		[TMethod(4u)]
		public static bool ClassNameIs(MetaTKeyRatioComparativeValuesReportHelper Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[TMethod(4u)]
		[return: TAliasType(typeof(TClass))]
		public static TClass ClassParent(MetaTKeyRatioComparativeValuesReportHelper Self)
		{
			// Returns the parent of the class that Self refers to, as a TClass.
			return (Borland.Delphi._TClass)TObjectHelper.ClassParent(Self);
		}

		[TMethod(4u)]
		public static Type ClassInfo(MetaTKeyRatioComparativeValuesReportHelper Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[TMethod(4u)]
		public static bool InheritsFrom(MetaTKeyRatioComparativeValuesReportHelper Self, TClass AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		/// <summary>
		/// MethodAddress and MethodName are reverse lookups: the first maps a method name to its
		/// MemberInfo, and the second maps a MemberInfo back to its name.
		/// </summary>
		[TMethod(4u)]
		public static System.Reflection.MemberInfo MethodAddress(MetaTKeyRatioComparativeValuesReportHelper Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[TMethod(4u)]
		public static string MethodName(MetaTKeyRatioComparativeValuesReportHelper Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}

		/// <summary>
		/// Looks up a field of this instance by name through TObjectHelper.
		/// </summary>
		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		/// <summary>
		/// Message is passed by ref, so changes made while TObjectHelper dispatches it reach the
		/// caller.
		/// </summary>
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
			return;
		}

		static TKeyRatioComparativeValuesReportHelper()
		{
		}
	}

	[TUnitName("KeyRatioReportsHelperUnit_NoMonitor_UseFromApp")]
	public partial class TKeyRatioComparativeValuesListReportHelper
	{
		/// <summary>
		/// Follows the same rule as the other helper's Print: nothing happens for Export, and only
		/// ReportBehaviour_Print sets the print flag. This report takes no visual options or report
		/// type.
		/// </summary>
		[TMethod(4u)]
		public static void Print(MetaTKeyRatioComparativeValuesListReportHelper Self, IDataProvider DataProvider, MvModelUnit.TModelManager aModelManager, String aExportMethods, [DefaultParameterValue(Mp.TReportBehaviour.ReportBehaviour_Preview)] Mp.TReportBehaviour aReportBehaviour, [DefaultParameterValue(1)] int aNoOfPrintOuts, [DefaultParameterValue(null)] object aKeyRatioReportDocument)
		{
			if(aReportBehaviour != Mp.TReportBehaviour.ReportBehaviour_Export)
				KeyRatioReportsUnit.TKeyRatioComparativeValuesListReport.Print(DataProvider, aModelManager, aExportMethods, ((aReportBehaviour == Mp.TReportBehaviour.ReportBehaviour_Print)?true:false), aNoOfPrintOuts);
		}

		/// <summary>
		/// Same TObject members as the other helper, keyed to
		/// MetaTKeyRatioComparativeValuesListReportHelper.
		/// </summary>
		public void Free()
		{
			TObjectHelper.Free(this);
		}

		[return: TAliasType(typeof(TClass))]
		public TClass ClassType()
		{
			return (Borland.Delphi._TClass)TObjectHelper.ClassType(this);
		}

		[TMethod(4u)]
		public static string ClassName(MetaTKeyRatioComparativeValuesListReportHelper Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[TMethod(4u)]
		public static bool ClassNameIs(MetaTKeyRatioComparativeValuesListReportHelper Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[TMethod(4u)]
		[return: TAliasType(typeof(TClass))]
		public static TClass ClassParent(MetaTKeyRatioComparativeValuesListReportHelper Self)
		{
			return (Borland.Delphi._TClass)TObjectHelper.ClassParent(Self);
		}

		[TMethod(4u)]
		public static Type ClassInfo(MetaTKeyRatioComparativeValuesListReportHelper Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[TMethod(4u)]
		public static bool InheritsFrom(MetaTKeyRatioComparativeValuesListReportHelper Self, TClass AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[TMethod(4u)]
		public static System.Reflection.MemberInfo MethodAddress(MetaTKeyRatioComparativeValuesListReportHelper Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[TMethod(4u)]
		public static string MethodName(MetaTKeyRatioComparativeValuesListReportHelper Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}

		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
			return;
		}

		static TKeyRatioComparativeValuesListReportHelper()
		{
		}
	}
}
