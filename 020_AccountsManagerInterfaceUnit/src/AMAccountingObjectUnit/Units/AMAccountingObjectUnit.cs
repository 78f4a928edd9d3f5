using Borland.Vcl;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Delphi.Classes;
using Borland.Vcl.Classes;
using Borland.Vcl.Db;
using Borland.Vcl.SysUtils;
using System.Windows.Forms;
using AMConstantsUnit;
using AMAccountingObjectTypeUnit;
using HighestUsedUniqueIdsUnit;
using AMMiscellaneousRoutinesUnit;
using SortedInterfaceListUnit;

namespace AMAccountingObjectUnit.Units
{
    /// <summary>
    /// Summary description for AMAccountingObjectUnit.
    /// </summary>    
    public sealed class AMAccountingObjectUnit
    {
        #region TAccountingObject
        #endregion
        #region TAccountingObjectList
        #endregion
        #region TAccountingObjectQuery
        #endregion
    }
}
