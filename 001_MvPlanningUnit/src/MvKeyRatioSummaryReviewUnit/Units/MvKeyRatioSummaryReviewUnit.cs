/*
 * Defines the annotations element name for key ratio summary review data, plus a nested static
 * class with one field of the key ratio summary review model type.
 */
using Borland.Delphi;
using MvModelUnit;
using NjFormActionUnit;
using AuditReportGeneratorUnit;
using MvNavigationTreeUnit;
using KeyRatioFrameUnit;
using ReTypes;
using PrintOwnReportUnit;
using BaseAppStorageUnit;
using AuditFormMdUnit;
using Borland.Vcl;
using CustMsgUnit;
using TopPanelFrameUnit;
using MvUtilsUnit;
using MvSummaryReviewUnit;
using PrintKeyRatioSummaryReviewUnit;
using RePaths;
using AuditStorageUnit;

namespace MvKeyRatioSummaryReviewUnit.Units
{
	/// <summary>
	/// Delphi translation of MvKeyRatioSummaryReviewUnit.pas
	/// </summary>
	public sealed class MvKeyRatioSummaryReviewUnit
	{
		#region Constants

		/// <summary>
		/// A bare element name with no "/root/years[1]/" prefix, unlike the full paths in the
		/// assessment and review units.
		/// </summary>
		public const string cKeyRatioAnnotations = "annotations";

		#endregion

		#region Inner types

		// Keeps a reference to each type declared in this unit
		static class TypeReferences
		{
			static TMvKeyRatioSummaryReviewModel TMvKeyRatioSummaryReviewModel;
		}

		#endregion
	}
}
