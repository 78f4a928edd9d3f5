/*
 * Lists the account, account-list and account-query types of the accounts manager interface, using
 * one field of each in a nested holder class, next to an empty Initialize hook.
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

namespace AMAccountUnit.Units
{
	public sealed class AMAccountUnit
	{
		/// <summary>
		/// The runtime calls this once, before the first use of any static member, so Initialize
		/// runs at most once from here.
		/// </summary>
		static AMAccountUnit()
		{
			Initialize();
		}

		sealed class UnitTypes
		{
			public TAccount
					TAccount;
			public TAccountList
					TAccountList;
			public TAccountQuery
					TAccountQuery;
		};
		public static void Initialize()
		{
		}
	}
};
