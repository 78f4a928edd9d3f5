/*
 * Holds the command-line switch strings and manages the single shared parameters instance. The
 * static constructor runs Initialization, which clears both Windows-user-name flags and leaves the
 * instance null. Finalization frees whatever instance is held at that point.
 */
using System.Xml.Serialization;
using Borland.Delphi;
using Borland.Delphi.System;
using CommandLineParametersUnit;
using Borland.Vcl.Contnrs;
using Borland.Vcl.StrUtils;
using Borland.Vcl.SysUtils;
namespace TigerCommandLineParametersUnit
{
	public partial class TTigerCommandLineParameters : TCommandLineParameters
	{
	}
}
namespace TigerCommandLineParametersUnit.Units
{
	public sealed class TigerCommandLineParametersUnit
	{
		public const string Param_DbUserName = "/U";
		public const string Param_UserName = "";
		public const string Param_UserPassword = "/P";
		public const string Param_Respite_Id = "/R_R_ID";
		public const string Param_Respite_Form = "/RESPITE";
		/// <summary>
		/// Unlike most switches, this one and Param_Document_Id start with "/#" and include a
		/// trailing "=" in the constant itself.
		/// </summary>
		public const string Param_Admin_Id = "/#AI=";
		public const string Param_Klient_Id = "/C";
		public const string Param_Period_Id = "/PE";
		public const string Param_Service_Id = "/SE";
		public const string Param_Stage_Id = "/ST";
		public const string Param_Document_Id = "/#DI=";
		public const string Param_FolderPath = "/NF";
		public const string Param_FilePath = "/D";
		public const string Param_SessionId = "/_SessionId";
		public const string Param_WinKlientConversion = "/WINKLIENT";
		public const string Param_StartTransferWizard = "/njserver_transferwizard";
		public const string Param_StartFileImport = "/fileimport";
		public const string Param_AppConnectionStart = "/AppConnectionStart";
		public const string Param_StartInBackground = "/_StartInBackground";
		static TigerCommandLineParametersUnit()
		{
			Initialization();
		}
		public static void Finalization()
		{
			// Copying the typed static field into a local lets it pass through FreeAndNil's ref
			// object parameter. The as-cast of the nulled local then stores null back into the
			// field.
			object instance = TTigerCommandLineParameters.Finstance;
			Borland.Vcl.Units.SysUtils.FreeAndNil(ref instance);
			TTigerCommandLineParameters.Finstance = instance as TTigerCommandLineParameters;
		}
		public static void Initialization()
		{
			TTigerCommandLineParameters.fIsUsingWindowsUserName = false;
			TTigerCommandLineParameters.fHasSetIsUsingWindowsUserName = false;
			// Nothing is created at load time, so Finstance stays null until some other code
			// assigns it.
			TTigerCommandLineParameters.Finstance = null;
		}
	}
}
