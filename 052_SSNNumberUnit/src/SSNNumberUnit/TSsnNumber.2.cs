namespace SSNNumberUnit
{
	using System;
	using Borland.Delphi;
	using Borland.Delphi.System;
	using SSNRulesSVEImplUnit;
	using SSNRulesFINImplUnit;
	using SSNRulesDANImplUnit;
	using SSNRulesNORImplUnit;
	using SSNRulesNLDImplUnit;
	using SSNRulesENUImplUnit;
	using Borland.Vcl;
	using SysUtils;
	using StdConvs;
	using EnvLangUnit;
	using CYVEVIAConvUnit;
	using SysConst;
	using CYVEVIAStringUnit;
	using MPDateScandinavianUnit;
	using DateUtils;
	using CYVEVIADateUnit;
	/// <summary>
	/// Summary description for TSsnNumber.
	/// </summary>
	public partial class TSsnNumber : System.IDisposable
	{
	}
}
