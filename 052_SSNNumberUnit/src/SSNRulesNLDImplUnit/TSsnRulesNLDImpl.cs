namespace SSNRulesNLDImplUnit
{
	using System;
	using Borland.Delphi;
	using Borland.Delphi.System;
	using Borland.Vcl;
	using SSNNumberUnit;
	using CYVEVIADateUnit;
	
	/// <summary>
	/// Summary description for TSsnRulesNLDImpl.
	/// </summary>
	public partial class TSsnRulesNLDImpl : ISsnRules, System.IDisposable
	{
	}
}
