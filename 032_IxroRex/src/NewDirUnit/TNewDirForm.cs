/*
 * Shows a modal dialog where the user picks a drive and a parent folder, types a name, and gets
 * that subdirectory created when the dialog closes with OK. The static CreateNewDir builds the
 * form and seeds the drive box and directory list from a default path, falling back to the program
 * path if that throws. It then shows the form and returns the OK result together with the combined
 * path. The directory itself is created in FormCloseQuery, which keeps the dialog open until the
 * name passes validation and MkDir returns without an exception. After the form is freed, the
 * working directory is reset to the program path.
 */
using System;
using System.ComponentModel;

using Borland.Vcl;

using Borland.Delphi;

using QueryGuideUtils;

namespace NewDirUnit
{
    /// <summary>
    ///Dialog zur Erzeugung eines neuen Verzeichnisses
    /// </summary>
    [TUnitNameAttribute("NewDirUnit")]
    public class TNewDirForm : TForm
    {
        public TLabel LblNewDir;
        public TEdit EdtNewDir;
        public TLabel LblDir;
        public TLabel LblDrive;
        public TDriveComboBox CbxDrive;
        public TDirectoryListBox OutDirList;
        public TButton BtnOk;
        public TButton BtnCancel;
        public TButton BtnHelp;

        /// <summary>
        /// Runs on every close attempt, but only an OK close validates and creates the folder;
        /// Cancel or the close box leaves CanClose true, so nothing is created.
        /// </summary>
        public void FormCloseQuery(Object Sender, ref bool CanClose)
        {
            CanClose = true;

            if (ModalResult == TModalResult.mrOk)
            {
                //** Ist der Dateiname nicht gültig?
                if (!CyveviaSystemUtils.TFileUtils.IsValidFileName(EdtNewDir.Text, OutDirList.Directory))
                {
                    // A rejected name keeps the dialog open so the user can correct it, and MkDir
                    // is never reached.
                    CanClose = false;
                    return;
                }

                try
                {
                    string Path = OutDirList.Directory;

                    // Makes sure there is exactly one separator before the name: "C:\Data" becomes
                    // "C:\Data\", a root such as "C:\" stays as is, so the name "New" gives
                    // "C:\Data\New".
                    if (Path[Path.Length - 1] != '\\')
                        Path += @"\";

                    Borland.Delphi.Units.System.MkDir(Path + EdtNewDir.Text);
                }
                catch (Exception)
                {
                    // Any exception from building the path or from MkDir is swallowed here and
                    // only keeps the dialog open; this method shows no message.
                    CanClose = false;
                }
            }
        }

        public void EdtNewDirChange(Object Sender)
        {
        }

        public void FormCreate(Object Sender)
        {
        }

        public void BtnHelpClick(Object Sender)
        {
            // Help is resolved through the button, not through the form itself.
            THelpUtils.ShowParentHelp(BtnHelp);
        }

        //==========
        //** Globale Methoden
        //==========
        //** "Neues Verzeichnis anlegen"-Dialog starten
        public static bool CreateNewDir(string DefaultPath, ref string OutPath)
        {
            // Stays false if ShowModal throws, because the assignment below is then skipped.
            bool Result = false;//** wenn false, dann wurde der Dialog abgebrochen

            TNewDirForm NewDirForm = new TNewDirForm(null);
            try
            {
                char drive = default;
                string path = default;//** zwischengespeichert

                //** Nötige Labels mit Pfadinformationen füllen
                QueryGuideUtils.TQGUtils.SplitPath(DefaultPath, ref drive, ref path);
                // Starts with an empty name so an OK close is only accepted after a name has been
                // typed and validated.
                NewDirForm.EdtNewDir.Text = "";

                // If setting the drive or the directory throws, for example for an unavailable
                // drive, both are reseeded from the program path instead.
                try
                {
                    NewDirForm.CbxDrive.Drive = drive;
                    NewDirForm.OutDirList.Directory = path;
                }
                catch (Exception)
                {
                    //** Beim Anzeigen des Laufwerks(!) gab es einen Fehler? - dann nehmen wir doch den Standardpfad (das Programm-Verzeichnis :^))
                    QueryGuideUtils.TQGUtils.SplitPath(CyveviaSystemTypes.TMEPGlobal.GetInstance().ProgramPath, ref drive, ref path);
                    NewDirForm.CbxDrive.Drive = drive;
                    NewDirForm.OutDirList.Directory = path;
                }

                // Because FormCloseQuery blocks an OK close until MkDir has succeeded, true here
                // means the directory was created.
                Result = (NewDirForm.ShowModal() == (long)TModalResult.mrOk) ? true : false;
                // OutPath is filled even after Cancel, from whatever folder and text the dialog
                // last held, so callers must check the return value first.
                OutPath = Borland.Vcl.Units.SysUtils.IncludeTrailingPathDelimiter(NewDirForm.OutDirList.Directory)
                                        + NewDirForm.EdtNewDir.Text;
            }
            finally
            {
                // Frees the form in finally, so it is released even when ShowModal or the seeding
                // code throws.
                NewDirForm.Free();
            }

            //** Das Arbeitsverzeichnis wird auf das Programm-Verzeichnis zurückgesetzt
            Borland.Delphi.Units.System.ChDir(QueryGuideUtils.TQGUtils.RemoveSlashInPath(CyveviaSystemTypes.TMEPGlobal.GetInstance().ProgramPath));

            return Result;
        }

        public TNewDirForm(System.ComponentModel.Component AOwner) : base(AOwner)
        {
        }
    }//TNewDirForm
}//NewDirUnit
