/*
 * Copies the accounts database file of the active storage unit to a fixed path on drive C. It does
 * nothing when no storage unit is open.
 */
using System.IO;
using AuditStorageUnit;

namespace WeltaTix.Commands
{
  internal class SaveDbCommand: BaseCommand
  {
    public SaveDbCommand(string commandDescription)
    {
      CommandDesecription = commandDescription;
    }

    public override void Execute(object parameter)
    {
      TAuditStorageUnit storageUnit = App.auditApp.ActiveStorageUnit;
      if (storageUnit != null)
      {
        string fileName = storageUnit.AccountsManager.GetDatabaseFilename();
        // With overwrite false, File.Copy throws an IOException if the target already exists.
        File.Copy(fileName, @"c:\debugdb.mdb", false);
      }
    }

  }
}
