/*
 * Lists the financial-year types (the year itself, its list and its query) as fields of a nested
 * holder class, with the same static-constructor-to-Initialize pattern as the other units.
 */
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

namespace AMFinancialYearUnit.Units
{
	public sealed class AMFinancialYearUnit
	{
		/// <summary>
		/// Runs once per application domain, on first access to a static member; because Initialize
		/// is empty, nothing observable happens.
		/// </summary>
		static AMFinancialYearUnit()
		{
			Initialize();
		}

		sealed class UnitTypes
		{
			public TFinancialYear
					TFinancialYear;
			public TFinancialYearList
					TFinancialYearList;
			public TFinancialYearQuery
					TFinancialYearQuery;
		};
		public static void Initialize()
		{
		}
	}
};
