/*
 * Holds one nested static class with a field of the key ratio summary review print type, making
 * this unit depend on that type at compile time.
 */
using Borland.Delphi;
using CyveviaSystemTypes;
using AuditPrint;
using BaseAppStorageUnit;
using MvNavigationTreeUnit;
using RePaths;
using Borland.Vcl;
using MvModelUnit;
using MvUtilsUnit;
using MvKeyRatioSummaryReviewUnit;
using ExtentEndlessFrameUnit;
using AuditKeyRatioUnit;
using CompDataUnit;
using GraphDataCarrierBaseUnit;
using AuditStorageUnit;
using SelvoLia;
using ReportTypesUnit;
using CyveviaFormattingUnit;
using FormatListUnit;
using GraphUtilityTypesUnit;
using AuditBasicUnit;
using CyveviaSystemUtils;
using AlreVia;
using GraphModuleBaseUnit;

namespace PrintKeyRatioSummaryReviewUnit.Units
{
	/// <summary>
	/// Delphi translation of PrintKeyRatioSummaryReviewUnit.pas
	/// </summary>
	public sealed class PrintKeyRatioSummaryReviewUnit
	{
		#region Inner types

		// Keeps a reference to each type declared in this unit
		static class TypeReferences
		{
			/// <summary>
			/// Renaming or removing TPrintKeyRatioSummaryReview breaks the build here.
			/// </summary>
			static TPrintKeyRatioSummaryReview TPrintKeyRatioSummaryReview;
		}

		#endregion
	}
}
