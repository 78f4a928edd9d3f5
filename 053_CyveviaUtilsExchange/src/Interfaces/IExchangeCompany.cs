/*
 * Company identity by CompanyNo, OrgNo and Name, with read-only address and contact lists that
 * callers fill through their own Add methods.
 */
using System;
using System.Runtime.InteropServices;

namespace Cyvevia.Utils.Exchange.Interfaces
{
    [
      ComVisible(true),
      Guid("60B5CC91-6901-4019-8A88-0043D5F0CB5C")
    ]
    public interface IExchangeCompany
    {
        string CompanyNo { get; set; }
        string OrgNo { get; set; }
        string Name { get; set; }
        IExchangeCompanyAddresses Addresses { get; }
        IExchangeCompanyContacts Contacts { get; }
    }
}
