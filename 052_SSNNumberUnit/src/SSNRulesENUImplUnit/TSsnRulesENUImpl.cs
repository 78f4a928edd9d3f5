namespace SSNRulesENUImplUnit
{
	using System;
	using System.Windows.Forms;
	using Borland.Delphi;
	using Borland.Delphi.System;
	using Borland.Vcl;
	using SSNNumberUnit;
	using CYVEVIADateUnit;
	/// <summary>
	/// Summary description for TSsnRulesENUImpl.
	/// </summary>
	public partial class TSsnRulesENUImpl : ISsnRules, System.IDisposable
	{
	}
}
