/*
 * Extends the base file import form with a financial-year field and client checks. Load stores the
 * file name on the manager and lets the base class read the file. It then compares the file's
 * company and organisation numbers with the stored client information and asks before continuing
 * on a mismatch. PopulateFinancialYears preselects the first listed year or shows an error when
 * none matches. The import action is turned off while no year is shown.
 */
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using RenviMex;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace ReFileImportFormUnit
{
    [TUnitName("ReFileImportFormUnit")]
    public class TReFileImportForm : FileImportFormUnit.TFileImportForm
    {
        /// <summary>
        /// Supplies the client and organisation numbers that Load compares against, so it must be
        /// set before Load runs.
        /// </summary>
        public AuditStorageUnit.TAuditStorageUnit FAuditStorageUnit;

        public TEdit FinancialYearEdit;

        public void ImportActionExecute(object Sender)
        {
            base.ImportActionExecute(Sender);
            
            // Only narrows the base decision: the action is never enabled here, only switched off
            // when the year field is empty.
            if (ImportAction.Enabled)
                ImportAction.Enabled = FinancialYearEdit.Text != string.Empty;
        }

        protected internal override void Clear()
        {
            base.Clear();
            FinancialYearEdit.Text = string.Empty;
        }
        
        protected internal override bool PopulateFinancialYears()
        {
            // Manager must be a TReFileImportManager; any other manager makes `as` yield null and
            // the next call throw.
            TReFileImportManager manager = Manager as TReFileImportManager;
            manager.EnsureFinancialYear();
            
            bool result = base.PopulateFinancialYears();
            
            // The first listed year is checked and its caption copied to the edit; any further
            // years are left as they are.
            if (FinancialYearsListView.Items.Count > 0)
            {
                FinancialYearsListView.Items[0].Checked = true;
                FinancialYearEdit.Text = FinancialYearsListView.Items[0].Caption;
            }
            else
            {
                string message = "Regnskapsperiodene i klientinformasjonen stemmer ikke med innholdet i filen.";
                // When the file holds years, the message adds the Year of the first one.
                if (manager.GetRemoteFinancialYears().Count > 0)
                    message = message + "\r\n" + "Filen inneholder regnskapsdata for " + SysUtils.IntToStr(manager.GetRemoteFinancialYears()[0].Year) + ".";
                    
                Dialogs.MessageDlg(message, TMsgDlgType.mtError, (TMsgDlgButtons)(1 << (int)TMsgDlgBtn.mbOK), 0);
                result = false;
            }

            return result;
        }

        public override bool Load([In] string AFileName)
        {
            bool result;

            try
            {
                ((TReFileImportManager)Manager).FFileName = AFileName;
                // The file name is already stored on the manager, and clearing the field keeps a
                // year from an earlier file from staying shown.
                FinancialYearEdit.Text = string.Empty;
                result = base.Load(AFileName);
            }
            finally
            {
            }

            if (result)
            {
                string orgNo = RenviMex.TCyveviaImportManager.StripOrgNo(TReFileImportManager.TRe.Files, Manager.Company.OrgNo);
                // A mismatch needs both values non-empty and different ignoring case, for either
                // the client number or the organisation number. For example, "123" against "123"
                // passes, and an empty organisation number on either side skips that comparison.
                if (((CompDataUnit.TCompData.GetClientNo(FAuditStorageUnit) != string.Empty &&
                        Manager.Company.CompanyNo != string.Empty) &&
                    !SysUtils.AnsiSameText(CompDataUnit.TCompData.GetClientNo(FAuditStorageUnit), Manager.Company.CompanyNo)) ||
                    ((CompDataUnit.TCompData.GetCompanyIdNo(FAuditStorageUnit) != string.Empty &&
                        orgNo != string.Empty) &&
                    !SysUtils.AnsiSameText(CompDataUnit.TCompData.GetCompanyIdNo(FAuditStorageUnit), orgNo)))
                {
                    if (Dialogs.MessageDlg("Du har valgt en annen klient enn den spesifisert i klientinformasjonen! Ønsker du å fortsette?", TMsgDlgType.mtWarning, (TMsgDlgButtons)((1 << (int)TMsgDlgBtn.mbYes) | (1 << (int)TMsgDlgBtn.mbNo)), 0) == Borland.Vcl.Units.Controls.mrNo)
                    {
                        // Answering No rejects the load and clears the form.
                        result = false;
                        Clear();
                    }
                }
            }

            return result;
        }

        [Browsable(false)]
        public AuditStorageUnit.TAuditStorageUnit AuditStorageUnit
        {
            get { return FAuditStorageUnit; }
            set { FAuditStorageUnit = value; }
        }

        public TReFileImportForm(TCyveviaImportManager AManager) : base(AManager)
        {
        }

        [TIdentifier("CreateNew")]
        public TReFileImportForm(System.ComponentModel.Component AOwner, [DefaultParameterValue(0)] int Dummy, [DefaultParameterValue(default(TCustomForm.__n0be0df517a220723ab663310))][In] TCustomForm.__n0be0df517a220723ab663310 a) : base(AOwner, Dummy, a)
        {
        }

        static TReFileImportForm()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ReFileImportFormUnit.Units.ReFileImportFormUnit).TypeHandle);
        }
    }
}
