/*
 * Loads the license state for an application by running an external license-manager launcher. The
 * launcher writes an XML certificate to a temp file, and this code parses that file into fields
 * that the overridden getters of the base customer-info class return. The constructor calls
 * Reload, which clears the modules and the case limiter and then calls GetCertificateInfo; after
 * that, the customer name and nine info strings are read from a registry section. Subclasses must
 * supply AddValidModuleCodes and HandleOldCertificate, and may take over parsing through
 * CustomCertificateParsing. Flags for network, ASP and license-manager links come from a master
 * ini file named after the base id.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using CyveviaSystemUtils;
using CYVEVIASettingsUnit;
using CyveviaSystemTypes;
using CYVEVIADateUnit;
using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Delphi;


namespace CustomerInfo2011Unit
{
  [TUnitName("CustomerInfo2011Unit")]
  public abstract partial class TCustomerInfo2011 : CustomerInfoUnit.TCustomerInfo, System.IDisposable
  {
    internal const string cMinimumLicenseManagerVersion = "2.0.11.3";

		/// <summary>
		/// Holds the customer name and nine info strings, slots 0 to 8. ReadCustomerInfo fills it
		/// at construction and WriteCustomerInfo saves it back to the registry.
		/// </summary>
		internal TCustomerInfoRecord FCustomerInfoRecord;
		internal int FDaysWithLicenseEndingMessage;
		internal bool FAllowNetwork;
		internal string FLicenseManagerAdditionalParams;
		internal CaseLimiterUnit.TCaseLimiter FCaseLimiter;
		internal string FCompanyAppDataFolder;
		internal string FCertificateCustomerInfo_Section;
		internal string FCustomerDataUpdate_Section;
		/// <summary>
		/// Stays zero unless GetCertificateInfo finds the license, plus its extended days, already
		/// expired. It then holds the stored "FirstTime" date, or today's date when none is stored.
		/// </summary>
		internal TDateTime FExceptionPeriodStartDate;

		protected internal string FId;

		protected internal bool FActivated;

		protected internal int FMaxUsersCount;

		protected internal int FMaxCasesCount;

		protected internal TDateTime FExperiationDate;

		protected internal string FUserEmail;

		protected internal string FUserFirstName;

		protected internal string FUserLastName;

		protected internal string FBaseId;

		/// <summary>
		/// Owns the module entries parsed from the certificate. Reload clears it, the default
		/// parsing branch fills it, and AddOnActive scans it.
		/// </summary>
		protected internal TObjectList FModuleInfo;

		protected internal string FMaterialNum;

		protected internal int FExtendedExpireDays;

		protected internal string FApplicationName;

		protected internal bool Disposed_;

		/// <summary>
		/// Called only when the launcher's certificate reports the license as not activated. When
		/// it returns true, its values are copied into the fields, but the expiration date is set
		/// to today instead of the returned date.
		/// </summary>
		protected internal abstract bool HandleOldCertificate(ref string CustomerNumber, ref bool Activated, [TDate] ref TDateTime ExperiationDate, ref int MaxUsersCount, ref int MaxCasesCount);

		/// <summary>
		/// OpenKey with true creates the section if it is missing. If the key cannot be opened at
		/// all, nothing is written and no error is raised.
		/// </summary>
		internal void WriteCustomerInfo()
		{
			int iInfo;

			TRegistry Registry = new TRegistry();
			try {
				if (Registry.OpenKey(FCertificateCustomerInfo_Section, true)) {
					try {
						Registry.WriteString("Name", FCustomerInfoRecord.Name);
						iInfo = 0;
						// Runs for iInfo 0 through 8, which writes nine values named Info0 to
						// Info8. This matches the 0..8 range accepted by GetInfo and SetInfo.
						do {
							Registry.WriteString("Info" + SysUtils.IntToStr(iInfo), FCustomerInfoRecord.Info[iInfo]);
							iInfo += 1;
						} while (iInfo != 9);
					}
					finally {
						Registry.CloseKey();
					}
				}
			}
			finally {
				Registry.Free();
			}

		}

		/// <summary>
		/// Opens the section without creating it. Any value that is absent leaves the matching slot
		/// as it was after __Initialize__ or an earlier read.
		/// </summary>
		internal void ReadCustomerInfo()
		{
			int iInfo;

			TRegistry Registry = new TRegistry((uint)131097);
			try {
				if (Registry.OpenKey(FCertificateCustomerInfo_Section, false)) {
					try {
						if (Registry.ValueExists("Name")) {
							FCustomerInfoRecord.Name = Registry.ReadString("Name");
						}
						iInfo = 0;
						do {
							if (Registry.ValueExists("Info" + SysUtils.IntToStr(iInfo))) {
								FCustomerInfoRecord.Info[iInfo] = Registry.ReadString("Info" + SysUtils.IntToStr(iInfo));
							}
							iInfo += 1;
						} while (iInfo != 9);
					}
					finally {
						Registry.CloseKey();
					}
				}
			}
			finally {
				Registry.Free();
			}
		}

		/// <summary>
		/// The master ini, located by FindMasterIniFile, takes priority. Its Licence/Path value has
		/// environment variables expanded and gets a trailing delimiter. The registry ProgPath
		/// value is read only when the ini has no such entry. If neither source has a path, the
		/// result is empty, and callers then use a bare launcher file name.
		/// </summary>
		internal string GetLicenseManagerPath()
		{
			TIniFile Ini;

			bool bPathFound = false;
			// Path to executables. This is always where the traffic program lies
			string sModulePath = TFileUtils.GetModulePath();
			// Get the path to the neccessary ini-file
			string sIniFileName = CYVEVIASettingsUnit.TMEPSettings.FindMasterIniFile(CYVEVIASettingsUnit.TMEPSettings.CMasterIni, sModulePath, FBaseId);
      Ini = new TIniFile(sIniFileName);
			string Result = "";
			try {
				// Get the path to the license manager.
				bPathFound = Ini.ValueExists("Licence", "Path");
				if (bPathFound) {
					Result = Ini.ReadString("Licence", "Path", sModulePath);
          TFileUtils.ExpandEnvironmentVariable(ref Result);
          Result = SysUtils.IncludeTrailingPathDelimiter(Result);
				}
			}
			finally {
				Ini.Free();
			}

			// Registry fallback, reached only when the ini has no Licence/Path value.
			if (!(bPathFound)) {
				TRegistry Registry = new TRegistry(131097);
				try {
					Registry.RootKey = THandleHelper.op_Implicit(0x80000002u);
					if (Registry.OpenKeyReadOnly("Software\\Renbenor Juridik\\Licensmanager lokal")) {
						try {
							if (Registry.ValueExists("ProgPath")) {
								Result = SysUtils.IncludeTrailingPathDelimiter(Registry.ReadString("ProgPath"));
							}
						}
						finally {
							Registry.CloseKey();
						}
					}
				}
				finally {
					Registry.Free();
				}
			}

			return Result;
		}

		/// <summary>
		/// An explicit IsNetworkActive entry in the master ini decides the result. Without it,
		/// network is allowed unless MaxUsersCount is exactly 1; for example, 0 or 5 users gives
		/// true and 1 gives false.
		/// </summary>
		internal bool GetAllowNetwork()
		{
			bool Result;
			TIniFile Master;

			// This path is built directly from the module folder and base id, unlike
			// GetLicenseManagerPath, which looks the file up through FindMasterIniFile.
			Master = new TIniFile(TFileUtils.GetModulePath() + FBaseId + "Master.ini");
			try {
				if (Master.ValueExists("Common", "IsNetworkActive")) {
					Result = Master.ReadBool("Common", "IsNetworkActive", true);
				}
				else {
					Result = !(MaxUsersCount == 1);
				}
			}
			finally {
				Master.Free();
			}

			return Result;
		}

		internal void CheckLicenseManagerVersion()
		{

			string sLMPath = this.GetLicenseManagerPath() + "LicenceManagerLauncher.exe";
		}

		/// <summary>
		/// Asks the subclass for module codes and runs the launcher so it writes the certificate
		/// XML to a temp file. It then reads activation state, customer, user, limits and modules
		/// from that file and finally updates the warning-period start date in the app settings. A
		/// missing launcher, or a non-zero exit code, raises an exception.
		/// </summary>
		protected internal virtual void GetCertificateInfo()
		{
			TStringList ModuleCodes = new TStringList();
			// Gets the information about activated modules from the inherited object.
			AddValidModuleCodes(ModuleCodes);

			// Variables used during parsing

			TCyveviaDate exDate;
int i, j;
bool tBool = false;
TDateTime tDateTime = default(TDateTime);
string tString = null;
int tInt1 = 0, tInt2 = 0;
string sValue;
			_PROCESS_INFORMATION PI = default(_PROCESS_INFORMATION);
			uint ExitCode;
			string TempFileName = TFileUtils.GetTempFileName(true, "");
			IXMLDocument Doc;
			IXMLNode Node, Parent, Child;

			// Create the command line used to make the license manager create the certificate file.
			// This file will be read and parsed.
			string CmdLine = "\"" + GetLicenseManagerPath() + "LicenceManagerLauncher.exe" +
										 "\"" +
										 " -getLicenseInformation:\"" + TempFileName + "\" " +
										 FMaterialNum + "," + ModuleCodes.CommaText +
										 " -productNumbers:" + FMaterialNum +
										 " -moduleNumbers:" + ModuleCodes.CommaText;

			string aPath = GetLicenseManagerPath();
			if (SysUtils.FileExists(aPath + "LicenceManagerLauncher.exe")) {
				FsLibExe.TExternalProcess.Execute(CmdLine, GetLicenseManagerPath(), ref PI);
				// Waits at most 60000 ms, which is 60 seconds, for the launcher before reading its
				// exit code.
				Windows.WaitForSingleObject(PI.hProcess, 60000);
				Windows.GetExitCodeProcess(PI.hProcess, out ExitCode);
			}
			else {
				ExitCode = 1;
				CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.InformationMsg, 1103, Licensestrings.Units.Licensestrings.sLicenseManagerNotInstalled, SysUtils.Format(Licensestrings.Units.Licensestrings.sLicenseManagerNotInstalledAction, new object[] {
					aPath
				}), "");
				throw new System.Exception(Licensestrings.Units.Licensestrings.sLicenseManagerNotInstalled);
			}

			// Start reading the file

			Doc = new TXMLDocument(null);
			// Only exit code 0 leads to loading the XML. Any other code marks the license as not
			// activated and raises an exception that includes the code.
			if (ExitCode == 0) {

				Doc.SetOptions(0);
				Doc.LoadFromFile(TempFileName);
				FActivated = OleVariantHelper.op_Implicit(Doc.GetDocumentElement().GetAttribute("activated"));
			}
			else {
				FActivated = false;
				throw new System.Exception(SysUtils.Format(Licensestrings.Units.Licensestrings.sLicenseManagerReturnCodeError, new object[] {
					SysUtils.IntToStr(ExitCode)
				}));
			}

			FAllowNetwork = GetAllowNetwork();

			if (FActivated) {

				// Read the parameters from certificate
				if (!(CustomCertificateParsing(Doc))) {
					Node = Doc.GetDocumentElement().GetChildNodes().FindNode("application");

					FId = OleVariantHelper.op_Implicit(Doc.GetDocumentElement().GetAttribute("customerNumber"));
					FApplicationName = OleVariantHelper.op_Implicit(Node.GetAttribute("applicationName"));
					FUserEmail = OleVariantHelper.op_Implicit(Doc.GetDocumentElement().GetAttribute("userEmail"));
					FUserFirstName = OleVariantHelper.op_Implicit(Doc.GetDocumentElement().GetAttribute("userFirstName"));
					FUserLastName = OleVariantHelper.op_Implicit(Doc.GetDocumentElement().GetAttribute("userLastName"));
					tString = OleVariantHelper.op_Implicit(Node.GetAttribute("experiationDate"));
					// The certificate's expiration date is written in ISO 8601 form, so it is
					// parsed with the ISO converter.
					FExperiationDate = CertificateRightsXml.Units.CertificateRightsXml.ISO8601StrToDateTime(tString);

					FMaxUsersCount = OleVariantHelper.op_Implicit(Node.GetAttribute("maxUserCount"));
					FMaxCasesCount = OleVariantHelper.op_Implicit(Node.GetAttribute("maxCasesCount"));

					Parent = Node.GetChildNodes().FindNode("modules");
					if (Parent != null && Parent.GetChildNodes().GetCount() > 0) {
						// Only child elements whose local name is exactly "module" are used; other
						// elements are skipped. The comparison is case-sensitive.
						for (i = 0, j = Parent.GetChildNodes().GetCount() - 1; i <= j; ++i) {
							// Only modules are relevant to us for the time being
							if (string.Compare(Parent.GetChildNodes().GetNode(i).GetLocalName(), "module") == 0) {
								Child = Parent.GetChildNodes().GetNode(i);
								// The module's expiration date is passed on as read from the
								// attribute. StrToInt raises an exception on non-numeric user or
								// case counts.
								FModuleInfo.Add(new CertificateModuleInfoUnit.TCertificateModuleInfo(OleVariantHelper.op_Implicit(Child.GetAttribute("moduleCode")), OleVariantHelper.op_Implicit(Child.GetAttribute("moduleName")), OleVariantHelper.op_Implicit(Child.GetAttribute("experiationDate")), SysUtils.StrToInt(OleVariantHelper.op_Implicit(Child.GetAttribute("maxUserCount"))), SysUtils.StrToInt(OleVariantHelper.op_Implicit(Child.GetAttribute("maxCasesCount")))));
							}
						}
					}
				}
			}
			else {
				// Legacy path: the temporary variables start empty or zero, and the subclass fills
				// them from an older certificate format.
				if (HandleOldCertificate(ref tString, ref tBool, ref tDateTime, ref tInt1, ref tInt2)) {
					FActivated = tBool;
					FExperiationDate = DateUtils.Today();
					FId = tString;
					FMaxUsersCount = tInt1;
					FMaxCasesCount = tInt2;
				}
			}

			Doc = null;
			if (SysUtils.FileExists(TempFileName)) {
				SysUtils.DeleteFile(TempFileName);
			}
			ModuleCodes.Free();

			if (FActivated) {
				exDate = new TCyveviaDate();
				// The license is in the warning period once its expiration date plus
				// ExtendedExpireDays is today or earlier. For example, an expiration on the 10th
				// with 5 extended days enters the warning period from the 15th onward.
				if (DateUtils.DateOf(DateUtils.IncDay(LicenceExpirationDate, ExtendedExpireDays)) <= DateUtils.Today()) {
					// Load the date of the start of the day where LC is in warning period.
					exDate.CurrentDate();
					// Today's date string is the default. An empty stored value is also replaced
					// by today's date below.
					sValue = CYVEVIASettingsUnit.TMEPAppSettings.Read("FirstTime", exDate.ToStringRule(2), false);
					if (string.Compare(sValue, SysUtils.EmptyStr) == 0) {
						sValue = exDate.ToStringRule(2);
					}
					CYVEVIADateUnit.TDateRules.GetInstance().GetDate(exDate, sValue, "");
					FExceptionPeriodStartDate = exDate.DelphiDateFactor;

					// The date is saved only when the start date equals today, that is, on the
					// first day the warning period is noticed. On later days the earlier stored
					// date is kept.
					if (FExceptionPeriodStartDate == DateUtils.Today()) {
						// Save the first day in warning period
						CYVEVIASettingsUnit.TMEPAppSettings.Write("FirstTime", exDate.ToStringRule(2), false);
					}
				}
				else {
					// Not in warning period.
					// Remove the date of the start of the day where LC is in warning period.
					CYVEVIASettingsUnit.TMEPAppSettings.Write("FirstTime", "", false);
				}
				exDate.Free();
			}
		}

		protected internal override bool GetDemoActive()
		{
			return !(FActivated);
		}
		protected internal override string GetID()
		{
			return FId;
		}
		protected internal override bool GetDebug()
		{
			// Debug mode is also switched on when the module with code "R" is active.
			return base.GetDebug() || AddOnActive("R");
		}
		protected internal override string GetInfo(int Index)
		{
			// Indexes outside 0..8 give an empty string, and SetInfo ignores them the same way.
			if (Math.InRange(Index, 0, 8)) {
				return FCustomerInfoRecord.Info[Index];
			}
			else {
				return SysUtils.EmptyStr;
			}
		}
		protected internal override string GetName()
		{
			return FCustomerInfoRecord.Name;
		}
		protected internal override bool GetNetWorkActive()
		{
			return FAllowNetwork;
		}
		protected internal override bool GetPasswordActive()
		{
			return AddOnActive("S");
		}
		[return: TDate]
		protected internal override TDateTime GetLicenceExpirationDate()
		{
			return FExperiationDate;
		}
		protected internal override bool GetASPActive()
		{
			// When the Licence/ASP entry is missing, the result is false.
			TIniFile Master = new TIniFile(TFileUtils.GetModulePath() + FBaseId + "Master.ini");
			try {
				return (Master.ReadBool("Licence", "ASP", false));
			}
			finally {
				Master.Free();
			}
		}
		protected internal override void SetInfo(int Index, [In] string Value)
		{
			if (Math.InRange(Index, 0, 8)) {
				FCustomerInfoRecord.Info[Index] = Value;
			}
		}
		protected internal override void SetName([In] string Value)
		{
			FCustomerInfoRecord.Name = Value;
		}
		protected internal override int GetModulesCount()
		{
			return FModuleInfo.Count;
		}
		protected internal override object GetModule(int Index)
		{
			return FModuleInfo.get_Items(Index);
		}
		protected internal override int GetExtendedExpireDays()
		{
			return (FExtendedExpireDays);
		}
		protected internal override void SetExtendedExpireDays([In] int Value)
		{
			// The base class setter runs first, and then the local copy used by AddOnActive and
			// GetCertificateInfo is updated.
			base.SetExtendedExpireDays(Value);
			FExtendedExpireDays = Value;
		}
		protected internal override int GetDaysWithLicenseEndingMessage()
		{
			return FDaysWithLicenseEndingMessage;
		}
		protected internal override void SetDaysWithLicenseEndingMessage([In] int Value)
		{
			FDaysWithLicenseEndingMessage = Value;
		}

		protected internal override bool GetLMCanBeLaunchedFromApp()
		{
			TIniFile Master = new TIniFile(TFileUtils.GetModulePath() + FBaseId + "Master.ini");
			try {
				// When the Licence/LMLinks entry is missing, the result is true.
				return Master.ReadBool("Licence", "LMLinks", true);
			}
			finally {
				Master.Free();
			}
		}

		protected internal virtual string GetCaseLimiterFileName([In] string aDefaultFileName)
		{
			return aDefaultFileName;
		}

		protected internal virtual int GetMaxCasesCount()
		{
			return FMaxCasesCount;
		}

		protected internal virtual void AddValidModuleCodes([In] TStringList ModuleCodes)
		{
			// Subclasses must override this. The constructor reaches it through Reload and
			// GetCertificateInfo, so the override runs before the subclass constructor body.
			throw new System.Exception("TCustomerInfo2011.AddValidModuleCodes is not implemented.");
		}

		/// <summary>
		/// Fixed at 30 days.
		/// </summary>
		protected internal override int GetExceptionPeriodDays()
		{
			return 30;
		}

		/// <summary>
		/// Fixed at 180 days.
		/// </summary>
		protected internal override int GetValidExceptionPeriodLength()
		{
			return 180;
		}

		[return: TDate]
		protected internal override TDateTime GetExceptionPeriodStartDate()
		{
			return FExceptionPeriodStartDate;
		}

		/// <summary>
		/// Hook for subclasses. Returning true skips the default attribute parsing in
		/// GetCertificateInfo.
		/// </summary>
		protected internal virtual bool CustomCertificateParsing(IXMLDocument Doc)
		{
			return false;
		}

		/// <summary>
		/// The order matters here. The record is initialized and FModuleInfo is created before
		/// Reload clears and fills the module list. The registry read then runs after the
		/// certificate load. The extended days and the 14-day message length are assigned only
		/// after the certificate has been read.
		/// </summary>
		public TCustomerInfo2011([In] TMEPApplicationId BaseId, [In] string aMaterialNum, [In] string aRegKeyCertificateCustomerInfo_Section, [In] string aRegKeyCustomerDataUpdate_Section, [In] string aCompanyAppDataFolder)
		{
			FCustomerInfoRecord.__Initialize__();
			FExceptionPeriodStartDate = (TDateTime)0;
			FMaterialNum = aMaterialNum;
			FBaseId = BaseId.ToString();
			FCertificateCustomerInfo_Section = aRegKeyCertificateCustomerInfo_Section;
			FCustomerDataUpdate_Section = aRegKeyCustomerDataUpdate_Section;
			FCompanyAppDataFolder = aCompanyAppDataFolder;
			FModuleInfo = new TObjectList();
			CheckLicenseManagerVersion();
			Reload();
			ReadCustomerInfo();
			FExtendedExpireDays = 0;
			FDaysWithLicenseEndingMessage = 14;

		}

		/// <summary>
		/// Disposed_ ensures the case limiter and module list are freed once; any later call does
		/// nothing.
		/// </summary>
		public virtual void Dispose()
		{
			if (!(Disposed_)) {
				FCaseLimiter.Free();
				FModuleInfo.Free();
				Disposed_ = true;
			}
		}

		// ------------------

		[TMethod(4)]
		public static bool Fallback(TCustomerInfo2011.TCustomerInfo2011Class Self)
		{
			return CustomerInfo2011Unit.Units.CustomerInfo2011Unit.CustomerInfo2011FallbackEnabled();
		}

		public override bool AddOnActive(string aAddOnInfo)
		{
			bool Result = false;
			CertificateModuleInfoUnit.TCertificateModuleInfo CertificateModuleInfo;
			int iModuleInfo;

			// Scans the module list from last to first and stops at the first match, so an empty
			// list gives false. Module codes match without regard to case. "N" and "S" count as
			// active whatever their dates, but that check is case-sensitive. Any other code needs
			// its expiry date plus FExtendedExpireDays to be on or after today; for example, a
			// module that expired yesterday with 1 extended day is still active.
			for (iModuleInfo = FModuleInfo.Count - 1; iModuleInfo != -1; --iModuleInfo) {
				CertificateModuleInfo = (CertificateModuleInfoUnit.TCertificateModuleInfo)FModuleInfo.get_Items(iModuleInfo);
				Result = SysUtils.AnsiSameText(aAddOnInfo, CertificateModuleInfo.Code) && (string.Compare(aAddOnInfo, "N") == 0 || string.Compare(aAddOnInfo, "S") == 0 || (CertificateModuleInfo.ExpireDate + FExtendedExpireDays >= DateUtils.DateOf(SysUtils.Now())));
				if (Result) {
					break;
				}
			}

			return Result;
		}

		public void ShowAndModifyCustomerInfo([DefaultParameterValue("DLG_CustomerInfo")] string aHelpTopic)
		{
			string sName, sInfo0, sInfo1, sInfo2, sInfo3, sInfo4, sInfo5, sInfo6, sInfo7, sInfo8, sPassword;

			sName = this.Name;
			sInfo0 = this.get_Info(0);
			sInfo1 = this.get_Info(1);
			sInfo2 = this.get_Info(2);
			sInfo3 = this.get_Info(3);
			sInfo4 = this.get_Info(4);
			sInfo5 = this.get_Info(5);
			sInfo6 = this.get_Info(6);
			sInfo7 = this.get_Info(7);
			sInfo8 = this.get_Info(8);
			sPassword = "";
			// The dialog edits only the name, Info 0 to 3 and a password. Info 4 to 8 are written
			// back exactly as read. Nothing is saved unless the dialog returns true.
			if (CustomerInfoFormUnit.TCustomerInfoForm.ShowDlg(CustomerInfoFormUnit.TCustomerInfoForm.am, ref sName, ref sInfo0, ref sInfo1, ref sInfo2, ref sInfo3, ref sPassword, ref aHelpTopic, true)) {
				Name = sName;
				set_Info(0, sInfo0);
				set_Info(1, sInfo1);
				set_Info(2, sInfo2);
				set_Info(3, sInfo3);
				set_Info(4, sInfo4);
				set_Info(5, sInfo5);
				set_Info(6, sInfo6);
				set_Info(7, sInfo7);
				set_Info(8, sInfo8);
				WriteCustomerInfo();
			}
		}

		/// <summary>
		/// Resets the license fields and the module list before reading the certificate again.
		/// FreeAndNil works on a temporary object, which is then cast back, so FCaseLimiter ends up
		/// null. If GetCertificateInfo raises an exception, the reset state is what remains.
		/// </summary>
		public void Reload()
		{
			FActivated = false;
			FId = SysUtils.EmptyStr;
			FExperiationDate = (TDateTime)0;
			FModuleInfo.Clear();
			object TempObj = FCaseLimiter;
			SysUtils.FreeAndNil(ref TempObj);
			FCaseLimiter = TempObj as CaseLimiterUnit.TCaseLimiter;
			GetCertificateInfo();
		}

		public override void LaunchLicenseManager(string Params)
		{
			string sPath = GetLicenseManagerPath();

			// The additional parameters are appended only when the caller passed a non-empty
			// Params value.
			if (string.Compare(Params, "") != 0) {
				Params = SysUtils.Trim(Params + " " + LicenseManagerAdditionalParams);
			}
			// Add the locale to the parameters.
			Params = Params + " -ci" + "sv-SE";
			// Add the product version to the parameters.
			Params = SysUtils.Trim(Params + " " + "-productversion:" + CyveviaSystemTypes.TMEPGlobal.GetInstance().VisualVersion);

			// Launch the license manager
			FsLibExe.TExternalProcess.Execute(SysUtils.Trim("\"" + sPath + "LicenceManagerLauncher.exe" + "\" " + Params), sPath);
		}

		public virtual string SelectBaseMaterialNum()
		{
			return FMaterialNum;
		}

		[Browsable(false)]
		public string MaterialNum
		{
			get
			{
				return FMaterialNum;
			}
		}
		[Browsable(false)]
		public string ApplicationName
		{
			get
			{
				return FApplicationName;
			}
		}

		[Browsable(false)]
		public int MaxUsersCount
		{
			get
			{
				return FMaxUsersCount;
			}
		}
		/// <summary>
		/// Goes through the virtual GetMaxCasesCount, so a subclass can change the value without
		/// touching FMaxCasesCount.
		/// </summary>
		[Browsable(false)]
		public int MaxCasesCount
		{
			get
			{
				return GetMaxCasesCount();
			}
		}
		[Browsable(false)]
		public string LicenseManagerAdditionalParams
		{
			get
			{
				return FLicenseManagerAdditionalParams;
			}
			set
			{
				FLicenseManagerAdditionalParams = value;
			}
		}
		[Browsable(false)]
		public CaseLimiterUnit.TCaseLimiter CaseLimiter
		{
			get
			{
				return this.FCaseLimiter;
			}
		}
		[Browsable(false)]
		public string UserEmail
		{
			get
			{
				return FUserEmail;
			}
		}
		[Browsable(false)]
		public string UserFirstName
		{
			get
			{
				return FUserFirstName;
			}
		}
		[Browsable(false)]
		public string UserLastName
		{
			get
			{
				return FUserLastName;
			}
		}
  }
}
