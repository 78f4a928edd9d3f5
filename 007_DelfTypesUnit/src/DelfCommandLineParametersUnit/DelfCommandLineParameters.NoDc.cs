/*
 * Turns the /V and /SF command-line parameters into read-only properties by way of the inherited
 * GetParameter. LaunchedByViper is the boolean that GetParameter returns for /V. ViperDocument and
 * StartForm hold the upper-cased values of /V and /SF. GetInstance lazily builds one shared
 * instance with a null command list and keeps it in FInstance.
 */
using Borland.Delphi;
using Borland.Vcl;
using CommandLineParametersUnit;
using System.ComponentModel;
using static Borland.Vcl.Units.SysUtils;

namespace DelfCommandLineParametersUnit
{
	[TUnitName("DelfCommandLineParametersUnit")]
	public class TDelfCommandLineParameters : TCommandLineParameters
	{
		internal static TDelfCommandLineParameters FInstance;
		internal bool GetLaunchedByViper()
		{
			bool resultField;
			string dummy = null;
			resultField = GetParameter("/V", ref dummy, true, "");
			return resultField;
		}

		internal string GetViperDocument()
		{
			string resultField;
			string s = null;
			GetParameter("/V", ref s, true, "");
			// Upper-casing makes a value of abc come back as ABC, so later comparisons don't
			// depend on how it was typed.
			resultField = UpperCase(s);
			return resultField;
		}

		internal string GetStartForm()
		{
			string resultField;
			string s = null;
			GetParameter("/SF", ref s, true, "");
			resultField = UpperCase(s);
			return resultField;
		}

		[Browsable(false)]
		public bool LaunchedByViper => this.GetLaunchedByViper();

		[Browsable(false)]
		public string ViperDocument => this.GetViperDocument();

		[Browsable(false)]
		public string StartForm => this.GetStartForm();

		public static TDelfCommandLineParameters GetInstance()
		{
			TDelfCommandLineParameters resultField;
			// Only the first call constructs the object; every later call returns the same
			// FInstance.
			if (FInstance == null)
				FInstance = new TDelfCommandLineParameters(null);
			resultField = FInstance;
			return resultField;
		}

		public TDelfCommandLineParameters(TStrings aCmds) : base(aCmds)
		{
		}
	}
}
