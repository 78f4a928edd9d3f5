using System.Linq;
using Borland.Delphi;
using Borland.Vcl;
using AccountsManagerInterfaceUnit;
using MetadataClassesUnit;
using MetadataEnumsUnit;
using StorageBaseUnit;
using TableWithGuidUnit;
using BackupUnit;
using DBClassLibrary;
using AMWrapperUnit;
using StorageAssemblyWrapperUnit;
using MetadataCollectionsUnit;
using MemmappedFileTypeUnit;
using MeplibRTLUnit;


namespace AccountsManagerInterfaceClassUnit
{
    #region Overloaded Methods

    #region Open Method for Administrator components

    #endregion


    #region NewJournalEntry methods

    #endregion


    partial class AM_Assembly
    {

        #region Open Method for Administrator components

        #region Partially directly mapped methods from AccountsManagerInterfaceUnit

        #endregion

        #endregion


        #region DBInfo

        #endregion


        #region Journal

        #endregion


        #region Journalentry

        #endregion


        #region LedgerEntry

        #endregion

        #region Account

        #endregion


        #region AccountingObject

        #endregion


        #region AccountingObjectType
        #endregion


        #region Balance

        #endregion


        #region Export Ledger Entries

        #endregion

        #region Extended Query
        #endregion

    }
    #endregion

}
