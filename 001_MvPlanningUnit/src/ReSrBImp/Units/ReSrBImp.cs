/*
 * Imports files through TSieFileReader into the audit application's storage. ImportBokslut gets a
 * file name from the closing-accounts import dialog, and ImportCompact gets one from
 * TSieFileReader.GetFileName. Each rejects an empty name, passes the name through CheckWithUser,
 * and then calls TSieFileReader.Import against ForceActiveStorageUnit. CheckWithUser compares the
 * chosen file with the import file name already recorded for the active storage unit and opens
 * SIEFileDialog only when the two differ. ImportBalance does no import and simply reports success.
 */
using System;

namespace ReSrBImp.Units
{
    // the unit classes the usings below import hide these namespaces of the same names
    using System = global::System; using AuditAppUnit = global::AuditAppUnit; using SieImportUnit = global::SieImportUnit; using SIEFileDialog = global::SIEFileDialog; using tiTigerConnectionUnit = global::tiTigerConnectionUnit; using ClosingAccImpDlgUnit = global::ClosingAccImpDlgUnit;
    using TSieFileReader = global::SieImportUnit.TSieFileReader; using TCompData = global::CompDataUnit.TCompData;
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using SieReaderMessagesUnit.Units;
    using SieModelUnit.Units;
    using FileSelectionDlgUnit.Units;
    using SieReaderTypesUnit.Units;
    using Borland.Vcl.Units;
    using DateUtils = Borland.Vcl.Units.DateUtils;
    using Borland.Vcl.Units;
    using SieFileSelectionUnit.Units;
    using SIEFileDialog.Units;
    using Borland.Vcl.Units;
    using SieToAccountsManagerUnit.Units;
    using TemplateGuideFormUnit.Units;
    using CompDataUnit.Units;
    using RePaths.Units;
    using tiTigerConnectionUnit.Units;
    using CyveviaSystemUtils.Units;
    using AuditStrings.Units;
    using ImportSieFormUnit.Units;
    using MvAuditStepModelsUnit.Units;
    using TemplatesUnit.Units;
    using MvPlanningUnit.Units;
    using MvFundamentalDataUnit.Units;
    using SieImportUnit.Units;
    using AuditAppUnit.Units;
    using AuditBasicUnit.Units;
    using ClosingAccImpDlgUnit.Units;
    using StdDialogUnit.Units;
    
    
    public sealed class ReSrBImp
    {
        static ReSrBImp()
        {
            Initialization();
        }
        
        /// <summary>
        /// Returns true without reading any file, so callers always see success.
        /// </summary>
        public static bool ImportBalance()
        {
            return true;
        }
        
        /// <summary>
        /// Returns true when no import file name is recorded for the active storage unit or when
        /// the recorded name matches FileName; otherwise it returns the result of the check dialog.
        /// </summary>
        internal static bool CheckWithUser(string FileName)
        {
            bool Result = true;
            string SIEFileName = TCompData.GetFileImport_FileName(AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit);
            // The comparison is ordinal and case-sensitive, so a recorded a.se against a chosen
            // A.SE counts as different and opens the dialog; an empty recorded name skips the
            // dialog.
            if (((System.String.CompareOrdinal(SIEFileName, "") != 0) 
                        && (System.String.CompareOrdinal(SIEFileName, FileName) != 0)))
            {
                Result = SIEFileDialog.Units.SIEFileDialog.CreateCheckSIEFileDialog(SIEFileName, FileName);
            }
            return Result;
        }
        
        public static bool ImportBokslut()
        {
            ClosingAccImpDlgUnit.TClosingAccImportDlg.TBokImportStyle bokImportStyle = ClosingAccImpDlgUnit.TClosingAccImportDlg.TBokImportStyle.bisBoth;
            int bureauConnected;
            // The bureau flag is 1 only when a bureau is both connected and used, and it reaches
            // ShowDlg as a bool.
            if (tiTigerConnectionUnit.Units.tiTigerConnectionUnit.IsBureauConnected() 
                        && tiTigerConnectionUnit.Units.tiTigerConnectionUnit.IsBureauUsed())
            {
                bureauConnected = 1;
            }
            else
            {
                bureauConnected = 0;
            }
            bool Result = true;
            string fileName;
            // A false result from ShowDlg or an empty file name gives false without any import.
            if (ClosingAccImpDlgUnit.TClosingAccImportDlg.ShowDlg(bokImportStyle, out fileName, (bureauConnected != 0), false) 
                        && (System.String.CompareOrdinal(fileName, Borland.Vcl.Units.SysUtils.EmptyStr) != 0))
            {
                // The && short-circuits: if CheckWithUser returns false, Import is skipped and
                // Result stays true, so only Import returning false makes the method return false.
                if (CheckWithUser(fileName) 
                            && (TSieFileReader.Import(AuditAppUnit.Units.AuditAppUnit.AuditApp.ForceActiveStorageUnit, SieImportUnit.TSieImportType.sitBokslut, fileName) == false))
                {
                    Result = false;
                }
            }
            else
            {
                Result = false;
            }
            return Result;
        }
        
        public static bool ImportCompact()
        {
            bool Result = true;
            string fileName = TSieFileReader.GetFileName(SieImportUnit.TSieImportType.sitCompact);
            // An empty name from GetFileName returns false without any import.
            if ((System.String.CompareOrdinal(fileName, Borland.Vcl.Units.SysUtils.EmptyStr) != 0))
            {
                // As in ImportBokslut, a false CheckWithUser skips Import and still returns true.
                if (CheckWithUser(fileName) 
                            && (TSieFileReader.Import(AuditAppUnit.Units.AuditAppUnit.AuditApp.ForceActiveStorageUnit, SieImportUnit.TSieImportType.sitCompact, fileName) == false))
                {
                    Result = false;
                }
            }
            else
            {
                Result = false;
            }
            return Result;
        }
        
        public static void Initialization()
        {
        }
    }
}
