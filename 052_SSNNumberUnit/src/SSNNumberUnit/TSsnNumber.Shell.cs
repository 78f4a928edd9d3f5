namespace SSNNumberUnit
{
	using System;
	using Borland.Delphi;
	using Borland.Delphi.System;
	using SSNRulesSVEImplUnit;
	using SSNRulesDANImplUnit;
	using SSNRulesNORImplUnit;
	using SSNRulesNLDImplUnit;
	using SSNRulesENUImplUnit;
	using Borland.Vcl;
	using CYVEVIADateUnit;
	/// <summary>
	/// Summary description for TSsnNumber.
	/// </summary>
	public partial class TSsnNumber : System.IDisposable
	{
	}
}
