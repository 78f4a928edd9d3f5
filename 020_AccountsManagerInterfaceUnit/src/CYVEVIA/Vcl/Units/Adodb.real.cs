/*
 * Bridges the VCL dataset layer and COM-based ADO. It converts between managed values and native
 * variant structures, maps ADO type and enum codes to VCL field types and option sets, creates ADO
 * objects, and drives OLE DB dialogs and data link (.udl) file handling. The static constructor
 * runs Initialization, which sets the shared GlobalMalloc, NativeBuffers and EmptyParam fields. It
 * also hooks Finalization to process exit so those shared objects are released once. The enum
 * tables below are read by position, so their order must line up with the matching VCL enumeration
 * ordinals.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using _Recordset = Borland.Vcl._Recordset;
using _Connection = Borland.Vcl._Connection;
using _Command = Borland.Vcl._Command;
using _Parameter = Borland.Vcl._Parameter;
namespace CYVEVIA.Vcl.Units
{
public sealed class ADODB
{
/// <summary>
/// Set once by InitEmptyParam from ADOInt.EmptyParamData.
/// </summary>
public static object EmptyParam;
internal static Borland.Vcl.TDBBufferList NativeBuffers;
internal static Borland.Vcl.IMalloc GlobalMalloc;
/// <summary>
/// Each table maps an enumeration ordinal (array index) to its native code; OleEnumToOrd searches
/// them in reverse, so reordering entries changes both directions.
/// </summary>
internal static readonly uint[] CommandTypeValues  = new uint[]{8u, 1u, 2u, 4u, 256u, 512u};
internal static readonly uint[] ConnectModeValues  = new uint[]{0u, 1u, 2u, 3u, 4u, 8u, 12u, 16u};
internal static readonly uint[] ConnectOptionValues  = new uint[]{4294967295u, 16u};
internal static readonly uint[] CursorLocationValues  = new uint[]{2u, 3u};
internal static readonly uint[] CursorOptionValues  = new uint[]{256u, 512u, 16778240u, 16779264u, 16809984u, 8192u, 16384u, 65536u, 131072u, 262144u, 524288u, 4194304u, 8388608u};
internal static readonly uint[] CursorTypeValues  = new uint[]{4294967295u, 0u, 1u, 2u, 3u};
/// <summary>
/// DataTypeValues and vtFieldMap both hold 42 entries and are read as parallel tables, so an entry
/// added to one needs a matching entry in the other.
/// </summary>
internal static readonly uint[] DataTypeValues  = new uint[]{0u, 200u, 2u, 3u, 18u, 11u, 5u, 5u, 6u, 7u, 7u, 7u, 128u, 204u, 3u, 205u, 201u, 205u, 205u, 205u, 205u, 205u, 0u, 129u, 202u, 20u, 0u, 0u, 0u, 0u, 0u, 0u, 12u, 13u, 9u, 72u, 0u, 0u, 130u, 203u, 0u, 0u};
internal static readonly uint[] EventReasonValues  = new uint[]{1u, 2u, 3u, 4u, 5u, 6u, 7u, 8u, 9u, 10u, 11u, 12u, 13u, 14u, 15u};
internal static readonly uint[] EventStatusValues  = new uint[]{1u, 2u, 3u, 4u, 5u};
internal static readonly uint[] ExecuteOptionValues  = new uint[]{16u, 32u, 64u, 128u};
internal static readonly uint[] FilterGroupValues  = new uint[]{4294967295u, 0u, 1u, 2u, 3u, 4u, 5u};
internal static readonly uint[] IsolationLevelValues  = new uint[]{4294967295u, 16u, 256u, 256u, 4096u, 4096u, 65536u, 1048576u, 1048576u};
internal static readonly uint[] LockTypeValues  = new uint[]{4294967295u, 1u, 2u, 3u, 4u};
internal static readonly uint[] MarshalOptionValues  = new uint[]{0u, 1u};
internal static readonly uint[] ObjectStateValues  = new uint[]{0u, 1u, 2u, 4u, 8u};
internal static readonly uint[] ParameterAttributeValues  = new uint[]{16u, 64u, 128u};
internal static readonly uint[] ParameterDirectionValues  = new uint[]{0u, 1u, 2u, 3u, 4u};
internal static readonly uint[] RecordStatusValues  = new uint[]{0u, 1u, 2u, 4u, 8u, 16u, 64u, 128u, 256u, 1024u, 2048u, 4096u, 8192u, 16384u, 32768u, 65536u, 131072u, 262144u};
internal static readonly uint[] SeekOptionValues  = new uint[]{1u, 2u, 4u, 8u, 16u, 32u};
internal static readonly uint[] AffectRecordsValues  = new uint[]{1u, 2u, 3u, 4u};
internal static readonly uint[] XactAttributeValues  = new uint[]{131072u, 262144u};
internal static Guid IID_IUnknown = new Guid("00000000-0000-0000-C000-000000000046");
internal static readonly ushort[] vtFieldMap = new ushort[]{0, 8, 2, 3, 18, 11, 5, 5, 6, 7, 7, 7, 8209, 8209, 3, 8209, 8, 8209, 8209, 0, 0, 0, 0, 8, 8, 14, 0, 0, 0, 0, 0, 0, 0, 0, 0, 8, 0, 0, 8, 8, 0, 0};


/// <summary>
/// Finalization is registered before Initialization runs, so the exit hook is in place even if
/// Initialization throws.
/// </summary>
static ADODB()
{
	AppDomain.CurrentDomain.ProcessExit += delegate { Finalization(); };
	Initialization();
}


internal static String OleVarToStr( TOleVarData  OleVarData )
{
	String Result;
	// Reads the BSTR pointer as a UTF-16 string; the native string is not freed here.
	Result = Marshal.PtrToStringUni( OleVarData.bStrVal );
	return( Result );
}


internal static bool OleVarToBool( TOleVarData  OleVarData )
{
	bool Result;
	Result = OleVarData.vBool != 0;
	return( Result );
}


/// <summary>
/// Currency bypasses the marshaler: the tag is set to 6 and the value goes into cyVal in OLE
/// Automation currency form.
/// </summary>
internal static TOleVarData VariantToOleVarData( [ Variant ] Object  AVariant )
{
	TOleVarData Result = default(TOleVarData);
	if ( ! ( AVariant is Currency ) ) {
		// Temporary unmanaged buffer sized for one TOleVarData; freeing it in finally releases
		// only the buffer, not any string or interface the copied variant points to, which now
		// belongs to Result.
		IntPtr pvar = (IntPtr)Marshal.AllocHGlobal( Marshal.SizeOf( typeof( TOleVarData ) ) );
		
		try {
			if ( ! ( AVariant is TDateTime ) )
			  Marshal.GetNativeVariantForObject( AVariant, pvar );
			else  {
				// TDateTime is unwrapped to DateTime first so the marshaler writes a native date
				// variant rather than rejecting the custom type.
				Marshal.GetNativeVariantForObject( (DateTime) (TDateTime) AVariant, pvar );
			}
			Result = (TOleVarData) Marshal.PtrToStructure( pvar, typeof( TOleVarData ) );
		}
		finally {
			Marshal.FreeHGlobal( pvar );
		}
	}
	else  {
		Result.VT = 6;
		Result.cyVal = ( (Currency) AVariant ).ToOACurrency();
	}
	return( Result );
}


/// <summary>
/// Reverse of VariantToOleVarData: copies the struct into a temporary buffer and lets the marshaler
/// build the managed object.
/// </summary>
[return: Variant]internal static Object OleVarDataToVariant( TOleVarData  OleVarData )
{
	Object Result;
	IntPtr pv = (IntPtr)Marshal.AllocHGlobal( Marshal.SizeOf( typeof( TOleVarData ) ) );
	
	try {
		// fDeleteOld is false because the buffer is freshly allocated and holds no prior contents
		// to release.
		Marshal.StructureToPtr( (Object) OleVarData, pv, false );
		Result = Marshal.GetObjectForNativeVariant( pv );
	}
	finally {
		Marshal.FreeHGlobal( pv );
	}
	return( Result );
}


internal static Object CreateADOObject( [ In ] Guid  ClassID )
{
	Object Result;
	int Status;
	Object objectResult;
	Status = ActiveX.CoCreateInstance( ClassID, null, 5, IID_IUnknown, out objectResult );
	Result = objectResult;
	// This one status is reported with the localized ADO creation message; any other failure is
	// raised by OleCheck below.
	if ( Status == unchecked( (int) 0x80040154 ) ) {
		throw new Exception( RuntimeModule.TypeUnit(typeof(Borland.Vcl.Units.ADOConst)).GetResourceString( "Borland.Vcl.ADOConst:SADOCreateError" ) );
	}
	ComObj.OleCheck( Status );
	return( Result );
}


/// <summary>
/// Maps a native ADO type code to a VCL field type; unlisted codes give ftUnknown. It is not an
/// exact inverse of FieldTypeToADOType: code 16 becomes ftSmallint, which maps back to 2.
/// </summary>
internal static TFieldType ADOTypeToFieldType( [ In , TOleEnum ] uint  ADOType, [ DefaultParameterValue( true ) ] bool  EnableBCD )
{
	TFieldType Result;
	switch ( ADOType ) {
		case 0/*adEmpty*/:
			Result = TFieldType.ftUnknown;
			break;
		
		case 2/*adSmallInt*/:
		case 16/*adTinyInt*/:
			Result = TFieldType.ftSmallint;
			break;
		
		case 3/*adInteger*/:
		case 10/*adError*/:
		case 19/*adUnsignedInt*/:
			Result = TFieldType.ftInteger;
			break;
		
		case 20/*adBigInt*/:
		case 21/*adUnsignedBigInt*/:
			Result = TFieldType.ftLargeint;
			break;
		
		case 17/*adUnsignedTinyInt*/:
		case 18/*adUnsignedSmallInt*/:
			Result = TFieldType.ftWord;
			break;
		
		case 4/*adSingle*/:
		case 5/*adDouble*/:
			Result = TFieldType.ftFloat;
			break;
		
		case 6/*adCurrency*/:
			Result = TFieldType.ftBCD;
			break;
		
		case 11/*adBoolean*/:
			Result = TFieldType.ftBoolean;
			break;
		
		case 133/*adDBDate*/:
			Result = TFieldType.ftDate;
			break;
		
		case 134/*adDBTime*/:
			Result = TFieldType.ftTime;
			break;
		
		case 7/*adDate*/:
		case 64/*adFileTime*/:
		case 135/*adDBTimeStamp*/:
		case 137/*adDBFileTime*/:
			Result = TFieldType.ftDateTime;
			break;
		
		case 129/*adChar*/:
			Result = TFieldType.ftFixedChar;
			break;
		
		case 200/*adVarChar*/:
			Result = TFieldType.ftString;
			break;
		
		case 130/*adWChar*/:
			Result = TFieldType.ftFixedWideChar;
			break;
		
		case 8/*adBSTR*/:
		case 202/*adVarWChar*/:
			Result = TFieldType.ftWideString;
			break;
		
		case 201/*adLongVarChar*/:
			Result = TFieldType.ftMemo;
			break;
		
		case 203/*adLongVarWChar*/:
			Result = TFieldType.ftWideMemo;
			break;
		
		case 205/*adLongVarBinary*/:
			Result = TFieldType.ftBlob;
			break;
		
		case 128/*adBinary*/:
			Result = TFieldType.ftBytes;
			break;
		
		case 204/*adVarBinary*/:
			Result = TFieldType.ftVarBytes;
			break;
		
		case 136/*adChapter*/:
			Result = TFieldType.ftDataSet;
			break;
		
		case 12/*adVariant*/:
		case 138/*adPropVariant*/:
			Result = TFieldType.ftVariant;
			break;
		
		case 13/*adIUnknown*/:
			Result = TFieldType.ftInterface;
			break;
		
		case 9/*adIDispatch*/:
			Result = TFieldType.ftIDispatch;
			break;
		
		case 72/*adGUID*/:
			Result = TFieldType.ftGuid;
			break;
		
		case 14/*adDecimal*/:
		case 131/*adNumeric*/:
		case 139/*adVarNumeric*/:
			// Example: code 131 yields ftBCD with EnableBCD true (the default) and ftFloat with it
			// false.
			if ( EnableBCD ) {
				Result = TFieldType.ftBCD;
			}
			else  {
				Result = TFieldType.ftFloat;
			}
			break;
		
		default:
			Result = TFieldType.ftUnknown;
			break;
	}
	return( Result );
}


/// <summary>
/// Several VCL types share one ADO code, e.g. ftCurrency and ftBCD both give 6 and six blob-like
/// types give 205.
/// </summary>
[return: TOleEnum]internal static uint FieldTypeToADOType( [ In ] TFieldType  FieldType )
{
	uint Result;
	switch ( FieldType ) {
		case TFieldType.ftUnknown:
			Result = 0/*adEmpty*/;
			break;
		
		case TFieldType.ftString:
			Result = 200/*adVarChar*/;
			break;
		
		case TFieldType.ftWideString:
			Result = 202/*adVarWChar*/;
			break;
		
		case TFieldType.ftSmallint:
			Result = 2/*adSmallInt*/;
			break;
		
		case TFieldType.ftInteger:
		case TFieldType.ftAutoInc:
			Result = 3/*adInteger*/;
			break;
		
		case TFieldType.ftWord:
			Result = 18/*adUnsignedSmallInt*/;
			break;
		
		case TFieldType.ftBoolean:
			Result = 11/*adBoolean*/;
			break;
		
		case TFieldType.ftFloat:
			Result = 5/*adDouble*/;
			break;
		
		case TFieldType.ftCurrency:
		case TFieldType.ftBCD:
			Result = 6/*adCurrency*/;
			break;
		
		case TFieldType.ftDate:
			Result = 133/*adDBDate*/;
			break;
		
		case TFieldType.ftTime:
			Result = 134/*adDBTime*/;
			break;
		
		case TFieldType.ftDateTime:
			Result = 135/*adDBTimeStamp*/;
			break;
		
		case TFieldType.ftBytes:
			Result = 128/*adBinary*/;
			break;
		
		case TFieldType.ftVarBytes:
			Result = 204/*adVarBinary*/;
			break;
		
		case TFieldType.ftMemo:
			Result = 201/*adLongVarChar*/;
			break;
		
		case TFieldType.ftWideMemo:
			Result = 203/*adLongVarWChar*/;
			break;
		
		case TFieldType.ftBlob:
		case TFieldType.ftGraphic:
		case TFieldType.ftFmtMemo:
		case TFieldType.ftParadoxOle:
		case TFieldType.ftDBaseOle:
		case TFieldType.ftTypedBinary:
			Result = 205/*adLongVarBinary*/;
			break;
		
		case TFieldType.ftFixedChar:
			Result = 129/*adChar*/;
			break;
		
		case TFieldType.ftFixedWideChar:
			Result = 130/*adWChar*/;
			break;
		
		case TFieldType.ftLargeint:
			Result = 20/*adBigInt*/;
			break;
		
		case TFieldType.ftVariant:
			Result = 12/*adVariant*/;
			break;
		
		case TFieldType.ftInterface:
			Result = 13/*adIUnknown*/;
			break;
		
		case TFieldType.ftIDispatch:
			Result = 9/*adIDispatch*/;
			break;
		
		case TFieldType.ftGuid:
			Result = 72/*adGUID*/;
			break;
		
		default:
			// Result is set before the error call, which uses the field type's display name in the
			// message.
			Result = 0;
			Db.DatabaseErrorFmt( RuntimeModule.TypeUnit(typeof(Borland.Vcl.Units.ADOConst)).GetResourceString( "Borland.Vcl.ADOConst:SNoMatchingADOType" ), new object[]{Db.FieldTypeNames[(Int32) FieldType]}, (Component) null );
			break;
	}
	return( Result );
}


[return: OleVariant]internal static Object StringToVarArray( [ In ] String  Value )
{
	Object Result = Borland.Delphi.Units.System.BytesOf( Value );
	return( Result );
}


/// <summary>
/// Returns a byte or character length for a value: -1 for null, the element count for arrays, the
/// character count for a type-8 string (-1 when empty), and the native variant struct size
/// otherwise. Example: "abc" gives 3.
/// </summary>
internal static unsafe int VarDataSize( [ In , OleVariant ] Object  Value )
{
	int Result;
	if ( Variants.VarIsNull( Value ) ) {
		Result = -1;
	}
	else if ( Variants.VarIsArray( Value ) ) {
		Result = ( (System.Array) Value ).Length;
	}
	else if ( VariantHelper.VarType( Value ) == 8 ) {
		Result = ( Value == null ? 0 : ( (String) Value ).Length );
		if ( Result == 0 ) {
			Result = -1;
		}
	}
	else {
		Result = sizeof( TOleVarData );
	}
	return( Result );
}


/// <summary>
/// Returns the index of the first entry equal to Value, or the array length when nothing matches; a
/// null array gives 0. Example: CursorLocationValues with 3 gives 1, with 5 gives 2;
/// IsolationLevelValues with 256 gives 2, not 3.
/// </summary>
internal static int OleEnumToOrd( uint[] OleEnumArray, uint  Value )
{
	int Result;
	int stop;
	if ( OleEnumArray != null ) {
		OleEnumArray = (uint[]) OleEnumArray.Clone();
	}
	Result = 0;
	stop = ( OleEnumArray == null ? 0 : OleEnumArray.Length ) - 1;
	if ( stop >= Result ) {
		stop ++;
		do {
			if ( Value == OleEnumArray[Result] ) {
				break;
			}
			Result ++;
		}
		while ( Result != stop );
	}
	return( Result );
}


/// <summary>
/// Builds a set from a native state bit mask: each ordinal from stOpen up to 5 whose table value
/// shares a bit with State sets that ordinal's bit. A State of 0 sets nothing and falls back to
/// stClosed.
/// </summary>
internal static TObjectStates GetStates( int  State )
{
	TObjectStates Result;
	TObjectState Index;
	Result = ( (TObjectStates) 0 );
	for ( Index = TObjectState.stOpen; ((byte) Index) != 5; Index = (TObjectState) ( ((byte) Index ) + 1 ) ) {
		// The < 8 test keeps the shift inside the byte-sized set.
		if ( ( (int) ObjectStateValues[(byte) Index] & State ) != 0 && ((byte) Index) < 8 ) {
			Result = (TObjectStates) ( ((byte) Result ) | ( 1 << ((byte) Index) ) );
		}
	}
	if ( Result == ( (TObjectStates) 0 ) ) {
		Result = TObjectStates.stClosed;
	}
	return( Result );
}


/// <summary>
/// Sums the native code of each option in the set; the table values are distinct bits, so the sum
/// equals a bitwise OR. Example: eoAsyncExecute and the third option give 16 + 64 = 80.
/// </summary>
internal static int ExecuteOptionsToOrd( TExecuteOptions  ExecuteOptions )
{
	int Result;
	TExecuteOption Index;
	Result = 0;
	if ( ExecuteOptions != ( (TExecuteOptions) 0 ) ) {
		for ( Index = TExecuteOption.eoAsyncExecute; ((byte) Index) != 4; Index = (TExecuteOption) ( ((byte) Index ) + 1 ) ) {
			if ( ( ( ((byte) Index) < 8 ) ? ( ((byte) ExecuteOptions ) & ( 1 << ((byte) Index) ) ) : 0 ) != 0 ) {
				Result += (Int32) ExecuteOptionValues[(byte) Index];
			}
		}
	}
	return( Result );
}


/// <summary>
/// Inverse of ExecuteOptionsToOrd: 80 yields the options at ordinals 0 and 2, and bits not in
/// ExecuteOptionValues are ignored.
/// </summary>
internal static TExecuteOptions OrdToExecuteOptions( int  Options )
{
	TExecuteOptions Result;
	TExecuteOption Index;
	Result = ( (TExecuteOptions) 0 );
	if ( Options != 0 ) {
		for ( Index = TExecuteOption.eoAsyncExecute; ((byte) Index) != 4; Index = (TExecuteOption) ( ((byte) Index ) + 1 ) ) {
			if ( ( (int) ExecuteOptionValues[(byte) Index] & Options ) != 0 && ((byte) Index) < 8 ) {
				Result = (TExecuteOptions) ( ((byte) Result ) | ( 1 << ((byte) Index) ) );
			}
		}
	}
	return( Result );
}


/// <summary>
/// Pos is 1-based and is advanced past the returned name and its trailing ';'. Example: on
/// "ID;Name", Pos 1 returns "ID" and leaves Pos at 4, then returns "Name" and leaves Pos at 8. The
/// caller stops once Pos exceeds the length.
/// </summary>
internal static String ExtractFieldName( [ In ] String  Fields, ref int  Pos )
{
	String Result;
	int I;
	I = Pos;
	while ( I <= ( Fields == null ? 0 : Fields.Length ) && Fields[I - 1] != ';' ) {
		I ++;
	}
	Result = Fields.Substring( Pos - 1, I - Pos );
	if ( I <= ( Fields == null ? 0 : Fields.Length ) && Fields[I - 1] == ';' ) {
		I ++;
	}
	Pos = I;
	return( Result );
}


/// <summary>
/// Scans from the last property to the first, comparing names with case-sensitive ordinal equality.
/// </summary>
internal static bool PropertyExists( [ In ] Borland.Vcl.Properties  PropList, [ In ] String  PropName )
{
	bool Result;
	int ii;
	ii = PropList.Count - 1;
	if ( ii >= 0 ) {
		do {
			if ( PropList[(object) ii].Name == PropName ) {
				Result = true;
				return( Result );
			}
			ii --;
		}
		while ( ii != -1 );
	}
	Result = false;
	return( Result );
}


/// <summary>
/// Combines each field object's hash code, shifted right without sign by its index modulo 16, so
/// the result changes when the field list or its order changes. The sum wraps on overflow unless
/// checked arithmetic is enabled.
/// </summary>
internal static int FieldListCheckSum( Borland.Vcl.TDataSet  DataSet )
{
	int Result;
	int c, ii;
	Result = 0;
	c = 0;
	ii = DataSet.Fields.Count - 1;
	if ( ii >= c ) {
		ii ++;
		do {
			Result += (int) ( (uint) DataSet.Fields.get_Fields( c ).GetHashCode() >> ( c % 16 ) );
			c ++;
		}
		while ( c != ii );
	}
	return( Result );
}


public static void CreateUDLFile( [ In ] String  FileName, [ In ] String  ProviderName, [ In ] String  DataSourceName )
{
	String ConnStr;
	IDataInitialize DI;
	// Example: provider "P" and source "S" give "Provider=P;Data Source=S".
	ConnStr = Borland.Vcl.Units.SysUtils.Format( "Provider=%s;Data Source=%s", new object[]{ProviderName, DataSourceName} );
	DI = (IDataInitialize) ComObj.CreateComObject( new Guid("{2206CDB2-19C1-11D1-89E0-00C04FD7A829}") );
	ComObj.OleCheck( DI.WriteStringToStorage( FileName, ConnStr, 1 ) );
}


public static void GetProviderNames( Borland.Vcl.TStrings  Names )
{
	TADODataSet Providers;
	_Recordset Prov_Rst;
	Borland.Vcl.TField FldName;
	Borland.Vcl.TField FldType;
	int Status;
	ADORecordsetConstruction Prov_RstC;
	IRowset IRow;
	ISourcesRowset SrcRows;
	object TempObject;
	// An ADO recordset is created and then given the enumerator's OLE DB rowset through the
	// construction interface, so the list can be read as an ordinary dataset.
	Prov_Rst = (_Recordset) ADODB.CreateADOObject( new Guid("{00000535-0000-0010-8000-00AA006D2EA4}") );
	Prov_RstC = (ADORecordsetConstruction) Prov_Rst;
	SrcRows = (ISourcesRowset) ComObj.CreateComObject( new Guid("{C8B522D0-5CF3-11CE-ADE5-00AA0044773D}") );
	Status = SrcRows.GetSourcesRowset( null, new Guid("{0C733A7C-2A1C-11CE-ADE5-00AA0044773D}"), 0, IntPtr.Zero, out TempObject );
	IRow = TempObject as IRowset;
	// Checked only after the rowset is taken, but before it is assigned, so a failed enumeration
	// raises before any dataset is built.
	ComObj.OleCheck( Status );
	Prov_RstC.Rowset = IRow;
	Providers = new TADODataSet( (Borland.Vcl.TComponent)null);
	
	try {
		Providers.Recordset = Prov_Rst;
		Providers.First();
		FldName = Providers.FieldByName( "SOURCES_NAME" );
		FldType = Providers.FieldByName( "SOURCES_TYPE" );
		Names.BeginUpdate();
		try {
			while ( ! Providers.Eof ) {
				// Only rows whose SOURCES_TYPE is 1 are added.
				if ( FldType.AsInteger == 1 ) {
					Names.Add( FldName.AsString );
				}
				Providers.Next();
			}
		}
		finally {
			Names.EndUpdate();
		}
	}
	finally {
		Providers.Free();
	}
}


/// <summary>
/// Returns InitialString unchanged unless the dialog succeeds. A non-empty initial string is first
/// turned into a data source object so the dialog opens pre-filled.
/// </summary>
public static String PromptDataSource( [ THandle ] IntPtr ParentHandle, String  InitialString )
{
	String Result;
	int Status;
	IDataInitialize ConnInit;
	IDBPromptInitialize Prompt;
	IntPtr strPtr = default(IntPtr);
	object outInitString = null;
	Result = InitialString;
	ConnInit = (IDataInitialize) ComObj.CreateComObject( new Guid("{2206CDB2-19C1-11D1-89E0-00C04FD7A829}") );
	if ( InitialString != "" ) {
		outInitString = null;
		Status = ConnInit.GetDataSource( null, 1, InitialString, IID_IUnknown, ref outInitString );
	}
	Prompt = (IDBPromptInitialize) ComObj.CreateComObject( new Guid("{2206CDB2-19C1-11D1-89E0-00C04FD7A829}") );
	Status = Prompt.PromptDataSource( null, ParentHandle, 2, 0, IntPtr.Zero, (String)null, IID_IUnknown, ref outInitString );
	if ( ActiveX.Succeeded( Status ) ) {
		// Converts the chosen data source object back into an initialization string; the true
		// argument asks for that string to include the password.
		ConnInit.GetInitializationString( outInitString, true, out strPtr );
		Result = Marshal.PtrToStringUni( strPtr );
	}
	return( Result );
}


/// <summary>
/// The dialog receives the directory of the initial file and "*.udl" as its file argument; Result
/// stays InitialFile when the dialog does not succeed.
/// </summary>
public static String PromptDataLinkFile( [ THandle ] IntPtr ParentHandle, String  InitialFile )
{
	String Result;
	IntPtr P = IntPtr.Zero;
	String Dir = null;
	IDBPromptInitialize SaveFileDialog;
	Result = InitialFile;
	SaveFileDialog = (IDBPromptInitialize) ComObj.CreateComObject( new Guid("{2206CDB2-19C1-11D1-89E0-00C04FD7A829}") );

	if ( InitialFile != "" ) {
		Dir = SysUtils.ExtractFilePath( InitialFile ) ;
	}
	InitialFile = "*.udl";

	if ( ActiveX.Succeeded( SaveFileDialog.PromptFileName( ParentHandle, 0, Dir, InitialFile, ref P ) ) ) {
		Result = Marshal.PtrToStringUni( P );
	}
	return( Result );
}


/// <summary>
/// Returns an empty string when the key cannot be opened or the value cannot be read; otherwise it
/// returns the common files directory with the data links subpath appended.
/// </summary>
public static String DataLinkDir()
{
	String Result;
	StringBuilder DirStr;
	IntPtr H;
	Result = "";
	if ( Windows.RegOpenKeyEx( (IntPtr) unchecked( (int) 0x80000002 ) /*HKEY_LOCAL_MACHINE*/,
	"SOFTWARE\\Microsoft\\Windows\\CurrentVersion", 0, 1, out H ) == 0 ) {
		try {
			{
				// Size is the buffer capacity in characters and is updated by the query.
				int Size = 260;
				DirStr = new StringBuilder( Size );
				if ( Windows.RegQueryValueEx( H, "CommonFilesDir", IntPtr.Zero, IntPtr.Zero, DirStr, ref Size ) == 0 ) {
					DirStr.Append( "\\System\\OLE DB\\Data Links" );
					Result = DirStr.ToString();
				}
			}
		}
		finally {
			Windows.RegCloseKey( H );
		}
	}
	return( Result );
}


/// <summary>
/// Replaces the list contents with the names of .udl files (not directories) and returns how many
/// there are; an empty Directory means the default data link directory.
/// </summary>
public static int GetDataLinkFiles( Borland.Vcl.TStrings  FileNames, [ DefaultParameterValue( "" ) ] String  Directory )
{
	int Result;
	int Status;
	TSearchRec SRec = default(TSearchRec);
	FileNames.BeginUpdate();
	try {
		FileNames.Clear();
		if ( Directory == "" ) {
			Directory = DataLinkDir();
		}
		Status = Borland.Vcl.Units.SysUtils.FindFirst( Directory + "\\*.udl", 63, ref SRec );
		if ( Status == 0 ) {
			do {
				// Entries with attribute bit 16 set are skipped.
				if ( ( SRec.Attr & 16 ) == 0 ) {
					FileNames.Add( SRec.Name );
				}
				Status = Borland.Vcl.Units.SysUtils.FindNext( ref SRec );
			}
			while ( Status == 0 );
		}
		// Called whether or not FindFirst found anything.
		Borland.Vcl.Units.SysUtils.FindClose( ref SRec );
	}
	finally {
		FileNames.EndUpdate();
	}
	Result = FileNames.Count;
	return( Result );
}


/// <summary>
/// Forwards to the application-wide handler only when one is assigned; otherwise the call does
/// nothing.
/// </summary>
internal static void ApplicationHandleException( object  Sender )
{
	if ( Classes.ApplicationHandleException != null ) {
		Classes.ApplicationHandleException( Sender );
	}
}


/// <summary>
/// Builds MasterFields from the input and input-output parameters whose names exist as fields in
/// the master dataset, then loads their values. Example: parameters CustID (input) and Total
/// (output) with a master field CustID give "CustID". Nothing happens without parameters or a
/// master dataset.
/// </summary>
internal static void InitializeMasterFields( TCustomADODataSet  Dataset )
{
	int c, ii;
	String Keys;
	if ( ( (Borland.Vcl.TCollection) Dataset.Parameters ).Count > 0 && Dataset.MasterDataLink.DataSource != null && Dataset.MasterDataLink.DataSource.DataSet != null ) {
		Keys = "";
		ii = ( (Borland.Vcl.TCollection) Dataset.Parameters ).Count - 1;
		c = (Int32) 0;
		if ( ii >= c ) {
			ii ++;
			do {
				switch ( Dataset.Parameters.get_Items( c ).Direction ) {
					case TParameterDirection.pdInput:
					case TParameterDirection.pdInputOutput:
						if ( Dataset.MasterDataLink.DataSource.DataSet.FindField( Dataset.Parameters.get_Items( c ).Name ) != null ) {
							Keys =Keys + Dataset.Parameters.get_Items( c ).Name + ";";
						}
						break;
					
				}
				c ++;
			}
			while ( c != ii );
		}
		// Drops the trailing ';' appended after each key.
		Dataset.MasterFields = ( Keys == "" ? "" : Keys.Substring( 0, Keys.Length - 1 ) );
		Dataset.SetParamsFromCursor();
	}
}


/// <summary>
/// Only the 16 bytes held in Reserved1 and Reserved2 are compared, against the two 8-byte values at
/// offsets 0 and 8 of OleVar2.
/// </summary>
internal static bool CompareOleVariantData( TOleVarData  OleVar1, IntPtr  OleVar2 )
{
	bool Result;
	Result = OleVar1.Reserved1 == Marshal.ReadInt64( OleVar2 ) && OleVar1.Reserved2 == Marshal.ReadInt64( OleVar2, 8 );
	return( Result );
}


/// <summary>
/// Deletes through the recordset and then moves to the next row. Any failure cancels pending
/// updates and is raised as a database error carrying the original message.
/// </summary>
internal static void DoRecordsetDelete( TCustomADODataSet  DataSet, TAffectRecords  AffectRecords )
{
	try {
		DataSet.Recordset.Delete( ADODB.AffectRecordsValues[(byte) AffectRecords] );
		// With a cache of more than one row and the Int32 at offset 21 of the active buffer not
		// equal to 1, stepping back and forward repositions the cursor before the final MoveNext.
		if ( DataSet.CacheSize > 1 && Marshal.ReadInt32( DataSet.ActiveBuffer(), 21 ) != 1 ) {
			DataSet.Recordset.MovePrevious();
			DataSet.Recordset.MoveNext();
		}
		DataSet.Recordset.MoveNext();
	}
	catch ( Exception E ) {
		DataSet.Recordset.CancelUpdate();
		Borland.Vcl.Units.Db.DatabaseError( E.Message, (Component) null );
	}
}


/// <summary>
/// Builds the shared EmptyParam object from ADOInt.EmptyParamData through a temporary unmanaged
/// buffer.
/// </summary>
internal static unsafe void InitEmptyParam()
{
	IntPtr pv = (IntPtr)Marshal.AllocHGlobal( sizeof( TOleVarData ) );
	
	try {
		Marshal.StructureToPtr( (object) ADOInt.EmptyParamData, pv, false );
		EmptyParam = Marshal.GetObjectForNativeVariant( pv );
	}
	finally {
		Marshal.FreeHGlobal( pv );
	}
}




/// <summary>
/// Runs from the process exit hook; it frees the buffer list and drops the malloc reference set by
/// Initialization.
/// </summary>
public static void Finalization()
{
	NativeBuffers.Free();
	GlobalMalloc = null;
}


/// <summary>
/// Called from the static constructor; OleCheck raises if the COM allocator cannot be obtained, in
/// which case the buffer list and EmptyParam are not set up.
/// </summary>
public static void Initialization()
{
	Borland.Vcl.Units.ComObj.OleCheck( ActiveX.CoGetMalloc( 1, out GlobalMalloc ) );
	NativeBuffers = new Borland.Vcl.TDBBufferList();
	InitEmptyParam();
}

}
}
