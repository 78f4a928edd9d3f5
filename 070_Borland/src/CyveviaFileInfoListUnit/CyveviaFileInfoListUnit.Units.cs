using System.Xml.Serialization;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl.Graphics;
using Borland.Vcl.Contnrs;
using Borland.Vcl.SysUtils;
using Borland.Vcl.Controls;
using Borland.Vcl.Forms;
namespace CyveviaFileInfoListUnit
{
#if FILE_INFO_REPEAT // empty repeats of TCyveviaFileInfo.cs, CyveviaFileInfoListUnit.cs (TCyveviaFileInfoQueryArgs), TCyveviaFileInfoList.cs
	public class TCyveviaFileInfo : TObject
	{
	}
	
	public class TCyveviaFileInfoQueryArgs : TCyveviaFileInfoQueryArgsBase
	{
	}
	
	public class TCyveviaFileInfoList : TObject
	{
	}
#endif
}
namespace CyveviaFileInfoListUnit.Units
{
	public sealed class CyveviaFileInfoListUnit
	{
		/// <summary>
		/// In Delphi format strings "mm" after a day or year part means month, not minute, so this
		/// reads year-month-day, e.g. 2024-03-15.
		/// </summary>
		public const string cCyveviaFileDateFormat = "yyyy-mm-dd";
	}
}
