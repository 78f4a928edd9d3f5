/*
 * Visible command that imports CSV rows from TransferTable.csv into the active storage unit
 * through TCSVTextDataTransferManager.
 */
using System.Windows;
using CSVTextDataTransferManagerUnit;

namespace WeltaTix.Commands
{
    internal class ImportCSVTextDataCommand : BaseCommand
    {
        public ImportCSVTextDataCommand(string commandDescription)
        {
            CommandDesecription = commandDescription;
            Visibility = Visibility.Visible;
        }

        public override void Execute(object parameter)
            => TCSVTextDataTransferManager.ImportCSVData(App.auditApp.ActiveStorageUnit, @"TransferTable.csv");

        /// <summary>
        /// The null check comes first, so the &amp;&amp; chain never reaches the lock and sharing
        /// checks without a storage unit; the file must not be user-locked, must not be shared and
        /// must allow account manipulation.
        /// </summary>
        public override bool CanExecute(object parameter) 
            => App.auditApp.ActiveStorageUnit != null &&
               !App.auditApp.ActiveStorageUnit.UserHasLockedFile &&
               CurrentStorageUnitIsNotShared() &&
               !App.auditApp.ActiveStorageUnit.UserControlHandler.LockAccountManipulation();
    }
}
