/*
 * States reported by IExchangePenneoDocument.Status, numbered implicitly from New = 0 to Completed
 * = 5, so reordering members changes their values.
 */
using System;
using System.Runtime.InteropServices;

namespace Cyvevia.Utils.Exchange.Interfaces
{
    [
        ComVisible(true),
        Guid("FF7203C8-2010-4EB7-81FB-ED99B01DBDD2")
    ]
    public enum ExchangePenneoDocumentStatus
    {
        New,
        Pending,
        Rejected,
        Deleted,
        Signed,
        Completed
    }
}
