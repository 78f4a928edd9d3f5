using Borland.Vcl;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Delphi.Classes;
using Borland.Vcl.Classes;
using Borland.Vcl.Db;
using Borland.Vcl.SysUtils;
using System.Windows.Forms;
using HighestUsedUniqueIdsUnit;
using AMConstantsUnit;
using AMMiscellaneousRoutinesUnit;
using SortedInterfaceListUnit;

namespace AMAccountingObjectBalanceUnit.Units
{
    /// <summary>
    /// Summary description for AMAccountingObjectBalanceUnit.
    /// </summary>    
    public sealed class AMAccountingObjectBalanceUnit
    {
        #region TAccountingObjectBalance
        #endregion
        #region TAccountingObjectBalanceList
        #endregion
        #region TAccountingObjectBalanceQuery
        #endregion
    }
}
