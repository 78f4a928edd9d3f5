/*
 * Lists the balance types (a balance kind, a balance, a balance list and a balance query) as
 * fields of a nested class; unlike the other units here it also imports the Variants namespace.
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
using Borland.Vcl.StdCtrls;
using Borland.Vcl.SysUtils;
using Borland.Vcl.Graphics;
using Borland.Vcl.ExtCtrls;
using Borland.Vcl.CheckLst;
using Borland.Vcl.Buttons;
using Borland.Vcl;
using Borland.Vcl.Mask;
using Borland.Vcl.Comctrls;
using Borland.Vcl.Grids;
using Borland.Vcl.Variants;

namespace AMBalanceUnit.Units
{
	public sealed class AMBalanceUnit
	{
		static AMBalanceUnit()
		{
			Initialize();
		}

		/// <summary>
		/// Holds four fields, one per balance type, each named after its own type.
		/// </summary>
		sealed class UnitTypes
		{
			public TBalanceKind
					TBalanceKind;
			public TBalance
					TBalance;
			public TBalanceList
					TBalanceList;
			public TBalanceQuery
					TBalanceQuery;
		};
		public static void Initialize()
		{
		}
	}
};
