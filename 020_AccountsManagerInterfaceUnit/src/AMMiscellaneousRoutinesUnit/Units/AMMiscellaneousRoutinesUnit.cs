/*
 * Names the single miscellaneous-routines type through a nested holder class; the XML misc-data
 * unit imports this namespace.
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

namespace AMMiscellaneousRoutinesUnit.Units
{
	public sealed class AMMiscellaneousRoutinesUnit
	{
		/// <summary>
		/// An exception thrown from Initialize here would surface as a TypeInitializationException
		/// and leave the class unusable; the current empty body throws none.
		/// </summary>
		static AMMiscellaneousRoutinesUnit()
		{
			Initialize();
		}

		sealed class UnitTypes
		{
			public TMiscRoutines
					TMiscRoutines;
		};
		public static void Initialize()
		{
		}
	}
};
