/*
 * Partial error registration type that implements IDisposable; its constructor takes no arguments
 * and runs only the base constructor.
 */
using System;
using Borland.Vcl.Controls;
using System.Windows.Forms;
using Borland.Vcl.ComCtrls;

using BaseAppStorageUnit;
using AuditAppRes;
using MvNavigationTreeUnit;
using NavigationViewTypesUnit;
using MvRoutineDescriptionUnit;
using Cyvevia.Utils.Exchange.Net2;

namespace ErrorRegistrationUnit
{
#pragma warning disable 109
    public partial class TRegisterError :
            IDisposable
    {


        public TRegisterError(
        ) : base(
        )
        {
        }
    }
}
