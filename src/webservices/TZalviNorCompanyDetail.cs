// webservices.IAkRegservice: the company details that TZalviNorManager asks the register service for
// (the service's TAkRegCompanyDetail under the name the manager uses).
namespace webservices
{
  [Borland.Delphi.TUnitName("webservices.IAkRegservice")]
  public enum TZalviNorCompanyDetail : byte { cdEmploees = 0, cdOwnership = 1, cdBoard = 2, cdKeyPersons = 3 }

  public partial class IAkRegservice
  {
    public string GetCompanyDetailsByOrgNo(string ASystemId, string AModuleId, string ACustomerNo, string AOrgNo, TZalviNorCompanyDetail[] ADetails) =>
      GetCompanyDetailsByOrgNo(ASystemId, AModuleId, ACustomerNo, AOrgNo, System.Array.ConvertAll(ADetails, d => (TAkRegCompanyDetail)d));
  }
}
