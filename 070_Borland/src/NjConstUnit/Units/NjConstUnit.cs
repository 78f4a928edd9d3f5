/*
 * Gathers shared constants for the bureau client code, plus two helpers that locate a checkout
 * directory. The constants cover registry and ini key names, customer-type codes, address and
 * phone kinds, result codes, character aliases and label texts. GetSpecialFolder resolves a
 * Windows shell folder, lets registry values override it, appends the checkout folder name and may
 * create the directory. FilePathInsideSpecialFolder calls it without creating anything and tests a
 * file path's prefix against the result. Initialize is an empty hook.
 */
using System;
using System.Runtime.InteropServices;

namespace NjConstUnit.Units
{

public static class NjConstUnit
{

#region Interface

	/// <summary>
	/// Version triple split across three fields; the major part needs UInt16 because its value does
	/// not fit in a byte, while the other two do.
	/// </summary>
	public const System.UInt16 cBureauServerMajorVersion = 2015;
	public const System.Byte cBureauServerMinorVersion = 2;
	public const System.Byte cBureauServerPatchVersion = 0;
	/// <summary>
	/// CheckedOutIdentName has the same text as MDS_CHECKED_OUT further down, so a value written
	/// under either name matches the other.
	/// </summary>
	public const string PersonDetailsChangedIdentName = "PersonDetailsChanged";
	public const string CheckedOutIdentName = "CheckedOut";
	/// <summary>
	/// Folder name that GetSpecialFolder appends under the resolved shell folder;
	/// FilePathInsideSpecialFolder goes through GetSpecialFolder, so it follows any change here.
	/// </summary>
	public const string CheckOutFolderName = "Utcheckade filer";
	public const string NjCheckOutZIPFile = "NjFiles.zip";
	/// <summary>
	/// Ini section and key names are plain strings, so their spelling must match what is stored in
	/// the file.
	/// </summary>
	public const string FilenameIniKey = "Filename";
	public const string Common_taxeesIniSection = "Common_taxees";
	public const string TaxOfflineFileKeyName = "TAXOFFLINEFILENAME";
	public const string TaxOnlineFileKeyName = "TAXONLINEFILENAME";
	public const string OffLineStatusKeyName = "OffLineStatus";
	public const string CommonTaxOfflineFileKeyName = "COMMONTAXOFFLINEFILENAME";
	public const string CommonTaxOnlineFileKeyName = "COMMONTAXONLINEFILENAME";
	public const string STigerSection = "KlientRegister";
	public const string SServerStateKey = "ServerState";
	/// <summary>
	/// SBureauPath ends with a backslash, so a subkey or value name can be appended directly.
	/// </summary>
	public const string SBureauPath = "SOFTWARE\\Renbenor Juridik\\Byrå\\";
	public const string SIsBureauUsedKey = "IsBureauUsed";
	public const string SShutOffIsBureauUsedKey = "ShutOffIsBureauUsed";
	public const string SShutOffIsBureauConnectedKey = "ShutOffIsBureauConnected";
	public const string cFunctionalityStateShowOperationStatusDialog = "ShowIKryss";
	public const string cFunctionalityStateShowNewByraForteckning = "ShowNewByraForteckning";
	/// <summary>
	/// Fixed GUIDs kept as braced text, so any comparison must use the same textual form.
	/// </summary>
	public const string NJAB_ADMINISTRATOR = "{D6CD0100-E2D0-11D2-881F-0060083117BF}";
	public const string CUST_NATURAL_PERSON = "{EB83C980-E37F-11D2-881F-0060083117BF}";
	public const string CUST_CORPORATION = "{EB83C981-E37F-11D2-881F-0060083117BF}";
	public const string CUST_PARTNERSHIP = "{EB83C982-E37F-11D2-881F-0060083117BF}";
	public const string CUST_ASSOCIATION = "{EB83C983-E37F-11D2-881F-0060083117BF}";
	public const string CUST_FOUNDATION = "{EB83C984-E37F-11D2-881F-0060083117BF}";
	public const string EmptyGuidStr = "{00000000-0000-0000-0000-000000000000}";
	/// <summary>
	/// Address kinds are negative codes; the phone kinds below reuse -1 and -2, so a code only
	/// means something once you know which list it came from.
	/// </summary>
	public const System.SByte cPostalAddress = -1;
	public const System.SByte cVisitAddress = -2;
	public const System.SByte cWorkPhone = -1;
	public const System.SByte cHomePhone = -2;
	public const System.SByte cFaxWork = -3;
	public const System.SByte cFaxHome = -4;
	public const System.SByte cMobilePhone = -5;
	public const System.SByte cPagerPhone = -6;
	/// <summary>
	/// Person types again use -1 and -2, overlapping the address and phone codes above.
	/// </summary>
	public const System.SByte ptNatural = -1;
	public const System.SByte ptJuridical = -2;
	/// <summary>
	/// CtDbUnknown and CtDbPrivatePersonSE share 0, so a 0 cannot tell them apart. The list then
	/// uses -1 to -6, 49 to 52 and a run from 9 to 48, mixing Byte and SByte, so the values do not
	/// form one ordered range.
	/// </summary>
	public const System.Byte CtDbUnknown = 0;
	public const System.Byte CtDbPrivatePersonSE = 0;
	public const System.SByte CtDbCorporation = -1;
	public const System.SByte CtDbPartnership = -2;
	public const System.SByte CtDbAssociation = -3;
	public const System.SByte CtDbFoundation = -4;
	public const System.SByte CtDbSole_proprietorship = -5;
	public const System.SByte CtDbLimitedPartnership = -6;
	public const System.Byte CtDbEnkeltBolag = 49;
	public const System.Byte CtDbRegistreratTrossamfund = 50;
	public const System.Byte CtDbBostadsrattsforening = 51;
	public const System.Byte CtDbKommunOrkommunalforbund = 52;
	public const System.Byte CtDbPrivatePersonNO = 9;
	public const System.Byte CtDbJointStockCompany = 10;
	public const System.Byte CtDbTradingCompany = 11;
	public const System.Byte CtDbSoleProprietorshipNo = 12;
	public const System.Byte CtDbFoundationOrEndowmentOrFund = 13;
	public const System.Byte CtDbLimitedPartnershipNo = 14;
	public const System.Byte CtDbVoluntaryAssociation = 15;
	public const System.Byte CtDbEconomicAssociation = 16;
	public const System.Byte CtDbGeneralPartnershipWithSharedResponsibility = 17;
	public const System.Byte CtDbPublicLimitedCompany = 18;
	public const System.Byte CtDbNorwegianRegisteredForeignCompany = 19;
	public const System.Byte CtDbResidentialCondominium = 20;
	public const System.Byte CtDbHousingCooperative = 21;
	public const System.Byte CtDbHousingAssociation = 22;
	public const System.Byte CtDbPublicEnterprise = 23;
	public const System.Byte CtDbOtherLegalPerson = 24;
	public const System.Byte CtPrivatpersonDK = 25;
	public const System.Byte CAktieselskabDK = 26;
	public const System.Byte CtAndelsboligforeningDK = 27;
	public const System.Byte CtAndelsmejeriDK = 28;
	public const System.Byte CtAndelsselskabDK = 29;
	public const System.Byte CtAndelsselskabMedBegraensetAnsvarDK = 30;
	public const System.Byte CtAndenForeningDK = 31;
	public const System.Byte CtAnpartsselskabDK = 32;
	public const System.Byte CptBrugsforeningDK = 33;
	public const System.Byte CptEnergiselskabDK = 34;
	public const System.Byte CtEnkeltmandsvirksomhedDK = 35;
	public const System.Byte CtErhvervsdrivendeFondDK = 36;
	public const System.Byte CtFilialDK = 37;
	public const System.Byte CtFondSelvejendeInstitutionDK = 38;
	public const System.Byte CtForeningMedBegraensetAnsvarDK = 39;
	public const System.Byte CtFrivilligForeningDK = 40;
	public const System.Byte CtInteressentskabDK = 41;
	public const System.Byte CtInvesteringsforeningDK = 42;
	public const System.Byte CtIvaerksaetterselskabDK = 43;
	public const System.Byte CtKommanditselskabDK = 44;
	public const System.Byte CtMedarbejderinvesteringsselskabDK = 45;
	public const System.Byte CtOffentligEjetVirksomhedDK = 46;
	public const System.Byte CtPartnerselskabDK = 47;
	public const System.Byte CtSelskabMedBegraensetAnsvarDK = 48;
	/// <summary>
	/// Several pairs are aliases with one value, such as AT and ATSYMBOL, STAR and MULTIPLY, DOT
	/// and PERIOD; each is a separate constant, so editing one leaves its twin unchanged.
	/// </summary>
	public const char BANG = '!';
	public const char AT = '@';
	public const char ATSYMBOL = '@';
	public const char HASH = '#';
	public const char DOLLAR = '$';
	public const char CIRCUMFLEX = '^';
	public const char AMPERSAND = '&';
	public const char STAR = '*';
	public const char MULTIPLY = '*';
	public const char LPAREN = '(';
	public const char RPAREN = ')';
	public const char LBRACE = '{';
	public const char RBRACE = '}';
	public const char LSQUARE = '[';
	public const char RSQUARE = ']';
	public const char LESSTHAN = '<';
	public const char LANGLE = '<';
	public const char GREATERTHAN = '>';
	public const char RANGLE = '>';
	public const char UNDERSCORE = '_';
	public const char BACKSLASH = '\\';
	public const char PIPE = '|';
	public const char DOT = '.';
	public const char PERIOD = '.';
	public const char COMMA = ',';
	public const char SEMICOLON = ';';
	public const char COLON = ':';
	public const char QUOTE = '\'';
	public const char TICK = '\'';
	public const char BACKQUOTE = '`';
	public const char TILDE = '~';
	public const char DQUOTE = '"';
	public const char DOUBLEQUOTE = '"';
	public const char DASH = '-';
	public const char MINUS = '-';
	public const char SLASH = '/';
	public const char DIVIDE = '/';
	public const char PLUS = '+';
	public const char TAB = '\t';
	public const char CR = '\r';
	public const char LF = '\n';
	/// <summary>
	/// ESC and NULLCHAR are control characters written as hex escapes; CRLF is the only string
	/// among these character constants.
	/// </summary>
	public const char ESC = '\x1b';
	public const char NULLCHAR = '\x00';
	public const string CRLF = "\r\n";
	public const char SPACE = ' ';
	public const char SPACEBAR = ' ';
	public const char EQUAL = '=';
	/// <summary>
	/// ZERO and ONE are numeric bytes, while STRING_ZERO, STRING_ONE, DB_TRUE and DB_FALSE are the
	/// characters '0' and '1', so DB_TRUE equals STRING_ONE, not ONE.
	/// </summary>
	public const System.Byte ZERO = 0;
	public const System.Byte ONE = 1;
	public const char STRING_ZERO = '0';
	public const char STRING_ONE = '1';
	public const char DB_TRUE = '1';
	public const char DB_FALSE = '0';
	/// <summary>
	/// NOT_USED and NOITEM share -1.
	/// </summary>
	public const System.SByte NOT_USED = -1;
	public const string DB_DATE_FORMAT = "d-mmm-yyyy";
	public const System.SByte NOITEM = -1;
	/// <summary>
	/// KEY_PERSON_ID has the same text as PARAM_PERSON_ID.
	/// </summary>
	public const string PARAM_ADMINISTRATOR_ID = "administrator_id";
	public const string PARAM_CUST_ID = "cust_id";
	public const string PARAM_PERIOD_ID = "period_id";
	public const string PARAM_PERSON_ID = "person_id";
	public const string PARAM_SERVICE_ID = "service_id";
	public const string PARAM_STAGE_ID = "stage_id";
	public const string PARAM_STATUS_ID = "status_id";
	public const string PARAM_TAXYEAR_ID = "taxyear_id";
	public const string PARAM_PERIOD_START_DATE = "period_start_date";
	public const string PARAM_PERIOD_STOP_DATE = "period_stop_date";
	public const string PARAM_NJ_SYSPROF_ID = "nj_sysprof_id";
	public const string PARAM_NO_CHANGE = "PARAM_NO_CHANGE";
	public const string KEY_PERSON_ID = "person_id";
	/// <summary>
	/// Several application texts are shortened forms that differ from their constant names, so
	/// refer to them by constant.
	/// </summary>
	public const string NjAppCompact = "Compact";
	public const string NjAppBokslut = "Bokslut";
	public const string NjAppRevision = "Rev32";
	public const string NjAppSkatt = "Skatt";
	public const string NjAppDokument = "Dokument";
	public const string NjAppBoutredning = "Boupp";
	public const string NjAppKoncern = "Koncern";
	public const string NjAppTA = "Transaktionsanalys";
	/// <summary>
	/// NO_ERRORS is -1, unlike ncSuccess, which is 0, so the two success markers are not
	/// interchangeable.
	/// </summary>
	public const System.SByte NO_ERRORS = -1;
	public const System.Byte uf_Use_adb_media = 1;
	public const System.Byte uf_Taxreturn_type_id = 2;
	public const System.Byte uf_Respite_date = 16;
	/// <summary>
	/// Upper bound on customers in one respite request; it is a UInt16 because 5000 exceeds a byte.
	/// </summary>
	public const System.UInt16 MAX_CUSTS_IN_A_RESPITEREQUEST = 5000;
	public const string DefaultCountry = "SVERIGE";
	public const System.Byte DEFAULT_TAXYEAR_ID = 0;
	/// <summary>
	/// Product levels rise numerically from 0 to 2, so an ordered comparison ranks them.
	/// </summary>
	public const System.Byte PRODUCT_LEVEL_LIGHT = 0;
	public const System.Byte PRODUCT_LEVEL_BASE = 1;
	public const System.Byte PRODUCT_LEVEL_FULL = 2;
	/// <summary>
	/// NOT_STARTED_STATUS_ID is an alias with the same text as EJ_PABORJAD_STATUS_ID, while
	/// STARTED_STATUS_ID holds a different key.
	/// </summary>
	public const string PRODUCT_LEVEL = "PRODUCT_LEVEL";
	public const string SKATT_SERVICE_ID = "SKATT_SERVICE_ID";
	public const string DEKLARATION_STAGE_ID = "DEKLARATION_STAGE_ID";
	public const string PLANWISE_RESPITE_TYPE_ID = "PLANWISE_RESPITE_TYPE_ID";
	public const string INDIVIDUAL_RESPITE_TYPE_ID = "INDIVIDUAL_RESPITE_TYPE_ID";
	public const string NORMAL_RESPITE_TYPE_ID = "NORMAL_RESPITE_TYPE_ID";
	public const string EJ_PABORJAD_STATUS_ID = "EJ_PABORJAD_STATUS_ID";
	public const string NOT_STARTED_STATUS_ID = "EJ_PABORJAD_STATUS_ID";
	public const string STARTED_STATUS_ID = "PABORJAD_STATUS_ID";
	public const System.UInt16 SWEDISH = 1053;
	public const string BACKDOOR_USER_ID = "BEMPA";
	public const string BACKDOOR_USER_SIGN = "BEMPA";
	public const string SERVERNAME = "NJSRV020.EXE";
	public const System.Int32 UNREGISTEREDSERVER = -2147221164;
	/// <summary>
	/// ncSuccess is 0 and every failure code is negative, from -1 to -10, so any value below zero
	/// can be treated as a failure.
	/// </summary>
	public const System.Byte ncSuccess = 0;
	public const System.SByte ncFailed = -1;
	public const System.SByte ncExist = -2;
	public const System.SByte ncNotExist = -3;
	public const System.SByte ncMissingAdministrator = -4;
	public const System.SByte ncServiceStageExistThisTaxYear = -5;
	public const System.SByte ncRespiteRequestedThisTaxYear = -6;
	public const System.SByte ncRespiteRequestedAndTaxYearDiffer = -7;
	public const System.SByte ncWrongVersion = -8;
	public const System.SByte ncTargetDbConnectionError = -9;
	public const System.SByte ncSourceDbConnectionError = -10;
	/// <summary>
	/// Private window message number 1025 is one above the Windows WM_USER base of 1024, which
	/// places it in the range set aside for an application's own messages.
	/// </summary>
	public const System.UInt16 WM_REFRESHKLIENTLIST = 1025;
	/// <summary>
	/// Name-order choices 0 and 1 with their separator characters; NAMESPACE is a space character
	/// and has nothing to do with C# namespaces.
	/// </summary>
	public const System.Byte FIRSTNAME_LASTNAME = 0;
	public const System.Byte LASTNAME_FIRSTNAME = 1;
	public const char NAMESEPARATOR = ',';
	public const char NAMESPACE = ' ';
	public const System.SByte CUST_LIST_PACKETRECORDS = -1;
	public const System.Byte NO_DATE = 0;
	/// <summary>
	/// User-facing label and print-choice texts in Swedish; any code that matches on them breaks if
	/// the wording changes.
	/// </summary>
	public const string Label40 = "40 mm";
	public const string Label60 = "60 mm";
	public const string NoHeadline = "Pärmetikett utan överskrift";
	public const string FirstAkt = "Pärmetikett Grundakt";
	public const string SecondAkt = "Pärmetikett Årsakt";
	public const string AdressLabels = "Adressetiketter";
	public const string NormalPrint = "Vanlig utskrift";
	public const string NoChoise = "<Inget val>";
	public const string DEFAULT_CUSTGRID_SORTFIELD = "CUST_NUMBER";
	/// <summary>
	/// The nine characters Windows forbids in file and folder names; the backslash and the double
	/// quote are escaped in the literal.
	/// </summary>
	public const string InvalidCharactersInFolderNames = "\\/:*?\"<>|";
	/// <summary>
	/// MDS_TRUE is the capitalised word True, so comparisons against it must agree on case.
	/// </summary>
	public const string MDS_CHECKED_OUT = "CheckedOut";
	public const string MDS_CHECKED_OUT_TIME = "CheckedOutTime";
	public const string MDS_SIGNATURE = "Handläggare";
	public const string MDS_ROOT_CRC = "RootCrc";
	public const string MDS_TRUE = "True";
	public const string AttachmentFolderName = "Handlingar";

	/// <summary>
	/// Unicode entry point that turns an item identifier list into a file-system path; the caller's
	/// StringBuilder capacity bounds the text written.
	/// </summary>
	[DllImport("shell32.dll", EntryPoint="SHGetPathFromIDListW", CharSet=CharSet.Unicode)]
	internal static extern int SHGetPathFromIDList (
		System.IntPtr pIDL,
		System.Text.StringBuilder strPath
	);

	/// <summary>
	/// Resolves a shell folder by its numeric identifier, lets registry values override the path,
	/// then appends CheckOutFolderName, creating the directory tree when CreateFolder is true. The
	/// result always ends with a path delimiter; for example, a shell path C:\Docs becomes
	/// C:\Docs\Utcheckade filer\.
	/// </summary>
	public static string GetSpecialFolder(
		int Folder = 0,
		bool CreateFolder = true
		)
	{
		Borland.Vcl.TRegIniFile RegIniFile;
		System.Text.StringBuilder strPath;
		string Result;
		System.IntPtr id = default(System.IntPtr);
		// Asks the shell for the folder's item identifier list; id starts at zero and is filled in
		// by reference.
		Borland.Vcl.Units.ShlObj.SHGetSpecialFolderLocation (System.IntPtr.Zero, Folder, ref id);
		// A 260-character buffer receives the path; this shell result is only the fallback for the
		// registry reads below.
		strPath = new System.Text.StringBuilder(260);
		SHGetPathFromIDList(id, strPath);
		Result = strPath.ToString();
		RegIniFile = new Borland.Vcl.TRegIniFile("Software\\Renbenor Juridik", 131097u);
		try {
			// The first read uses the registry object's default root. A value named by the folder
			// number, such as "5" for folder 5, replaces the shell path; otherwise the shell path
			// comes back as the default.
			Result = RegIniFile.ReadString("SpecialFolders",Borland.Vcl.Units.SysUtils.IntToStr(Folder), Result);
			// Switches to a second root key and reopens the same path without creating it, then
			// reads again with the current result as the default, so a value found here wins over
			// both earlier ones.
			RegIniFile.RootKey = Borland.Vcl.THandleHelper.op_Implicit(2147483650u);
			RegIniFile.OpenKey("Software\\Renbenor Juridik", false);
			Result = RegIniFile.ReadString("SpecialFolders",Borland.Vcl.Units.SysUtils.IntToStr(Folder), Result);
		}
		finally {
			// Frees the registry object even when a read throws.
			RegIniFile.Free();
		}
		// Adds a delimiter only if one is missing before appending the folder name, so C:\Docs and
		// C:\Docs\ both give C:\Docs\Utcheckade filer.
		Result = Borland.Vcl.Units.SysUtils.IncludeTrailingPathDelimiter(Result)+CheckOutFolderName;
		// FilePathInsideSpecialFolder passes false here, so a mere path test creates no directory.
		if (CreateFolder)
		{
			Borland.Vcl.Units.SysUtils.ForceDirectories(Result);
		}
		// The trailing delimiter stops a sibling such as C:\Docs\Utcheckade filer2\x from passing
		// the prefix test in FilePathInsideSpecialFolder.
		Result = Borland.Vcl.Units.SysUtils.IncludeTrailingPathDelimiter(Result);
		return Result;
	}
	public static bool FilePathInsideSpecialFolder(
		string FileName,
		int Folder = 0
		)
	{
		bool Result;
		string SpecialFolder;
		string FilePrefix;
		SpecialFolder = GetSpecialFolder(Folder, false);
		// The prefix length is capped by FileName's own length, so Substring never reads past its
		// end.
		FilePrefix = FileName == null ? "" : FileName.Substring(0, System.Math.Min(FileName.Length, SpecialFolder == null ? 0 : SpecialFolder.Length));
		// AnsiCompareText ignores case, so drive letters and folder names in any casing still
		// match.
		Result = Borland.Vcl.Units.SysUtils.AnsiCompareText(FilePrefix, SpecialFolder) == 0;
		return Result;
	}
#endregion

/// <summary>
/// Does nothing; the constants need no setup and the helpers keep no state.
/// </summary>
public static void Initialize()
{
}
} /* class NjConstUnit */
} /* Namespace */
