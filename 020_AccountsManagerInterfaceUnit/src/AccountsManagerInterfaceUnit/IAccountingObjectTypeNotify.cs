/*
 * Callback contract that receives a TAMNotifyEvent command and the accounting object type it
 * concerns, with no separate old instance.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Vcl;

using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Delphi.Data;


namespace AccountsManagerInterfaceUnit
{
    [Borland.Delphi.TUnitName("AccountsManagerInterfaceUnit")]
    [Guid("31767BEE-95BD-43C8-9C67-B44DF7A59329")]
    public interface IAccountingObjectTypeNotify
    {
        void AccountingObjectTypeNotify(TAMNotifyEvent Command, IAccountingObjectType aAccountingObjectType);
    }
}
