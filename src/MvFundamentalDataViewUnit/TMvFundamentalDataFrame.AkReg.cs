// MvFundamentalDataViewUnit (001): the company register button's click handler (AkRegSpeedButton, shown on Norwegian
// files and enabled while the organisation number field has text), which the first commit lacks: the register
// (TAuditAkRegManager, 018's client) is asked for the company by the page's organisation number, or, when that is
// not a whole one, searched by the page's firm name in the register's search form; what the register gives for the
// company fills the page's company data.
using VelvoZo;

namespace MvFundamentalDataViewUnit
{
  public partial class TMvFundamentalDataFrame
  {
    static readonly webservices.TZalviNorCompanyDetail[] AkRegDetails = new webservices.TZalviNorCompanyDetail[0];

    public void AkRegSpeedButtonClick(System.Object Sender)
    {
      AuditPrilaRio.TAuditAkRegManager Manager = AuditPrilaRio.TAuditAkRegManager.GetInstance(AuditPrilaRio.TAuditAkRegManager.wb.ccz);
      string Module = DorviLio.TAkRegSystemManager.GetInstance(DorviLio.TAkRegSystemManager.MetaClass.Instance).FindSystemName(DorviLio.TAkRegSystem.arsInfoDelfi);
      string OrgNo = Borland.Vcl.Units.SysUtils.Trim(CIN_StrMvEdit.Text);
      TZalviNorCompanyXml Company;
      if (OrgNo.Length == 9)
        Company = Manager.GetCompanyDetails(Module, OrgNo, AkRegDetails);
      else
      {
        // The user picks the company in the search form; cancelled, nothing changes.
        TVelvoZo Found = Manager.QueryCompany(Module, FirmName_StrMvEdit.Text, "", "", "", true);
        TZalviNorCompanyXml Chosen = (TZalviNorCompanyXml) Found.GetItemOfClass(TZalviNorCompanyXml.MetaClass.Instance, 0);
        if (Chosen == null)
          return;
        Company = Manager.GetCompanyDetails(Module, Chosen, AkRegDetails);
      }
      // Only what the register gives replaces the page's values.
      System.Action<System.Action<BaseAppStorageUnit.TBaseAppStorageUnit, string>, string> Fill = (Set, Value) => { if (!string.IsNullOrEmpty(Value)) Set(FAppStorageUnit, Value); };
      Fill(CompDataUnit.TCompData.SetCompanyIdNo, Company.OrgNo);
      Fill(CompDataUnit.TCompData.SetFirmName, Company.Name);
      Fill(CompDataUnit.TCompData.SetFirmAddress_Street, Company.StreetAddress);
      Fill(CompDataUnit.TCompData.SetFirmAddress_ZipCode, Company.StreetZipCode);
      Fill(CompDataUnit.TCompData.SetFirmAddress_Town, Company.StreetCity);
      Fill(CompDataUnit.TCompData.SetFirmTelephone_Number, Company.Telephone);
      Fill(CompDataUnit.TCompData.SetFirmFax_Number, Company.Telefax);
      Fill(CompDataUnit.TCompData.SetFirmCellphone_Number, Company.Mobil);
      Fill(CompDataUnit.TCompData.SetEmailAddr, Company.Email);
      Fill(CompDataUnit.TCompData.SetWebAddr, Company.Web);
      Fill(CompDataUnit.TCompData.SetContactPerson, Company.ContactPerson);
    }
  }
}
