/*
 * Part of TAuditApp: properties hidden from the designer that expose backing fields or accessor
 * methods, object helpers that forward to Borland.Delphi.TObjectHelper, and private static
 * routines used when files are opened and saved. The static routines take the app instance as an
 * explicit Self and records by ref. They check the bureau connection, the server state and the
 * simple-checkout manager, and ask the user through message dialogs before deciding. State they
 * change is shared with the rest of the class: SimpleCheckoutManager.State (then persisted),
 * NewFileFromBureau, FNetWorkUniqFileName, the global user name and the LastUserName setting.
 * Helpers convert between length-prefixed byte buffers and strings, and take 1-based substrings,
 * for the command-line search and the network marker file name.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.InteropServices;

namespace AuditAppUnit
{
	public abstract partial class TAuditApp : DataModelTypes.IMEPModelManagerInitializator, IDisposable
	{
		/// <summary>
		/// Forces the class constructor of AuditAppUnit.Units.AuditAppUnit to run before any
		/// TAuditApp member is first used, so that its static setup has already happened.
		/// </summary>
		static TAuditApp()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditAppUnit.Units.AuditAppUnit).TypeHandle);
		}
		/// <summary>
		/// Every property here is marked Browsable(false), so property grids do not show it. Some
		/// only expose a field; others, like this one, go through Get/Set methods declared
		/// elsewhere in the class.
		/// </summary>
		[Browsable(false)]
		public bool ShowStartPage {
			get { return GetShowStartPage(); }
			[param: In] set { SetShowStartPage(value); }
		}
		[Browsable(false)]
		public SimpleCheckoutTypesUnit.TSimpleCheckoutManager SimpleCheckoutManager	{
			get { return FSimpleCheckoutManager; }
		}
		[Browsable(false)]
		public AuditStorageUnitList.TAuditStorageUnitList AuditStorageUnitList {
			get { return FAuditStorageUnitList; }
		}
		[Browsable(false)]
		public bool IsSystemTemplateMode {
			get { return FIsSystemTemplateMode; }
		}
		[Browsable(false)]
		public AuditPrint_FormToReport.IReports Reports	{
			get { return FReports; }
		}
		[Browsable(false)]
		public bool AnythingChanged	{
			get { return GetAnythingChanged(); }
			[param: In] set { SetAnythingChanged(value); }
		}
		[Browsable(false)]
		public TMenuState MenuState {
			get { return FMenuState; }
			set { FMenuState = value; }
		}
		[Browsable(false)]
		public bool OpenCheckedOutFiles	{
			get { return FOpenCheckedOutFiles; }
			set { FOpenCheckedOutFiles = value; }
		}
		[Browsable(false)]
		public AuditConversionUnit.TAuditConversion Cnv {
			get { return FCnv; }
			set { FCnv = value; }
		}
		[Browsable(false)]
		public string UserName {
			get { return GetUserName(); }
			[param: In] set { SetUserName(value); }
		}
		[Browsable(false)]
		public CYVEVIANavigationUnit.TMEPNavigatorList NavigatorList	{
			get { return FNavigatorList; }
		}
		[Browsable(false)]
		public bool OutOfProcServer	{
			get { return FOutOfProcServer; }
		}
		[Browsable(false)]
		public TigerConnectionUnit.TCurrentClientIDS CurrentClientIDS {
			get { return FCurrentClientIDS; }
			set { FCurrentClientIDS = value; }
		}
		[Browsable(false)]
		public AppConnectionManagerUnit.IAppConnectionServerConnector AppConnectionServerConnector {
			get { return FAppConnectionServerConnector; }
			set { FAppConnectionServerConnector = value; }
		}
		[Browsable(false)]
		public uint LanguageID	{
			get { return FLanguageID; }
		}


		[Browsable(false)]
		public WordProcessorModelManagerSettingsComponentUnit.TWordProcessorModelManagerSettingsComponent WpSettings {
			get { return FWpSettings; }
		}
		[Browsable(false)]
		public DocumentGeneratorModelManagerSettingsComponentUnit.TDocumentGeneratorModelManagerSettingsComponent DgdSettings {
			get { return FDgdSettings; }
		}
		[Browsable(false)]
		public OpenDgdTemplatesUnit.TOpenDgdTemplates OpenDgdTemplates {
			get { return FOpenDgdTemplates; }
		}
		[Browsable(false)]
		public bool BurauIsConnected {
			get { return GetIsBurauConnected(); }
		}
		[Browsable(false)]
		public string BureauSessionID {
			get { return FBureauSessionID; }
			set { FBureauSessionID = value; }
		}
		[Browsable(false)]
		public bool ForceMergeSharedFile {
			get { return FForceMergeSharedFile; }
		}
		[Browsable(false)]
		public bool Administrator {
			get { return FAdministrator; }
			set { FAdministrator = value; }
		}
        [Browsable(false)]
        public string BureauAdministratorGUID {
            get { return GetBureauAdministratorGUID(); }
        }
		/// <summary>
		/// These members forward to TObjectHelper, passing the instance or the Self argument, and
		/// give this class the Delphi TObject-style surface: Free, class name and type queries,
		/// method and field lookup by name, and message dispatch.
		/// </summary>
		public void Free() => Borland.Delphi.TObjectHelper.Free(this);
		
		[return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))] 
		public Borland.Delphi.__na21253d601aa31a4612b438b ClassType() => Borland.Delphi.TObjectHelper.ClassType(this);
		
		[Borland.Delphi.TMethodAttribute(4u)]
		public static string ClassName(TAuditApp.fe Self) => Borland.Delphi.TObjectHelper.ClassName(Self);
		
		[Borland.Delphi.TMethodAttribute(4u)]
		public static bool ClassNameIs(TAuditApp.fe Self, [In]string Name) => Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
		
		[Borland.Delphi.TMethodAttribute(4u)]
		[return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))] 
		public static Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(TAuditApp.fe Self) => Borland.Delphi.TObjectHelper.ClassParent(Self);
		
		[Borland.Delphi.TMethodAttribute(4u)]
		public static System.Type ClassInfo(TAuditApp.fe Self) => Borland.Delphi.TObjectHelper.ClassInfo(Self);
		
		[Borland.Delphi.TMethodAttribute(4u)]
		public static bool InheritsFrom(TAuditApp.fe Self, Borland.Delphi.__na21253d601aa31a4612b438b AClass) => Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
		
		[Borland.Delphi.TMethodAttribute(4u)]
		public static MemberInfo MethodAddress(TAuditApp.fe Self, [In]string AName) => Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
		
		[Borland.Delphi.TMethodAttribute(4u)]
		public static string MethodName(TAuditApp.fe Self, MemberInfo ACode) => Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
		
		public object FieldAddress([In]string AName) => Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
		
		public void Dispatch(ref object Message) => Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);

		/// <summary>
		/// Reads a length-prefixed byte buffer in which byte 0 holds the length. The length is
		/// capped to the bytes actually present, so {3, x, y} decodes only 2 bytes. Null or empty
		/// input yields an empty string. Bytes are decoded with the platform default encoding.
		/// </summary>
		private static string ShortStringToString(byte[] Data)
		{
			if (Data == null || Data.Length == 0)
				return string.Empty;
			int Length = Math.Min(Data[0], Data.Length - 1);
			return System.Text.Encoding.Default.GetString(Data, 1, Length);
		}

		/// <summary>
		/// Builds a fixed 256-byte buffer with the length in byte 0. Text longer than 255 bytes is
		/// truncated, so 300 encoded bytes give Result[0] = 255. Null text becomes an empty buffer
		/// with length 0.
		/// </summary>
		private static byte[] StringToShortString(string Text)
		{
			byte[] Result = new byte[256];
			byte[] Bytes = System.Text.Encoding.Default.GetBytes(Text ?? string.Empty);
			int Length = Math.Min(Bytes.Length, 255);
			Result[0] = (byte)Length;
			Array.Copy(Bytes, 0, Result, 1, Length);
			return Result;
		}

		/// <summary>
		/// Takes a 1-based substring that clamps instead of throwing. An index below 1 is treated
		/// as 1, an index past the end or a count of 0 or less gives empty, and the count is
		/// clipped to what remains. For example, CopyStr("abcdef", 3, 10) gives Substring(2, 4) =
		/// "cdef".
		/// </summary>
		private static string CopyStr(string Text, int Index, int Count)
		{
			if (Text == null)
				return string.Empty;
			if (Index < 1)
				Index = 1;
			if (Index > Text.Length || Count <= 0)
				return string.Empty;
			return Text.Substring(Index - 1, Math.Min(Count, Text.Length - Index + 1));
		}
        
			   /// <summary>
			   /// Searches command-line arguments 1..ParamCount for one that contains Param
			   /// anywhere, ignoring case. Only the first match is kept, and later matches are
			   /// skipped through the Found flag. Returns true when a match was found.
			   /// </summary>
			   private static bool FindCommandLineParam([In]Borland.Delphi.ShortString Param, ref Borland.Delphi.ShortString Value, bool CutParam) 
			   {
			   	byte I;
			   	byte LastIndex;
			   	bool Found = false;
			   	// Clears Value first, so a failed search leaves it empty rather than holding stale
			   	// data.
			   	Value.Data[0] = 0;
			   	bool R = false;
			   	if (Borland.Delphi.Units.System.ParamCount() > 0)
			   	{
			   		LastIndex = (byte)Borland.Delphi.Units.System.ParamCount();
			   		I = 1;
			   		if (LastIndex >= I)
			   		{
			   			++LastIndex;
			   			do
			   			{
			   				string ParamText = ShortStringToString(Param.Data);
			   				string ParamValue = Borland.Delphi.Units.System.ParamStr(I);
			   				if (Borland.Delphi.Units.System.Pos(Borland.Vcl.Units.SysUtils.AnsiUpperCase(ParamText), 
			   					Borland.Vcl.Units.SysUtils.AnsiUpperCase(ParamValue)) > 0 
			   					&& !Found)
			   				{
			   					Found = true;
			   					// With CutParam, the first Param-length characters of the argument
			   					// are dropped, counted from the argument's start and not from
			   					// where the match occurred. For example, Param "/U=" and argument
			   					// "/u=X" gives "X".
			   					if (CutParam)
			   						Value.Data = StringToShortString(
			   							CopyStr(ParamValue, (sbyte)Param.Data[0] + 1, ParamValue?.Length ?? 0));
			   					else
			   						Value.Data = StringToShortString(ParamValue);
			   					R = true;
			   				}
			   				I++;
			   			}
			   			while(I != LastIndex);
			   		}
			   	}
			   	return R;
			   }

			   /// <summary>
			   /// Returns the current directory of the default drive with a trailing backslash. A
			   /// root such as "C:\" is 3 characters and already ends in one, so only longer paths
			   /// get it: "C:\Data" becomes "C:\Data\". A failed GetDir, signalled by IOResult,
			   /// gives an empty string.
			   /// </summary>
			   private static string GetCurrentDirectoryPath() 
			   {
			   	string Result = null;
			   	Borland.Delphi.Units.System.GetDir(0, ref Result);
			   	if (Borland.Delphi.Units.System.IOResult() != 0)
			   		Result = string.Empty;
			   	else
			   		if ((Result?.Length ?? 0) > 3)
			   		Result += "\\";
			   	return Result;
			   }
			   
			   /// <summary>
			   /// Decides whether a save goes to the bureau database (SaveToDB) or is abandoned
			   /// (ExitSaving). Both start false and stay false when the server is offline, the
			   /// file is shared or it is a client template.
			   /// </summary>
			   private static void AskSaveToBureau([In]TAuditApp Self, [In]ref AuditSaveRequest Frame, out bool SaveToDB, out bool ExitSaving) 
			   {
			   	SaveToDB = false;
			   	ExitSaving = false;
			   	// The first branch saves straight to the database without asking. It needs the
			   	// bureau connected and used and a bureau file, plus either a new file fetched from
			   	// the bureau or a plain save that is not Save As. NewFileFromBureau is reset only
			   	// here.
			   	if (TigerConnectionUnit.Units.TigerConnectionUnit.ReTiger.ServerState != tiTigerConnectionUnit.TServerState.ssOffline 
			   		&& !Frame.AuditStorageUnit.AccessManager.FileShared() 
			   		&& !Self.IsClientTemplate(Frame.AuditStorageUnit))
			   		if (tiTigerConnectionUnit.Units.tiTigerConnectionUnit.IsBureauConnected() 
			   			&& tiTigerConnectionUnit.Units.tiTigerConnectionUnit.IsBureauUsed() 
			   			&& Frame.AuditStorageUnit.IsBureauFile 
			   			&& Self.NewFileFromBureau 
			   			|| tiTigerConnectionUnit.Units.tiTigerConnectionUnit.IsBureauConnected() 
			   			&& tiTigerConnectionUnit.Units.tiTigerConnectionUnit.IsBureauUsed() 
			   			&& Frame.AuditStorageUnit.IsBureauFile 
			   			&& !Frame.SaveAs)
			   		{
			   			SaveToDB = true;
			   			Self.NewFileFromBureau = false;
			   		}
			   		else 
			   		{
			   			// When the bureau is used, the inner condition reduces to Frame.SaveAs,
			   			// since its second half repeats the outer check. Save As then asks the
			   			// user: Cancel stops the save and Yes picks the database.
			   			if (tiTigerConnectionUnit.Units.tiTigerConnectionUnit.IsBureauUsed())
			   				if (Frame.AuditStorageUnit.IsBureauFile && Frame.SaveAs 
			   					|| tiTigerConnectionUnit.Units.tiTigerConnectionUnit.IsBureauUsed() 
			   					&& Frame.SaveAs)
			   				{
			   					CYVEVIAMessagesUnit.TAskMsgResult Answer = 
			   						tiTigerConnectionUnit.Units.tiTigerConnectionUnit.Tiger.AskSaveAsToBureau(Frame.AuditStorageUnit.IsBureauFile);
			   					if (Answer == CYVEVIAMessagesUnit.TAskMsgResult.amrCancel)
			   					{
			   						ExitSaving = true;
			   						return;
			   					}
			   					SaveToDB = Answer == CYVEVIAMessagesUnit.TAskMsgResult.amrYes;
			   					return;
			   				}
			   			// Without bureau use, a yes/no question built from the firm name, the
			   			// financial year and BureauAppName decides SaveToDB. When the bureau is
			   			// used but none of the cases above apply, both outputs stay false.
			   			if (!tiTigerConnectionUnit.Units.tiTigerConnectionUnit.IsBureauUsed())
			   			{
			   				int MsgId = 277;
			   				string Msg = "Vill du spara klienten %0:S och räkenskapsår %1:S med dess klientuppgifter till %2:S?";
			   				object[] Args = new object[3];
			   				Args[0] = CompDataUnit.TCompData.GetFirmName(Frame.AuditStorageUnit);
			   				Args[1] = CompDataUnit.TCompData.GetWholeFinancialYear(Frame.AuditStorageUnit, 1);
			   				Args[2] = tiTigerConnectionUnit.Units.tiTigerConnectionUnit.Tiger.BureauAppName;
			   				if (CYVEVIAMessagesUnit.TMEPMessages.AskMsg(MsgId, Borland.Vcl.Units.SysUtils.Format(Msg, Args), CYVEVIAMessagesUnit.TAskMsgBtn.ambYesNo) 
			   					== CYVEVIAMessagesUnit.TAskMsgResult.amrYes)
			   					SaveToDB = true;
			   			}
			   		}
			   }

			   /// <summary>
			   /// Prefers the description stored in the template-options metadata. When that
			   /// metadata is absent or its description is empty, the firm name is used instead.
			   /// </summary>
			   private static string GetStorageDescription(AuditStorageUnit.TAuditStorageUnit AuditStorageUnit) 
			   {
			   	RemFileOptionsUnit.TRemFileOptions TemplateOptions;
			   	string Result;
			   	if (AuditStorageUnit.GetMetadataVariable(BaseAppStorageUnit.TReMetaData.mdRemTemplateOptions) != null)
			   	{
			   		TemplateOptions = new RemFileOptionsUnit.TRemFileOptions();
			   		TemplateOptions.LoadFromString(
			   			AuditStorageUnit.GetMetadataValue(BaseAppStorageUnit.TReMetaData.mdRemTemplateOptions));
			   		Result = TemplateOptions.Description;
			   	}
			   	else
			   		Result = CompDataUnit.TCompData.GetFirmName(AuditStorageUnit);
			   	if (string.IsNullOrEmpty(Result))
			   		Result = CompDataUnit.TCompData.GetFirmName(AuditStorageUnit);
			   	return Result;
			   }

			   /// <summary>
			   /// Only for files whose FileVersion is below "2015.1": the stored password is turned
			   /// into ISO-8859-1 bytes and those bytes are read back as code page 437. The new
			   /// string replaces the password in the frame's metadata.
			   /// </summary>
			   private static void ConvertOldPassword([In]ref StorageInfo Frame) 
			   {
			   	string Value;
			   	VersionUnit.TBuildVersion FileVersion = default;
			   	FileVersion.ParseVersion(Frame.MetaData["FileVersion"]);
			   	if (FileVersion.LessThan("2015.1"))
			   	{
			   		Value = Frame.MetaData.Password;
			   		byte[] ByteStr = System.Text.Encoding.GetEncoding("ISO-8859-1")
			   			.GetBytes(Value);
			   		Frame.MetaData.Password = System.Text.Encoding.GetEncoding(437)
			   			.GetString(ByteStr);
			   	}
			   }
			   
			   /// <summary>
			   /// Runs before a file is opened, and only in the two internet checkout states; any
			   /// other state returns true at once. A false result tells the caller to stop
			   /// opening. Frame.LocalFileName may be redirected to a local checked-out copy.
			   /// </summary>
			   private static bool CheckSimpleCheckoutOpen([In]ref AuditAppStorageUnit.TAuditAppStorageUnit Frame, [In]TAuditApp Self) 
			   {
			   	string LocalFilePath = default;
			   	string CheckedOutBy = default;
			   	Borland.Delphi.TDateTime CheckedOutAt = default;
			   	bool internalNetworkPath;
			   	bool localPath;
			   	string Value;
			   	string SavePath;
			   	bool Result = true;
			   	SimpleCheckoutTypesUnit.TSimpleCheckoutState State = 
			   		Self.SimpleCheckoutManager.State;
			   	if (State == SimpleCheckoutTypesUnit.TSimpleCheckoutState.sscsInternetOnline 
			   		|| State == SimpleCheckoutTypesUnit.TSimpleCheckoutState.sscsInternetOffline)
			   	{
			   		// Concatenating with an empty string yields "" rather than null when
			   		// LocalFileName is null.
			   		Value = string.Concat(string.Empty, Frame.LocalFileName);
			   		SavePath = RePaths.Units.RePaths.GetSavePath(true, true);
			   		internalNetworkPath = 
			   			Self.SimpleCheckoutManager.FileInNetworkPath(SavePath, Value);
			   		localPath = 
			   			Self.SimpleCheckoutManager.FileInLocalPath(Value);
			   		// A file outside both managed folders only triggers an error message. Result
			   		// stays true, so opening continues.
			   		if (!internalNetworkPath && !localPath)
			   		{
			   			CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.emkError, 
			   				1464, "Du öppnar en fil som ligger utanför de mappar som in-/utcheckningen hanterar.", "", "");
			   		}
			   		else if (internalNetworkPath && Self.SimpleCheckoutManager.IsCheckedOut(Value, out CheckedOutBy, out CheckedOutAt))
			   		{
			   			Self.SimpleCheckoutManager.GetLocalFilePathFromNetworkFilePath(SavePath, Value, out LocalFilePath);
			   			if (Borland.Vcl.Units.SysUtils.FileExists(LocalFilePath) 
			   				&& Borland.Vcl.Units.SysUtils.AnsiSameText(CheckedOutBy, Self.SimpleCheckoutManager.UserName))
			   			{
			   				switch (CYVEVIAMessagesUnit.TMEPMessages.AskMsg(1465, "Filen du öppnar ligger på nätverket men du har den utcheckad till en lokal mapp. Om du öppnar den på nätverket så kan du inte skriva till filen. Vill du öppna den utcheckade filen istället?", CYVEVIAMessagesUnit.TAskMsgBtn.ambYesNoCancel))
			   				{
			   					case CYVEVIAMessagesUnit.TAskMsgResult.amrYes:
			   					{
			   						Frame.LocalFileName = LocalFilePath;
			   						break;
			   					}
			   					case CYVEVIAMessagesUnit.TAskMsgResult.amrCancel:
			   					{
			   						Result = false;
			   						break;
			   					}
			   					default: break;
			   				}
			   			}
			   		}
			   		else if (Self.SimpleCheckoutManager.State == SimpleCheckoutTypesUnit.TSimpleCheckoutState.sscsInternetOnline 
			   			& localPath 
			   			&& CYVEVIAMessagesUnit.TMEPMessages.AskMsg(1466, "Filen du öppnar ligger lokalt under utcheckade filer. Om du öppnar denna så kommer programmet att gå över till läget \"Arbeta lokalt med utcheckade filer\". Vill du läsa in filen?", CYVEVIAMessagesUnit.TAskMsgBtn.ambYesNo) == CYVEVIAMessagesUnit.TAskMsgResult.amrNo)
			   		{
			   			Result = false;
			   		}
			   	}
			   	return Result;
			   }

			   /// <summary>
			   /// Sets the checkout state from where FilePath lies: the network save path means
			   /// online and the local checkout folder means offline. Otherwise the state follows
			   /// whether the network folder exists. WriteSettings then persists it. States other
			   /// than the two internet ones are left alone.
			   /// </summary>
			   private static void UpdateSimpleCheckoutState([In]TAuditApp Self, string FilePath) 
			   {
			   	string FNetWork;
			   	SimpleCheckoutTypesUnit.TSimpleCheckoutState State = 
			   		Self.SimpleCheckoutManager.State;
			   	if (State != SimpleCheckoutTypesUnit.TSimpleCheckoutState.sscsInternetOnline 
			   		&& State != SimpleCheckoutTypesUnit.TSimpleCheckoutState.sscsInternetOffline)
			   		return;
			   	FNetWork = RePaths.Units.RePaths.GetSavePath(true, true);
			   	if (Self.SimpleCheckoutManager.FileInNetworkPath(FNetWork, FilePath))
			   		Self.SimpleCheckoutManager.State = SimpleCheckoutTypesUnit.TSimpleCheckoutState.sscsInternetOnline;
			   	else if (Self.SimpleCheckoutManager.FileInLocalPath(FilePath))
			   		Self.SimpleCheckoutManager.State = SimpleCheckoutTypesUnit.TSimpleCheckoutState.sscsInternetOffline;
			   	else if (Borland.Vcl.Units.SysUtils.DirectoryExists(FNetWork))
			   		Self.SimpleCheckoutManager.State = SimpleCheckoutTypesUnit.TSimpleCheckoutState.sscsInternetOnline;
			   	else
			   		Self.SimpleCheckoutManager.State = SimpleCheckoutTypesUnit.TSimpleCheckoutState.sscsInternetOffline;
			   	Self.SimpleCheckoutManager.WriteSettings();
			   }

			   /// <summary>
			   /// With the bureau connected and used, client info is loaded whenever the frame's
			   /// ClientId is non-empty and the client exists. Without it, the same existence check
			   /// applies, and then an already set Klient_Id answers yes at once; otherwise the
			   /// user is asked.
			   /// </summary>
			   private static bool ShouldLoadClientInfo([In]TAuditApp Self, [In]ref AuditAppStorageUnit.TAuditAppStorageUnit Frame, AuditStorageUnit.TAuditStorageUnit _AuditStorageUnit) 
			   {
			   	bool Result = false;
			   	if (tiTigerConnectionUnit.Units.tiTigerConnectionUnit.IsBureauConnected() 
			   		&& tiTigerConnectionUnit.Units.tiTigerConnectionUnit.IsBureauUsed())
			   	{
			   		Result = !string.IsNullOrEmpty(Frame.ClientId) 
			   			&& TigerConnectionUnit.Units.TigerConnectionUnit.ReTiger.ClientExists(Frame.ClientId);
			   	}
			   	else 
			   	{
			   		if (!string.IsNullOrEmpty(Frame.ClientId) 
			   			&& TigerConnectionUnit.Units.TigerConnectionUnit.ReTiger.ClientExists(Frame.ClientId))
			   		{
			   			if (!string.IsNullOrEmpty(Self.CurrentClientIDS.Klient_Id))
			   				return true;
			   			int MsgId = 256;
			   			string Msg = "Vill du läsa in klientuppgifterna från klient %0:S\r\nmed räkenskapsåret %1:S?";
			   			object[] Args = new object[2];
			   			Args[0] = CompDataUnit.TCompData.GetFirmName(_AuditStorageUnit);
			   			Args[1] = CompDataUnit.TCompData.GetWholeFinancialYear(_AuditStorageUnit, 1);
			   			if (CYVEVIAMessagesUnit.TMEPMessages.AskMsg(MsgId, Borland.Vcl.Units.SysUtils.Format(Msg, Args), CYVEVIAMessagesUnit.TAskMsgBtn.ambYesNo) == CYVEVIAMessagesUnit.TAskMsgResult.amrYes)
			   				return true;
			   		}
			   		Result = false;
			   	}
			   	return Result;
			   }
			   
			   /// <summary>
			   /// Frame.Result is set false in every case. Locking on the exclusive copy's file
			   /// storage is turned off before it is deleted. The caller's reference is then set to
			   /// null through ref.
			   /// </summary>
			   private static void ReleaseExclusiveStorage([In]TAuditApp Self, [In]ref AuditStorageUnit.TAuditStorageUnit ExclusiveAuditStorageUnit, [In]ref OperationResult Frame) 
			   {
			   	Frame.Result = false;
			   	if (ExclusiveAuditStorageUnit != null)
			   	{
			   		ExclusiveAuditStorageUnit.StorageUnit.FileStorage.UseLockingFile = false;
			   		Self.DeleteExclusiveStorage(ExclusiveAuditStorageUnit);
			   		ExclusiveAuditStorageUnit = null;
			   	}
			   }
			   
			   /// <summary>
			   /// Checks for a network marker file StartPath + "NW" + user + "." + file head + "$".
			   /// ForceUserName skips the check and returns false. Returns true when a marker is
			   /// still present at the end.
			   /// </summary>
			   private static bool NetworkUserFileExists([In]TAuditApp Self, [In]ref FileNameOptions Frame, bool MultipleUserNameCheck) 
			   {
			   	bool FExists;
			   	int OurNameCount;
			   	string VarUserName;
			   	string HoldName;
			   	if (Frame.ForceUserName)
			   		return false;
			   	OurNameCount = 1;
			   	HoldName = Borland.Vcl.Units.SysUtils.EmptyStr;
			   	VarUserName = CyveviaSystemTypes.TMEPGlobal.GetInstance().UserName;
			   	// With MultipleUserNameCheck, each taken name makes the loop try the next
			   	// UserNameInstanceN setting. It stops at a free name or when no further instance
			   	// is configured. For example, if "USR" is taken and UserNameInstance1 is "USR2"
			   	// with no marker, the loop ends with HoldName "USR2".
			   	do 
			   	{
			   		FExists = Borland.Vcl.Units.SysUtils.FileExists(
			   			string.Concat(new string[]{
			   				CyveviaSystemTypes.TMEPGlobal.GetInstance().StartPath, "NW", 
			   				VarUserName, ".", ShortStringToString(Frame.FileNameHead.Data), 
			   				"$"}));
			   		if (FExists && MultipleUserNameCheck)
			   		{
			   			HoldName = CYVEVIASettingsUnit.TMEPAppSettings.Read(
			   				string.Concat("UserNameInstance", 
			   				Borland.Vcl.Units.SysUtils.IntToStr(OurNameCount)), 
			   				Borland.Vcl.Units.SysUtils.EmptyStr, false);
			   			if (!string.IsNullOrEmpty(HoldName))
			   			{
			   				VarUserName = HoldName;
			   				++OurNameCount;
			   			}
			   		}
			   	}
			   	while (!string.IsNullOrEmpty(HoldName) && FExists && MultipleUserNameCheck);
			   	// HoldName is non-empty here only when the loop stopped on a free instance name,
			   	// so that name becomes the global user name. When instances run out the original
			   	// name is kept.
			   	if (!string.IsNullOrEmpty(HoldName))
			   	{
			   		CyveviaSystemTypes.TMEPGlobal.GetInstance().UserName = HoldName;
			   	}
			   	// The marker path is stored on the instance and built from the global user name,
			   	// which may have just been replaced.
			   	Self.FNetWorkUniqFileName =
			   		string.Concat(new string[]{
			   			CyveviaSystemTypes.TMEPGlobal.GetInstance().StartPath, "NW", 
			   			CyveviaSystemTypes.TMEPGlobal.GetInstance().UserName, ".", 
			   			ShortStringToString(Frame.FileNameHead.Data), "$"});
						   
			   	// When the marker exists and the user does not confirm other copies running under
			   	// the same name, the marker is treated as stale and deleted. The result then
			   	// reports whether it still exists.
			   	if (FExists 
			   		&& CYVEVIAMessagesUnit.TMEPMessages.AskMsg(10002, "Finns det andra kopior laddad med samma användarnamn?", CYVEVIAMessagesUnit.TAskMsgBtn.ambYesNo, "", "QUES_10002") != CYVEVIAMessagesUnit.TAskMsgResult.amrYes)
			   	{
			   		FExists = !Borland.Vcl.Units.SysUtils.DeleteFile(Self.FNetWorkUniqFileName);
			   	}
			   	return FExists;
			   }
			   
			   /// <summary>
			   /// Prefills the dialog with the connection's user name, or else the last saved one.
			   /// On confirm, only the first 6 characters are kept, so "ABCDEFGH" becomes "ABCDEF",
			   /// and they are saved as LastUserName. A cancelled dialog throws, so a normal return
			   /// is always true.
			   /// </summary>
			   private static bool AskUserName([In]TAuditApp Self) 
			   {
			   	bool Result = false;
			   	string Var;
			   	if (!string.IsNullOrEmpty(Self.CurrentClientIDS.TgUserName))
			   		Var = Self.CurrentClientIDS.TgUserName;
			   	else
			   		Var = CYVEVIASettingsUnit.TMEPAppSettings.Read("LastUserName", "", false);
			   	if (UiUsernameDlgFormUnit.TUserNameDlgForm.ShowUsernameDlg(ref Var))
			   	{
			   		CyveviaSystemTypes.TMEPGlobal.GetInstance().UserName = CopyStr(Var, 1, 6);
			   		CYVEVIASettingsUnit.TMEPAppSettings.Write("LastUserName", 
			   			CyveviaSystemTypes.TMEPGlobal.GetInstance().UserName, false);
			   		Result = true;
			   	}
			   	else
			   		throw new System.Exception("Error: No user name");
			   	return Result;
			   }
	}
	
}
