namespace SSNRulesNORImplUnit
{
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
	using DB;
	using SsnConst;
	
	/// <summary>
	/// Summary description for TSsnRulesNORImpl.
	/// </summary>
	public partial class TSsnRulesNORImpl : ISsnRules
	{
	}
}
