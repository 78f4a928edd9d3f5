namespace SSNRulesDANImplUnit
{
	using System.Windows.Forms;
	using Borland.Delphi;
	using Borland.Delphi.System;
	using Borland.Vcl;
	using SSNNumberUnit;
	using CYVEVIADateUnit;
	/// <summary>
	/// Summary description for TSsnRulesDANImpl.
	/// </summary>
	public partial class TSsnRulesDANImpl : ISsnRules
	{
	}
}
