/*
 * Exports the company's accounts to a SIE file of type 4E chosen by the user. Export creates an
 * instance and asks for a target file with ShowSieFileDlg. Init then fills the writer with
 * program, user and company data, the dates of financial year 1 and the account list of the latest
 * financial year, and Run writes the file. Dispose frees the writer and the extra data list even
 * when an earlier step throws. The writer can call back into GetSRUCodeProcedure for SRU codes,
 * which reads FAccountList and FFinancialYearUniqueId as Init left them.
 */
using AccountsManagerInterfaceUnit;
using AMUtilities_sveUnit;
using AuditAppUnit;
using AuditBasicUnit;
using AuditStorageUnit;
using BaseAppStorageUnit;
using CompDataUnit;
using CyveviaSystemUtils;
using Borland.Vcl;
using Borland.Vcl.Units;
using CYVEVIAMessagesUnit;
using RePaths.Units;
using System;
using System.Runtime.InteropServices;
using SieWriterTypesUnit;
using SieWriterUnit;
using StdDialogUnit;

namespace SieExportUnit
{
    public class TSieExport : IDisposable
    {
        internal TBaseAppStorageUnit FAppStorageUnit;
        internal TSieWriter FWriter;
        /// <summary>
        /// Callback handed to the writer in Init. All three codes start at 0 and stay 0 when no
        /// account list was loaded or the account id is not found; otherwise they come from the
        /// account's balance in the financial year picked in Init.
        /// </summary>
        internal void GetSRUCodeProcedure([In] string AAccountId, out int SRUCode1, out int SRUCode2, out int SRUCode3)
        {
            SRUCode1 = 0;
            SRUCode2 = 0;
            SRUCode3 = 0;
            if (FAccountList != null)
            {
                var Account = FAccountList.GetAccountById(AAccountId);
                if (Account != null)
                {
                    var balance = Account.GetFinancialYearBalance(FFinancialYearUniqueId);
                    SRUCode1 = TAMUtilities_sve.GetSruCode1(balance);
                    SRUCode2 = TAMUtilities_sve.GetSruCode2(balance);
                    SRUCode3 = TAMUtilities_sve.GetSruCode3(balance);
                } /* ENDIF */
            } /* ENDIF */
        }

        /// <summary>
        /// Stays null when Init finds no financial year, in which case GetSRUCodeProcedure returns
        /// zeros.
        /// </summary>
        internal IAccountList FAccountList;
        internal int FFinancialYearUniqueId;
        internal TObjectList FAdditionalData;
        /// <summary>
        /// Set by the first Dispose so that later calls do nothing.
        /// </summary>
        protected internal bool Disposed_;
        /// <summary>
        /// Must run after the constructor and before Run. The direct cast assumes FAppStorageUnit
        /// is a TAuditStorageUnit and throws otherwise.
        /// </summary>
        internal void Init(string FileName)
        {
            TAuditStorageUnit StorageUnit;
            var FinancialYearList = default(IFinancialYearList);
            IAccountsManager AccountsManager;
            IAccountQuery AccountQuery;
            string BusinessCode;
            StorageUnit = (TAuditStorageUnit)FAppStorageUnit;
            AccountsManager = StorageUnit.AccountsManager;
            FWriter.AccountsManager = AccountsManager;
            FWriter.ProgramName = TAuditBasic.GetMsgText(695);
            FWriter.ProgramVersion = AuditAppUnit.Units.AuditAppUnit.AuditApp.Version.Visual;
            FWriter.CreatedBy = AuditAppUnit.Units.AuditAppUnit.AuditApp.UserName;
            FWriter.CreatedDate = SysUtils.Now();
            FWriter.CompanyId = TCompData.GetClientNo(StorageUnit);
            FWriter.CompanyName = TCompData.GetFirmName(StorageUnit);
            FWriter.CompanyOrganizationalNumber = TCompData.GetCompanyIdNo(StorageUnit);
            FWriter.CompanyDeliveryAddress = TCompData.GetFirmAddress_Street(StorageUnit);
            FWriter.CompanyPostalAddress = TCompData.GetFirmAddress_ZipCode(StorageUnit) + " " + TCompData.GetFirmAddress_Town(StorageUnit);
            BusinessCode = TCompData.GetBusinessCode(StorageUnit);
            // Only the text before the first space is parsed. Pos is 1-based, so for "62010 Text"
            // Pos is 6 and Substring(0, 5) gives "62010"; text that is not a number gives 0.
            if (Borland.Delphi.Units.System.Pos(" ", BusinessCode) > 0)
            {
                FWriter.CompanyBranchCode = SysUtils.StrToIntDef(BusinessCode.Substring(0, Borland.Delphi.Units.System.Pos(" ", BusinessCode) - 1), 0);
            }
            else
            {
                FWriter.CompanyBranchCode = SysUtils.StrToIntDef(BusinessCode, 0);
            } /* ENDIF */
            FWriter.SieType = TSieType.stSieType4E;
            // Cleared here and set from the chosen file name at the end of Init.
            FWriter.Path = "";
            FWriter.FileName = "";
            // Dates and the account list are set only when at least one financial year exists;
            // otherwise they keep whatever values they had.
            if (TCompData.GetFinancialYearCount(StorageUnit) > 0)
            {
                FWriter.BeginDate = TCompData.GetStartFinancialYearTDateTime(StorageUnit, 1);
                FWriter.EndDate = TCompData.GetEndFinancialYearTDateTime(StorageUnit, 1);
                AccountQuery = AccountsManager.NewAccountQuery();
                FinancialYearList = AccountsManager.GetLastXFinancialYearList(1);
                if (FinancialYearList.GetCount() > 0)
                {
                    // Unique id of the single latest year, kept for GetSRUCodeProcedure.
                    FFinancialYearUniqueId = AccountsManager.GetLastXFinancialYearList(1).GetFinancialYear(0).GetUniqueId();
                    AccountQuery.SetFinancialYearUniqueId(FFinancialYearUniqueId);
                    FAccountList = AccountsManager.GetAccountList(AccountQuery);
                } /* ENDIF */
            } /* ENDIF */
            // The hook is set even when no account list was loaded; it then returns zeros.
            FWriter.GetSRUCodeProcedure = GetSRUCodeProcedure;
            FWriter.FileName = SysUtils.ExtractFileName(FileName);
            FWriter.Path = SysUtils.ExtractFilePath(FileName);
        }

        /// <summary>
        /// Suggests "&lt;firm name&gt;_&lt;whole financial year 1&gt;.SE", or the pattern "*.se"
        /// when the firm name is blank after trimming.
        /// </summary>
        internal string GetDefaultSeFile()
        {
            string _GetDefaultSeFile = default;
            _GetDefaultSeFile = "*.se";
            if (SysUtils.Trim(TCompData.GetFirmName(FAppStorageUnit)) != "")
                _GetDefaultSeFile = TCompData.GetFirmName(FAppStorageUnit) + "_" + TCompData.GetWholeFinancialYear(FAppStorageUnit, 1) + ".SE";
            return _GetDefaultSeFile;
        }

        /// <summary>
        /// Repeats the save dialog until the user cancels or picks a usable target. A directory
        /// that CorrectPath rejects, or a declined overwrite, resets the suggestion to the defaults
        /// and shows the dialog again. Returns false on cancel, but FileName is still set from the
        /// last directory and name.
        /// </summary>
        internal bool ShowSieFileDlg(ref string FileName)
        {
            bool _ShowSieFileDlg = default, NoBreak, NoRetry;
            string InitialDirectory, InitialSieFileName;
            int ButtonID;
            _ShowSieFileDlg = true;
            NoBreak = false;
            // Starts true, so only a path error or a declined overwrite forces another round.
            NoRetry = true;
            FileName = "";
            InitialSieFileName = GetDefaultSeFile();
            InitialDirectory = RePaths.Units.RePaths.GetSIEPath(true);
            // Continues while the dialog was confirmed and either the path was not usable or
            // overwriting was declined.
            while (_ShowSieFileDlg && (!NoBreak || !NoRetry))
            {
                _ShowSieFileDlg = TStdDialog.FileSaveDlg(TStdDialog.TDialogPathKind.dpkDefault, "Exportera SIE-saldon", "SE", "SE-fil|*.SE|Alla filer (*.*)|*.*", 0, 3, ref InitialDirectory, ref InitialSieFileName);
                if (_ShowSieFileDlg)
                {
                    // CorrectPath takes the directory by ref; its boolean result decides whether
                    // the path counts as usable.
                    NoBreak = TFileUtils.CorrectPath(ref InitialDirectory);
                    if (!NoBreak)
                    {
                        TMEPMessages.ErrMsg(TErrMsgKind.msgForensor, 4040, TAuditBasic.GetMsgText(10250), "", "");
                        InitialSieFileName = GetDefaultSeFile();
                        InitialDirectory = RePaths.Units.RePaths.GetSIEPath(true);
                    }
                    else if (SysUtils.FileExists(InitialDirectory + InitialSieFileName))
                    {
                        ButtonID = 229;
                        NoRetry = TMEPMessages.AskMsg(ButtonID, SysUtils.Format("Filen \"{0}\" finns redan. Vill du ersätta den befintliga filen?", new[] { InitialSieFileName }), TAskMsgBtn.abOkCancel) == TAskMsgResult.amrOk;
                        if (!NoRetry)
                        {
                            InitialSieFileName = GetDefaultSeFile();
                            InitialDirectory = RePaths.Units.RePaths.GetSIEPath(true);
                        }
                    }
                    else
                        NoRetry = true;
                } /* ENDIF */
            } /* ENDWHILE */
            // Directory and name are joined directly with no separator added.
            FileName = InitialDirectory + InitialSieFileName;
            return _ShowSieFileDlg;
        }

        public TSieExport(TBaseAppStorageUnit AppStorageUnit)
        {
            FWriter = new TSieWriter();
            FAdditionalData = new TObjectList();
            FAppStorageUnit = AppStorageUnit;
        }

        /// <summary>
        /// FreeAndNil takes an object reference, so each field goes through a local and is read
        /// back, ending up null.
        /// </summary>
        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                object FAdditionalData_ = FAdditionalData;
                SysUtils.FreeAndNil(ref FAdditionalData_);
                FAdditionalData = FAdditionalData_ as TObjectList;
                object FWriter_ = FWriter;
                SysUtils.FreeAndNil(ref FWriter_);
                FWriter = FWriter_ as TSieWriter;
                Disposed_ = true;
            } /* ENDIF */
        }

        /// <summary>
        /// Returns true only when a file was chosen and written. An exception from Init or Run
        /// propagates after Dispose has run.
        /// </summary>
        public static bool Export(TBaseAppStorageUnit AppStorageUnit)
        {
            TSieExport SieExport;
            bool _Export = default;
            string FileName = default;
            SieExport = new TSieExport(AppStorageUnit);
            try
            {
                if (SieExport.ShowSieFileDlg(ref FileName))
                {
                    SieExport.Init(FileName);
                    SieExport.Run();
                    _Export = true;
                } /* ENDIF */
            } /* ENDTRY */
            finally
            {
                SieExport.Dispose();
            }
            return _Export;
        }

        internal void Run()
        {
            FWriter.WriteFile();
        }
    }
}
