namespace SSNRulesNORImplUnit
{
	using Borland.Delphi;
	using Borland.Delphi.System;
	using Borland.Vcl;
	using SSNNumberUnit;
	using CYVEVIADateUnit;
	
	/// <summary>
	/// Summary description for TSsnRulesNORImpl.
	/// </summary>
	public partial class TSsnRulesNORImpl : ISsnRules
	{
	}
}
