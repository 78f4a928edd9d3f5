/*
 * Sets a database option on TAccountsDatabase when this unit's class is first touched: the static
 * constructor calls Initialize, which turns OptimizedCompacting off. The nested holder class also
 * names TAccountsDatabase and TDataRecordExtensions.
 */
using AMAccountingObjectUnit.Units;
using AMSQLUnit.Units;
using AMMiscellaneousRoutinesUnit.Units;
using Borland.Vcl.Design.DesignIntf;
using Borland.Vcl.Design.DesignEditors;
using Borland.Vcl;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Delphi.Classes;
using Borland.Delphi.Forms;
using Borland.Delphi.Windows;
using Borland.Delphi.Data;
using Borland.Vcl.Classes;
using Borland.Vcl.Db;
using Borland.Vcl.Controls;
using Borland.Vcl.SysUtils;
using Borland.Vcl.Graphics;
using Borland.Vcl.StdCtrls;
using Borland.Vcl.ExtCtrls;
using Borland.Vcl.CheckLst;
using Borland.Vcl.Buttons;
using Borland.Vcl;
using Borland.Vcl.Mask;
using Borland.Vcl.Comctrls;
using Borland.Vcl.Grids;
using Borland.Vcl.DBTables;


namespace AccountsDbUnit.Units
{
	public sealed class AccountsDbUnit
    {
        static AccountsDbUnit()
        {
            Initialize();
        }

        sealed class UnitTypes
        {
            public TAccountsDatabase
                    TAccountsDatabase;
            public TDataRecordExtensions
                    TDataRecordExtensions;
        };
        public static void Initialize()
        {
            // This is a static member of TAccountsDatabase, so the value is shared state rather
            // than per instance. A later call to Initialize resets it to false even if other code
            // set it to true in between.
            TAccountsDatabase.OptimizedCompacting = false;
        }
    }
}
