namespace SsnGeneratorSVEUnit
{
	using SsnConst;
	using System.Windows.Forms;
	using Borland.Delphi;
	using Borland.Delphi.System;
	using Borland.Vcl;
	using CYVEVIAStringUnit;
	using StdConvs;
	using SysConst;
	using SysUtils;
	using DateUtils;
	using CYVEVIADateUnit;
	/// <summary>
	/// Summary description for TSSNGenerator.
	/// </summary>
	public class TSSNGeneratorSVE
	{
	}
}
