/*
 * Gives help entry points and small path, string and validation helpers. The THelpUtils methods do
 * no work and return false. TQGUtils expands and reshapes file paths, changes an archive's
 * description through the storage manager, and checks whether text is an SSN or a date by loading
 * it into the matching value object.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using StorageTypes;
using StorageManagerUnit;
using CYVEVIAMessagesUnit;
using SSNNumberUnit;

namespace QueryGuideUtils
{
    using QueryGuideUtils.Units;

    [TUnitName("QueryGuideUtils")]
    public partial class THelpUtils
    {
        #region Public Methods.

        public static Boolean InfoDocument([In] Boolean AutoRemove, [In] String DocCode)
        {
            return false;
        }

        public static void ShowParentHelp([In] TControl Control)
        {
        }

        public static Boolean InfoSearch([In] Boolean AutoRemove)
        {
            return false;
        }

        #endregion
    }

    [TUnitName("QueryGuideUtils")]
    public partial class TQGUtils
    {
        #region Public Methods.

        /// <summary>
        /// Drive is the first character of the expanded path and NewPath is everything after the
        /// drive and colon, so C:\data\x gives 'C' and \data\x. This assumes the expanded path
        /// starts with a drive letter.
        /// </summary>
        public static void SplitPath([In] String Path, ref Char Drive, ref String NewPath)
        {
            Path = SysUtils.ExpandFileName(Path);
            Drive = Path[0];
            NewPath = Borland.Delphi.Units.System.Copy(Path, 3, (Path.Length) - (2));
        }

        public static String RemoveSlashInPath([In] String Path)
        {
            String aj;

            // A drive root such as C:\ contains a colon and is at most 3 characters long, so it
            // keeps its backslash.
            if ((Borland.Delphi.Units.System.Pos((":"), Path) != 0) && ((Path?.Length ?? 0) <= (3)))
            {
                aj = Path;
            }
            else if (((Path?.Length ?? 0) > (1)) && (Path[(Path.Length) - (1)] == '\\'))
            {
                // Removes only one trailing backslash, so C:\temp\ gives C:\temp; a lone "\" is
                // longer than nothing but not than 1, so it is kept.
                aj = Borland.Delphi.Units.System.Copy(Path, 1, (Path.Length) - (1));
            }
            else
            {
                aj = Path;
            }

            return aj;
        }

        public static String AddFileNameToPath([In] String Path, [In] String FileName)
        {
            String aj;

            // Both parts are lowercased, so C:\Data with A.TXT gives c:\data\a.txt.
            Path = SysUtils.AnsiLowerCase(SysUtils.ExpandFileName(Path));

            if ((Path.Length) > (0))
            {
                if (Path[(Path.Length) - (1)] != '\\')
                {
                    Path = ((Path) + "\\");
                }
            }

            Path = ((Path) + (SysUtils.AnsiLowerCase(FileName)));

            aj = Path;

            return aj;
        }

        public static Boolean ChangeFileDescription([In] String FileName, [In] String Description)
        {
            Boolean aj = false;

            try
            {
                IReadManager ReadManager = TStorageManager.GetReadManager(FileName);

                try
                {
                    // A read-only archive is reported to the user with error 10073 and the method
                    // returns false.
                    if (ReadManager.GetArchiveStatus() != TArchiveStatus.asReadOnly)
                    {
                        ReadManager.GetMetaData().Description = Description;
                        aj = true;
                    }
                    else
                    {
                        TMEPMessages.ErrMsg(TErrMsgKind.emkError, 10073, Borland.Delphi.Units.System.LoadResString(typeof(Units.QueryGuideUtils), "QueryGuideUtils:cErrorFileWriteProtected"), "", "");
                    }
                }
                finally
                {
                    ((IDisposable)ReadManager).Dispose(); // the interface's release: the metadata is written
                    ReadManager = null;
                }
            }
            catch (Exception)
            {
                // Any exception, including one from GetReadManager, gives false.
                aj = false;
            }

            return aj;
        }

        public static Boolean IsSsn([In] String Str)
        {
            TSsnNumber SsnNumber = new TSsnNumber();

            try
            {
                try
                {
                    // An exception from a malformed value is ignored; the result then depends only
                    // on IsValidSsn.
                    SsnNumber.SsnNumber = Str;
                }
                catch (Exception)
                {
                }

                return SsnNumber.IsValidSsn();
            }
            finally
            {
                SsnNumber.Free();
            }
        }

        public static Boolean IsDate([In] String Str)
        {
            CYVEVIADateUnit.TCyveviaDate d = new CYVEVIADateUnit.TCyveviaDate();

            try
            {
                // The result of FromString is returned directly, and the date object is freed in
                // finally.
                return d.FromString(Str);
            }
            finally
            {
                d.Free();
            }
        }

        public static String DelAllBlank(String S)
        {
            // Removes every space character but leaves tabs and other whitespace, so "1 2 3" gives
            // "123".
            while (Borland.Delphi.Units.System.Pos((" "), S) != 0)
            {
                Borland.Delphi.Units.System.Delete(ref S, Borland.Delphi.Units.System.Pos((" "), S), 1);
            }

            return S;
        }

        #endregion
    }
}
