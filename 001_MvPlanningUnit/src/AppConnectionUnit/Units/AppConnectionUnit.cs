/*
 * Declares four resource-key string constants for message texts, covering a file that could not
 * load, a command that could not run, an operation closed for new files and a found auto-stored
 * file, in one part of the partial AppConnectionUnit class. A static constructor calls an empty
 * hook before the type's first use, and a private nested class holds one audit connection field.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using AppCommandsUnit.Units;
using AppCommandInstanceUnit.Units;
using Borland.Vcl.Units;
using SwedishCyveviaApplicationInfoUnit.Units;
using NorwegianCyveviaApplicationInfoUnit.Units;
using DanishCyveviaApplicationInfoUnit.Units;
using AppConnectionManagerUnit.Units;
using AppConnectionUtilsUnit.Units;
using KlientDefinitionsUnit.Units;
using CYVEVIADateUnit.Units;
using CyveviaSystemUtils.Units;
using ExternalDocumentUnit.Units;
using CYVEVIAMessagesUnit.Units;
using tiTigerConnectionUnit.Units;
using PeriodDescriptionUnit.Units;
using CyveviaSystemTypes.Units;
using AuditStorageUnit.Units;
using AuditAppUnit.Units;
using MvNavigationTreeUnit.Units;
using MvFundamentalDataUnit.Units;
using CommandQueueUnit.Units;
using MvUtilsUnit.Units;
using TigerConnectionUnit.Units;
using CompDataUnit.Units;
using CustomerInfoUnit.Units;
using MvModelUnit.Units;

namespace AppConnectionUnit.Units
{
	public sealed partial class AppConnectionUnit
	{
		/// <summary>
		/// Each value is the unit name, a colon, then the constant's own name, marked by the
		/// attribute as a resource key.
		/// </summary>
		[TResourceKeyString]
		public const string CouldNotLoadFileErrMsg = "AppConnectionUnit:CouldNotLoadFileErrMsg";
		[TResourceKeyString]
		public const string CouldNotExecuteCommandErrMsg = "AppConnectionUnit:CouldNotExecuteCommandErrMsg";
		[TResourceKeyString]
		public const string OperationClosedForNewFileErrMsg = "AppConnectionUnit:OperationClosedForNewFileErrMsg";
		[TResourceKeyString]
		public const string AutoStoredFileWasFound = "AppConnectionUnit:AutoStoredFileWasFound";

		public static void RunReservedHook()
		{
		}

		/// <summary>
		/// Runs once, before the first access to a static member, and only calls RunReservedHook,
		/// whose body is empty.
		/// </summary>
		static AppConnectionUnit()
		{
			AppConnectionUnit.RunReservedHook();
		}

		/// <summary>
		/// Holds one field whose name matches its type, TAuditApplicationConnection.
		/// </summary>
		private sealed class AuditConnectionHolder
		{
			private TAuditApplicationConnection TAuditApplicationConnection;
		}
	}
}
