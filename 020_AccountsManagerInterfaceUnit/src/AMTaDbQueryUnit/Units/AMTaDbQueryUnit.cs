using Borland.Vcl.Design.DesignIntf;
using Borland.Vcl.Design.DesignEditors;
using Borland.Vcl;
using System.Windows.Forms;
using Cyvevia.System;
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
using Borland.Vcl.DBCtrls;
using Borland.Vcl.Grids;
using Borland.Vcl.DBGrids;
using Borland.Vcl.DBCtrlsEh;
using Borland.Vcl.GridsEh;
using Borland.Vcl.DBGridEh;
using Borland.Vcl.TreeViewA;
using StorageAssembly.Common_CS;
using DataModelAssembly.Common_CS;
using Borland.Vcl.CheckListEh;
using Borland.Vcl.VirtualTrees;
using AmLocalisationAssembly.Common_CS;
using WizardAssembly.Common_CS;

namespace AMTaDbQueryUnit.Units
{
	/// <summary>
	/// Unit holder for the ITaDbQuery interface; the static constructor calls Initialize once, on
	/// first use of the class.
	/// </summary>
	public sealed class AMTaDbQueryUnit
	{
		static AMTaDbQueryUnit()
		{
			Initialize();
		}

		/// <summary>
		/// The single field only names ITaDbQuery; no value is stored in it here.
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
