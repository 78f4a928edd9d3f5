/*
 * Gathers the constants shared by the Delf units: package paths and names, execution status codes,
 * variant type codes, command numbers for the engine, utility and garbage collector calls, and the
 * fixed strings and characters used for attribute names, list syntax, query pages and events.
 * Every member is a const, so C# copies each value into the code that uses it at compile time.
 * After a value changes, every assembly that reads it must be rebuilt, or it keeps the old value.
 * The class holds no state and has no methods.
 */
using System;
using Borland.Delphi.Units;

namespace DelfConstantUnit.Units
{
	/// <summary>
	/// Константы Delf.
	/// </summary>
	public sealed class DelfConstantUnit
	{

		/// <summary>
		/// Путь к спец пакекту.
		/// </summary>
		public const string BasePackagePath = "se/dordarex/dc/base/";

		/// <summary>
		/// Путь к пакекту Root.
		/// </summary>
		public const string RootPackagePath = "se/dordarex/dc/root/";
		/// <summary>
		/// The extension includes its leading dot, so joining a name with it needs no extra
		/// separator.
		/// </summary>
		public const string txtBase = "Base";
		public const string txtRoot = "Root";
		public const string txtJarExtension = ".jar";

		/// <summary>
		/// These are three distinct key strings: DelfRootCrcValueKey is "RootCrc" while
		/// SaveDelfRootCrcValue is "SaveDelfRootCrc", so despite the similar names one cannot stand
		/// in for the other.
		/// </summary>
		public const string DelfRootCrcValueKey = "RootCrc";
		public const string SaveDelfRootCrcValue = "SaveDelfRootCrc";
		public const string SaveDelfAsXml = "SaveDelfAsXml";

		/// <summary>
		/// Status codes are held as bytes: EXECUTE_OK is 0, the three failure codes follow as 1 to
		/// 3, and 4 to 9 are left unassigned before EXECUTE_AGAIN at 10.
		/// </summary>
		public const byte EXECUTE_OK = 0;
		public const byte EXECUTE_FAIL = 1;
		public const byte EXECUTE_JAVA_FAIL = 2;
		public const byte EXECUTE_BADCMD = 3;
		public const byte EXECUTE_AGAIN = 10;

		/// <summary>
		/// Variant type codes are held as bytes and numbered 0 to 13 without gaps; varByte then
		/// jumps to 17, so 14 to 16 have no name here.
		/// </summary>
		public const byte varEmpty = 0;
		public const byte varNull = 1;
		public const byte varSmallint = 2;
		public const byte varInteger = 3;
		public const byte varSingle = 4;
		public const byte varDouble = 5;
		public const byte varCurrency = 6;
		public const byte varDate = 7;
		public const byte varOleStr = 8;
		public const byte varDispatch = 9;
		public const byte varError = 10;
		public const byte varBoolean = 11;
		public const byte varVariant = 12;
		public const byte varUnknown = 13;
		public const byte varByte = 17;

		/// <summary>
		/// Codes above 255 no longer fit a byte, so these and the flags below use UInt16.
		/// </summary>
		public const System.UInt16 varString = 256;
		public const System.UInt16 varEncoded = 257;
		public const System.UInt16 varNothing = 258;
		public const System.UInt16 varUndefined = 259;
		/// <summary>
		/// varTypeMask is 4095, the low twelve bits, while varArray (8192) and varByRef (16384) are
		/// single bits above it. For example, varArray combined with varInteger gives 8195, and
		/// 8195 masked with 4095 gives back 3.
		/// </summary>
		public const System.UInt16 varTypeMask = 4095;
		public const System.UInt16 varArray = 8192;
		public const System.UInt16 varByRef = 16384;

		/// <summary>
		/// Current version of the messaging system.
		/// </summary>
		public const System.UInt16 cMsgVersion = 991;

		#region Команды для dcDelfApi
		/// <summary>
		/// The dcDelfApi commands run from 300 to 338 in steps of one. Their order differs in
		/// places from the declaration order in IDelfEngineInterface: cmbDCStopEvaluation is 323
		/// and cmbDCStartEvaluation is 324, so a number cannot be derived from a method's position.
		/// </summary>
		public const System.UInt16 cmbDCStart = 300;
		public const System.UInt16 cmbDCGetData = 301;
		public const System.UInt16 cmbDCCreateForm = 302;
		public const System.UInt16 cmbDCCreateRoot = 303;
		public const System.UInt16 cmbDCDeleteForm = 304;
		public const System.UInt16 cmbDCDeleteRoot = 305;
		public const System.UInt16 cmbDCEndlessAdd = 306;
		public const System.UInt16 cmbDCEndlessClrList = 307;
		public const System.UInt16 cmbDCEndlessDelete = 308;
		public const System.UInt16 cmbDCEndlessInsert = 309;
		public const System.UInt16 cmbDCGetDefault = 310;
		public const System.UInt16 cmbDCGetMetaData = 311;
		public const System.UInt16 cmbDCGetType = 312;
		public const System.UInt16 cmbDCIsLocked = 313;
		public const System.UInt16 cmbDCReadData = 314;
		public const System.UInt16 cmbDCReset = 315;
		public const System.UInt16 cmbDCSendMessage = 316;
		public const System.UInt16 cmbDCSetData = 317;
		public const System.UInt16 cmbDCSetDefault = 318;
		public const System.UInt16 cmbDCTreeTraverser = 319;
		public const System.UInt16 cmbDCUndo = 320;
		public const System.UInt16 cmbDCSetLock = 321;
		public const System.UInt16 cmbDCWriteData = 322;
		public const System.UInt16 cmbDCStopEvaluation = 323;
		public const System.UInt16 cmbDCStartEvaluation = 324;
		public const System.UInt16 cmbDCReEvaluate = 325;
		public const System.UInt16 cmbDCGetUndoTime = 326;
		public const System.UInt16 cmbDCDebug = 327;
		public const System.UInt16 cmbDCCutUndo = 328;
		public const System.UInt16 cmbDCReadOneForm = 329;
		public const System.UInt16 cmbDCReadOneField = 330;
		public const System.UInt16 cmbDCReadFileHeader = 331;
		public const System.UInt16 cmbDCForceUpdate = 332;
		public const System.UInt16 cmbDCEnableUndo = 333;
		public const System.UInt16 cmbDCDisableUndo = 334;
		public const System.UInt16 cmbDCRenumberInstance = 335;
		public const System.UInt16 cmbDCGetVersion = 336;
		public const System.UInt16 cmbDCBRunAFewAgain = 337;
		public const System.UInt16 cmbDCDebugText = 338;
		/// <summary>
		/// cmbDCLast is 399, not 339, so 300 to 399 is the block for this API and 339 to 398 hold
		/// no command.
		/// </summary>
		public const System.UInt16 cmbDCLast = 399;
		#endregion

		#region Команды для dcUtilApi
		/// <summary>
		/// The utility commands and CmGC lie outside the 300 to 399 block and follow one another as
		/// 500, 501 and 502.
		/// </summary>
		public const System.UInt16 cmbBinToStr = 500;
		public const System.UInt16 cmbStrToBin = 501;
		#endregion

		#region Команды для сборщика мусора
		public const System.UInt16 CmGC = 502;
		#endregion Команды для сборщика мусора

		// Bindata / MetaData
		public const System.Byte cRoot = 0;
		/// <summary>
		/// cBinMetaTop is -1 and so needs SByte, since a byte cannot hold a negative value.
		/// </summary>
		public const System.SByte cBinMetaTop = -1;

		#region Endless
		// Unidentified Instance (used in findRow)
		public const System.SByte cUndefinedInstance = -1;
		/// <summary>
		/// This is the text form of cUndefinedInstance; change the numeric and string constants
		/// together so both stay -1.
		/// </summary>
		public const string txtUndefinedInstance = "-1";

		// Unidentified Row (used in findRow)
		public const System.SByte cUndefinedRow = -1;
		public const string txtUndefinedRow = "-1";
		#endregion

		public const string txtTrue = "True";
		public const string txtFalse = "False";

		// Misc constants
		public const char cSpr = ' ';
		public const char cStringListStart = '[';
		public const char cStringListStop = ']';
		public const char cStringListSeparator = ',';
		public const char cListValueExtend = '-';
		public const char cPairStart = '(';
		public const char cPairStop = ')';

		// Config File Search strings
		public const string txtForm = "Form ";
		/// <summary>
		/// Like txtForm, each search string ends in a space, so a prefix test with it does not also
		/// match a longer word that begins the same way.
		/// </summary>
		public const string txtInstance = "Instance ";
		public const string txtPage = "Page ";
		public const string txtGroup = "Group ";
		public const string txtEndless = "Endless ";

		// Message output
		public const string txtField = "Field ";
		public const string txtAttr = "Attr ";

		/// <summary>
		/// The form and field prefixes are char while the page and endless prefixes are string.
		/// Either joins a string with +, but a char member cannot be passed where a string is
		/// expected without conversion.
		/// </summary>
		public const char txtFormPreFix = 'B';
		public const string txtPagePrefix = "sid";
		public const char txtFieldPrefix = 'F';
		public const string txtEndlessPrefix = "Endless";

		// Query static attributes
		public const string cRequires = "Requires";
		public const string cExcludes = "Excludes";

		// Field attributes
		public const string cValue = "value";
		public const string cCurrField = "CurrField"; // Not real field attr.
		/// <summary>
		/// The value is the literal "xxxvaluelist", unlike the other field attribute names, which
		/// are plain words.
		/// </summary>
		public const string cValueList = "xxxvaluelist";
		public const string cEnabled = "enabled";
		public const string cVisible = "visible";
		public const string cReadOnly = "readOnly";
		public const string cZeroDisplay = "zeroDisplay";
		public const string cFontColor = "fontColor";

		// Endless attributes
		public const string cEndlessRowCount = "RowCount";
		public const string cEndlessCurrRow = "CurrRow";
		public const string cEndlessMaxRows = "MaxRows";
		public const string cEndlessMinRows = "MinRows";

		// Memo attributes
		public const string cMemoSize = "Size";

		// Page attributes
		public const string cTabCaption = "TabCaption";
		public const string cEnclosure = "Enclosure";
		public const string cGfoSettings = "GfoSettings";
		public const string cChildList = "ChildList";
		public const string cAcceptedForms = "PossibleForms";
		public const string cEnclosureSerie = "EnclosureSerie";
		public const string cBoolText = "booltext";
		public const string cAttrFirst = "FirstAttrNo";
		public const string cAttrLast = "LastAttrNo";
		public const string cPageIsVisible = "PageIsVisible";
		public const string cPageIsFocused = "PageIsFocused";

		// File attributes
		public const string cBase64String = "base64String";
		public const string cFileName = "fileName";
		public const string cFileExtension = "fileExtension";

		// Query attributes
		public const string cQIsQueryDocument = "QIsQueryDocument";
		public const string cQCurrPage = "QCurrPage";
		public const string cQDocumentName = "QDocumentName";
		public const string cQDocumentID = "QDocumentID";
		public const string cQVLMName = "QVLMName";
		public const string cQVLMID = "QVLMID";
		public const string cQueryOverViewID = "QueryOverViewID";
		public const string cQCaseChildren = "QCaseChildren";
		public const string cQCaseChildList = "QCaseChildList";
		public const string cQIsCaseChild = "QIsCaseChild";
		public const string cQIsCaseParent = "QIsCaseParent";
		public const string cQCaseParent = "QCaseParent";
		public const string cQCaseParentInstance = "QCaseParentInstance";
		/// <summary>
		/// These hold "QFirstPage" and "QLastPage", while cQFirstPage and cQLastPage below hold
		/// "QFirst" and "QLast". The attribute names and the internal variable names differ despite
		/// the similar member names.
		/// </summary>
		public const string QFirstPageAttr = "QFirstPage";
		public const string QLastPageAttr = "QLastPage";

		// Internal query variables:
		public const string cQFirstPage = "QFirst";
		public const string cQLastPage = "QLast";
		public const string cQNextPage = "QNext";
		public const string cQPreviousPage = "QPrevious";
		public const string cQGoto = "QGoto";
		public const string cQPages = "QPages";
		public const string cQPageLoopIndex = "QI";

		// Events (transcoder attr-values)
		public const string cevDeleteEndlessRow = "evDeleteEndlessRow";
		public const string cevCloseModalPage = "evCloseModalPage";

		public const string evCtrlI = "evCtrlI";
		/// <summary>
		/// The key events use the values "PF8", "PF5" and "PF4", not the ev prefix their member
		/// names and the other event values carry.
		/// </summary>
		public const string evF8 = "PF8";
		public const string evF5 = "PF5";
		public const string evF4 = "PF4";

		public const string evPrint = "evPrint";

		public const string evPreEval = "evPreEval";
		public const string evPostEval = "evPostEval";
		public const string evPostReadData = "evPostReadData";

		public const string cDefPackageId = "";
	}
}
