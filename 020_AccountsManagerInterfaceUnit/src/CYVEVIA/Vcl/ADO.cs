/*
 * Declares the enumerations and event-handler delegate signatures for an ADO-style data access
 * unit, and each declaration carries TUnitName("CYVEVIA.Vcl.ADODB") to group it under that unit
 * name. Several plain enums have a Flags companion linked back through TSetElementType, and each
 * companion gives element ordinal n the bit 1 << n so that a set of elements fits in one integer.
 * Most delegates take a ref TEventStatus, so a value a handler assigns is visible to the code that
 * raised the event once the handler returns.
 */
using System;
using Borland.Delphi;
using Borland.Delphi.Types;
using Borland.Delphi.System;
using Borland.Delphi.Exceptions;
using Borland.Vcl;

namespace CYVEVIA.Vcl {
	/// <summary>
	/// Hands the handler the connection and its Error object, and EventStatus is passed by ref so
	/// the handler can change the status that the caller sees.
	/// </summary>
	[TUnitName("CYVEVIA.Vcl.ADODB")]
	public delegate void TConnectErrorEvent(TADOConnection Connection, Error Error,ref TEventStatus EventStatus);
	
	/// <summary>
	/// Ordinals are byte-sized and start at 0, so cmUnknown is 0 and cmShareDenyNone is 6.
	/// </summary>
	[TUnitName("CYVEVIA.Vcl.ADODB")]
	public enum TConnectMode: byte {cmUnknown, cmRead, cmWrite, cmReadWrite, cmShareDenyRead, cmShareDenyWrite, 
		cmShareExclusive, cmShareDenyNone};
	
	[TUnitName("CYVEVIA.Vcl.ADODB")]
	public enum TConnectOption: byte {coConnectUnspecified, coAsyncConnect};
	
	[TUnitName("CYVEVIA.Vcl.ADODB")]
	public enum TCursorLocation: byte {clUseServer, clUseClient};
	
	/// <summary>
	/// Ordinals run from coHoldRecords = 0 to coIndex = 12, and TCursorOptions below gives each one
	/// the bit 1 &lt;&lt; ordinal, so coUpdateBatch at ordinal 7 becomes 128.
	/// </summary>
	[TUnitName("CYVEVIA.Vcl.ADODB")]
	public enum TCursorOption: byte {coHoldRecords, coMovePrevious, coAddNew, coDelete, coUpdate, coBookmark, 
		coApproxPosition, coUpdateBatch, coResync, coNotify, coFind, coSeek, coIndex};
	
	/// <summary>
	/// A ushort is needed because the highest flag, 4096, is larger than a byte can hold, and flags
	/// combine by OR, so coHoldRecords | coBookmark is 1 | 32 = 33.
	/// </summary>
	[Serializable()]
	[Flags()]
	[TUnitName("CYVEVIA.Vcl.ADODB")]
	[TSetElementType(typeof(TCursorOption))]
	public enum TCursorOptions: ushort {coHoldRecords=1, coMovePrevious=2, coAddNew=4, coDelete=8, coUpdate=16, 
		coBookmark=32, coApproxPosition=64, coUpdateBatch=128, coResync=256, coNotify=512, coFind=1024, coSeek=2048, 
		coIndex=4096};
	
	[TUnitName("CYVEVIA.Vcl.ADODB")]
	public enum TCursorType: byte {ctUnspecified, ctOpenForwardOnly, ctKeyset, ctDynamic, ctStatic};
	
	[TUnitName("CYVEVIA.Vcl.ADODB")]
	public delegate void TDisconnectEvent(TADOConnection Connection, ref TEventStatus EventStatus);
	
	/// <summary>
	/// MoreData is a by-ref WordBool, so the handler can set it for the caller alongside the
	/// status.
	/// </summary>
	[TUnitName("CYVEVIA.Vcl.ADODB")]
	public delegate void TEndOfRecordsetEvent(TCustomADODataSet DataSet, ref WordBool MoreData,ref TEventStatus EventStatus);
	
	/// <summary>
	/// There is no Flags counterpart here, so a handler receives exactly one reason per call.
	/// </summary>
	[TUnitName("CYVEVIA.Vcl.ADODB")]
	public enum TEventReason: byte {erAddNew, erDelete, erUpdate, erUndoUpdate, erUndoAddNew, erUndoDelete, erRequery, 
		erResynch, erClose, erMove, erFirstChange, erMoveFirst, erMoveNext, erMovePrevious, erMoveLast};
	
	[TUnitName("CYVEVIA.Vcl.ADODB")]
	public enum TEventStatus: byte {esOK, esErrorsOccured, esCantDeny, esCancel, esUnwantedEvent};
	
	[TUnitName("CYVEVIA.Vcl.ADODB")]
	public delegate void TExecuteCompleteEvent(TADOConnection Connection, int RecordsAffected, Error Error,ref TEventStatus EventStatus, _Command Command, _Recordset Recordset);
	
	[TUnitName("CYVEVIA.Vcl.ADODB")]
	public enum TExecuteOption: byte {eoAsyncExecute, eoAsyncFetch, eoAsyncFetchNonBlocking, eoExecuteNoRecords};
	
	/// <summary>
	/// Four flags fit in a byte, and the largest possible combination is 1 | 2 | 4 | 8 = 15.
	/// </summary>
	[Serializable()]
	[Flags()]
	[TUnitName("CYVEVIA.Vcl.ADODB")]
	[TSetElementType(typeof(TExecuteOption))]
	public enum TExecuteOptions: byte {eoAsyncExecute=1, eoAsyncFetch=2, eoAsyncFetchNonBlocking=4, eoExecuteNoRecords=8};
	
	[TUnitName("CYVEVIA.Vcl.ADODB")]
	public delegate void TFetchProgressEvent(TCustomADODataSet DataSet, int Progress, int MaxProgress,ref TEventStatus EventStatus);
	
	[TUnitName("CYVEVIA.Vcl.ADODB")]
	public delegate void TFieldChangeCompleteEvent(TCustomADODataSet DataSet, int FieldCount,[OleVariant] object Fields, Error Error, ref TEventStatus EventStatus);
	
	[TUnitName("CYVEVIA.Vcl.ADODB")]
	public enum TFilterGroup: byte {fgUnassigned, fgNone, fgPendingRecords, fgAffectedRecords, fgFetchedRecords, 
		fgPredicate, fgConflictingRecords};
	
	[TUnitName("CYVEVIA.Vcl.ADODB")]
	public delegate void TInfoMessageEvent(TADOConnection Connection, Error Error,ref TEventStatus EventStatus);
	
	[TUnitName("CYVEVIA.Vcl.ADODB")]
	public enum TIsolationLevel: byte {ilUnspecified, ilChaos, ilReadUncommitted, ilBrowse, ilCursorStability, ilReadCommitted, 
		ilRepeatableRead, ilSerializable, ilIsolated};
	
	[TUnitName("CYVEVIA.Vcl.ADODB")]
	public enum TMarshalOption: byte {moMarshalAll, moMarshalModifiedOnly};
	
	[TUnitName("CYVEVIA.Vcl.ADODB")]
	public enum TObjectState: byte {stClosed, stOpen, stConnecting, stExecuting, stFetching};
	
	/// <summary>
	/// stClosed is the bit 1 here rather than 0, so a closed state is a set bit and the value 0
	/// means the empty set.
	/// </summary>
	[Serializable()]
	[Flags()]
	[TUnitName("CYVEVIA.Vcl.ADODB")]
	[TSetElementType(typeof(TObjectState))]
	public enum TObjectStates: byte {stClosed=1, stOpen=2, stConnecting=4, stExecuting=8, stFetching=16};
	
	[TUnitName("CYVEVIA.Vcl.ADODB")]
	public enum TParameterAttribute: byte {paSigned, paNullable, paLong};
	
	/// <summary>
	/// These values follow TParameterAttribute's ordinals, so paLong at ordinal 2 is the bit 4.
	/// </summary>
	[Serializable()]
	[Flags()]
	[TUnitName("CYVEVIA.Vcl.ADODB")]
	[TSetElementType(typeof(TParameterAttribute))]
	public enum TParameterAttributes: byte {paSigned=1, paNullable=2, paLong=4};
	
	/// <summary>
	/// pdUnknown is ordinal 0, so a zero-initialised value reads as an unknown direction.
	/// </summary>
	[TUnitName("CYVEVIA.Vcl.ADODB")]
	public enum TParameterDirection: byte {pdUnknown, pdInput, pdOutput, pdInputOutput, pdReturnValue};
	
	[TUnitName("CYVEVIA.Vcl.ADODB")]
	public enum TPersistFormat: byte {pfADTG, pfXML};
	
	[TUnitName("CYVEVIA.Vcl.ADODB")]
	public delegate void TRecordChangeCompleteEvent(TCustomADODataSet DataSet, TEventReason Reason,int RecordCount, Error Error, ref TEventStatus EventStatus);
	
	[TUnitName("CYVEVIA.Vcl.ADODB")]
	public enum TRecordStatus: byte {rsOK, rsNew, rsModified, rsDeleted, rsUnmodified, rsInvalid, rsMultipleChanges,
		rsPendingChanges, rsCanceled, rsCantRelease, rsConcurrencyViolation, rsIntegrityViolation, rsMaxChangesExceeded,
		rsObjectOpen, rsOutOfMemory, rsPermissionDenied, rsSchemaViolation, rsDBDeleted};
	
	/// <summary>
	/// The type is uint because there are 18 elements, and the highest bit, rsDBDeleted = 131072 (1
	/// &lt;&lt; 17), is larger than ushort's maximum of 65535.
	/// </summary>
	[Serializable()]
	[Flags()]
	[TUnitName("CYVEVIA.Vcl.ADODB")]
	[TSetElementType(typeof(TRecordStatus))]
	public enum TRecordStatusSet: uint {rsOK=1, rsNew=2, rsModified=4, rsDeleted=8, rsUnmodified=16, rsInvalid=32, 
		rsMultipleChanges=64, rsPendingChanges=128, rsCanceled=256, rsCantRelease=512, rsConcurrencyViolation=1024, 
		rsIntegrityViolation=2048, rsMaxChangesExceeded=4096, rsObjectOpen=8192, rsOutOfMemory=16384, 
		rsPermissionDenied=32768, rsSchemaViolation=65536, rsDBDeleted=131072};
	
	[TUnitName("CYVEVIA.Vcl.ADODB")]
	public delegate void TRecordsetCreate(TCustomADODataSet DataSet, _Recordset Recordset);
	
	[TUnitName("CYVEVIA.Vcl.ADODB")]
	public delegate void TRecordsetErrorEvent(TCustomADODataSet DataSet,TEventReason Reason, Error Error,ref TEventStatus EventStatus);
	
	[TUnitName("CYVEVIA.Vcl.ADODB")]
	public delegate void TRecordsetEvent(TCustomADODataSet DataSet, Error Error,ref TEventStatus EventStatus);
	
	[TUnitName("CYVEVIA.Vcl.ADODB")]
	public delegate void TRecordsetReasonEvent(TCustomADODataSet DataSet,TEventReason Reason,ref TEventStatus EventStatus);
	
	/// <summary>
	/// The ordinals run from siAsserts = 0 to siProviderSpecific = 39, and because there is no
	/// Flags companion, a value names exactly one schema kind.
	/// </summary>
	[TUnitName("CYVEVIA.Vcl.ADODB")]
	public enum TSchemaInfo: byte {siAsserts, siCatalogs, siCharacterSets, siCollations, siColumns, siCheckConstraints, 
		siConstraintColumnUsage, siConstraintTableUsage, siKeyColumnUsage, siReferentialConstraints, 
		siTableConstraints, siColumnsDomainUsage, siIndexes, siColumnPrivileges, siTablePrivileges, siUsagePrivileges, 
		siProcedures, siSchemata, siSQLLanguages, siStatistics, siTables, siTranslations, siProviderTypes, siViews, 
		siViewColumnUsage, siViewTableUsage, siProcedureParameters, siForeignKeys, siPrimaryKeys, siProcedureColumns, 
		siDBInfoKeywords, siDBInfoLiterals, siCubes, siDimensions, siHierarchies, siLevels, siMeasures, siProperties, 
		siMembers, siProviderSpecific};
	
	[TUnitName("CYVEVIA.Vcl.ADODB")]
	public enum TSeekOption: byte {soFirstEQ, soLastEQ, soAfterEQ, soAfter, soBeforeEQ, soBefore};
	
	/// <summary>
	/// Fields is typed as object and marked OleVariant, so its contents are only known at run time.
	/// </summary>
	[TUnitName("CYVEVIA.Vcl.ADODB")]
	public delegate void TWillChangeFieldEvent(TCustomADODataSet DataSet, int FieldCount, [OleVariant] object Fields,ref TEventStatus EventStatus);
	
	[TUnitName("CYVEVIA.Vcl.ADODB")]
	public delegate void TWillChangeRecordEvent(TCustomADODataSet DataSet, TEventReason Reason, int RecordCount,ref TEventStatus EventStatus);
	
	/// <summary>
	/// The connection string, user ID, password and connect option are all by-ref, so replacements
	/// that the handler assigns are visible to the caller along with the status.
	/// </summary>
	[TUnitName("CYVEVIA.Vcl.ADODB")]
	public delegate void TWillConnectEvent(TADOConnection Connection, ref string ConnectionString, ref string UserID,
		ref string Password,ref TConnectOption ConnectOptions,ref TEventStatus EventStatus);
	
	/// <summary>
	/// The command text, cursor type, lock type, command type and execute options are all by-ref so
	/// the handler can alter them, while Command and Recordset are passed by value.
	/// </summary>
	[TUnitName("CYVEVIA.Vcl.ADODB")]
	public delegate void TWillExecuteEvent(TADOConnection Connection, ref string CommandText, ref TCursorType CursorType, ref TADOLockType LockType,
		ref TCommandType CommandType, ref TExecuteOptions ExecuteOptions,ref TEventStatus EventStatus, _Command Command, _Recordset Recordset);
	
	[TUnitName("CYVEVIA.Vcl.ADODB")]
	public enum TXactAttribute: byte {xaCommitRetaining, xaAbortRetaining};
	
	/// <summary>
	/// This is the Flags form of TXactAttribute, so both attributes together give 1 | 2 = 3.
	/// </summary>
	[Serializable()]
	[Flags()]
	[TUnitName("CYVEVIA.Vcl.ADODB")]
	[TSetElementType(typeof(TXactAttribute))]
	public enum TXactAttributes: byte {xaCommitRetaining=1, xaAbortRetaining=2};
};
