/*
 * Base for customer-info classes built from an application certificate. It adds only
 * ApplicationActive and passes every constructor argument unchanged to TCustomerInfo2011.
 */
namespace ReCustomerinfoUnit
{
using Borland.Delphi;
using CustomerInfo2011Unit;
using CyveviaSystemTypes;
using System.ComponentModel;
using System.Runtime.InteropServices;

//  TAppCustomerInfo represents the information retrieved from the application certificate
[TUnitName("ReCustomerinfoUnit")]
public abstract class TAppCustomerInfo : TCustomerInfo2011
{
  internal bool GetApplicationActive()
  {
    // An application counts as active exactly when the inherited GetDemoActive reports no demo.
    return !GetDemoActive();
  }

  // Property {
  [Browsable(false)]
  public bool ApplicationActive
  {
    get { return GetApplicationActive(); }
  }
  // };

  public TAppCustomerInfo
    (
    [In]TMEPApplicationId BaseId,
    [In]System.String aMaterialNum,
    [In]System.String aRegKeyCertificateCustomerInfo_Section,
    [In]System.String aRegKeyCustomerDataUpdate_Section,
    [In]System.String aCompanyAppDataFolder
    )
    :
    base(
    BaseId,
    aMaterialNum,
    aRegKeyCertificateCustomerInfo_Section,
    aRegKeyCustomerDataUpdate_Section,
    aCompanyAppDataFolder)
  {
  }
}

}//End of namespace ReCustomerinfoUnit
