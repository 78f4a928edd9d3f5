/*
 * Name parts and titles of a contact person, reached through
 * IExchangeCompanyContact.ContactPerson; FullName and Initials are stored beside the parts as
 * their own settable strings.
 */
using System;
using System.Runtime.InteropServices;

namespace Cyvevia.Utils.Exchange.Interfaces
{
    [
      ComVisible(true),
      Guid("FD599F46-6015-4606-8DB6-F62870C4C0D5")
    ]
    public interface IExchangeCompanyContactPerson
    {
        string FirstName { get; set; }
        string LastName { get; set; }
        string LastNamePrefix { get; set; }
        string BirthName { get; set; }
        string FullName { get; set; }
        string Initials { get; set; }
        string Salutation { get; set; }
        string OtherTitles { get; set; }
    }
}
