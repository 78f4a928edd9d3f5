using System;
using System.IO;
using System.IO.Compression;
using System.Runtime.InteropServices;
using LogNetUnit;
using WeltaTix.Classes;
using File = System.IO.File;

namespace WeltaTix.Commands
{
    /// <summary>
    /// Hidden command that can never execute; Execute only writes its entry and exit log lines.
    /// </summary>
    internal class DianosticCommand : BaseCommand
    {
        #region Private fields

        // This list should always be upto date with the enum it represents.
        // It is possible to get the guids programaticly with the use of the registry and 
        // some op/dll that does the conversion to a proper type.
        private static readonly string[] _knownFolderGuids = new[]
        {
            "{56784854-C6CB-462B-8169-88E350ACB882}", // Contacts
            "{B4BFCC3A-DB2C-424C-B029-7FE99A87C641}", // Desktop
            "{FDD39AD0-238F-46AF-ADB4-6C85480369C7}", // Documents
            "{374DE290-123F-4565-9164-39C4925E467B}", // Downloads
            "{1777F761-68AD-4D8A-87BD-30B759FA33DD}", // Favorites
            "{BFB9D5E0-C6A9-404C-B2B2-AE6DB6AF4968}", // Links
            "{4BD8D571-6D19-48D3-BE97-422220080E43}", // Music
            "{33E28130-4E1E-4676-835A-98395C3BC3BB}", // Pictures
            "{4C5C32FF-BB9D-43B0-B5B4-2D72E54EAAA4}", // SavedGames
            "{7D1D3A04-DEBB-4115-95CF-2F29DA2920DA}", // SavedSearches 
            "{18989B1D-99B5-455B-841C-AB7C74E4DDFC}"  // Videos
        };

        #endregion

        #region Enums

        // NOTE:
        // GUIDs for these folders can be found in the system registry under
        // HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\Folder Descriptions.

        [Flags]
        private enum KnownFolder
        {
            Contacts,
            Desktop,
            Documents,
            Downloads,
            Favorites,
            Links,
            Music,
            Pictures,
            SavedGames,
            SavedSearches,
            Videos,
        }

        private enum KnownFolderFlags : uint
        {
            SimpleIDList = 0x00000100,
            NotParentRelative = 0x00000200,
            DefaultPath = 0x00000400,
            Init = 0x00000800,
            NoAlias = 0x00001000,
            DontUnexpand = 0x00002000,
            DontVerify = 0x00004000,
            Create = 0x00008000,
            NoAppcontainerRedirection = 0x00010000,
            AliasOnly = 0x80000000
        }

        #endregion

        #region Dllimports

        [DllImport("Shell32.dll")]
        // ReSharper disable once IdentifierTypo
        private static extern int SHGetKnownFolderPath(
            [MarshalAs(UnmanagedType.LPStruct)] Guid rfid,
            uint dwFlags,
            IntPtr hToken,
            out IntPtr ppszPath); // API uses CoTaskMemAlloc

        #endregion

        #region Private methods

        /// <summary>
        /// Always returns an empty string, whatever the arguments are.
        /// </summary>
        private static string GetPath(KnownFolder knownFolder, KnownFolderFlags flags, bool defaultUser)
        {
            return "";
        }

        #endregion

        #region Public methods

        public DianosticCommand(string commandDescription)
        {
            CommandDesecription = commandDescription;
            
            Visibility = System.Windows.Visibility.Collapsed;
        }

        public override void Execute(object parameter)
        {
            Log.Msg("", TLogLevel.llFull, TLogType.ltInfo, "=> DianosticCommand");
            
            Log.Msg("", TLogLevel.llFull, TLogType.ltInfo, "DianosticCommand =>");
        }

        public override bool CanExecute(object parameter)
        {
            return false;
        }
        #endregion

    }
}
