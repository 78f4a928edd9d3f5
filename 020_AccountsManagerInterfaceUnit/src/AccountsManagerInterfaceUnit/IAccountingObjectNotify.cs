/*
 * Callback contract that receives a TAMNotifyEvent command and the accounting object it concerns,
 * with no separate old instance.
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
    [Guid("7837C4A6-E377-4DA7-9DF1-E60F5150F76D")]
    public interface IAccountingObjectNotify
    {
        void AccountingObjectNotify(TAMNotifyEvent Command, IAccountingObject aAccountingObject);
    }
}
