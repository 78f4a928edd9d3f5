/*
 * Builds the OLE DB connection string that opens a Jet database. It takes the file name, password,
 * locale identifier and a flag for exclusive access.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Delphi;
using Borland.Delphi.System;
using AccountsManagerInterfaceUnit;
using AccountsManagerUnit;
using AMConstantsUnit;
using Borland.Vcl.SysUtils;
using Borland.Vcl.DateUtils;
using Borland.Vcl.Db;
using Borland.Vcl.Classes;

namespace AMDbUtilsUnit.Units
{
    /// <summary>
    /// Summary description for AMDbUtilsUnit.
    /// </summary>        
    public sealed class AMDbUtilsUnit
    {

        #region TDbUtils
        #endregion
        #region TRepairDbResult
        #endregion
        internal static string GetConnectionString(
            [In] string dbName,
            [In] string pwd,
            bool exclusiveAccess,
            uint aLCID)
        {
            // Each key=value pair ends with a semicolon, so further options can be appended
            // directly. aLCID is written in decimal, so 1033 gives "Locale Identifier=1033;".
            string result = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + dbName + ";"
            + "Locale Identifier=" + Borland.Vcl.Units.SysUtils.IntToStr(aLCID) + ";"
            + "Jet OLEDB:Engine Type=5;"
            + "Jet OLEDB:Database Password=" + pwd + ";";

            // Without this flag no Mode key is added, and the provider's default sharing mode
            // applies.
            if (exclusiveAccess)
            {
                result = result + "Mode=Share Exclusive;";
            }

            return result;
        }

    }


}
