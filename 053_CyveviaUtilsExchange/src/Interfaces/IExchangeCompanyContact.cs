/*
 * Contact channels for a company, with a read-only ContactPerson object whose fields are set in
 * place rather than replaced.
 */
using System;
using System.Runtime.InteropServices;

namespace Cyvevia.Utils.Exchange.Interfaces
{
    [
      ComVisible(true),
      Guid("A7A05EFB-9B6B-4739-89DC-49ED2D8AAE9E")
    ]
    public interface IExchangeCompanyContact
    {
        IExchangeCompanyContactPerson ContactPerson { get; }
        string Telephone { get; set; }
        string Fax { get; set; }
        string Email { get; set; }
        string Website { get; set; }
        string MobilePhone { get; set; }
    }
}
