/*
 * States reported by IExchangePenneoCaseFile.Status, numbered implicitly from New = 0 to Completed
 * = 5, so reordering members changes their values.
 */
using System;
using System.Runtime.InteropServices;

namespace Cyvevia.Utils.Exchange.Interfaces
{
    [
        ComVisible(true),
        Guid("E9B5BA95-FAE3-4720-A2CF-CCA0257E7D0A")
    ]
    public enum ExchangePenneoCaseFileStatus
    {
        New,
        Pending,
        Rejected,
        Deleted,
        Signed,
        Completed
    }
}
