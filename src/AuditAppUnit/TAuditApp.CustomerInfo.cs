// AuditAppUnit (001): the program's customer info, which its start (073's App.init) makes before TAuditApp.Init and
// which no file of the first commit creates. It is made as TReCustomerInfo.CheckAddOnApplications makes the
// transaction analysis' one: the application id, the material number, the certificate's and the customer-data
// update's registry sections and the company folder, here the audit program's own (its id "RE", its company's
// registry key as TMEPSettings.CompanyKey names it). The material number is named nowhere in the first commit.
using CyveviaSystemTypes;
using ReCustomerinfoUnit;

namespace AuditAppUnit
{
  public abstract partial class TAuditApp
  {
    /// <summary>The audit program's material number at the Licence Manager (a guess: named nowhere; the transaction
    /// analysis' is C10209).</summary>
    public const string CMaterialNum = "C10201";

    /// <summary>The audit program's customer info as read from the Licence Manager (its path: REMaster.ini).</summary>
    public static TReCustomerInfo NewCustomerInfo()
    {
      string company = CYVEVIASettingsUnit.TMEPSettings.GetInstance().CompanyKey;
      return new TReCustomerInfo(TMEPGlobal.GetInstance().ApplicationId, CMaterialNum,
        "\\Software\\" + company + "\\Common settings\\CertificateCustomerInfo",
        "\\Software\\" + company + "\\Common settings\\CustomerDataUpdate", company);
    }

    /// <summary>
    /// The program's start of its licence: the customer info becomes the program's, the add-on applications are
    /// looked for and the licence is checked; a licence that does not hold makes the print-only version
    /// (TReCustomerInfo.CheckLicense, message 2454), so the program still starts.
    /// </summary>
    public static bool InitCustomerInfo()
    {
      TReCustomerInfo Info = NewCustomerInfo();
      TMEPGlobal.GetInstance().CustomerInfo = Info;
      Info.CheckAddOnApplications();
      return Info.CheckLicense();
    }
  }
}
