using Borland.Delphi;
using CyveviaSystemTypes;
using AuditPrint;
using MvModelUnit;
using MvNavigationTreeUnit;
using BaseAppStorageUnit;
using Borland.Vcl;
using MvReviewAccountsUnit;
using RePaths;
using AuditStorageUnit;

namespace PrintReviewAccountsUnit.Units
{
	/// <summary>
	/// Delphi translation of PrintReviewAccountsUnit.pas
	/// </summary>
	public sealed class PrintReviewAccountsUnit
	{
		#region Inner types

		// Keeps a reference to each type declared in this unit
		static class TypeReferences
		{
			/// <summary>
			/// These fields only keep both printout types referenced so they are built in; they are
			/// never assigned.
			/// </summary>
			static TPrintReviewAccountsHead TPrintReviewAccountsHead;
			static TPrintReviewAccounts TPrintReviewAccounts;
		}

		#endregion
	}
}
