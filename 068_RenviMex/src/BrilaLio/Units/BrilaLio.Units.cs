/*
 * Defines string constants that act as resource keys for import messages. Each is marked with
 * TResourceKeyString, and its value is "BrilaLio:" followed by the constant's own name. The static
 * constructor makes sure the Delphi System unit is initialized, then calls Initialization, which
 * does nothing.
 */
using Borland.Delphi;
using Borland.Vcl;
namespace BrilaLio.Units
{
	using System.Runtime.CompilerServices;

	/// <summary>
	/// Sealed, so no unit can derive from it. Every member is static or const.
	/// </summary>
	public sealed class BrilaLio
	{
		/// <summary>
		/// Each key is marked with TResourceKeyString so the resource lookup can find it. A new key
		/// needs the same attribute and the same "BrilaLio:" prefix to stay in line with the
		/// others.
		/// </summary>
		[TResourceKeyString]
		public const string CyveviaExchangeDuplicateRemoteAccounts = "BrilaLio:CyveviaExchangeDuplicateRemoteAccounts";
		/// <summary>
		/// These are C# const fields, so each caller gets a copy of the string when it is compiled.
		/// If a value changes, every assembly that uses it must be rebuilt, or its lookup keeps the
		/// old key.
		/// </summary>
		[TResourceKeyString]
		public const string CyveviaExchangeMaxYearsExceeded = "BrilaLio:CyveviaExchangeMaxYearsExceeded";
		[TResourceKeyString]
		public const string CyveviaExchangeChoosePeriod = "BrilaLio:CyveviaExchangeChoosePeriod";
		[TResourceKeyString]
		public const string CyveviaExchangeAllPeriodsMustBeImported = "BrilaLio:CyveviaExchangeAllPeriodsMustBeImported";
		[TResourceKeyString]
		public const string CyveviaExchangeAllPeriodsBetweenMustBeImported = "BrilaLio:CyveviaExchangeAllPeriodsBetweenMustBeImported";
		[TResourceKeyString]
		public const string CyveviaExchangeProgressDialogInit = "BrilaLio:CyveviaExchangeProgressDialogInit";
		[TResourceKeyString]
		public const string CyveviaExchangeProgressDialogPrepare = "BrilaLio:CyveviaExchangeProgressDialogPrepare";
		[TResourceKeyString]
		public const string CyveviaExchangeProgressDialogFetchingData = "BrilaLio:CyveviaExchangeProgressDialogFetchingData";
		[TResourceKeyString]
		public const string CyveviaExchangeProgressDialogImportingAccounts = "BrilaLio:CyveviaExchangeProgressDialogImportingAccounts";
		[TResourceKeyString]
		public const string CyveviaExchangeProgressDialogImportingObjects = "BrilaLio:CyveviaExchangeProgressDialogImportingObjects";
		[TResourceKeyString]
		public const string CyveviaExchangeProgressDialogImportingTransactions = "BrilaLio:CyveviaExchangeProgressDialogImportingTransactions";
		[TResourceKeyString]
		public const string CyveviaExchangeProgressDialogImportingBalances = "BrilaLio:CyveviaExchangeProgressDialogImportingBalances";
		[TResourceKeyString]
		public const string CyveviaExchangeAdvancedParameters = "BrilaLio:CyveviaExchangeAdvancedParameters";
		/// <summary>
		/// Each value repeats its constant's name after the prefix. When a name is renamed, its
		/// value must change with it to keep that pattern.
		/// </summary>
		[TResourceKeyString]
		public const string CyveviaExchangeProfileNameMissing = "BrilaLio:CyveviaExchangeProfileNameMissing";
		[TResourceKeyString]
		public const string CyveviaExchangeProfileSystemMissing = "BrilaLio:CyveviaExchangeProfileSystemMissing";
		[TResourceKeyString]
		public const string CyveviaExchangeProfileParamMissing = "BrilaLio:CyveviaExchangeProfileParamMissing";
		[TResourceKeyString]
		public const string CyveviaExchangeProfileSaveChanges = "BrilaLio:CyveviaExchangeProfileSaveChanges";
		[TResourceKeyString]
		public const string CyveviaExchangeProfileDeleteProfile = "BrilaLio:CyveviaExchangeProfileDeleteProfile";
		[TResourceKeyString]
		public const string CyveviaExchangeProfileNoProfilesFound = "BrilaLio:CyveviaExchangeProfileNoProfilesFound";
		[TResourceKeyString]
		public const string CyveviaExchangeProfileImportedFile = "BrilaLio:CyveviaExchangeProfileImportedFile";
		[TResourceKeyString]
		public const string CyveviaExchangeNameColumn = "BrilaLio:CyveviaExchangeNameColumn";
		[TResourceKeyString]
		public const string CyveviaExchangeCompanyNo = "BrilaLio:CyveviaExchangeCompanyNo";
		[TResourceKeyString]
		public const string CyveviaExchangeOrgNo = "BrilaLio:CyveviaExchangeOrgNo";
		/// <summary>
		/// The NotFound, LoginFailed and AccountListIndexOutOfBounds keys are plain strings here.
		/// Nothing in this class raises or formats them.
		/// </summary>
		[TResourceKeyString]
		public const string CyveviaExchangePeriodNotFound = "BrilaLio:CyveviaExchangePeriodNotFound";
		[TResourceKeyString]
		public const string CyveviaExchangeCompanyNotFound = "BrilaLio:CyveviaExchangeCompanyNotFound";
		[TResourceKeyString]
		public const string CyveviaExchangeProfileNotFound = "BrilaLio:CyveviaExchangeProfileNotFound";
		[TResourceKeyString]
		public const string CyveviaExchangeServerNotFound = "BrilaLio:CyveviaExchangeServerNotFound";
		[TResourceKeyString]
		public const string CyveviaExchangeLoginFailed = "BrilaLio:CyveviaExchangeLoginFailed";
		[TResourceKeyString]
		public const string CyveviaExchangeAccountListIndexOutOfBounds = "BrilaLio:CyveviaExchangeAccountListIndexOutOfBounds";

		/// <summary>
		/// Runs once, on first use of the type. Reading one of the constants does not trigger it,
		/// because const values are compiled into the caller.
		/// </summary>
		static BrilaLio()
		{
			// This type's own class constructor is already running on this thread, so this call
			// returns at once and does not run the body again.
			RuntimeHelpers.RunClassConstructor(typeof(BrilaLio).TypeHandle);
			// Makes the Delphi System unit finish its static setup before Initialization is
			// called.
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			Initialization();
		}

		/// <summary>
		/// The body is empty, so calling it again from outside has no effect.
		/// </summary>
		public static void Initialization()
		{
		}
	}
}
