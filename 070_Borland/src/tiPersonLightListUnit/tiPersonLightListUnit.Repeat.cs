/*
 * Declares a light person class on TtiPersonBase and a list class for it on TtiPersonBaseList. The
 * person class is partial and neither class declares members in this file.
 */
using System.Xml.Serialization;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl.Dbgrids;
using Borland.Vcl.Imglist;
using Borland.Vcl.Controls;
using Borland.Vcl.Comctrls;
using Borland.Vcl.Forms;
using Borland.Vcl.Graphics;
using Borland.Vcl.Buttons;
using Borland.Vcl.Db;
using Borland.Vcl.Menus;
using Borland.Vcl.Dialogs;
using Borland.Vcl.Mask;
using Borland.Vcl.Stdctrls;
using Borland.Vcl.Extctrls;
using Borland.Vcl.FilCtrl;
using Borland.Vcl.Grids;
using Borland.Vcl.Toolwin;
namespace tiPersonLightListUnit
{
	public partial class TtiPersonLight : TtiPersonBase
	{
	}
	public class TtiPersonLightList : TtiPersonBaseList
	{
	}
}
