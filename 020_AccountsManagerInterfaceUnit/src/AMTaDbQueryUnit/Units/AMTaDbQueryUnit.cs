/*
 * Names the ITaDbQuery type through a field of a nested holder class; unlike the other units it
 * lists no item or list type.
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

namespace AMTaDbQueryUnit.Units
{
	public sealed class AMTaDbQueryUnit
	{
		static AMTaDbQueryUnit()
		{
			Initialize();
		}

		/// <summary>
		/// This class is private to the outer class, so the field below cannot be reached from
		/// other units.
		/// </summary>
		sealed class UnitTypes
		{
			public ITaDbQuery
					ITaDbQuery;
		};
		public static void Initialize()
		{
		}
	}
};
