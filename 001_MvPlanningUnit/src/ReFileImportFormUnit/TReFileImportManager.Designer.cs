namespace ReFileImportFormUnit
{
    using System;
    using System.Windows.Forms;
    using global::Borland.Delphi;

    [global::Borland.Delphi.TUnitNameAttribute("ReFileImportFormUnit")]
    public partial class TReFileImportManager : global::FileImportFormUnit.TFileImportManager
    {
        internal global::AuditStorageUnit.TAuditStorageUnit FAuditStorageUnit;
        internal string FFileName;
        
        protected internal override void ImportCompleted() 
        {
            base.ImportCompleted();
            if (Company != null)
            {
                if (string.IsNullOrEmpty(global::CompDataUnit.TCompData.GetCompanyIdNo(FAuditStorageUnit))) 
                {
                    global::CompDataUnit.TCompData.SetCompanyIdNo(FAuditStorageUnit, global::RenviMex.TCyveviaImportManager.StripOrgNo(((global::RenviMex.TCyveviaImportManager)this), Company.OrgNo));
                }
                if (string.IsNullOrEmpty(global::CompDataUnit.TCompData.GetFirmName(FAuditStorageUnit))) 
                {
                    global::CompDataUnit.TCompData.SetFirmName(FAuditStorageUnit, Company.Name);
                }
                if (
                    string.IsNullOrEmpty(global::CompDataUnit.TCompData.GetClientNo(FAuditStorageUnit))
                    &&
                    ! string.IsNullOrEmpty(Company.CompanyNo)
                    &&
                    ! string.Equals(Company.CompanyNo, "0")
                    )
                {
                    global::CompDataUnit.TCompData.SetClientNo(FAuditStorageUnit, Company.CompanyNo);
                }
                if (
                    Company.Addresses.Count > 0 
                    &&
                    string.IsNullOrEmpty(global::CompDataUnit.TCompData.GetFirmAddress_2_Street(FAuditStorageUnit))
                    &&
                    string.IsNullOrEmpty(global::CompDataUnit.TCompData.GetFirmAddress_ZipCode(FAuditStorageUnit))
                    &&
                    string.IsNullOrEmpty(global::CompDataUnit.TCompData.GetFirmAddress_Town(FAuditStorageUnit))
                    )
                {
                    global::CompDataUnit.TCompData.SetFirmAddress_2_Street(FAuditStorageUnit, Company.Addresses[0].StreetName);
                    global::CompDataUnit.TCompData.SetFirmAddress_ZipCode(FAuditStorageUnit, Company.Addresses[0].PostalCode);
                    global::CompDataUnit.TCompData.SetFirmAddress_Town(FAuditStorageUnit, Company.Addresses[0].City);
                }
                global::CompDataUnit.TCompData.SetFileImport_DateOfFileImport(FAuditStorageUnit, global::Borland.Vcl.Units.DateUtils.Today());
                global::CompDataUnit.TCompData.SetFileImport_ApplicationName(FAuditStorageUnit, ModuleEnumItem.Name);
                global::CompDataUnit.TCompData.SetFileImport_FileName(FAuditStorageUnit, global::Borland.Vcl.Units.SysUtils.ExtractFileName(FFileName));
            }
            
            Cyvevia.Utils.Exchange.Interfaces.IExchangeFileModule lModule = Module;
            Cyvevia.Utils.Exchange.Interfaces.IExchangeSaftModule lReader;
            Cyvevia.Utils.Exchange.Interfaces.IExchangeSaftHeader lSaftHeader;
            object lSupported;
        
            if (global::Borland.Vcl.Units.SysUtils.Supports(lModule, typeof(global::Cyvevia.Utils.Exchange.Interfaces.IExchangeSaftModule).TypeHandle, out lSupported))
            {
                lReader = lSupported as global::Cyvevia.Utils.Exchange.Interfaces.IExchangeSaftModule;
                lSaftHeader = lReader.ReadHeader();
                if (lSaftHeader != null)
                {
                    global::CompDataUnit.TCompData.SetFileImport_ApplicationName(FAuditStorageUnit, global::System.String.Concat(lSaftHeader.SoftwareID, " ", lSaftHeader.SoftwareVersion));
                }
            }
        }

        protected internal void EnsureFinancialYear()
        {
            if (GetRemoteFinancialYears().Count == 0)
            {
                int lYear;

                global::AccountsManagerInterfaceUnit.IFinancialYearList lFinancialYears = AccountsManager.GetLastXFinancialYearList(1);
                if (lFinancialYears.GetCount() > 0)
                {
                    lYear = global::Borland.Vcl.Units.DateUtils.YearOf((global::Borland.Delphi.TDateTime)(lFinancialYears.GetFinancialYear(0).GetEndDate()))
                    ;
                }
                else
                {
                    string lVisual = global::AuditAppUnit.Units.AuditAppUnit.AuditApp.Version.Visual ?? "";
                    lYear = ((int)global::Borland.Vcl.Units.SysUtils.StrToIntDef(lVisual.Substring(0, global::System.Math.Min(4, lVisual.Length)), 
                        global::Borland.Vcl.Units.DateUtils.YearOf(global::Borland.Vcl.Units.SysUtils.Now())));
                }
                Cyvevia.Utils.Exchange.Interfaces.IExchangeFinancialYear lFinancialYear = FRemoteFinancialYears.Add();
                lFinancialYear.Year = lYear;
            }
        }

        public override global::Borland.Vcl.TForm GetFormClass()
        {
            global::ReFileImportFormUnit.TReFileImportForm lResult = new global::ReFileImportFormUnit.TReFileImportForm((global::RenviMex.TCyveviaImportManager)this);
            lResult.AuditStorageUnit = FAuditStorageUnit;
            return lResult;
        }
    }
}
