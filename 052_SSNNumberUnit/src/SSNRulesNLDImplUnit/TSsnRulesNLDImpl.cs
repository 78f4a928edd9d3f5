namespace SSNRulesNLDImplUnit
{
	using System;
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
	using SsnConst;
	
	/// <summary>
	/// Summary description for TSsnRulesNLDImpl.
	/// </summary>
	public partial class TSsnRulesNLDImpl : ISsnRules, System.IDisposable
	{
	}
}
