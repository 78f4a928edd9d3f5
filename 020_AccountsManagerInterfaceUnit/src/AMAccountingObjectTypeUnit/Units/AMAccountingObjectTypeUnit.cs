/*
 * Names the accounting-object-type types (the single item, its list and its query) through fields
 * of a nested holder class, and calls an Initialize hook from the static constructor.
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

namespace AMAccountingObjectTypeUnit.Units
{
	public sealed class AMAccountingObjectTypeUnit
	{
		static AMAccountingObjectTypeUnit()
		{
			Initialize();
		}

		sealed class UnitTypes
		{
			public TAccountingObjectType
					TAccountingObjectType;
			public TAccountingObjectTypeList
					TAccountingObjectTypeList;
			public TAccountingObjectTypeQuery
					TAccountingObjectTypeQuery;
		};
		/// <summary>
		/// Has no statements, so calling it directly or through the static constructor leaves every
		/// type's state as it was.
		/// </summary>
		public static void Initialize()
		{
		}
	}
};
