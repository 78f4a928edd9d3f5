/*
 * Declares TRowAccount, a disposable TBaseRowAccount. Its constructor forwards the account id
 * string, the unique integer id and the owner unchanged to its base.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
using AccountRowManagerTypes;

namespace RowAccountUnit
{
    [TUnitName("RowAccountUnit")]
    public class TRowAccount : AccountRowManagerTypes.TBaseRowAccount, IDisposable
    {
        public TRowAccount(string aAccountId, int aAccountUniqueId, object aOwner)
            :
            base(aAccountId, aAccountUniqueId, aOwner)
        {
        }
    }
}
