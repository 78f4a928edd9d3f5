/*
 * Holds fifteen resource key constants for storage error, count and search messages. Each value is
 * "StorageStrings:" followed by the constant's own name. The static constructor only forces the
 * System unit's class constructor.
 */
using Borland.Delphi;
using Borland.Delphi.Units;

using Borland.Vcl;
using Borland.Vcl.Units;

namespace StorageStrings {
	namespace Units {
		public sealed class StorageStrings {
			/// <summary>
			/// The attribute marks the value as a key to look text up by, not as the text shown. A
			/// new entry keeps the pattern by using StorageStrings: plus its own name.
			/// </summary>
			[TResourceKeyString]
			public const string AccessDeniedMsg = "StorageStrings:AccessDeniedMsg";
			[TResourceKeyString]
			public const string ReadOnlyMsg = "StorageStrings:ReadOnlyMsg";
			[TResourceKeyString]
			public const string UnknownErrorMsg = "StorageStrings:UnknownErrorMsg";
			[TResourceKeyString]
			public const string ErrorParseIndexMsg = "StorageStrings:ErrorParseIndexMsg";
			[TResourceKeyString]
			public const string UnknownErrorReadMsg = "StorageStrings:UnknownErrorReadMsg";
			[TResourceKeyString]
			public const string WrongFileFormatMsg = "StorageStrings:WrongFileFormatMsg";
			[TResourceKeyString]
			public const string FileDontExistsMsg = "StorageStrings:FileDontExistsMsg";
			/// <summary>
			/// Renaming a constant does not change its key, because the key lives in the string
			/// value. Callers get the value copied in at compile time.
			/// </summary>
			[TResourceKeyString]
			public const string FileAndFolderCountStr = "StorageStrings:FileAndFolderCountStr";
			[TResourceKeyString]
			public const string FolderCountStr = "StorageStrings:FolderCountStr";
			[TResourceKeyString]
			public const string FileOpenDescriptionStr = "StorageStrings:FileOpenDescriptionStr";
			[TResourceKeyString]
			public const string FileListSearchStr = "StorageStrings:FileListSearchStr";
			[TResourceKeyString]
			public const string FileListSearchNotFoundStr = "StorageStrings:FileListSearchNotFoundStr";
			[TResourceKeyString]
			public const string MissingFilesErrStr = "StorageStrings:MissingFilesErrStr";
			[TResourceKeyString]
			public const string AppendedFilesErrStr = "StorageStrings:AppendedFilesErrStr";
			[TResourceKeyString]
			public const string CorruptFileErrorStr = "StorageStrings:CorruptFileErrorStr";
			public static void Initialization() {
			}
			static StorageStrings() {
				{System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StorageStrings).TypeHandle);}
				{System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);}
				Initialization();
			}
		}
	}
}
