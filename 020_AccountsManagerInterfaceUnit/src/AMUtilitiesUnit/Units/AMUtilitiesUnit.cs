using Borland.Vcl;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Delphi.Classes;
using Borland.Vcl.Classes;
using Borland.Vcl.Controls;
using Borland.Vcl.Db;
using Borland.Vcl.SysUtils;
using AMConstantsUnit;
using AccountsManagerInterfaceUnit;
using AMFinancialYearUnit;

namespace AMUtilitiesUnit.Units
{
    /// <summary>
    /// Summary description for AMUtilitiesUnit.
    /// </summary>    
    public sealed class AMUtilitiesUnit
    {
        #region TAMUtilities
        #endregion
    }
}
