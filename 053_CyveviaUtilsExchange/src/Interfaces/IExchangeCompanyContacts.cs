/*
 * Indexed list of company contacts; Add returns a new contact whose ContactPerson is then filled
 * in.
 */
using System;
using System.Runtime.InteropServices;

namespace Cyvevia.Utils.Exchange.Interfaces
{
    [
      ComVisible(true),
      Guid("00A342D5-1437-4346-91C6-EF75155E8F01")
    ]
    public interface IExchangeCompanyContacts
    {
        IExchangeCompanyContact Add();
        int Count { get; }
        IExchangeCompanyContact this[int Index] { get; }
    }
}
