/*
 * Callback contract that receives a TAMNotifyEvent command and the balance it concerns; unlike
 * IAccountNotify, it passes no old instance.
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
    [Guid("457D03A9-8551-4D86-B604-5F52F41A3F91")]
    public interface IAccountingObjectBalanceNotify
    {
        void AccountingObjectBalanceNotify(TAMNotifyEvent Command, IAccountingObjectBalance aAccountingObjectBalance);
    }
}
