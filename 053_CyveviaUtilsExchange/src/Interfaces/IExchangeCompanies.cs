/*
 * Indexed company list, as returned by IExchangeServerModule.ReadCompanies; Add returns a new
 * company.
 */
using System;
using System.Runtime.InteropServices;

namespace Cyvevia.Utils.Exchange.Interfaces
{
	[ComVisible(true), Guid("50FE3CAE-CAA2-49A9-A308-A2C30825DD89")]
	public interface IExchangeCompanies
	{
        IExchangeCompany Add();
        int Count {get;}
		IExchangeCompany this[int Index] {get;}
	}
}
