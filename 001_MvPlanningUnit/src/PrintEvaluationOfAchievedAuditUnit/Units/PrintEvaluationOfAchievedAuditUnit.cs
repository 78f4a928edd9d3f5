using Borland.Delphi;
using CyveviaSystemTypes;
using AuditPrint;
using MvNavigationTreeUnit;
using BaseAppStorageUnit;
using Borland.Vcl;
using MvModelUnit;
using MvEvaluationOfAchievedAuditCheckListUnit;
using RePaths;
using AuditStorageUnit;

namespace PrintEvaluationOfAchievedAuditUnit.Units
{
	/// <summary>
	/// Delphi translation of PrintEvaluationOfAchievedAuditUnit.pas
	/// </summary>
	public sealed class PrintEvaluationOfAchievedAuditUnit
	{
		#region Inner types

		// Keeps a reference to each type declared in this unit
		static class TypeReferences
		{
			/// <summary>
			/// Keeps the evaluation printout type referenced so it is built in; the field is never
			/// assigned.
			/// </summary>
			static TPrintEvaluationOfAchievedAudit TPrintEvaluationOfAchievedAudit;
		}

		#endregion
	}
}
