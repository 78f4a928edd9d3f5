/*
 * Names two base types, one for lists and one for items, through fields of a nested holder class;
 * the static constructor calls an Initialize method whose body is empty.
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

namespace AMBaseClassUnit.Units
{
	public sealed class AMBaseClassUnit
	{
		static AMBaseClassUnit()
		{
			Initialize();
		}

		/// <summary>
		/// Each field shares its type's name, which C# allows because the member and the type live
		/// in different declaration spaces.
		/// </summary>
		sealed class UnitTypes
		{
			public TBaseListClass
					TBaseListClass;
			public TBaseItemClass
					TBaseItemClass;
		};
		public static void Initialize()
		{
		}
	}
};
