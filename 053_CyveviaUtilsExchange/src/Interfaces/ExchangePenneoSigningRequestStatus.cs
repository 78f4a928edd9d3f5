/*
 * Signer states for IExchangePenneoSigner.Status, numbered implicitly from New = 0 to
 * Undeliverable = 5, so member order fixes the values.
 */
using System;
using System.Runtime.InteropServices;

namespace Cyvevia.Utils.Exchange.Interfaces
{
    [
        ComVisible(true),
        Guid("71A0A0EF-BA91-4672-A2B5-CC1D473923A8")
    ]
    public enum ExchangePenneoSigningRequestStatus
    {
        New,
        Pending,
        Rejected,
        Deleted,
        Signed,
        Undeliverable
    }
}
