/*
 * Indexed list of a company's addresses; Add returns a new address for the caller to fill.
 */
using System;
using System.Runtime.InteropServices;

namespace Cyvevia.Utils.Exchange.Interfaces
{
    [ComVisible(true), Guid("97167359-C046-4EED-83EB-AF989F629C8F")]
    public interface IExchangeCompanyAddresses
    {
        IExchangeCompanyAddress Add();
        int Count { get; }
        IExchangeCompanyAddress this[int Index] { get; }
    }
}
