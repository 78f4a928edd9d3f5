/*
 * Declares shared definitions for the programme, mostly byte-backed enums and delegate types
 * tagged with a unit name. Each flag enum mirrors an element enum bit by bit: the member with
 * ordinal n in the element enum has the value 1 shifted left by n in the set enum, so sets combine
 * with bitwise OR. Several enums give extra names to existing values, which makes those names
 * interchangeable in comparisons. Only one method holds logic, and it turns a database field into
 * a string.
 */
namespace ValidateFilesFormUnit.Units
{
	public sealed class ValidateFilesFormUnit
	{
	}
}
namespace TiClientInfoUnit.Units
{
	public sealed class TiClientInfoUnit
	{
	}
}
namespace TiConnectNetworkFailedFormUnit.Units
{
	public sealed class TiConnectNetworkFailedFormUnit
	{
	}
}
namespace FileTransferWizardFormUnit.Units
{
	public sealed class FileTransferWizardFormUnit
	{
		/// <summary>
		/// Page positions as bytes. The first four match the ordinals of TWizardPages, from
		/// PageFolder 0 to PageAdministrator 3. pageFinish 4 and pageSummary 5 have no counterpart
		/// in that enum or in AllPagesArray.
		/// </summary>
		public const byte pageSelectPath = 0;
		public const byte pageSelectFields = 1;
		public const byte pageSelectRules = 2;
		public const byte pageSelectResponsible = 3;
		public const byte pageFinish = 4;
		public const byte pageSummary = 5;
		/// <summary>
		/// Lists the four TWizardPages members in ordinal order, so AllPagesArray[i] has ordinal i
		/// for i from 0 to 3. Only the array reference is readonly; any code can still assign its
		/// elements, and the change is seen everywhere.
		/// </summary>
		public static readonly FileImportTypesUnit.TWizardPages[] AllPagesArray = new FileImportTypesUnit.TWizardPages[]{FileImportTypesUnit.TWizardPages.PageFolder, FileImportTypesUnit.TWizardPages.PageFields, FileImportTypesUnit.TWizardPages.PageRules, FileImportTypesUnit.TWizardPages.PageAdministrator};

		/// <summary>
		/// Returns an empty string when IsNull is true, otherwise converts Value with
		/// Convert.ToString. That call formats numbers and dates with the current culture, so 1.5
		/// can come back as "1,5". A null Field reference throws when IsNull is read.
		/// </summary>
		internal static string ConvertNullToEmptyStr(Borland.Vcl.TField Field)
		{
			string result;
			// Checking IsNull before Value is read means a null field never reaches the
			// conversion, and the caller always gets a non-null string.
			if (Field.IsNull)
			{
				result = "";
			}
			else
			{
				result = System.Convert.ToString(Field.Value);
			}
			return result;
		}
	}
}
namespace BureauCheckListFrameUnit
{
	/// <summary>
	/// bcaUnknown is 0, so a zero-initialized field of this type reads as unknown until it is set.
	/// </summary>
	[Borland.Delphi.TUnitNameAttribute("BureauCheckListFrameUnit")]
	public enum TBureauCallerApp : byte
	{
		bcaUnknown = 0,
		bcaBokslut = 1,
		bcaSkatt = 2
	}
	
	/// <summary>
	/// ntLabel is 0 and is the default. The two checkbox states differ only as 1 versus 2.
	/// </summary>
	[Borland.Delphi.TUnitNameAttribute("BureauCheckListFrameUnit")]
	public enum TNodeType : byte
	{
		ntLabel = 0,
		ntCheckBoxUnchecked = 1,
		ntCheckBoxChecked = 2
	}
	
	[Borland.Delphi.TUnitNameAttribute("BureauCheckListFrameUnit")]
	public delegate int TOnSelectSelectedOperationType(Borland.Vcl.TObjectList List);
}
namespace BureauFlagManagerUnit
{
	[Borland.Delphi.TUnitNameAttribute("BureauFlagManagerUnit")]
	public delegate void TBooleanObserverEvent(bool NotificationTrigger);
	
	/// <summary>
	/// Value is passed by ref, so the caller must assign it first. The caller keeps that value when
	/// the handler leaves it untouched.
	/// </summary>
	[Borland.Delphi.TUnitNameAttribute("BureauFlagManagerUnit")]
	public delegate void TGetIsBureauConnectedEvent(ref bool Value);
	
	[Borland.Delphi.TUnitNameAttribute("BureauFlagManagerUnit")]
	public delegate void TGetIsBureauUsedEvent(ref bool Value);
}
namespace BureauSaveFileDialogUnit
{
	[Borland.Delphi.TUnitNameAttribute("BureauSaveFileDialogUnit")]
	public delegate Borland.Vcl.TStringList TGetCyveviaFileNamesEvent(string ClientId, string PeriodId, string FileName);
	
	/// <summary>
	/// Any handler must assign all three out parameters before it returns, which C# enforces at
	/// compile time.
	/// </summary>
	[Borland.Delphi.TUnitNameAttribute("BureauSaveFileDialogUnit")]
	public delegate void TGetPdfFileDataEvent(out string ClientId, out string PeriodId, out string FolderPath);
}
namespace FileImportTypesUnit
{
	/// <summary>
	/// Each bit value is 1 shifted left by the TWizardAttributes ordinal. Checked has ordinal 1, so
	/// its bit is 2, and Visible | Enabled gives 5.
	/// </summary>
	[System.Serializable, System.Flags, Borland.Delphi.TSetElementTypeAttribute(typeof(TWizardAttributes))]
	public enum TWizardAttributeSetA : byte
	{
		Visible = 1,
		Checked = 2,
		Enabled = 4
	}
	
	/// <summary>
	/// Has the same members and values as TWizardAttributeSetA and TWizardAttributeSet, yet is a
	/// distinct type, so moving a value between them needs an explicit cast.
	/// </summary>
	[System.Serializable, System.Flags, Borland.Delphi.TSetElementTypeAttribute(typeof(TWizardAttributes))]
	public enum TWizardAttributeSetB : byte
	{
		Visible = 1,
		Checked = 2,
		Enabled = 4
	}
	
	[System.Serializable, System.Flags, Borland.Delphi.TSetElementTypeAttribute(typeof(TWizardAttributes))]
	public enum TWizardAttributeSetC : byte
	{
		Visible = 1,
		Checked = 2,
		Enabled = 4
	}
	
	/// <summary>
	/// PageRules has ordinal 2 in TWizardPages and bit 4 here, and all four pages together give 15.
	/// </summary>
	[System.Serializable, System.Flags, Borland.Delphi.TSetElementTypeAttribute(typeof(TWizardPages))]
	public enum TWizardPagesSetA : byte
	{
		PageFolder = 1,
		PageFields = 2,
		PageRules = 4,
		PageAdministrator = 8
	}
	
	/// <summary>
	/// Valid and Invalid share the values of fisOk and fisError. A switch cannot have a case for
	/// both an alias and its twin, and ToString on 0 or 1 may return either name.
	/// </summary>
	[Borland.Delphi.TUnitNameAttribute("FileImportTypesUnit")]
	public enum TFileImportStatus : byte
	{
		fisOk = 0,
		fisError = 1,
		fisDuplicate = 2,
		fisOlderFY = 3,
		fisDoNotImport = 4
		, Valid = fisOk, Invalid = fisError // 001's names
	}
	
	/// <summary>
	/// foMoveFiles is 0, so a zero-initialized option means move.
	/// </summary>
	[Borland.Delphi.TUnitNameAttribute("FileImportTypesUnit")]
	public enum TFolderOption : byte
	{
		foMoveFiles = 0,
		foCopyFiles = 1,
		foDoNothing = 2
	}
	
	[Borland.Delphi.TUnitNameAttribute("FileImportTypesUnit")]
	public enum TImportDestination : byte
	{
		idRenbenorKlient = 0,
		idStorage = 1
	}
	
	/// <summary>
	/// msOk, msInfo and msDefault all equal 0, so they are one state and also the default of an
	/// unset TMsgState. mtError equals msError, which leaves msWarning and msError as the only
	/// other distinct values.
	/// </summary>
	[Borland.Delphi.TUnitNameAttribute("FileImportTypesUnit")]
	public enum TMsgState : byte
	{
		msOk = 0,
		msInfo = msOk, msDefault = msOk, // the names the import manager and its log form use
		msWarning = 1,
		msError = 2
		, mtError = msError // 001's name
	}
	
	/// <summary>
	/// Holds any combination of the three TWizardAttributes as bits: the empty set is 0 and all
	/// three together is 7.
	/// </summary>
	[System.Serializable, System.Flags, Borland.Delphi.TUnitNameAttribute("FileImportTypesUnit"), Borland.Delphi.TSetElementTypeAttribute(typeof(TWizardAttributes))]
	public enum TWizardAttributeSet : byte
	{
		Visible = 1,
		Checked = 2,
		Enabled = 4
	}
	
	/// <summary>
	/// Ordinals 0 to 2 give the bit positions used by the attribute set enums.
	/// </summary>
	[Borland.Delphi.TUnitNameAttribute("FileImportTypesUnit")]
	public enum TWizardAttributes : byte
	{
		Visible = 0,
		Checked = 1,
		Enabled = 2
	}
	
	[Borland.Delphi.TUnitNameAttribute("FileImportTypesUnit")]
	public enum TWizardPages : byte
	{
		PageFolder = 0,
		PageFields = 1,
		PageRules = 2,
		PageAdministrator = 3
	}
	
	/// <summary>
	/// Bits 1, 2, 4 and 8 follow the order of AllPagesArray, so a set holding every page in that
	/// array equals 15.
	/// </summary>
	[System.Serializable, System.Flags, Borland.Delphi.TUnitNameAttribute("FileImportTypesUnit"), Borland.Delphi.TSetElementTypeAttribute(typeof(TWizardPages))]
	public enum TWizardPagesSet : byte
	{
		PageFolder = 1,
		PageFields = 2,
		PageRules = 4,
		PageAdministrator = 8
	}
}
namespace FileSelectionDlgUnit
{
	/// <summary>
	/// ud_LocalAndNetwork and ftPapersBookedFromFileExport reuse 0 and 1. They therefore test equal
	/// to ftAudit and ftClosingOfBooks and cannot sit beside them as switch cases.
	/// </summary>
	[Borland.Delphi.TUnitNameAttribute("FileSelectionDlgUnit")]
	public enum TFileType : byte
	{
		ftAudit = 0,
		ftClosingOfBooks = 1,
		ftCompanyGroup = 2,
		ftDocument = 3,
		ftTax = 4,
		ftTransactionAnalysis = 5,
		ud_LocalAndNetwork = ftAudit, ftPapersBookedFromFileExport = ftClosingOfBooks
	}
	/// <summary>
	/// LayoutKind.Auto lets the runtime order fields freely, so this struct cannot be marshaled to
	/// unmanaged code.
	/// </summary>
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
	internal struct TFileMaskRecord
	{
		public int Mask;
	}
	
	[Borland.Delphi.TUnitNameAttribute("FileSelectionDlgUnit")]
	public delegate bool TOnAnalysisReport(Borland.Vcl.TStringList aFFileList);
	
	[Borland.Delphi.TUnitNameAttribute("FileSelectionDlgUnit")]
	public delegate bool TOnAnalysisReportEnabled();
	
	[Borland.Delphi.TUnitNameAttribute("FileSelectionDlgUnit")]
	public delegate bool TOnConvertAll();
	
	[Borland.Delphi.TUnitNameAttribute("FileSelectionDlgUnit")]
	public delegate bool TOnEmailAction(string aFileName);
	
	/// <summary>
	/// VisualVersion and FileWithAHSelected are ref parameters, so a handler reads the caller's
	/// values and can hand back new ones in the same variables.
	/// </summary>
	[Borland.Delphi.TUnitNameAttribute("FileSelectionDlgUnit")]
	public delegate void TOnFileContentOutline(string FilePath, string Description, Borland.Vcl.TOutline FileContentOutline, ref string VisualVersion, ref bool FileWithAHSelected);
	
	/// <summary>
	/// The four TOnFillList delegates all take a file name and return bool, and differ only in
	/// their filter arguments.
	/// </summary>
	[Borland.Delphi.TUnitNameAttribute("FileSelectionDlgUnit")]
	public delegate bool TOnFillList1(string aFilename, string aFormFilter, string aIdFilter);
	
	[Borland.Delphi.TUnitNameAttribute("FileSelectionDlgUnit")]
	public delegate bool TOnFillList2(string aFilename, bool aPreviousYear, bool aStockHandling);
	
	[Borland.Delphi.TUnitNameAttribute("FileSelectionDlgUnit")]
	public delegate bool TOnFillList3(string aFilename, int aFinancialYearEndYear, int aFinancialYearEndMonth);
	
	[Borland.Delphi.TUnitNameAttribute("FileSelectionDlgUnit")]
	public delegate bool TOnFillList4(string aFilename, bool aK3Only);
	
	[Borland.Delphi.TUnitNameAttribute("FileSelectionDlgUnit")]
	public delegate CyveviaFileInfoListUnit.TCyveviaFileInfoList TOnGetFileInfoList(CyveviaFileInfoListUnit.TCyveviaFileInfoQueryArgs fileInfoQueryArgs);
	
	[Borland.Delphi.TUnitNameAttribute("FileSelectionDlgUnit")]
	public delegate bool TOnOpenSingleForm(string aFilePath, string aFormId, string aFileVersion);
	
	[Borland.Delphi.TUnitNameAttribute("FileSelectionDlgUnit")]
	public delegate bool TOnOpenSingleFormDlg(string aFilePath);
	
	[Borland.Delphi.TUnitNameAttribute("FileSelectionDlgUnit")]
	public delegate void TOnPrint(Borland.Vcl.TListView aListView);
}
namespace KlientDefinitionsUnit
{
	[Borland.Delphi.TUnitNameAttribute("KlientDefinitionsUnit")]
	public enum TAddressType : byte
	{
		atPostal = 0,
		atVisiting = 1
	}
	
	/// <summary>
	/// The ordinals do not follow calendar order: ftMayApr is 1 but ftFebJan is 4. The first month
	/// of a year therefore cannot be computed from the ordinal and needs a lookup per member.
	/// </summary>
	[Borland.Delphi.TUnitNameAttribute("KlientDefinitionsUnit")]
	public enum TFiscalYearType : byte
	{
		ftJanDec = 0,
		ftMayApr = 1,
		ftJulJun = 2,
		ftSepAug = 3,
		ftFebJan = 4,
		ftMarFeb = 5,
		ftAprMar = 6,
		ftJunMay = 7,
		ftAugJul = 8,
		ftOctSep = 9,
		ftNovOct = 10,
		ftDecNov = 11
	}
	
	[Borland.Delphi.TUnitNameAttribute("KlientDefinitionsUnit")]
	public enum TPhoneNumberType : byte
	{
		ptPhone1 = 0,
		ptPhone2 = 1,
		ptCellPhone = 2
	}
	
	/// <summary>
	/// setAbdDokument equals 3 and setSkattDeklaration equals 2, so a comparison against either
	/// name also matches setDokument or setSkatt.
	/// </summary>
	[Borland.Delphi.TUnitNameAttribute("KlientDefinitionsUnit")]
	public enum TServiceType : byte
	{
		setBokslut = 0,
		setRevision = 1,
		setSkatt = 2,
		setDokument = 3,
		setAbdDokument = setDokument, setSkattDeklaration = setSkatt // newer callers' names for the services the id tables hold
	}
	
	/// <summary>
	/// stAbdDokumentDokblock is 12 and stSkattDeklarationNE is 5, so at run time they cannot be
	/// told apart from stDokumentDokument and stSkattDeklaration.
	/// </summary>
	[Borland.Delphi.TUnitNameAttribute("KlientDefinitionsUnit")]
	public enum TStageType : byte
	{
		stBokslutBilagor = 0,
		stBokslutPreliminar = 1,
		stRevisionPlanering = 2,
		stRevisionGranskning = 3,
		stRevisionRapportering = 4,
		stSkattDeklaration = 5,
		stSkattAnstand = 6,
		stSkattSruInlamning = 7,
		stSkattJamkningsansokan = 8,
		stSkattPreliminardeklaration = 9,
		stSkattSkattOAvgiftsanmalan = 10,
		stSkattStaendeJamkning = 11,
		stDokumentDokument = 12,
		stAbdDokumentDokblock = stDokumentDokument, stSkattDeklarationNE = stSkattDeklaration // newer callers' names for stages the id tables hold
	}
	
	/// <summary>
	/// Ten statuses are numbered 0 to 9 with no gaps, so a byte value v names a member exactly when
	/// v is at most 9.
	/// </summary>
	[Borland.Delphi.TUnitNameAttribute("KlientDefinitionsUnit")]
	public enum TStatusType : byte
	{
		sttEjPaborjad = 0,
		sttPaborjad = 1,
		sttFardigstalld = 2,
		sttTillKlient = 3,
		sttUnderskriven = 4,
		sttInlamnadtillSKV = 5,
		sttGodkandOchKlar = 6,
		sttSruSkapad = 7,
		sttKlarmarkerad = 8,
		sttExporterad = 9
	}
}
namespace LoggerUnit
{
	/// <summary>
	/// Bundles a log target, its path, a message and arguments in one value. Args is an array
	/// reference, so copies of the struct share the same array.
	/// </summary>
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
	internal struct TLogEntryRecord
	{
		public Borland.Delphi.Text myFile;
		public string filePath;
		public string msg;
		public object[] Args;
	}
}
namespace NjConstUnit
{
	/// <summary>
	/// srOk is 0, so a zero-initialized result reads as success.
	/// </summary>
	[Borland.Delphi.TUnitNameAttribute("NjConstUnit")]
	public enum TStageResult : byte
	{
		srOk = 0,
		srCantAdd = 1,
		srDontExist = 2,
		srUnknownErrorAdding = 3,
		srUnknownErrorUpdating = 4
	}
}
namespace TiCompanyRoleUnit
{
	/// <summary>
	/// Backed by sbyte, whose range of -128 to 127 allows the negative members. The highest member,
	/// 119, leaves room for eight more positive values. Negative values such as -65 are members
	/// separate from positives like 65, and zero is cot_Unknown, the default of an unset field.
	/// </summary>
	[Borland.Delphi.TUnitNameAttribute("TiCompanyRoleUnit")]
	public enum TClientOfficialType : sbyte
	{
		cot_Unknown = 0,
		cot_SE_Ordförande = 1,
		cot_SE_ViceOrdförande = 2,
		cot_SE_Ledamot = 3,
		cot_SE_Suppleant = 4,
		cot_SE_Arbetstagarrepresentant = 5,
		cot_SE_VD = 6,
		cot_SE_ViceVD = 7,
		cot_SE_Firmatecknare = 8,
		cot_SE_ExternFirmatecknare = 9,
		cot_SE_SärskildDelgivningsmottagare = 10,
		cot_SE_Revisor = 11,
		cot_SE_RevisorSuppleant = 12,
		cot_SE_Huvudrevisor = 13,
		cot_SE_Lekmannarevisor = 14,
		cot_SE_LekmannarevisorSuppleant = 15,
		cot_SE_Revisionsbolag = 16,
		cot_SE_Kontaktperson = 17,
		cot_SE_Likvidator = 18,
		cot_SE_NextOfKin = 19,
		cot_SE_Other = 20,
		cot_SE_ShareHolder = 21,
		cot_SE_BolagsmanDelagare = 22,
		cot_SE_Kommanditdelägare = 23,
		cot_SE_Komplementär = 24,
		cot_SE_KyrkoradetsOrdforande = 60,
		cot_SE_Kyrkoherde = 61,
		cot_SE_Fakturareferens = 62,
		cot_SE_Dotterbolag = 65,
		cot_SE_EnskildNäringsverksamhet = 68,
		cot_SE_Make_Maka = 71,
		cot_SE_Sambo = 74,
		cot_SE_AnnanParrelation = 77,
		cot_SE_AnnanFamiljerelation = 80,
		cot_SE_Advokat = 83,
		cot_SE_Bankrådgivare = 86,
		cot_SE_VerkligHuvudman = 89,
		cot_SE_AEgtFaamansaktiebolag = -21,
		cot_SE_AEgtBolag_BolagsmanDelagare = -22,
		cot_SE_AEgtBolag_Kommanditdelaegare = -23,
		cot_SE_AEgtBolag_Komplementaer = -24,
		cot_SE_Moderbolag = -65,
		cot_SE_AEgare = -68,
		cot_NO_StyretsLeder = 25,
		cot_NO_StyretsNestleder = 26,
		cot_NO_Styremedlem = 27,
		cot_NO_Varamedlem = 28,
		cot_NO_DagligLederAdministrerendeDirektør = 29,
		cot_NO_ViseAdministrerendeDirektør = 30,
		cot_NO_Signaturinnehaver = 31,
		cot_NO_Prokurainnehaver = 32,
		cot_NO_Deltager = 33,
		cot_NO_Aksjonærer = 35,
		cot_NO_Revisor = 36,
		cot_NO_OppdragsansvarligRevisor = 37,
		cot_NO_UtførendeRevisor = 38,
		cot_NO_Kontaktperson = 39,
		cot_NO_Økonomisjef = 40,
		cot_NO_Regnskapssjef = 41,
		cot_NO_Regnskapsfører = 42,
		cot_NO_Forretningsfører = 43,
		cot_NO_Andre = 44,
		cot_NO_Fakturareferanse = 63,
		cot_NO_Datterselskap = 66,
		cot_NO_Enkeltmannsforetak = 69,
		cot_NO_Ektefelle = 72,
		cot_NO_Samboer = 75,
		cot_NO_AnnenParrelasjon = 78,
		cot_NO_AnnenFamilierelasjon = 81,
		cot_NO_Advokat = 84,
		cot_NO_Bankadvisor = 87,
		cot_NO_EietForetak = -33,
		cot_NO_Aksjeselskap = -35,
		cot_NO_Morselskap = -66,
		cot_NO_Eier_Innehaver = -69,
		cot_DK_Bestyrelsesformand = 45,
		cot_DK_Bestyrelsesnaestformand = 46,
		cot_DK_Bestyrelsesmedlem = 47,
		cot_DK_DagligLederAdministrerendeDirektoer = 48,
		cot_DK_ViseadministrerendeDirektoer = 49,
		cot_DK_Direktoer = 51,
		cot_DK_Aktionaer = 52,
		cot_DK_UnderskrivendeRevisor = 53,
		cot_DK_Medrevisor = 54,
		cot_DK_UdfoerendeRevisor = 55,
		cot_DK_Kontaktperson = 56,
		cot_DK_Oekonomichef = 57,
		cot_DK_Regnskabschef = 58,
		cot_DK_Andre = 59,
		cot_DK_Fakturareference = 64,
		cot_DK_Datterselskab = 67,
		cot_DK_Enkeltmandsvirksomhed = 70,
		cot_DK_Ægtefælle = 73,
		cot_DK_Samboende = 76,
		cot_DK_AndenParrelation = 79,
		cot_DK_AndenFamilierelation = 82,
		cot_DK_Advokat = 85,
		cot_DK_Bankrådgiver = 88,
		cot_DK_Aktieselskab = -52,
		cot_DK_Moderselskab = -67,
		cot_DK_Indehaver = -70,
		// the role kinds by company form (enf_, lgf_, lrf_) that 001 (TReTigerConnection) names; the register hands out none of them
		enf_Ansvarig = 90, enf_EnskildFirma = 91, enf_Firmatecknare = 92, enf_Ledamot = 93, enf_Ordforande = 94, enf_Stallforetradare = 95, enf_Suppleant = 96, enf_VRMedlem = 97, enf_VerkstallandeDirektor = 98, enf_VerkstallandeDirektor_suppleant = 99, lgf_Bolagsman = 100, lgf_Delagare = 101, lgf_Fullmektig = 102, lgf_Kommanditdelagare = 103, lgf_Komplementar = 104, lgf_Ledamot = 105, lgf_Likvidator = 106, lgf_Ordforande = 107, lgf_Suppleant = 108, lrf_Enhandsteckning = 109, lrf_Forening = 110, lrf_Kassor = 111, lrf_Ledamot = 112, lrf_NamnochadressForening = 113, lrf_Ordforande = 114, lrf_Revisor = 115, lrf_Sekreterare = 116, lrf_Suppleant = 117, lrf_Viceordforande = 118, lrf_VriginRoll = 119
	}
}
namespace tiCustomClientUnit
{
	/// <summary>
	/// Members start at 1, so default(TPersonType) is 0, which no member names. The values 49 to 52
	/// are declared among the low ones but sort after 48.
	/// </summary>
	[Borland.Delphi.TUnitNameAttribute("tiCustomClientUnit")]
	public enum TPersonType : byte
	{
		ptUnknown = 1,
		ptNatural = 2,
		ptAssociation = 3,
		ptCorporation = 4,
		ptFoundation = 5,
		ptPartership = 6,
		ptLimitedPartnership = 7,
		ptSoleProprietorship = 8,
		ptEnkeltBolag = 49,
		ptRegistreratTrossamfund = 50,
		ptBostadsrattsforening = 51,
		ptKommunOrkommunalforbund = 52,
		ptPrivatePerson = 9,
		ptJointStockCompany = 10,
		ptTradingCompany = 11,
		ptSoleProprietorshipNo = 12,
		ptFoundationOrEndowmentOrFund = 13,
		ptLimitedPartnershipNo = 14,
		ptVoluntaryAssociation = 15,
		ptEconomicAssociation = 16,
		ptGeneralPartnershipWithSharedResponsibility = 17,
		ptPublicLimitedCompany = 18,
		ptNorwegianRegisteredForeignCompany = 19,
		ptResidentialCondominium = 20,
		ptHousingCooperative = 21,
		ptHousingAssociation = 22,
		ptPublicEnterprise = 23,
		ptOtherLegalPerson = 24,
		ptPrivatpersonDK = 25,
		ptAktieselskabDK = 26,
		ptAndelsboligforeningDK = 27,
		ptAndelsmejeriDK = 28,
		ptAndelsselskabDK = 29,
		ptAndelsselskabMedBegraensetAnsvarDK = 30,
		ptAndenForeningDK = 31,
		ptAnpartsselskabDK = 32,
		ptBrugsforeningDK = 33,
		ptEnergiselskabDK = 34,
		ptEnkeltmandsvirksomhedDK = 35,
		ptErhvervsdrivendeFondDK = 36,
		ptFilialDK = 37,
		ptFondSelvejendeInstitutionDK = 38,
		ptForeningMedBegraensetAnsvarDK = 39,
		ptFrivilligForeningDK = 40,
		ptInteressentskabDK = 41,
		ptInvesteringsforeningDK = 42,
		ptIvaerksaetterselskabDK = 43,
		ptKommanditselskabDK = 44,
		ptMedarbejderinvesteringsselskabDK = 45,
		ptOffentligEjetVirksomhedDK = 46,
		ptPartnerselskabDK = 47,
		ptSelskabMedBegraensetAnsvarDK = 48,
		// the names 001 (TReTigerConnection) gives the kinds; PtPrivatePersNoTrace: the other natural-person kind
		PtUnknownPerson = ptUnknown, PtPrivatePerson = ptNatural, PtPrivatePersNoTrace = ptPrivatePerson, PtCorporation = ptCorporation, PtPartnership = ptPartership,
		/// <summary>
		/// These aliases add no new values, so each compares equal to the member it is assigned
		/// from; for example, PtJuridicalPerson is 24.
		/// </summary>
		PtForeningsEkonomiskForening = ptEconomicAssociation, PtAssociation = ptAssociation, PtForeningFoundation = ptFoundation, PtJuridicalPerson = ptOtherLegalPerson
	}
}
namespace tiTigerConnectionUnit
{
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
	internal struct TPersonClientRecord
	{
		public tiCustomClientUnit.TtiCustomClient Person;
		public bool SetPersonAsClient;
		public string PeriodId;
	}
	
	/// <summary>
	/// Most aliases collapse onto 0 to 4. NetworkEA and tssWmsAvailable both equal ssBureau (3).
	/// StandAlone, ssOffline, ssNone and ssDisconnected all equal ssNoConnection, which is also the
	/// default of an unset field.
	/// </summary>
	[Borland.Delphi.TUnitNameAttribute("tiTigerConnectionUnit")]
	public enum TServerState : byte
	{
		ssNoConnection = 0,
		ssNetwork = 1,
		ssLocal = 2,
		ssBureau = 3,
		ssKlient = 4,
		scOffline = ssNoConnection, scNetwork = ssNetwork, scLocal = ssLocal, // 001 (CountryAppSpecific*)
		/// <summary>
		/// The scOffline, scNetwork and scLocal aliases on the line above, and the ones here,
		/// change no values, so a test against any of them matches the state it is assigned from.
		/// </summary>
		Network = ssNetwork, NetworkEA = ssBureau, StandAlone = ssNoConnection, tssWmsAvailable = ssBureau, tssNoContact = ssNoConnection, ssOffline = ssNoConnection, tsClientMode = ssKlient, // 001 (TAuditApp, TAuditStorageUnit)
		// the names 001 (TReTigerConnection, TOptions) gives the states; the client-local, phantom and local-internet-user states are kept apart
		ssNone = ssNoConnection,
		ssDisconnected = ssNoConnection,
		ssConnected = ssNetwork,
		ssStandalone = ssLocal,
		ssClient = ssKlient,
		/// <summary>
		/// Continues after ssKlient (4) with new values 5 to 7, so these three states never compare
		/// equal to any earlier name.
		/// </summary>
		ssClientLocal = 5,
		tsPhantom = 6,
		tsLocalInternetUser = 7
	}
}
