namespace SSNRulesDANImplUnit
{
	using SsnConst;
	using System.Windows.Forms;
	using Borland.Delphi;
	using Borland.Delphi.System;
	using Borland.Vcl;
	using SSNNumberUnit;
	using CYVEVIAStringUnit;
	using StdConvs;
	using SysConst;
	using SysUtils;
	using DateUtils;
	using CYVEVIADateUnit;
	/// <summary>
	/// Summary description for TSsnRulesDANImpl.
	/// </summary>
	public partial class TSsnRulesDANImpl : ISsnRules
	{
	}
}
