/*
 * Holds the data of one application command: application id and version, process id and status,
 * admin login, command and directive text, client, period and file data, admin credentials,
 * service, stage and session ids, a retry counter and a handled flag. The full constructor fills
 * every field, makes the target folder path end in a delimiter and derives TaxYear from
 * FiscalYear. The two shorter constructors forward to it with fixed defaults. Equal compares two
 * instances field by field, ToString renders a labeled multi-line dump with the password masked,
 * and the remaining members forward to the shared object helper or expose the fields as plain
 * properties.
 */
#pragma warning disable 109

using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using TTypeInfo = Borland.Delphi.TClass;
using Borland.Vcl.Units;
using AppCommandInstanceUnit.Units;
namespace AppCommandInstanceUnit
{
	[TUnitName("AppCommandInstanceUnit")]
	public partial class TApplicationCommandInstance
	{
		internal string FApplicationId;

		internal string FApplicationVersion;

		internal int FProcessId;

		internal int FProcessStatus;

		internal string FAdminLoginId;

		internal string FCommandStr;

		internal string FDirectiveStr;

		internal string FClientGuid;

		internal string FFiscalYear;

		internal string FOperationPeriod;

		internal string FFilePath;

		internal string FNewFileFolderPath;

		internal int FOperationTypeId;

		internal string FAdminSignature;

		/// <summary>
		/// Stored as given and compared by Equal, but ToString prints a fixed mask in its place.
		/// </summary>
		internal string FAdminPassword;

		internal int FServiceId;

		internal int FStageId;

		/// <summary>
		/// Set once, at construction, from the fiscal year string. Assigning FiscalYear later does
		/// not recompute it, and neither Equal nor ToString reads it.
		/// </summary>
		internal int FTaxYear;

		internal string FSessionId;

		/// <summary>
		/// Starts at 0 in the full constructor and changes only through IncNoOfExecutionTries or
		/// the setter. Equal does not compare it.
		/// </summary>
		internal int FNoOfExecutionTries;

		internal WordBool FIsHandled;

		public TApplicationCommandInstance([In] string aApplicationId, [In] string aApplicationVersion, int aProcessId, int aProcessStatus, string aAdminLoginId, string aCommandStr, string aDirectiveStr, string aClientGuid, string aFiscalYear, string aOperationPeriod, string aFilePath, string aNewFileFolderPath, int aOperationTypeId, string aAdminSignature, string aAdminPassword, int aServiceId, int aStageId, string aSessionId, WordBool aIsHandled)
		{
			FApplicationId = aApplicationId;
			FApplicationVersion = aApplicationVersion;
			FProcessId = aProcessId;
			FProcessStatus = aProcessStatus;
			FAdminLoginId = aAdminLoginId;
			FCommandStr = aCommandStr;
			FDirectiveStr = aDirectiveStr;
			FClientGuid = aClientGuid;
			FFiscalYear = aFiscalYear;
			FOperationPeriod = aOperationPeriod;
			FFilePath = aFilePath;
			// An empty path leaves FNewFileFolderPath unassigned. A value with no extension is
			// treated as a folder and gets a trailing delimiter, so C:\Out becomes C:\Out\. A
			// value with an extension, such as C:\Out\a.xml, is kept unchanged.
			if (Operators.StringEquals(aNewFileFolderPath, SysUtils.EmptyStr) != 0)
			{
				if (Operators.StringEquals(SysUtils.ExtractFileExt(aNewFileFolderPath), SysUtils.EmptyStr) == 0)
				{
					FNewFileFolderPath = SysUtils.IncludeTrailingPathDelimiter(aNewFileFolderPath);
				}
				else
				{
					FNewFileFolderPath = aNewFileFolderPath;
				}
			}
			FOperationTypeId = aOperationTypeId;
			FAdminSignature = aAdminSignature;
			FAdminPassword = aAdminPassword;
			FServiceId = aServiceId;
			FStageId = aStageId;
			// The conversion to an integer year is done by the period helper; only FiscalYear
			// feeds it.
			FTaxYear = PeriodDescriptionUnit.TPeriodDescriptionHelper.ToTaxYear(aFiscalYear);
			FSessionId = aSessionId;
			// Each new command starts with no execution attempts recorded.
			FNoOfExecutionTries = 0;
			FIsHandled = aIsHandled;
		}

		/// <summary>
		/// Leaves the process unset (ProcessId -1, ProcessStatus 1, empty AdminLoginId) and passes
		/// everything else to the full constructor.
		/// </summary>
		public TApplicationCommandInstance([In] string aApplicationId, [In] string aApplicationVersion, [In] string aCommandStr, [In] string aDirectiveStr, [In] string aClientGuid, [In] string aFiscalYear, [In] string aOperationPeriod, [In] string aFilePath, [In] string aNewFileFolderPath, int aOperationTypeId, string aAdminSignature, string aAdminPassword, int aServiceId, int aStageId, string aSessionId, WordBool aIsHandled)
			: this(aApplicationId, aApplicationVersion, -1, 1, "", aCommandStr, aDirectiveStr, aClientGuid, aFiscalYear, aOperationPeriod, aFilePath, aNewFileFolderPath, aOperationTypeId, aAdminSignature, aAdminPassword, aServiceId, aStageId, aSessionId, aIsHandled)
		{
		}

		/// <summary>
		/// Minimal form with only ids, command and directive. All other strings are empty, numbers
		/// are zero and IsHandled is false, so NewFileFolderPath stays unassigned.
		/// </summary>
		public TApplicationCommandInstance([In] string aApplicationId, [In] string aApplicationVersion, [In] string aCommandStr, [In] string aDirectiveStr)
			: this(aApplicationId, aApplicationVersion, -1, 1, "", aCommandStr, aDirectiveStr, "", "", "", "", "", 0, "", "", 0, 0, "", default(WordBool))
		{
		}

		/// <summary>
		/// Leaves every field at its default (null strings, zero numbers) and skips the TaxYear
		/// derivation; callers must fill the fields through the properties.
		/// </summary>
		public TApplicationCommandInstance()
		{
		}

		/// <summary>
		/// True only when every string field matches case-insensitively through AnsiSameText and
		/// every integer field matches exactly. IsHandled matches by truth value, so any two
		/// nonzero WordBool values count as equal. TaxYear and NoOfExecutionTries are not compared,
		/// so a retried command still equals its fresh copy. Obj must be non-null because its
		/// properties are read directly.
		/// </summary>
		public bool Equal(TApplicationCommandInstance Obj)
		{
			bool result = false;
			if ((SysUtils.AnsiSameText(FApplicationId, Obj.ApplicationId) && SysUtils.AnsiSameText(FApplicationVersion, Obj.ApplicationVersion) && FProcessId == Obj.ProcessId && FProcessStatus == Obj.ProcessStatus && SysUtils.AnsiSameText(FAdminLoginId, Obj.AdminLoginId) && SysUtils.AnsiSameText(FCommandStr, Obj.CommandStr) && SysUtils.AnsiSameText(FDirectiveStr, Obj.DirectiveStr) && SysUtils.AnsiSameText(FClientGuid, Obj.ClientGuid) && SysUtils.AnsiSameText(FFiscalYear, Obj.FiscalYear) && SysUtils.AnsiSameText(FOperationPeriod, Obj.OperationPeriod) && SysUtils.AnsiSameText(FNewFileFolderPath, Obj.NewFileFolderPath) && FOperationTypeId == Obj.OperationTypeId && SysUtils.AnsiSameText(FAdminSignature, Obj.AdminSignature) && SysUtils.AnsiSameText(FAdminPassword, Obj.AdminPassword) && SysUtils.AnsiSameText(FFilePath, Obj.FilePath)) && (FServiceId == Obj.ServiceId && FStageId == Obj.StageId && SysUtils.AnsiSameText(FSessionId, Obj.SessionId) && ((uint)((int)FIsHandled) != 0) == ((uint)((int)Obj.IsHandled) != 0)))
			{
				result = true;
			}
			return result;
		}

		public string ToString()
		{
			string result;
			try
			{
				// Each %-20s pads its label to 20 columns, giving one aligned "label value" line
				// per field after a line break and three spaces. The 20 label/value pairs must
				// stay in the format's order, with %d for the six integer fields. The password
				// value is replaced by a literal mask.
				result = SysUtils.Format("\r\n   %-20s%s\r\n   %-20s%s\r\n   %-20s%d\r\n   %-20s%d\r\n   %-20s%s\r\n   %-20s%s\r\n   %-20s%s\r\n   %-20s%s\r\n   %-20s%s\r\n   %-20s%s\r\n   %-20s%s\r\n   %-20s%s\r\n   %-20s%d\r\n   %-20s%s\r\n   %-20s%s\r\n   %-20s%s\r\n   %-20s%d\r\n   %-20s%d\r\n   %-20s%d\r\n   %-20s%s", "ApplicationId:", FApplicationId, "ApplicationVersion:", FApplicationVersion, "ProcessId:", FProcessId, "ProcessStatus:", FProcessStatus, "AdminLoginId:", FAdminLoginId, "Command:", FCommandStr, "Directive:", FDirectiveStr, "ClientGuid:", FClientGuid, "FiscalYear:", FFiscalYear, "OperationPeriod:", FOperationPeriod, "FilePath:", FFilePath, "NewFileFolderPath:", FNewFileFolderPath, "OperationTypeId:", FOperationTypeId, "SessionId:", FSessionId, "AdminSignature:", FAdminSignature, "AdminPassword:", "********", "ServiceId:", FServiceId, "StageId:", FStageId, "NoOfExecutionTries:", FNoOfExecutionTries, "IsHandled:", AppConnectionUtilsUnit.TAppConnectionUtils.BooleanToStr(null, (uint)((int)FIsHandled) != 0));
			}
			catch (Exception ex)
			{
				// A formatting failure returns the exception message as the result instead of
				// throwing. The runtime exception slot is set for the handler and cleared before
				// leaving it.
				Borland.Delphi.Units.System.___pascalExceptionSet = ex;
				result = "Exception in TApplicationCommandInstance.ToString(): " + ex.Message;
				Borland.Delphi.Units.System.___pascalExceptionSet = null;
			}
			return result;
		}

		/// <summary>
		/// This member and the ones below forward to TObjectHelper, so the class offers the usual
		/// object services: free, class type, name, parent, method and field lookup, and message
		/// dispatch.
		/// </summary>
		public void Free()
		{
			TObjectHelper.Free(this);
		}

		public TTypeInfo ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		/// <summary>
		/// These class-level variants take Self as a parameter and pass it unchanged to the helper.
		/// </summary>
		[TMethod(4u)]
		public static string ClassName(b Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[TMethod(4u)]
		public static bool ClassNameIs(b Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[TMethod(4u)]
		public static TTypeInfo ClassParent(b Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[TMethod(4u)]
		public static Type ClassInfo(b Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[TMethod(4u)]
		public static bool InheritsFrom(b Self, TTypeInfo AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[TMethod(4u)]
		public static MemberInfo MethodAddress(b Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[TMethod(4u)]
		public static string MethodName(b Self, MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}

		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}

		/// <summary>
		/// Call once per execution attempt. The count appears in ToString but does not affect
		/// Equal.
		/// </summary>
		public void IncNoOfExecutionTries()
		{
			FNoOfExecutionTries++;
		}

		[Browsable(false)]
		public string ApplicationId
		{
			get { return FApplicationId; }
			set { FApplicationId = value; }
		}

		[Browsable(false)]
		public string ApplicationVersion
		{
			get { return FApplicationVersion; }
			set { FApplicationVersion = value; }
		}

		[Browsable(false)]
		public int ProcessId
		{
			get { return FProcessId; }
			set { FProcessId = value; }
		}

		[Browsable(false)]
		public int ProcessStatus
		{
			get { return FProcessStatus; }
			set { FProcessStatus = value; }
		}

		[Browsable(false)]
		public string AdminLoginId
		{
			get { return FAdminLoginId; }
			set { FAdminLoginId = value; }
		}

		[Browsable(false)]
		public string CommandStr
		{
			get { return FCommandStr; }
			set { FCommandStr = value; }
		}

		[Browsable(false)]
		public string DirectiveStr
		{
			get { return FDirectiveStr; }
			set { FDirectiveStr = value; }
		}

		[Browsable(false)]
		public string ClientGuid
		{
			get { return FClientGuid; }
			set { FClientGuid = value; }
		}

		/// <summary>
		/// Assigning here leaves TaxYear as it was.
		/// </summary>
		[Browsable(false)]
		public string FiscalYear
		{
			get { return FFiscalYear; }
			set { FFiscalYear = value; }
		}

		[Browsable(false)]
		public string OperationPeriod
		{
			get { return FOperationPeriod; }
			set { FOperationPeriod = value; }
		}

		[Browsable(false)]
		public string FilePath
		{
			get { return FFilePath; }
			set { FFilePath = value; }
		}

		/// <summary>
		/// The setter stores the value as given; the trailing-delimiter rule applies only in the
		/// full constructor.
		/// </summary>
		[Browsable(false)]
		public string NewFileFolderPath
		{
			get { return FNewFileFolderPath; }
			set { FNewFileFolderPath = value; }
		}

		[Browsable(false)]
		public int OperationTypeId
		{
			get { return FOperationTypeId; }
			set { FOperationTypeId = value; }
		}

		[Browsable(false)]
		public string AdminSignature
		{
			get { return FAdminSignature; }
			set { FAdminSignature = value; }
		}

		[Browsable(false)]
		public string AdminPassword
		{
			get { return FAdminPassword; }
			set { FAdminPassword = value; }
		}

		[Browsable(false)]
		public int ServiceId
		{
			get { return FServiceId; }
			set { FServiceId = value; }
		}

		[Browsable(false)]
		public int StageId
		{
			get { return FStageId; }
			set { FStageId = value; }
		}

		[Browsable(false)]
		public int TaxYear
		{
			get { return FTaxYear; }
			set { FTaxYear = value; }
		}

		[Browsable(false)]
		public int NoOfExecutionTries
		{
			get { return FNoOfExecutionTries; }
			set { FNoOfExecutionTries = value; }
		}

		[Browsable(false)]
		public WordBool IsHandled
		{
			get { return FIsHandled; }
			set { FIsHandled = value; }
		}

		[Browsable(false)]
		public string SessionId
		{
			get { return FSessionId; }
			set { FSessionId = value; }
		}

		/// <summary>
		/// Runs the unit's class constructor before this type is first used, so unit-level
		/// initialization is in place.
		/// </summary>
		static TApplicationCommandInstance()
		{
			RuntimeHelpers.RunClassConstructor(typeof(AppCommandInstanceUnit.Units.AppCommandInstanceUnit).TypeHandle);
		}
	}
}
