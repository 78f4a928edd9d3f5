/*
 * Callback contract that receives a TAMNotifyEvent command together with both aAccount and
 * aOldAccount, so one handler gets both instances in a single call.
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
    [Guid("4FA0FC00-1E21-4713-B76D-F730A0A69EAB")]
    public interface IAccountNotify
    {
        void AccountNotify(TAMNotifyEvent Command, IAccount aAccount, IAccount aOldAccount);
    }
}
