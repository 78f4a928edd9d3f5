/*
 * Implements a TDataSet over a COM recordset. Each record buffer holds a TRecInfo header followed
 * by one OLE variant slot per field; slots are filled from the recordset the first time they are
 * read, and edits collect in the buffer until post writes them back field by field. OpenCursor
 * builds or adopts the recordset through _InitRecordset and _AssignRecordset, InternalOpen sizes
 * the buffers and binds fields, and PrepareCursor then applies sort, detail filter and text
 * filter. A master/detail link works either through parameters, where RefreshParams requeries, or,
 * with no parameters, through a recordset filter built by SetDetailFilter. Recordset events reach
 * the On... handlers only after EnableEvents advises the connection point, and the PS... overrides
 * let a provider run SQL, find keys and drive transactions.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace CYVEVIA.Vcl {
	[Borland.Delphi.TUnitNameAttribute("CYVEVIA.Vcl.ADODB")]
	public partial class TCustomADODataSet : Borland.Vcl.TDataSet, Borland.Vcl.RecordsetEventsVt {
		/// <summary>
		/// The live recordset behind the Recordset property, null while closed. OpenCursor creates
		/// one when it is null. SetRecordset and Clone assign one before calling Open, so
		/// OpenCursor then only hooks events. InternalClose drops the reference.
		/// </summary>
		internal Borland.Vcl._Recordset FRecordsetObject;
		internal Borland.Vcl.TMasterDataLink FMasterDataLink;
		/// <summary>
		/// Holds command text, type, connection, parameters and execute options. Many of this
		/// class's properties delegate to it, so the constructor creates it before setting anything
		/// else, and Destroy frees it.
		/// </summary>
		internal TADOCommand FCommand;
		/// <summary>
		/// Clone used by FindRecord when the set is not Filtered. It is kept between calls so a
		/// search continues from it, and is dropped on a Restart or by DestroyLookupCursor.
		/// </summary>
		internal Borland.Vcl._Recordset FFindCursor;
		/// <summary>
		/// Clone cached by LocateRecord for Locate and Lookup. Its Sort and Filter are rewritten
		/// for each search, so the main recordset's position and filter stay untouched.
		/// DestroyLookupCursor discards it whenever requery, filters or close make it stale.
		/// </summary>
		internal Borland.Vcl._Recordset FLookupCursor;
		/// <summary>
		/// Clone that InternalEdit opens for one lock type. It carries a pending field change until
		/// ReleaseLock cancels it after a post or cancel.
		/// </summary>
		internal Borland.Vcl._Recordset FLockCursor;
		/// <summary>
		/// OLE DB interfaces that InitOleDBAccess(true) takes from the recordset's rowset and
		/// InitOleDBAccess(false) releases.
		/// </summary>
		internal Borland.Vcl.IRowset FRowset;
		internal Borland.Vcl.IAccessor FAccessor;
		internal Borland.Vcl.IRowsetFind FRowsetFind;
		/// <summary>
		/// Accessor handle that _CreateBindings creates over all columns. Zero means none is held,
		/// which InitOleDBAccess(false) checks before releasing it.
		/// </summary>
		internal uint FHAccessor;
		/// <summary>
		/// Bytes one row takes under that accessor: the final Offset that _AssignBindings
		/// accumulates.
		/// </summary>
		internal int FOleRecBufSize;
		/// <summary>
		/// Cookie returned by Advise in EnableEvents. InternalClose unadvises only while it is
		/// above zero, then resets it to zero.
		/// </summary>
		internal int FEventsID;
		/// <summary>
		/// Buffer that GetActiveRecBuf returns in dsFilter state. GetRecord sets it to the record
		/// being tested by OnFilterRecord, and LocateRecord sets it to TempBuffer while it builds
		/// filter strings.
		/// </summary>
		internal System.IntPtr FFilterBuffer;
		/// <summary>
		/// Bytes per record buffer, set in InternalOpen to sizeof(TRecInfo) plus one TOleVarData
		/// per field.
		/// </summary>
		internal int FRecBufSize;
		internal int FCacheSize;
		/// <summary>
		/// Last text applied by SetDetailFilter. Comparing new text with it lets MasterChanged skip
		/// refiltering and repositioning when the master values did not change.
		/// </summary>
		internal string FDetailFilter;
		/// <summary>
		/// Chosen filter group. fgUnassigned means the text Filter is used instead; setting a text
		/// filter or FilterOnBookmarks resets it.
		/// </summary>
		internal TFilterGroup FFilterGroup;
		internal string FIndexFieldNames;
		internal string FIndexName;
		internal int FMaxRecords;
		internal Borland.Vcl.TIndexDefs FIndexDefs;
		/// <summary>
		/// Fields written through SetFieldData since the last InternalEdit or new record, each
		/// listed once. _UpdateRecordSet pushes only these fields into the recordset.
		/// </summary>
		internal Borland.Vcl.TList FModifiedFields;
		internal int FParentRecNo;
		internal TCursorLocation FCursorLocation;
		internal TCursorType FCursorType;
		internal TADOLockType FLockType;
		internal TMarshalOption FMarshalOptions;
		/// <summary>
		/// Command type as the user set it. cmdFile and cmdTableDirect are kept only here, because
		/// SetCommandType gives the command object cmdUnknown for them.
		/// </summary>
		internal TCommandType FRSCommandType;
		internal string FDesignerData;
		/// <summary>
		/// Non-owning list of the fields in the current index or sort. RefreshIndexFields rebuilds
		/// it, and the IndexFields indexer reads it.
		/// </summary>
		internal Borland.Vcl.TObjectList FIndexFields;
		internal Borland.Vcl.TParams FParams;
		internal TCustomADODataSet FParentDataSet;
		internal System.IntPtr FBlockReadInfo;
		/// <summary>
		/// Set by DefChanged. Through stored_FieldDefs it decides whether FieldDefs are streamed.
		/// </summary>
		internal bool FStoreDefs;
		internal bool FEnableBCD;
		/// <summary>
		/// Set when Connection is switched while the set is active. InternalRequery then raises
		/// SCantRequery until _InitRecordset clears the flag on the next open.
		/// </summary>
		internal bool FConnectionChanged;
		/// <summary>
		/// Handlers for recordset events. Assigning any one of these (not FOnRecordsetCreate) makes
		/// EnableEvents advise the connection point. _AssignRecordset calls FOnRecordsetCreate
		/// directly.
		/// </summary>
		internal TWillChangeFieldEvent FOnWillChangeField;
		internal TFieldChangeCompleteEvent FOnFieldChangeComplete;
		internal TWillChangeRecordEvent FOnWillChangeRecord;
		internal TRecordChangeCompleteEvent FOnRecordChangeComplete;
		internal TRecordsetReasonEvent FOnWillChangeRecordset;
		internal TRecordsetErrorEvent FOnRecordsetChangeComplete;
		internal TRecordsetReasonEvent FOnWillMove;
		internal TRecordsetErrorEvent FOnMoveComplete;
		internal TEndOfRecordsetEvent FOnEndOfRecordset;
		internal TRecordsetEvent FOnFetchComplete;
		internal TFetchProgressEvent FOnFetchProgress;
		internal TRecordsetCreate FOnRecordsetCreate;
		
		/// <summary>
		/// Flag written when a record has no usable bookmark, by InternalGetRecord or by
		/// SetBookmarkData given a zero pointer. InternalSetToRecord navigates only for bfCurrent
		/// or bfInserted, so buffers carrying this flag are never located by bookmark.
		/// </summary>
		internal const Borland.Vcl.TBookmarkFlag BookmarkNotAvailable = (Borland.Vcl.TBookmarkFlag)4;
		
		/// <summary>
		/// Runs the ADODB unit's class constructor before any member here executes. Most methods
		/// read that unit's lookup tables, such as CursorLocationValues, EventStatusValues and
		/// LockTypeValues.
		/// </summary>
		static TCustomADODataSet() {
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CYVEVIA.Vcl.Units.ADODB).TypeHandle);
		}
		
		/// <summary>
		/// Fills Frame.Source and Frame.ActiveConnection for the Recordset.Open call in OpenCursor.
		/// Command-style types go through the command object, so connection flag 1, the command and
		/// the master fields are set up first. cmdFile and cmdTableDirect pass the command text
		/// itself, with either the opened Connection's object or the ConnectionString as a variant.
		/// Any asynchronous execute option without a Connection component raises
		/// SConnectionRequired before anything is built.
		/// </summary>
		private static void _InitRecordset([System.Runtime.InteropServices.In]ref TOpenCursorFrame Frame, [System.Runtime.InteropServices.In]TCustomADODataSet Self) {
			if (Self.Connection == null && (Self.ExecuteOptions & (TExecuteOptions.eoAsyncExecute | TExecuteOptions.eoAsyncFetch | TExecuteOptions.eoAsyncFetchNonBlocking)) != 0) Borland.Vcl.Units.Db.DatabaseError(Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(Borland.Vcl.Units.ADOConst), "Borland.Vcl.ADOConst:SConnectionRequired"), null);
			// Cleared on every open, so a connection switched while the previous cursor was open
			// no longer blocks InternalRequery.
			Self.FConnectionChanged = false;
			// Stays EmptyParam on the command route, where the command object supplies its own
			// connection.
			Frame.ActiveConnection = CYVEVIA.Vcl.Units.ADODB.EmptyParam;
			if (!(Self.CommandType == TCommandType.cmdFile || Self.CommandType == TCommandType.cmdTableDirect)) {
				Self.SetConnectionFlag(1, true);
				Self.Command.Initialize(true);
				CYVEVIA.Vcl.Units.ADODB.InitializeMasterFields(Self);
				Frame.Source = Self.Command.CommandObject;
			}
			else {
				if (Self.Connection != null) {
					Self.Connection.Open();
					Frame.ActiveConnection = Self.Connection.ConnectionObject;
				}
				else if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Self.ConnectionString, "") != 0) Frame.ActiveConnection = Borland.Vcl.OleVariantHelper.op_Implicit(Self.ConnectionString);
				// Validates the command text before it becomes the open source.
				Self.Command.CheckCommandText();
				Frame.Source = Borland.Vcl.OleVariantHelper.op_Implicit(Self.CommandText);
			}
		} // TCustomADODataSet._InitRecordset
		
		/// <summary>
		/// Creates the recordset object and copies the cached cursor location, cache size, max
		/// records and index name onto it. OpenCursor calls Open only afterwards, so Open runs with
		/// these settings. Events are advised here, before Open, so handlers also see the events
		/// Open raises.
		/// </summary>
		private static void _AssignRecordset([System.Runtime.InteropServices.In]ref TOpenCursorFrame Frame, [System.Runtime.InteropServices.In]TCustomADODataSet Self) {
			Self.FRecordsetObject = (Borland.Vcl._Recordset)(CYVEVIA.Vcl.Units.ADODB.CreateADOObject(new System.Guid("{00000535-0000-0010-8000-00AA006D2EA4}")));
			// FCursorLocation is an ordinal. CursorLocationValues maps it to the recordset's
			// value, the reverse of the OleEnumToOrd lookup in GetCursorLocation.
			Self.Recordset.CursorLocation = CYVEVIA.Vcl.Units.ADODB.CursorLocationValues[(int)Self.FCursorLocation];
			Self.Recordset.CacheSize = Self.FCacheSize;
			Self.Recordset.MaxRecords = Self.FMaxRecords;
			if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Self.FIndexName, "") != 0) {
				Self.Recordset.Index = Self.FIndexName;
				Self.RefreshIndexFields();
			}
			Self.EnableEvents();
			// Before OnRecordsetCreate runs, the recordset gets a connection. If the VarType of
			// Frame.ActiveConnection is 9, that value is used; otherwise the command object's
			// connection is used if it has one. The handler therefore sees a recordset tied to the
			// connection Open will use.
			if (Self.FOnRecordsetCreate != null) {
				if (Borland.Vcl.Units.Variants.VarType(Borland.Vcl.OleVariantHelper.op_Implicit(Frame.ActiveConnection)) == 9) Self.Recordset.ActiveConnection = Frame.ActiveConnection;
				else if (Self.Command.CommandObject.ActiveConnection != null) Self.Recordset.ActiveConnection = Self.Command.CommandObject.ActiveConnection;
				Self.FOnRecordsetCreate(Self, Self.FRecordsetObject);
			}
		} // TCustomADODataSet._AssignRecordset
		
		/// <summary>
		/// Builds one binding per rowset column and creates a single accessor over them. Column
		/// info arrives from IColumnsInfo as native memory and is copied into Cols_. Each binding
		/// takes the next slice of a row buffer through _AssignBindings. The final Offset is both
		/// the row size passed to CreateAccessor and FOleRecBufSize. The finally block frees both
		/// native blocks from GetColumnInfo whether or not CreateAccessor succeeds.
		/// </summary>
		private static void _CreateBindings([System.Runtime.InteropServices.In]TCustomADODataSet Self) {
			uint ColCount_;
			uint I_;
			System.IntPtr Info_;
			System.IntPtr ColData_;
			Borland.Vcl.DBCOLUMNINFO[] Cols_;
			Borland.Vcl.IColumnsInfo ColsInfo_;
			Borland.Vcl.DBBINDING[] Bindings_;
			uint Offset_;
			ColCount_ = 0;
			Info_ = System.IntPtr.Zero;
			Cols_ = new Borland.Vcl.DBCOLUMNINFO[0x1000 + 1];
			ColsInfo_ = (Borland.Vcl.IColumnsInfo)(object)Self.FRowset;
			Borland.Vcl.Units.ComObj.OleCheck(ColsInfo_.GetColumnInfo(ref ColCount_, out ColData_, out Info_));
			try {
				Offset_ = 0;
				System.Array.Copy(Borland.Vcl.Units.WinUtils.NativeBufToArray(ColData_, Cols_) as Borland.Vcl.DBCOLUMNINFO[], Cols_, 0x1000 + 1);
				Bindings_ = new Borland.Vcl.DBBINDING[((int)ColCount_ > 0) ? (int)ColCount_ : 0];
				for (I_ = 0; I_ <= ColCount_ - 1; I_++) CYVEVIA.Vcl.TCustomADODataSet._AssignBindings(ref Bindings_[I_], Cols_[I_], ref Offset_);
				Borland.Vcl.Units.ComObj.OleCheck(Self.FAccessor.CreateAccessor(2, ColCount_, Bindings_, Offset_, ref Self.FHAccessor, System.IntPtr.Zero));
				Self.FOleRecBufSize = (int)Offset_;
			} finally {
				CYVEVIA.Vcl.Units.ADODB.GlobalMalloc.Free(Info_);
				CYVEVIA.Vcl.Units.ADODB.GlobalMalloc.Free(ColData_);
			}
		} // TCustomADODataSet._CreateBindings
		
		/// <summary>
		/// Lays out one column as status, length and value parts from Offset: status at Offset,
		/// length at Offset+4, value at Offset+8. For wType 130, unless ulColumnSize is 0xFFFFFFFF,
		/// cbMaxLen is twice the column size. Offset then moves past the eight header bytes and the
		/// value, rounded up to a multiple of 8. Example: size 20 with wType 130 gives cbMaxLen 40,
		/// and Offset grows by (40+15) &amp; 0xFFFFFFF8 = 48. A cbMaxLen of 10 grows it by 24.
		/// </summary>
		private static void _AssignBindings(ref Borland.Vcl.DBBINDING Binding, [System.Runtime.InteropServices.In]Borland.Vcl.DBCOLUMNINFO ColInfo, ref uint Offset) {
			Borland.Vcl.DBBINDING emptyBinding_;
			emptyBinding_ = new Borland.Vcl.DBBINDING();
			// Starts from a default-initialized binding, so every member not set below is zero.
			Binding = emptyBinding_;
			Binding.dwPart = 7;
			Binding.iOrdinal = ColInfo.iOrdinal;
			Binding.wType = ColInfo.wType;
			Binding.obStatus = Offset;
			Binding.obLength = Offset + 4;
			Binding.obValue = Offset + 8;
			if (Binding.wType == 130 && ColInfo.ulColumnSize != 0xFFFFFFFF) Binding.cbMaxLen = ColInfo.ulColumnSize << 1;
			else Binding.cbMaxLen = ColInfo.ulColumnSize;
			Offset += (Binding.cbMaxLen + 15) & 0xFFFFFFF8;
		} // TCustomADODataSet._AssignBindings
		
		/// <summary>
		/// Decides whether DefineProperties writes DesignerData. With an ancestor component, it is
		/// written only if the __n5c13c701d68c16d38d30a747 test of the ancestor's and this set's
		/// values is nonzero. Without an ancestor, the same test is made against "".
		/// </summary>
		private static bool _DesignerDataStored([System.Runtime.InteropServices.In]TCustomADODataSet Self, [System.Runtime.InteropServices.In]ref TDefinePropertiesFrame Frame) {
			bool Result = false;
			if (Frame.Filer.Ancestor != null) Result = Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747((Frame.Filer.Ancestor as TCustomADODataSet).DesignerData, Self.DesignerData) != 0;
			else Result = Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Self.DesignerData, "") != 0;
			return Result;
		} // TCustomADODataSet._DesignerDataStored
		
		/// <summary>
		/// Converts the variant cached in a field's slot (Frame.LData, read from Frame.DataPtr)
		/// into the layout the field expects at Frame.Buffer. Strings are written null-terminated,
		/// as narrow or wide bytes. Integer types use the variant member matching VT. Dates, BCD
		/// and bytes go through DataConvert only when NativeFormat is set. Blob, memo and variant
		/// types receive the whole variant structure. Any other type raises SUsupportedFieldType
		/// naming the type and the field.
		/// </summary>
		private static void _CopyVariantToBuffer([System.Runtime.InteropServices.In]TCustomADODataSet Self, [System.Runtime.InteropServices.In]ref TGetFieldDataFrame Frame) {
			object Value_;
			byte[] Bytes_;
			System.IntPtr Ptr_;
			decimal Currency_;
			switch (Frame.Field.DataType) {
				case Borland.Vcl.TFieldType.ftString:
				case Borland.Vcl.TFieldType.ftFixedChar:
				case Borland.Vcl.TFieldType.ftGuid:
					// The appended terminator is part of the copied bytes. BytesOf yields narrow
					// bytes here, while the wide-string case below uses WideBytesOf and so writes
					// two bytes per character.
					Bytes_ = Borland.Delphi.Units.System.BytesOf(Marshal.PtrToStringBSTR(Frame.LData.bStrVal) + "\0");
					Marshal.Copy(Bytes_, 0, Frame.Buffer, Bytes_ != null ? Bytes_.Length : 0);
					break;
				case Borland.Vcl.TFieldType.ftWideString:
				case Borland.Vcl.TFieldType.ftFixedWideChar:
					Bytes_ = Borland.Delphi.Units.System.WideBytesOf(Marshal.PtrToStringBSTR(Frame.LData.bStrVal) + "\0");
					Marshal.Copy(Bytes_, 0, Frame.Buffer, Bytes_ != null ? Bytes_.Length : 0);
					break;
				case Borland.Vcl.TFieldType.ftSmallint:
					// When VT is 17 the value sits in a one-byte member, so it is widened to 16
					// bits before writing. ftWord does the same with bVal below.
					if (Frame.LData.VT == 17) Marshal.WriteInt16(Frame.Buffer, (short)Frame.LData.cVal);
					else Marshal.WriteInt16(Frame.Buffer, Frame.LData.iVal);
					break;
				case Borland.Vcl.TFieldType.ftWord:
					if (Frame.LData.VT == 17) Marshal.WriteInt16(Frame.Buffer, (short)Frame.LData.bVal);
					else Marshal.WriteInt16(Frame.Buffer, (short)Frame.LData.uiVal);
					break;
				case Borland.Vcl.TFieldType.ftInteger:
				case Borland.Vcl.TFieldType.ftAutoInc:
					Marshal.WriteInt32(Frame.Buffer, Frame.LData.lVal);
					break;
				case Borland.Vcl.TFieldType.ftFloat:
				case Borland.Vcl.TFieldType.ftCurrency:
					if (Frame.LData.VT == 5) Marshal.WriteInt64(Frame.Buffer, Frame.LData.dblVal);
					else {
						Value_ = Marshal.GetObjectForNativeVariant(Frame.DataPtr);
						Marshal.WriteInt64(Frame.Buffer, System.BitConverter.DoubleToInt64Bits(System.Convert.ToDouble(Value_)));
					}
					break;
				case Borland.Vcl.TFieldType.ftBCD:
					// When VT is 6, cyVal already holds the scaled 64-bit currency. In native
					// format it is staged in an 8-byte temporary so DataConvert can produce the
					// field's layout; finally frees the temporary even if DataConvert throws.
					if (Frame.LData.VT == 6) {
						if (Frame.NativeFormat) {
							Ptr_ = Marshal.AllocHGlobal(8);
							try {
								Marshal.WriteInt64(Ptr_, Frame.LData.cyVal);
								Self.DataConvert(Frame.Field, Ptr_, Frame.Buffer, true);
							} finally {Marshal.FreeHGlobal(Ptr_);}
						}
						else Marshal.WriteInt64(Frame.Buffer, Frame.LData.cyVal);
					}
					else {
						// Other VTs become a decimal and then the same scaled form through
						// ToOACurrency, so 12.34 becomes 123400, before the same native or direct
						// write.
						Value_ = Marshal.GetObjectForNativeVariant(Frame.DataPtr);
						if (Value_ is decimal) Currency_ = (decimal)Value_;
						else Currency_ = System.Convert.ToDecimal(Value_);
						if (Frame.NativeFormat) {
							Ptr_ = Marshal.AllocHGlobal(8);
							try {
								Marshal.WriteInt64(Ptr_, decimal.ToOACurrency(Currency_));
								Self.DataConvert(Frame.Field, Ptr_, Frame.Buffer, true);
							} finally {Marshal.FreeHGlobal(Ptr_);}
						}
						else Marshal.WriteInt64(Frame.Buffer, decimal.ToOACurrency(Currency_));
					}
					break;
				case Borland.Vcl.TFieldType.ftBoolean:
					// The 16-bit vBool pattern is written unchanged, so a value stored by
					// _ConvertFieldToVariant as -1 reads back as -1.
					Marshal.WriteInt16(Frame.Buffer, (short)(ushort)(int)Frame.LData.vBool);
					break;
				case Borland.Vcl.TFieldType.ftDate:
				case Borland.Vcl.TFieldType.ftTime:
				case Borland.Vcl.TFieldType.ftDateTime:
					if (Frame.NativeFormat) {
						Ptr_ = Marshal.AllocHGlobal(8);
						try {
							Marshal.WriteInt64(Ptr_, Frame.LData.vDate);
							Self.DataConvert(Frame.Field, Ptr_, Frame.Buffer, true);
						} finally {Marshal.FreeHGlobal(Ptr_);}
					}
					else Marshal.WriteInt64(Frame.Buffer, Frame.LData.vDate);
					break;
				case Borland.Vcl.TFieldType.ftBytes:
				case Borland.Vcl.TFieldType.ftVarBytes:
					if (Frame.NativeFormat) {
						// Native format reads straight from the safe array's data while
						// SafeArrayAccessData has it locked, and unlocks it in finally. Otherwise
						// the variant becomes a managed byte array and all of its bytes are
						// copied.
						Borland.Vcl.Units.WinUtils.SafeArrayCheck(Borland.Vcl.Units.ActiveX.SafeArrayAccessData(Frame.LData.pArray, out Ptr_));
						try {
							Self.DataConvert(Frame.Field, Ptr_, Frame.Buffer, true);
						} finally {Borland.Vcl.Units.WinUtils.SafeArrayCheck(Borland.Vcl.Units.ActiveX.SafeArrayUnaccessData(Frame.LData.pArray));}
					}
					else {
						Bytes_ = Marshal.GetObjectForNativeVariant(Frame.DataPtr) as byte[];
						Marshal.Copy(Bytes_, 0, Frame.Buffer, Bytes_ != null ? Bytes_.Length : 0);
					}
					break;
				case Borland.Vcl.TFieldType.ftLargeint:
					Marshal.WriteInt64(Frame.Buffer, Frame.LData.int64Val);
					break;
				case Borland.Vcl.TFieldType.ftBlob:
				case Borland.Vcl.TFieldType.ftMemo:
				case Borland.Vcl.TFieldType.ftGraphic:
				case Borland.Vcl.TFieldType.ftFmtMemo:
				case Borland.Vcl.TFieldType.ftParadoxOle:
				case Borland.Vcl.TFieldType.ftDBaseOle:
				case Borland.Vcl.TFieldType.ftTypedBinary:
				case Borland.Vcl.TFieldType.ftVariant:
				case Borland.Vcl.TFieldType.ftWideMemo:
					// These types receive the whole variant structure rather than a converted
					// value; the last argument false means the destination is not freed first.
					Marshal.StructureToPtr(Frame.LData, Frame.Buffer, false);
					break;
				default:
					Borland.Vcl.Units.Db.DatabaseErrorFmt(Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(Borland.Vcl.Units.ADOConst), "Borland.Vcl.ADOConst:SUsupportedFieldType"), new object[] {Borland.Vcl.Units.Db.FieldTypeNames[(int)Frame.Field.DataType], Frame.Field.DisplayName}, null);
					break;
			}
		} // TCustomADODataSet._CopyVariantToBuffer
		
		/// <summary>
		/// Recomputes the field-list checksum that DataEvent clears after a layout change. It then
		/// realigns the recordset with the active record and resyncs, so GetFieldData does not read
		/// slots arranged for the old field list.
		/// </summary>
		private static void _RefreshFieldListCheckSum([System.Runtime.InteropServices.In]TCustomADODataSet Self) {
			Self.Reserved = CYVEVIA.Vcl.Units.ADODB.FieldListCheckSum(Self);
			Self.UpdateCursorPos();
			Self.Resync(default(Borland.Vcl.TResyncMode));
		} // TCustomADODataSet._RefreshFieldListCheckSum
		
		/// <summary>
		/// The inverse of _CopyVariantToBuffer, used by SetFieldData. It reads a field value from
		/// Frame.Buffer and builds the variant to store in the record slot. VT is preset from
		/// vtFieldMap by field type. Cases that copy a whole structure (blobs, non-native BCD,
		/// bytes) overwrite it with their own. Strings become new BSTRs, native-format dates and
		/// BCD pass through DataConvert, and unsupported types raise SUsupportedFieldType.
		/// </summary>
		private static unsafe void _ConvertFieldToVariant([System.Runtime.InteropServices.In]TCustomADODataSet Self, [System.Runtime.InteropServices.In]ref TSetFieldDataFrame Frame, ref Borland.Vcl.TOleVarData Data) {
			System.IntPtr Ptr_;
			byte[] Bytes_;
			decimal Currency_;
			Data.VT = (short)CYVEVIA.Vcl.Units.ADODB.vtFieldMap[(int)Frame.Field.DataType];
			switch (Frame.Field.DataType) {
				case Borland.Vcl.TFieldType.ftString:
				case Borland.Vcl.TFieldType.ftFixedChar:
				case Borland.Vcl.TFieldType.ftGuid:
					Data.bStrVal = Marshal.StringToBSTR(Marshal.PtrToStringAnsi(Frame.Buffer));
					break;
				case Borland.Vcl.TFieldType.ftWideString:
				case Borland.Vcl.TFieldType.ftFixedWideChar:
					Data.bStrVal = Marshal.StringToBSTR(Marshal.PtrToStringUni(Frame.Buffer));
					break;
				case Borland.Vcl.TFieldType.ftInteger:
				case Borland.Vcl.TFieldType.ftAutoInc:
					Data.intVal = Marshal.ReadInt32(Frame.Buffer);
					break;
				case Borland.Vcl.TFieldType.ftSmallint:
					Data.iVal = Marshal.ReadInt16(Frame.Buffer);
					break;
				case Borland.Vcl.TFieldType.ftWord:
					Data.uiVal = (ushort)Marshal.ReadInt16(Frame.Buffer);
					break;
				case Borland.Vcl.TFieldType.ftBoolean:
					// Any nonzero 16-bit input is stored as -1 and zero stays 0; an input of 1
					// becomes -1.
					Data.vBool = (Borland.Delphi.WordBool)(-(Marshal.ReadInt16(Frame.Buffer) != 0 ? 1 : 0));
					break;
				case Borland.Vcl.TFieldType.ftFloat:
				case Borland.Vcl.TFieldType.ftCurrency:
					// The 8 raw bytes are copied without numeric conversion; the VT taken from
					// vtFieldMap decides how they are read later.
					Data.int64Val = Marshal.ReadInt64(Frame.Buffer);
					break;
				case Borland.Vcl.TFieldType.ftBlob:
				case Borland.Vcl.TFieldType.ftMemo:
				case Borland.Vcl.TFieldType.ftGraphic:
				case Borland.Vcl.TFieldType.ftVariant:
				case Borland.Vcl.TFieldType.ftWideMemo:
					Data = (Borland.Vcl.TOleVarData)Marshal.PtrToStructure(Frame.Buffer, typeof(Borland.Vcl.TOleVarData));
					break;
				case Borland.Vcl.TFieldType.ftDate:
				case Borland.Vcl.TFieldType.ftTime:
				case Borland.Vcl.TFieldType.ftDateTime:
					if (Frame.NativeFormat) {
						Ptr_ = Marshal.AllocHGlobal(sizeof(Borland.Delphi.TDateTime));
						try {
							Self.DataConvert(Frame.Field, Frame.Buffer, Ptr_, false);
							Data.vDate = Marshal.ReadInt64(Ptr_);
						} finally {Marshal.FreeHGlobal(Ptr_);}
					}
					else Data.vDate = Marshal.ReadInt64(Frame.Buffer);
					break;
				case Borland.Vcl.TFieldType.ftBCD:
					if (Frame.NativeFormat) {
						Ptr_ = Marshal.AllocHGlobal(8);
						try {
							Self.DataConvert(Frame.Field, Frame.Buffer, Ptr_, false);
							Data.cyVal = Marshal.ReadInt64(Ptr_);
						} finally {Marshal.FreeHGlobal(Ptr_);}
					}
					else {
						// Non-native BCD holds a scaled 64-bit currency. FromOACurrency turns it
						// back into a decimal (123400 gives 12.34), the marshaller builds a
						// variant from that decimal, and that structure replaces Data entirely,
						// including the preset VT.
						Currency_ = decimal.FromOACurrency(Marshal.ReadInt64(Frame.Buffer));
						Ptr_ = Marshal.AllocHGlobal(sizeof(Borland.Vcl.TOleVarData));
						try {
							Marshal.GetNativeVariantForObject(Currency_, Ptr_);
							Data = (Borland.Vcl.TOleVarData)Marshal.PtrToStructure(Ptr_, typeof(Borland.Vcl.TOleVarData));
						} finally {Marshal.FreeHGlobal(Ptr_);}
					}
					break;
				case Borland.Vcl.TFieldType.ftBytes:
				case Borland.Vcl.TFieldType.ftVarBytes:
					if (Frame.NativeFormat) {
						// The array gets DataSize - 2 bytes, clamped at zero, so a field with
						// DataSize 10 yields 8 bytes. In native format DataConvert first writes
						// into an unmanaged temporary of that size, which is copied out and freed.
						Bytes_ = new byte[(Frame.Field.DataSize - 2 > 0) ? Frame.Field.DataSize - 2 : 0];
						Ptr_ = Marshal.AllocHGlobal(Bytes_.Length);
						try {
							Self.DataConvert(Frame.Field, Frame.Buffer, Ptr_, false);
							Marshal.Copy(Ptr_, Bytes_, 0, Bytes_.Length);
						} finally {Marshal.FreeHGlobal(Ptr_);}
						Ptr_ = Marshal.AllocHGlobal(sizeof(Borland.Vcl.TOleVarData));
						try {
							Marshal.GetNativeVariantForObject(Bytes_, Ptr_);
							Data = (Borland.Vcl.TOleVarData)Marshal.PtrToStructure(Ptr_, typeof(Borland.Vcl.TOleVarData));
						} finally {Marshal.FreeHGlobal(Ptr_);}
					}
					else {
						Bytes_ = new byte[(Frame.Field.DataSize - 2 > 0) ? Frame.Field.DataSize - 2 : 0];
						Marshal.Copy(Frame.Buffer, Bytes_, 0, Bytes_.Length);
						Ptr_ = Marshal.AllocHGlobal(sizeof(Borland.Vcl.TOleVarData));
						try {
							Marshal.GetNativeVariantForObject(Bytes_, Ptr_);
							Data = (Borland.Vcl.TOleVarData)Marshal.PtrToStructure(Ptr_, typeof(Borland.Vcl.TOleVarData));
						} finally {Marshal.FreeHGlobal(Ptr_);}
					}
					break;
				case Borland.Vcl.TFieldType.ftLargeint:
					Data.int64Val = Marshal.ReadInt64(Frame.Buffer);
					break;
				default:
					Borland.Vcl.Units.Db.DatabaseErrorFmt(Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(Borland.Vcl.Units.ADOConst), "Borland.Vcl.ADOConst:SUsupportedFieldType"), new object[] {Borland.Vcl.Units.Db.FieldTypeNames[(int)Frame.Field.DataType], Frame.Field.DisplayName}, null);
					break;
			}
		} // TCustomADODataSet._ConvertFieldToVariant
		
		/// <summary>
		/// Writes the modified fields of the active buffer into the current recordset row. It then
		/// calls Update when EditMode is nonzero, and drops any edit clone. A field is written only
		/// when its slot's VT is nonzero and its recordset field's Attributes share a bit with 12.
		/// FieldNo counts from 1 and recordset fields from 0, hence FieldNo - 1. On failure the
		/// position is marked stale and the pending recordset edit cancelled before rethrowing.
		/// </summary>
		private static unsafe void _UpdateRecordSet([System.Runtime.InteropServices.In]TCustomADODataSet Self) {
			Borland.Vcl.TField Field_;
			int i_;
			System.IntPtr DataPtr_;
			Borland.Vcl.TOleVarData VarValue_;
			try {
				for (i_ = 0; i_ <= Self.FModifiedFields.Count - 1; i_++) {
					Field_ = Self.FModifiedFields[i_] as Borland.Vcl.TField;
					// The slot address is buffer start + sizeof(TRecInfo) + Field.Index *
					// sizeof(TOleVarData). Slots are ordered by Index, not FieldNo. Example: the
					// field with Index 2 sits two variant sizes past the header.
					DataPtr_ = new System.IntPtr(Self.ActiveBuffer().ToInt32() + sizeof(TRecInfo) + Field_.Index * sizeof(Borland.Vcl.TOleVarData));
					VarValue_ = (Borland.Vcl.TOleVarData)Marshal.PtrToStructure(DataPtr_, typeof(Borland.Vcl.TOleVarData));
					if (VarValue_.VT != 0 && (Self.Recordset.Fields[Borland.Vcl.OleVariantHelper.op_Implicit(Field_.FieldNo - 1)].Attributes & 12) != 0) Self.Recordset.Fields[Borland.Vcl.OleVariantHelper.op_Implicit(Field_.FieldNo - 1)].Value = VarValue_;
				}
				// Multiplying by 3 does not change whether the unsigned value is zero, so Update
				// runs exactly when EditMode is nonzero.
				if (Self.Recordset.EditMode * 3u != 0u) Self.Recordset.Update(CYVEVIA.Vcl.Units.ADODB.EmptyParam, CYVEVIA.Vcl.Units.ADODB.EmptyParam);
				Self.ReleaseLock();
			} catch (System.Exception) {
				Self.CursorPosChanged();
				Self.Recordset.CancelUpdate();
				throw;
			}
		} // TCustomADODataSet._UpdateRecordSet
		
		/// <summary>
		/// Called after a successful post. With bookmarks, it reassigns the recordset's own
		/// bookmark to re-establish the row. If that leaves the recordset at BOF or EOF, it steps
		/// back one row when not at BOF and Supports(0x200) holds, then marks the position stale
		/// and realigns. Any exception only marks the position stale, so this step never fails the
		/// post.
		/// </summary>
		private static void _RefreshCursor([System.Runtime.InteropServices.In]TCustomADODataSet Self) {
			if (Self.BookmarkSize > 0) {
				try {
					Self.Recordset.Bookmark = Self.Recordset.Bookmark;
					if (Self.Recordset.EOF != 0 || Self.Recordset.BOF != 0) {
						if (Self.Recordset.BOF == 0 && Self.Recordset.Supports(0x200) != 0) Self.Recordset.MovePrevious();
						Self.CursorPosChanged();
						Self.UpdateCursorPos();
					}
				} catch (System.Exception) {
					Self.CursorPosChanged();
				}
			}
		} // TCustomADODataSet._RefreshCursor
		
		/// <summary>
		/// Returns the first index definition whose Options contain IdxType and whose Fields all
		/// resolve through GetFieldList; one naming a missing field is skipped. Options is tested
		/// as a bit set, so an option with ordinal 1 checks mask 2, and ordinals of 8 or more never
		/// match. Returns null when nothing qualifies.
		/// </summary>
		private static Borland.Vcl.TIndexDef _GetIndexForOrder([System.Runtime.InteropServices.In]TCustomADODataSet Self, Borland.Vcl.TIndexOption IdxType) {
			Borland.Vcl.TIndexDef Result = null;
			int i_;
			for (i_ = 0; i_ <= Self.IndexDefs.Count - 1; i_++) {
				if ((int)IdxType < 8 && ((int)Self.IndexDefs[i_].Options & (1 << (int)IdxType)) != 0) {
					try {
						Result = Self.IndexDefs[i_];
						Self.GetFieldList(null, Result.Fields);
					} catch (System.Exception) {
						Result = null;
						continue;
					}
					break;
				}
			}
			return Result;
		} // TCustomADODataSet._GetIndexForOrder
		
		/// <summary>
		/// Asks the current object context whether it is in a transaction. No context, or any
		/// exception from the call, gives false.
		/// </summary>
		private static bool _UseTransaction() {
			bool Result = false;
			try {
				Borland.Vcl.IObjectContext Context_ = Borland.Vcl.Units.Mtx.GetObjectContext();
				if (Context_ != null) Result = (int)Context_.IsInTransaction() != 0;
			} catch (System.Exception) {
			}
			return Result;
		} // TCustomADODataSet._UseTransaction
		
		/// <summary>
		/// Used by PSSetParams for table command types. It opens the set, turns each parameter into
		/// a GetFilterStr condition on the same-named field, and joins them with " AND ". With two
		/// parameters the result is the first condition, " AND ", then the second. The text becomes
		/// the recordset filter and the set moves to its first row.
		/// </summary>
		private static void _SetIndexTableParams([System.Runtime.InteropServices.In]ref TPSSetParamsFrame Frame, [System.Runtime.InteropServices.In]TCustomADODataSet Self) {
			int i_;
			string Filter_, TmpStr_ = null;
			Self.Open();
			for (i_ = 0; i_ <= Frame.AParams.Count - 1; i_++) {
				Filter_ = CYVEVIA.Vcl.Units.ADODB.GetFilterStr(Self.FieldByName(Frame.AParams[i_].Name), Frame.AParams[i_].Value, false);
				if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(TmpStr_, "") != 0) TmpStr_ = TmpStr_ + " AND " + Filter_;
				else TmpStr_ = Filter_;
			}
			Self.ActivateTextFilter(TmpStr_);
			Self.First();
		} // TCustomADODataSet._SetIndexTableParams
		
		/// <summary>
		/// Adds DataSet's field named FieldName to List when it exists and reports whether it did.
		/// GetDetailLinkFields looks in the master first and only then in this set.
		/// </summary>
		private static bool _FindDetailField([System.Runtime.InteropServices.In]string FieldName, Borland.Vcl.TDataSet DataSet, Borland.Vcl.TList List) {
			bool Result = false;
			Borland.Vcl.TField Field_ = DataSet.FindField(FieldName);
			if (Field_ != null) List.Add(Field_);
			Result = Field_ != null;
			return Result;
		} // TCustomADODataSet._FindDetailField
		
		/// <summary>
		/// This and the other cached-setting getters read the live recordset when one exists and
		/// store the value, so changes made directly on the recordset are seen. While closed they
		/// return the stored value.
		/// </summary>
		internal int GetCacheSize() {
			int Result = 0;
			if (this.Recordset != null) this.FCacheSize = this.Recordset.CacheSize;
			Result = this.FCacheSize;
			return Result;
		} // TCustomADODataSet.GetCacheSize
		
		internal int GetCommandTimeout() {
			return this.Command.CommandTimeout;
		} // TCustomADODataSet.GetCommandTimeout
		
		/// <summary>
		/// Returns the command object's type unless the user chose cmdFile or cmdTableDirect. Only
		/// FRSCommandType remembers those two, because SetCommandType hands the command cmdUnknown
		/// for them.
		/// </summary>
		internal TCommandType GetCommandType() {
			TCommandType Result = default(TCommandType);
			if (!(this.FRSCommandType == TCommandType.cmdFile || this.FRSCommandType == TCommandType.cmdTableDirect)) {
				Result = this.Command.CommandType;
				return Result;
			}
			Result = this.FRSCommandType;
			return Result;
		} // TCustomADODataSet.GetCommandType
		
		internal TADOConnection GetConnection() {
			TADOConnection Result = null;
			if (this.Command != null) Result = this.Command.Connection;
			else Result = null;
			return Result;
		} // TCustomADODataSet.GetConnection
		
		internal string GetConnectionString() {
			return this.Command.ConnectionString;
		} // TCustomADODataSet.GetConnectionString
		
		internal TCursorLocation GetCursorLocation() {
			TCursorLocation Result = default(TCursorLocation);
			// OleEnumToOrd finds the ordinal whose CursorLocationValues entry matches the
			// recordset's value.
			if (this.Recordset != null) this.FCursorLocation = (TCursorLocation)CYVEVIA.Vcl.Units.ADODB.OleEnumToOrd(CYVEVIA.Vcl.Units.ADODB.CursorLocationValues, this.Recordset.CursorLocation);
			Result = this.FCursorLocation;
			return Result;
		} // TCustomADODataSet.GetCursorLocation
		
		internal TCursorType GetCursorType() {
			TCursorType Result = default(TCursorType);
			if (this.Recordset != null) this.FCursorType = (TCursorType)CYVEVIA.Vcl.Units.ADODB.OleEnumToOrd(CYVEVIA.Vcl.Units.ADODB.CursorTypeValues, this.Recordset.CursorType);
			Result = this.FCursorType;
			return Result;
		} // TCustomADODataSet.GetCursorType
		
		internal TExecuteOptions GetExecuteOptions() {
			return this.Command.ExecuteOptions;
		} // TCustomADODataSet.GetExecuteOptions
		
		internal Borland.Vcl.TField GetIndexField(int Index) {
			return this.FIndexFields[Index] as Borland.Vcl.TField;
		} // TCustomADODataSet.GetIndexField
		
		/// <summary>
		/// Rebuilds the index field list on every call. Loops that test IndexFieldCount each
		/// iteration, in DoOnNewRecord and SetDetailFilter, rerun RefreshIndexFields each time.
		/// </summary>
		internal int GetIndexFieldCount() {
			int Result = 0;
			this.RefreshIndexFields();
			Result = this.FIndexFields.Count;
			return Result;
		} // TCustomADODataSet.GetIndexFieldCount
		
		/// <summary>
		/// Recomputed live only while active and the __n5c13c701d68c16d38d30a747 test of FIndexName
		/// against "" gives 0. With coIndex support and a recordset Index passing the same test,
		/// the fields come from that index's definition. Otherwise they come from Sort with commas
		/// turned into semicolons. The result is cached in FIndexFieldNames, which is also what a
		/// closed set returns.
		/// </summary>
		internal string GetIndexFieldNames() {
			string Result = null;
			if (this.Active && Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(this.FIndexName, "") == 0) {
				if (this.Supports(TCursorOptions.coIndex) && Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(this.Recordset.Index, "") != 0) {
					this.IndexDefs.Update();
					this.FIndexFieldNames = this.IndexDefs.Find(this.Recordset.Index).Fields;
				}
				else this.FIndexFieldNames = Borland.Vcl.Units.SysUtils.StringReplace(this.Sort, ",", ";", Borland.Vcl.TReplaceFlags.rfReplaceAll);
			}
			Result = this.FIndexFieldNames;
			return Result;
		} // TCustomADODataSet.GetIndexFieldNames
		
		/// <summary>
		/// While active, adopts the recordset's Index whenever the test says it differs from
		/// FIndexName, so the cached name follows changes made on the recordset.
		/// </summary>
		internal string GetIndexName() {
			string Result = null;
			if (this.Active && Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(this.FIndexName, this.Recordset.Index) != 0) this.FIndexName = this.Recordset.Index;
			Result = this.FIndexName;
			return Result;
		} // TCustomADODataSet.GetIndexName
		
		internal TADOLockType GetLockType() {
			TADOLockType Result = default(TADOLockType);
			if (this.Recordset != null) this.FLockType = (TADOLockType)CYVEVIA.Vcl.Units.ADODB.OleEnumToOrd(CYVEVIA.Vcl.Units.ADODB.LockTypeValues, this.Recordset.LockType);
			Result = this.FLockType;
			return Result;
		} // TCustomADODataSet.GetLockType
		
		internal TMarshalOption GetMarshalOptions() {
			TMarshalOption Result = default(TMarshalOption);
			if (this.Recordset != null) this.FMarshalOptions = (TMarshalOption)CYVEVIA.Vcl.Units.ADODB.OleEnumToOrd(CYVEVIA.Vcl.Units.ADODB.MarshalOptionValues, this.Recordset.MarshalOptions);
			Result = this.FMarshalOptions;
			return Result;
		} // TCustomADODataSet.GetMarshalOptions
		
		internal string GetMasterFields() {
			return this.MasterDataLink.FieldNames;
		} // TCustomADODataSet.GetMasterFields
		
		internal int GetMaxRecords() {
			int Result = 0;
			if (this.Recordset != null) this.FMaxRecords = this.Recordset.MaxRecords;
			Result = this.FMaxRecords;
			return Result;
		} // TCustomADODataSet.GetMaxRecords
		
		internal bool GetParamCheck() {
			return this.Command.ParamCheck;
		} // TCustomADODataSet.GetParamCheck
		
		internal TParameters GetParameters() {
			return this.Command.Parameters;
		} // TCustomADODataSet.GetParameters
		
		internal bool GetPrepared() {
			return (int)this.Command.Prepared != 0;
		} // TCustomADODataSet.GetPrepared
		
		internal Borland.Vcl.Properties GetProperties() {
			Borland.Vcl.Properties Result = null;
			if (this.Recordset != null) Result = this.Recordset.Properties;
			else Result = null;
			return Result;
		} // TCustomADODataSet.GetProperties
		
		/// <summary>
		/// Without a recordset the state set is empty, which IsCursorOpen reads as closed.
		/// </summary>
		internal TObjectStates GetRecordsetState() {
			TObjectStates Result = default(TObjectStates);
			if (this.Recordset != null) Result = CYVEVIA.Vcl.Units.ADODB.GetStates(this.Recordset.State);
			else Result = default(TObjectStates);
			return Result;
		} // TCustomADODataSet.GetRecordsetState
		
		/// <summary>
		/// Decodes the int at offset 17 of the active buffer (CalcBuffer in dsCalcFields) into a
		/// set. Each TRecordStatus from rsOK to rsDBDeleted is included when its RecordStatusValues
		/// mask shares a bit with that int. Example: if the int holds only the bits of
		/// RecordStatusValues[rsNew], the set is just rsNew. DoOnNewRecord writes 1 to this int,
		/// and GetFieldData tests its bit 4.
		/// </summary>
		internal TRecordStatusSet GetRecordStatus() {
			TRecordStatusSet Result = default(TRecordStatusSet);
			TRecordStatus Stat_;
			int I_;
			this.CheckActive();
			Result = default(TRecordStatusSet);
			if (this.State == Borland.Vcl.TDataSetState.dsCalcFields) I_ = System.Runtime.InteropServices.Marshal.ReadInt32(this.CalcBuffer, 17);
			else I_ = System.Runtime.InteropServices.Marshal.ReadInt32(this.ActiveBuffer(), 17);
			for (Stat_ = TRecordStatus.rsOK; Stat_ <= TRecordStatus.rsDBDeleted; Stat_ = (TRecordStatus)((int)Stat_ + 1)) {
				// Only ordinals 0 to 31 can be added, the width of the int behind the set.
				if (((int)(CYVEVIA.Vcl.Units.ADODB.RecordStatusValues[(int)Stat_]) & I_) != 0 && (int)Stat_ >= 0 && (int)Stat_ <= 0x1F) Result = (TRecordStatusSet)((int)Result | (1 << (int)Stat_));
			}
			return Result;
		} // TCustomADODataSet.GetRecordStatus
		
		internal string GetSort() {
			string Result = null;
			if (this.Recordset != null) Result = this.Recordset.Sort;
			else Result = "";
			return Result;
		} // TCustomADODataSet.GetSort
		
		protected internal Borland.Vcl.TMasterDataLink MasterDataLink {
			get {
				return this.FMasterDataLink;
			}
		} // TCustomADODataSet.get_MasterDataLink
		
		/// <summary>
		/// Raises dePropertyChange except while the component is being read from a stream.
		/// DataEvent answers it by marking IndexDefs out of date.
		/// </summary>
		internal void PropertyChanged() {
			if ((Borland.Vcl.TComponentHelper.get_ComponentState(this) & Borland.Vcl.TComponentState.csReading) == 0) this.DataEvent(Borland.Vcl.TDataEvent.dePropertyChange, null);
		} // TCustomADODataSet.PropertyChanged
		
		protected internal TADOCommand Command {
			get {
				return this.FCommand;
			}
		} // TCustomADODataSet.get_Command
		
		protected internal string CommandText {
			get {
				return this.GetCommandText();
			}
			[param: System.Runtime.InteropServices.In]set {
				this.SetCommandText(value);
			}
		} // TCustomADODataSet.get_CommandText
		
		protected internal int CommandTimeout {
			get {
				return this.GetCommandTimeout();
			}
			[param: System.Runtime.InteropServices.In]set {
				this.SetCommandTimeout(value);
			}
		} // TCustomADODataSet.get_CommandTimeout
		
		protected internal TCommandType CommandType {
			get {
				return this.GetCommandType();
			}
			[param: System.Runtime.InteropServices.In]set {
				this.SetCommandType(value);
			}
		} // TCustomADODataSet.get_CommandType
		
		protected internal Borland.Vcl.TDataSource DataSource {
			get {
				return this.GetDataSource();
			}
			[param: System.Runtime.InteropServices.In]set {
				this.SetDataSource(value);
			}
		} // TCustomADODataSet.get_DataSource
		
		[System.Runtime.CompilerServices.SpecialName]
		protected internal Borland.Vcl.TFieldDefs get_FieldDefs() {
			return base.FieldDefs;
		} // TCustomADODataSet.FieldDefs_get
		
		[System.Runtime.CompilerServices.SpecialName]
		protected internal void set_FieldDefs(Borland.Vcl.TFieldDefs Value) {
			base.FieldDefs = Value;
		} // TCustomADODataSet.FieldDefs_set
		
		/// <summary>
		/// FieldDefs are written to the stream only after DefChanged has set FStoreDefs.
		/// </summary>
		protected internal bool stored_FieldDefs() {
			return this.FStoreDefs;
		} // TCustomADODataSet.stored_FieldDefs
		
		protected internal Borland.Vcl.TIndexDefs IndexDefs {
			get {
				return this.FIndexDefs;
			}
			set {
				this.FIndexDefs = value;
			}
		} // TCustomADODataSet.get_IndexDefs
		
		protected internal string IndexFieldNames {
			get {
				return this.GetIndexFieldNames();
			}
			[param: System.Runtime.InteropServices.In]set {
				this.SetIndexFieldNames(value);
			}
		} // TCustomADODataSet.get_IndexFieldNames
		
		protected internal string MasterFields {
			get {
				return this.GetMasterFields();
			}
			[param: System.Runtime.InteropServices.In]set {
				this.SetMasterFields(value);
			}
		} // TCustomADODataSet.get_MasterFields
		
		protected internal bool ParamCheck {
			get {
				return this.GetParamCheck();
			}
			[param: System.Runtime.InteropServices.In]set {
				this.SetParamCheck(value);
			}
		} // TCustomADODataSet.get_ParamCheck
		
		protected internal TParameters Parameters {
			get {
				return this.GetParameters();
			}
			[param: System.Runtime.InteropServices.In]set {
				this.SetParameters(value);
			}
		} // TCustomADODataSet.get_Parameters
		
		protected internal bool Prepared {
			get {
				return this.GetPrepared();
			}
			[param: System.Runtime.InteropServices.In]set {
				this.SetPrepared(value);
			}
		} // TCustomADODataSet.get_Prepared
		
		protected internal bool StoreDefs {
			get {
				return this.FStoreDefs;
			}
			set {
				this.FStoreDefs = value;
			}
		} // TCustomADODataSet.get_StoreDefs
		
		/// <summary>
		/// Reads the DesignerData pseudo-property that DefineProperties registers;
		/// WriteDesignerData below is its writer.
		/// </summary>
		internal void ReadDesignerData(Borland.Vcl.TReader Reader) {
			this.FDesignerData = Reader.ReadString();
		} // TCustomADODataSet.ReadDesignerData
		
		internal void WriteDesignerData(Borland.Vcl.TWriter Writer) {
			Writer.WriteString(this.FDesignerData);
		} // TCustomADODataSet.WriteDesignerData
		
		/// <summary>
		/// Looks up the recordset's connection point for the fixed interface GUID. EnableEvents
		/// advises this object on it, and InternalClose unadvises with the stored cookie.
		/// </summary>
		protected internal Borland.Vcl.IConnectionPoint ConnectionPoint() {
			Borland.Vcl.IConnectionPoint Result = default(Borland.Vcl.IConnectionPoint);
			System.Guid ID_ = default(System.Guid);
			Borland.Vcl.IConnectionPointContainer Container_ = default(Borland.Vcl.IConnectionPointContainer);
			ID_ = new System.Guid("{00000266-0000-0010-8000-00AA006D2EA4}");
			Container_ = (Borland.Vcl.IConnectionPointContainer)(object)this.Recordset;
			Container_.FindConnectionPoint(ID_, out Result);
			return Result;
		} // TCustomADODataSet.ConnectionPoint
		
		/// <summary>
		/// Every recordset event method below follows one pattern. When a handler is assigned,
		/// adStatus is converted to a TEventStatus ordinal with OleEnumToOrd, the handler may
		/// change it, and the value mapped back through EventStatusValues is written to adStatus.
		/// When none is assigned, 5 is written to adStatus.
		/// </summary>
		protected internal void WillChangeField(int cFields, [Borland.Vcl.OleVariant]object Fields, [Borland.Vcl.TOleEnum]ref uint adStatus, [System.Runtime.InteropServices.In]Borland.Vcl._Recordset pRecordset) {
			if (this.get_OnWillChangeField() != null) {
				TEventStatus Status_ = default(TEventStatus);
				Status_ = (TEventStatus)CYVEVIA.Vcl.Units.ADODB.OleEnumToOrd(CYVEVIA.Vcl.Units.ADODB.EventStatusValues, adStatus);
				this.get_OnWillChangeField()(this, cFields, Fields, ref Status_);
				adStatus = CYVEVIA.Vcl.Units.ADODB.EventStatusValues[(int)Status_];
			}
			else adStatus = 5;
		} // TCustomADODataSet.WillChangeField
		
		protected internal void FieldChangeComplete(int cFields, [Borland.Vcl.OleVariant]object Fields, [System.Runtime.InteropServices.In]Borland.Vcl.Error pError, [Borland.Vcl.TOleEnum]ref uint adStatus, [System.Runtime.InteropServices.In]Borland.Vcl._Recordset pRecordset) {
			if (this.get_OnFieldChangeComplete() != null) {
				TEventStatus Status_ = default(TEventStatus);
				Status_ = (TEventStatus)CYVEVIA.Vcl.Units.ADODB.OleEnumToOrd(CYVEVIA.Vcl.Units.ADODB.EventStatusValues, adStatus);
				this.get_OnFieldChangeComplete()(this, cFields, Fields, pError, ref Status_);
				adStatus = CYVEVIA.Vcl.Units.ADODB.EventStatusValues[(int)Status_];
			}
			else adStatus = 5;
		} // TCustomADODataSet.FieldChangeComplete
		
		/// <summary>
		/// The reason code is converted like the status, through OleEnumToOrd over
		/// EventReasonValues, before the handler sees it.
		/// </summary>
		protected internal void WillChangeRecord([Borland.Vcl.TOleEnum]uint adReason, int cRecords, [Borland.Vcl.TOleEnum]ref uint adStatus, [System.Runtime.InteropServices.In]Borland.Vcl._Recordset pRecordset) {
			if (this.get_OnWillChangeRecord() != null) {
				TEventStatus Status_ = default(TEventStatus);
				Status_ = (TEventStatus)CYVEVIA.Vcl.Units.ADODB.OleEnumToOrd(CYVEVIA.Vcl.Units.ADODB.EventStatusValues, adStatus);
				this.get_OnWillChangeRecord()(this, (TEventReason)CYVEVIA.Vcl.Units.ADODB.OleEnumToOrd(CYVEVIA.Vcl.Units.ADODB.EventReasonValues, adReason), cRecords, ref Status_);
				adStatus = CYVEVIA.Vcl.Units.ADODB.EventStatusValues[(int)Status_];
			}
			else adStatus = 5;
		} // TCustomADODataSet.WillChangeRecord
		
		/// <summary>
		/// Also passes the error object from the recordset to the handler unchanged, together with
		/// the record count.
		/// </summary>
		protected internal void RecordChangeComplete([Borland.Vcl.TOleEnum]uint adReason, int cRecords, [System.Runtime.InteropServices.In]Borland.Vcl.Error pError, [Borland.Vcl.TOleEnum]ref uint adStatus, [System.Runtime.InteropServices.In]Borland.Vcl._Recordset pRecordset) {
			if (this.get_OnRecordChangeComplete() != null) {
				TEventStatus Status_ = default(TEventStatus);
				Status_ = (TEventStatus)CYVEVIA.Vcl.Units.ADODB.OleEnumToOrd(CYVEVIA.Vcl.Units.ADODB.EventStatusValues, adStatus);
				this.get_OnRecordChangeComplete()(this, (TEventReason)CYVEVIA.Vcl.Units.ADODB.OleEnumToOrd(CYVEVIA.Vcl.Units.ADODB.EventReasonValues, adReason), cRecords, pError, ref Status_);
				adStatus = CYVEVIA.Vcl.Units.ADODB.EventStatusValues[(int)Status_];
			}
			else adStatus = 5;
		} // TCustomADODataSet.RecordChangeComplete
		
		protected internal void WillChangeRecordset([Borland.Vcl.TOleEnum]uint adReason, [Borland.Vcl.TOleEnum]ref uint adStatus, [System.Runtime.InteropServices.In]Borland.Vcl._Recordset pRecordset) {
			if (this.get_OnWillChangeRecordset() != null) {
				TEventStatus Status_ = default(TEventStatus);
				Status_ = (TEventStatus)CYVEVIA.Vcl.Units.ADODB.OleEnumToOrd(CYVEVIA.Vcl.Units.ADODB.EventStatusValues, adStatus);
				this.get_OnWillChangeRecordset()(this, (TEventReason)CYVEVIA.Vcl.Units.ADODB.OleEnumToOrd(CYVEVIA.Vcl.Units.ADODB.EventReasonValues, adReason), ref Status_);
				adStatus = CYVEVIA.Vcl.Units.ADODB.EventStatusValues[(int)Status_];
			}
			else adStatus = 5;
		} // TCustomADODataSet.WillChangeRecordset
		
		protected internal void RecordsetChangeComplete([Borland.Vcl.TOleEnum]uint adReason, [System.Runtime.InteropServices.In]Borland.Vcl.Error pError, [Borland.Vcl.TOleEnum]ref uint adStatus, [System.Runtime.InteropServices.In]Borland.Vcl._Recordset pRecordset) {
			if (this.get_OnRecordsetChangeComplete() != null) {
				TEventStatus Status_ = default(TEventStatus);
				Status_ = (TEventStatus)CYVEVIA.Vcl.Units.ADODB.OleEnumToOrd(CYVEVIA.Vcl.Units.ADODB.EventStatusValues, adStatus);
				this.get_OnRecordsetChangeComplete()(this, (TEventReason)CYVEVIA.Vcl.Units.ADODB.OleEnumToOrd(CYVEVIA.Vcl.Units.ADODB.EventReasonValues, adReason), pError, ref Status_);
				adStatus = CYVEVIA.Vcl.Units.ADODB.EventStatusValues[(int)Status_];
			}
			else adStatus = 5;
		} // TCustomADODataSet.RecordsetChangeComplete
		
		protected internal void WillMove([Borland.Vcl.TOleEnum]uint adReason, [Borland.Vcl.TOleEnum]ref uint adStatus, [System.Runtime.InteropServices.In]Borland.Vcl._Recordset pRecordset) {
			if (this.get_OnWillMove() != null) {
				TEventStatus Status_ = default(TEventStatus);
				Status_ = (TEventStatus)CYVEVIA.Vcl.Units.ADODB.OleEnumToOrd(CYVEVIA.Vcl.Units.ADODB.EventStatusValues, adStatus);
				this.get_OnWillMove()(this, (TEventReason)CYVEVIA.Vcl.Units.ADODB.OleEnumToOrd(CYVEVIA.Vcl.Units.ADODB.EventReasonValues, adReason), ref Status_);
				adStatus = CYVEVIA.Vcl.Units.ADODB.EventStatusValues[(int)Status_];
			}
			else adStatus = 5;
		} // TCustomADODataSet.WillMove
		
		protected internal void MoveComplete([Borland.Vcl.TOleEnum]uint adReason, [System.Runtime.InteropServices.In]Borland.Vcl.Error pError, [Borland.Vcl.TOleEnum]ref uint adStatus, [System.Runtime.InteropServices.In]Borland.Vcl._Recordset pRecordset) {
			if (this.get_OnMoveComplete() != null) {
				TEventStatus Status_ = default(TEventStatus);
				Status_ = (TEventStatus)CYVEVIA.Vcl.Units.ADODB.OleEnumToOrd(CYVEVIA.Vcl.Units.ADODB.EventStatusValues, adStatus);
				this.get_OnMoveComplete()(this, (TEventReason)CYVEVIA.Vcl.Units.ADODB.OleEnumToOrd(CYVEVIA.Vcl.Units.ADODB.EventReasonValues, adReason), pError, ref Status_);
				adStatus = CYVEVIA.Vcl.Units.ADODB.EventStatusValues[(int)Status_];
			}
			else adStatus = 5;
		} // TCustomADODataSet.MoveComplete
		
		/// <summary>
		/// fMoreData is passed by reference, so whatever the handler sets goes back to the caller
		/// along with the status.
		/// </summary>
		protected internal void EndOfRecordset(ref Borland.Delphi.WordBool fMoreData, [Borland.Vcl.TOleEnum]ref uint adStatus, [System.Runtime.InteropServices.In]Borland.Vcl._Recordset pRecordset) {
			if (this.get_OnEndOfRecordset() != null) {
				TEventStatus Status_ = default(TEventStatus);
				Status_ = (TEventStatus)CYVEVIA.Vcl.Units.ADODB.OleEnumToOrd(CYVEVIA.Vcl.Units.ADODB.EventStatusValues, adStatus);
				this.get_OnEndOfRecordset()(this, ref fMoreData, ref Status_);
				adStatus = CYVEVIA.Vcl.Units.ADODB.EventStatusValues[(int)Status_];
			}
			else adStatus = 5;
		} // TCustomADODataSet.EndOfRecordset
		
		/// <summary>
		/// With no progress handler, 5 is written only when OnFetchComplete is also unassigned;
		/// otherwise adStatus is left as received.
		/// </summary>
		protected internal void FetchProgress(int Progress, int MaxProgress, [Borland.Vcl.TOleEnum]ref uint adStatus, [System.Runtime.InteropServices.In]Borland.Vcl._Recordset pRecordset) {
			if (this.get_OnFetchProgress() != null) {
				TEventStatus Status_ = default(TEventStatus);
				Status_ = (TEventStatus)CYVEVIA.Vcl.Units.ADODB.OleEnumToOrd(CYVEVIA.Vcl.Units.ADODB.EventStatusValues, adStatus);
				this.get_OnFetchProgress()(this, Progress, MaxProgress, ref Status_);
				adStatus = CYVEVIA.Vcl.Units.ADODB.EventStatusValues[(int)Status_];
			}
			else if (this.get_OnFetchComplete() == null) adStatus = 5;
		} // TCustomADODataSet.FetchProgress
		
		protected internal void FetchComplete([System.Runtime.InteropServices.In]Borland.Vcl.Error pError, [Borland.Vcl.TOleEnum]ref uint adStatus, [System.Runtime.InteropServices.In]Borland.Vcl._Recordset pRecordset) {
			if (this.get_OnFetchComplete() != null) {
				TEventStatus Status_ = default(TEventStatus);
				Status_ = (TEventStatus)CYVEVIA.Vcl.Units.ADODB.OleEnumToOrd(CYVEVIA.Vcl.Units.ADODB.EventStatusValues, adStatus);
				this.get_OnFetchComplete()(this, pError, ref Status_);
				adStatus = CYVEVIA.Vcl.Units.ADODB.EventStatusValues[(int)Status_];
			}
			else adStatus = 5;
		} // TCustomADODataSet.FetchComplete
		
		/// <summary>
		/// Creates the command first, because CommandType and other properties delegate to it. It
		/// then sets defaults: keyset cursor, optimistic locking, client-side location and a cache
		/// of one row. Change and disable notifications from the master link are routed to
		/// MasterChanged and MasterDisabled.
		/// </summary>
		public TCustomADODataSet(System.ComponentModel.Component AOwner) : base(AOwner) {
			this.FCommand = new TADOCommand(this);
			this.FCommand.ComponentRef = this;
			this.FIndexDefs = new Borland.Vcl.TIndexDefs(this);
			this.FModifiedFields = new Borland.Vcl.TList();
			this.FIndexFields = new Borland.Vcl.TObjectList(false);
			this.FCursorType = TCursorType.ctKeyset;
			this.FLockType = TADOLockType.ltOptimistic;
			this.FCursorLocation = TCursorLocation.clUseClient;
			this.FCacheSize = 1;
			// Goes through SetCommandType, which stores FRSCommandType and passes cmdText on to
			// the command.
			this.CommandType = TCommandType.cmdText;
			base.NestedDataSetClass = (Borland.Vcl.TDataSet.__n43478d742292de702d139db6)TADODataSet.MetaClass.Instance;
			this.FMasterDataLink = new Borland.Vcl.TMasterDataLink(this);
			this.MasterDataLink.OnMasterChange = new Borland.Vcl.TNotifyEvent(this.MasterChanged);
			this.MasterDataLink.OnMasterDisable = new Borland.Vcl.TNotifyEvent(this.MasterDisabled);
			this.EnableBCD = true;
		} // TCustomADODataSet.Create
		
		/// <summary>
		/// Guarded by Disposed_, so a second call does nothing. The set is closed before its
		/// helpers are freed, and SetConnection(null) unregisters it from its connection component.
		/// The command, the two lists, the index definitions, the master link and the parameter
		/// copy are then freed, and each field is set to null.
		/// </summary>
		public override void Destroy() {
			if (!this.Disposed_) {
				this.Destroying();
				this.Close();
				this.SetConnection(null);
				object Command_ = this.FCommand;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref Command_);
				this.FCommand = Command_ as TADOCommand;
				object ModifiedFields_ = this.FModifiedFields;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref ModifiedFields_);
				this.FModifiedFields = ModifiedFields_ as Borland.Vcl.TList;
				object IndexDefs_ = this.FIndexDefs;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref IndexDefs_);
				this.FIndexDefs = IndexDefs_ as Borland.Vcl.TIndexDefs;
				object IndexFields_ = this.FIndexFields;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref IndexFields_);
				this.FIndexFields = IndexFields_ as Borland.Vcl.TObjectList;
				object MasterDataLink_ = this.FMasterDataLink;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref MasterDataLink_);
				this.FMasterDataLink = MasterDataLink_ as Borland.Vcl.TMasterDataLink;
				object Params_ = this.FParams;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref Params_);
				this.FParams = Params_ as Borland.Vcl.TParams;
				base.Destroy();
				this.Disposed_ = true;
			}
		} // TCustomADODataSet.Destroy
		
		/// <summary>
		/// Reports a transaction on the Connection component if there is one, and otherwise asks
		/// the current object context.
		/// </summary>
		protected internal override bool PSInTransaction() {
			bool Result = false;
			if (this.Connection != null) Result = this.Connection.InTransaction;
			else Result = false;
			if (!Result) Result = TCustomADODataSet._UseTransaction();
			return Result;
		} // TCustomADODataSet.PSInTransaction
		
		protected internal override bool PSIsSQLSupported() {
			return true;
		} // TCustomADODataSet.PSIsSQLSupported
		
		protected internal override bool PSIsSQLBased() {
			return true;
		} // TCustomADODataSet.PSIsSQLBased
		
		protected internal override void PSReset() {
			base.PSReset();
		} // TCustomADODataSet.PSReset
		
		protected internal override void PSExecute() {
			this.Command.Execute();
		} // TCustomADODataSet.PSExecute
		
		/// <summary>
		/// Runs ASQL through a temporary command on this set's active connection, with connection
		/// flag 5 set and its earlier value restored in finally. When refreshed parameters match
		/// AParams in count, values and differing types are copied by position; otherwise, or if
		/// Refresh throws, AParams are assigned wholesale. A non-null ResultSet is replaced by a
		/// new TADODataSet over the returned recordset. Otherwise the statement runs with
		/// eoExecuteNoRecords and the affected-row count is returned.
		/// </summary>
		protected internal override int PSExecuteStatement([System.Runtime.InteropServices.In]string ASQL, Borland.Vcl.TParams AParams, ref object ResultSet) {
			int Result = 0;
			int i, J;
			bool SaveParamCheck = false;
			TADOCommand Stmt;
			SaveParamCheck = this.SetConnectionFlag(5, true);
			try {
				Stmt = new TADOCommand(this);
				try {
					Stmt.CommandObject._set_ActiveConnection(this.Command.CommandObject.ActiveConnection);
					// ParamCheck is switched off before CommandText is assigned; the parameters
					// are then filled from Refresh or AParams below.
					Stmt.ParamCheck = false;
					Stmt.CommandText = ASQL;
					try {
						if (Stmt.Parameters.Refresh() && Stmt.Parameters.Count == AParams.Count) {
							for (i = 0, J = AParams.Count; i <= J - 1; i++) {
								if (Stmt.Parameters[i].DataType != AParams[i].DataType) Stmt.Parameters[i].DataType = AParams[i].DataType;
								Stmt.Parameters[i].Value = AParams[i].Value;
							}
						}
						else {
							Stmt.Parameters.Assign(AParams);
						}
					} catch (System.Exception) {
						Stmt.Parameters.Assign(AParams);
					}
					if (ResultSet != null) {
						Borland.Vcl._Recordset RS_ = Stmt.Execute();
						ResultSet = new TADODataSet(null);
						(ResultSet as TADODataSet).Recordset = RS_;
					}
					else {
						Stmt.ExecuteOptions = TExecuteOptions.eoExecuteNoRecords;
						Stmt.Execute(ref Result, ref CYVEVIA.Vcl.Units.ADODB.EmptyParam);
					}
				} finally {Stmt.Free();}
			} finally {this.SetConnectionFlag(5, SaveParamCheck);}
			return Result;
		} // TCustomADODataSet.PSExecuteStatement
		
		protected internal override string PSGetQuoteChar() {
			return "";
		} // TCustomADODataSet.PSGetQuoteChar
		
		protected internal override void PSGetAttributes(Borland.Vcl.TList List) {
			base.PSGetAttributes(List);
		} // TCustomADODataSet.PSGetAttributes
		
		/// <summary>
		/// Picks the ordering index in this order: the definition named by IndexName, the one
		/// matching IndexFieldNames, the first primary index whose fields exist, then the first
		/// such unique index. A failure while resolving the first two falls through to the
		/// primary/unique search. A new TIndexDef copied from the choice is returned, so the caller
		/// owns it and IndexDefs stays untouched. Null when nothing fits.
		/// </summary>
		protected internal override Borland.Vcl.TIndexDef PSGetDefaultOrder() {
			Borland.Vcl.TIndexDef Result = default(Borland.Vcl.TIndexDef);
			Borland.Vcl.TIndexDef Idx = null;
			this.IndexDefs.Update();
			try {
				if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(this.IndexName, "") != 0) Idx = this.IndexDefs.Find(this.IndexName);
				else if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(this.IndexFieldNames, "") != 0) Idx = this.IndexDefs.GetIndexForFields(this.IndexFieldNames, false);
				if (Idx != null) this.GetFieldList(null, Idx.Fields);
			} catch (System.Exception) {
				Idx = null;
			}
			if (Idx == null) Idx = TCustomADODataSet._GetIndexForOrder(this, Borland.Vcl.TIndexOption.ixPrimary);
			if (Idx == null) Idx = TCustomADODataSet._GetIndexForOrder(this, Borland.Vcl.TIndexOption.ixUnique);
			if (Idx != null) {
				Result = new Borland.Vcl.TIndexDef(null);
				Result.Assign(Idx);
			}
			else Result = default(Borland.Vcl.TIndexDef);
			return Result;
		} // TCustomADODataSet.PSGetDefaultOrder
		
		/// <summary>
		/// Uses the base key fields when they pass the __n5c13c701d68c16d38d30a747 test against "".
		/// Otherwise takes the first unique index whose every field exists here; with FieldCount 0
		/// the first unique index is taken untested. ExtractFieldName advances Pos_ through the
		/// list, so "Id;Code" is checked as Id, then Code. With no match the result is "".
		/// </summary>
		protected internal override string PSGetKeyFields() {
			string Result = null;
			int i;
			int Pos_;
			bool Found = false;
			Result = base.PSGetKeyFields();
			if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Result, "") == 0) {
				Found = false;
				this.IndexDefs.Update();
				for (i = 0; i <= this.IndexDefs.Count - 1; i++) if ((this.IndexDefs[i].Options & Borland.Vcl.TIndexOptions.ixUnique) != 0) {
					Result = this.IndexDefs[i].Fields;
					Found = this.FieldCount == 0;
					if (!Found) {
						Pos_ = 1;
						while (Pos_ <= (Result != null ? Result.Length : 0)) {
							Found = this.FindField(CYVEVIA.Vcl.Units.ADODB.ExtractFieldName(Result, ref Pos_)) != null;
							if (!Found) break;
						}
					}
					if (Found) break;
				}
				if (!Found) Result = "";
			}
			return Result;
		} // TCustomADODataSet.PSGetKeyFields
		
		/// <summary>
		/// Creates FParams on first use and refreshes it from Parameters on every call. The same
		/// instance is returned each time and freed in Destroy.
		/// </summary>
		protected internal override Borland.Vcl.TParams PSGetParams() {
			Borland.Vcl.TParams Result = default(Borland.Vcl.TParams);
			if (this.FParams == null) this.FParams = new Borland.Vcl.TParams(this);
			this.FParams.Assign(this.Parameters);
			Result = this.FParams;
			return Result;
		} // TCustomADODataSet.PSGetParams
		
		/// <summary>
		/// Table and table-direct commands name the table directly. Text and unknown commands have
		/// it parsed from the SQL by GetTableNameFromSQL. Every other type gives "".
		/// </summary>
		protected internal override string PSGetTableName() {
			string Result = null;
			switch (this.CommandType) {
				case TCommandType.cmdTable:
					Result = this.CommandText;
					break;
				case TCommandType.cmdTableDirect:
					Result = this.CommandText;
					break;
				case TCommandType.cmdUnknown:
				case TCommandType.cmdText:
					Result = Borland.Vcl.Units.DBCommon.GetTableNameFromSQL(this.CommandText);
					break;
				default:
					Result = "";
					break;
			}
			return Result;
		} // TCustomADODataSet.PSGetTableName
		
		protected internal override Borland.Vcl.TIndexDefs PSGetIndexDefs([System.Runtime.InteropServices.DefaultParameterValueAttribute(Borland.Vcl.TIndexOptions.ixPrimary | Borland.Vcl.TIndexOptions.ixUnique | Borland.Vcl.TIndexOptions.ixDescending | Borland.Vcl.TIndexOptions.ixCaseInsensitive | Borland.Vcl.TIndexOptions.ixExpression | Borland.Vcl.TIndexOptions.ixNonMaintained)]Borland.Vcl.TIndexOptions IndexTypes) {
			return base.GetIndexDefs(this.IndexDefs, IndexTypes);
		} // TCustomADODataSet.PSGetIndexDefs
		
		/// <summary>
		/// An OLE exception becomes an EUpdateError carrying its error code and the previous
		/// error's code, or 0 without a previous error. Other exceptions use the base conversion.
		/// </summary>
		protected internal override Borland.Vcl.EUpdateError PSGetUpdateException(System.Exception E, Borland.Vcl.EUpdateError Prev) {
			Borland.Vcl.EUpdateError Result = null;
			int PrevCode_;
			Borland.Vcl.EOleSysError OLEError_;
			if (E is Borland.Vcl.EOleException) {
				if (Prev != null) PrevCode_ = Prev.ErrorCode;
				else PrevCode_ = 0;
				OLEError_ = E as Borland.Vcl.EOleException;
				Result = new Borland.Vcl.EUpdateError(E.Message, "", OLEError_.ErrorCode, PrevCode_, E);
			}
			else Result = base.PSGetUpdateException(E, Prev);
			return Result;
		} // TCustomADODataSet.PSGetUpdateException
		
		/// <summary>
		/// Fills parallel master and detail lists, after clearing both. With parameters, each
		/// parameter whose name is a master field adds that field, and this set's same-named field
		/// if one exists. Otherwise, when MasterFields passes the __n5c13c701d68c16d38d30a747 test
		/// against "", MasterFields supplies the master side. The detail side then comes from the
		/// index chosen by IndexName, then IndexFieldNames, then the first primary index. Without a
		/// data source and master dataset, both lists stay empty.
		/// </summary>
		public override void GetDetailLinkFields(Borland.Vcl.TObjectList MasterFields, Borland.Vcl.TObjectList DetailFields) {
			int i_;
			Borland.Vcl.TIndexDef Idx_;
			MasterFields.Clear();
			DetailFields.Clear();
			if (this.DataSource != null && this.DataSource.DataSet != null) {
				if (this.Parameters.Count > 0) {
					for (i_ = 0; i_ <= this.Parameters.Count - 1; i_++) if (TCustomADODataSet._FindDetailField(this.Parameters[i_].Name, this.DataSource.DataSet, MasterFields)) TCustomADODataSet._FindDetailField(this.Parameters[i_].Name, this, DetailFields);
				}
				else if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(this.MasterFields, "") != 0) {
					Idx_ = null;
					this.DataSource.DataSet.GetFieldList(MasterFields, this.MasterFields);
					this.UpdateIndexDefs();
					if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(this.IndexName, "") != 0) Idx_ = this.IndexDefs.Find(this.IndexName);
					else if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(this.IndexFieldNames, "") != 0) Idx_ = this.IndexDefs.GetIndexForFields(this.IndexFieldNames, false);
					else for (i_ = 0; i_ <= this.IndexDefs.Count - 1; i_++) {
						if ((this.IndexDefs[i_].Options & Borland.Vcl.TIndexOptions.ixPrimary) != 0) {
							Idx_ = this.IndexDefs[i_];
							break;
						}
					}
					if (Idx_ != null) this.GetFieldList(DetailFields, Idx_.Fields);
				}
			}
		} // TCustomADODataSet.GetDetailLinkFields
		
		/// <summary>
		/// Table command types apply the values as a recordset filter through _SetIndexTableParams.
		/// Other types store them in Parameters and close, so the next open runs the command with
		/// them. PSReset runs in every case, including an empty AParams.
		/// </summary>
		protected internal override void PSSetParams(Borland.Vcl.TParams AParams) {
			TPSSetParamsFrame Frame_ = default(TPSSetParamsFrame);
			Frame_.AParams = AParams;
			if (Frame_.AParams.Count > 0) {
				if (this.CommandType == TCommandType.cmdTable || this.CommandType == TCommandType.cmdTableDirect) TCustomADODataSet._SetIndexTableParams(ref Frame_, this);
				else {
					this.Parameters.Assign(Frame_.AParams);
					this.Close();
				}
			}
			this.PSReset();
		} // TCustomADODataSet.PSSetParams
		
		protected internal override void PSSetCommandText([System.Runtime.InteropServices.In]string CommandText) {
			if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(CommandText, "") != 0) this.CommandText = CommandText;
		} // TCustomADODataSet.PSSetCommandText
		
		/// <summary>
		/// Flag 5 set here is cleared again right away if BeginTrans throws; otherwise
		/// PSEndTransaction clears it.
		/// </summary>
		protected internal override void PSStartTransaction() {
			this.SetConnectionFlag(5, true);
			try {
				this.Command.CommandObject.ActiveConnection.BeginTrans();
			} catch (System.Exception) {
				this.SetConnectionFlag(5, false);
				throw;
			}
		} // TCustomADODataSet.PSStartTransaction
		
		/// <summary>
		/// Does nothing without an active connection on the command. Otherwise it commits or rolls
		/// back, and clears flag 5 in finally even when that call fails.
		/// </summary>
		protected internal override void PSEndTransaction(bool Commit) {
			Borland.Vcl._Connection Connection_ = default(Borland.Vcl._Connection);
			Connection_ = this.Command.CommandObject.ActiveConnection;
			if (Connection_ != null) {
				try {
					if (Commit) Connection_.CommitTrans();
					else Connection_.RollbackTrans();
				} finally {this.SetConnectionFlag(5, false);}
			}
		} // TCustomADODataSet.PSEndTransaction
		
		/// <summary>
		/// Returns false for every update kind and applies nothing itself.
		/// </summary>
		protected internal override bool PSUpdateRecord(Borland.Vcl.TUpdateKind UpdateKind, Borland.Vcl.TDataSet Delta) {
			return false;
		} // TCustomADODataSet.PSUpdateRecord
		
		protected internal override string PSGetCommandText() {
			return this.CommandText;
		} // TCustomADODataSet.PSGetCommandText
		
		/// <summary>
		/// Maps the command object's type, not FRSCommandType, onto the provider command
		/// categories; any type not listed gives ctUnknown.
		/// </summary>
		protected internal override Borland.Vcl.TPSCommandType PSGetCommandType() {
			Borland.Vcl.TPSCommandType Result = default(Borland.Vcl.TPSCommandType);
			switch (this.FCommand.CommandType) {
				case TCommandType.cmdText:
					Result = Borland.Vcl.TPSCommandType.ctQuery;
					break;
				case TCommandType.cmdTable:
				case TCommandType.cmdFile:
				case TCommandType.cmdTableDirect:
					Result = Borland.Vcl.TPSCommandType.ctTable;
					break;
				case TCommandType.cmdStoredProc:
					Result = Borland.Vcl.TPSCommandType.ctStoredProc;
					break;
				default:
					Result = Borland.Vcl.TPSCommandType.ctUnknown;
					break;
			}
			return Result;
		} // TCustomADODataSet.PSGetCommandType
		
		/// <summary>
		/// Changing the text requires a closed set. Assigning an equal value does nothing, even
		/// while open.
		/// </summary>
		protected internal void SetCommandText([System.Runtime.InteropServices.In]string Value) {
			if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(this.CommandText, Value) != 0) {
				this.CheckInactive();
				this.Command.CommandText = Value;
				this.PropertyChanged();
			}
		} // TCustomADODataSet.SetCommandText
		
		/// <summary>
		/// If the recordset rejects the filter, the cursor position is marked stale before the
		/// error propagates.
		/// </summary>
		protected internal void ActivateTextFilter([System.Runtime.InteropServices.In]string FilterText) {
			try {
				this.Recordset.Filter = Borland.Vcl.OleVariantHelper.op_Implicit(FilterText);
			} catch (System.Exception) {
				this.CursorPosChanged();
				throw;
			}
		} // TCustomADODataSet.ActivateTextFilter
		
		/// <summary>
		/// Allocates FRecBufSize bytes through NativeBuffers and initializes them with
		/// InitializeBuffer and 0. FreeRecordBuffer releases the block through the same helper.
		/// </summary>
		protected internal override System.IntPtr AllocRecordBuffer() {
			System.IntPtr Result = System.IntPtr.Zero;
			Result = CYVEVIA.Vcl.Units.ADODB.NativeBuffers.AllocHGlobal(this.FRecBufSize);
			Borland.Vcl.Units.DBCommon.InitializeBuffer(Result, this.FRecBufSize, 0);
			return Result;
		} // TCustomADODataSet.AllocRecordBuffer
		
		/// <summary>
		/// Pumps messages while an asynchronous open leaves the set in dsOpening (set by
		/// OpenCursor). Callers therefore wait for the open instead of failing the active check.
		/// </summary>
		protected internal override void CheckActive() {
			while (this.State == Borland.Vcl.TDataSetState.dsOpening) Borland.Vcl.Units.Db.DBApplication.ProcessMessages();
			base.CheckActive();
		} // TCustomADODataSet.CheckActive
		
		/// <summary>
		/// Accepts persistent fields whose type differs from the definition within these groups:
		/// ftString with ftWideString, any of ftFloat through ftBCD with one another, and ftVariant
		/// with anything. Every other mismatch is left to the base check.
		/// </summary>
		protected internal override void CheckFieldCompatibility(Borland.Vcl.TField Field, Borland.Vcl.TFieldDef FieldDef) {
			bool Compatible_ = false;
			switch (Field.DataType) {
				case Borland.Vcl.TFieldType.ftString:
				case Borland.Vcl.TFieldType.ftWideString:
					Compatible_ = FieldDef.DataType == Borland.Vcl.TFieldType.ftString || FieldDef.DataType == Borland.Vcl.TFieldType.ftWideString;
					break;
				case Borland.Vcl.TFieldType.ftFloat:
				case Borland.Vcl.TFieldType.ftCurrency:
				case Borland.Vcl.TFieldType.ftBCD:
					Compatible_ = FieldDef.DataType >= Borland.Vcl.TFieldType.ftFloat && FieldDef.DataType <= Borland.Vcl.TFieldType.ftBCD;
					break;
				case Borland.Vcl.TFieldType.ftVariant:
					Compatible_ = true;
					break;
				default:
					Compatible_ = false;
					break;
			}
			if (!Compatible_) base.CheckFieldCompatibility(Field, FieldDef);
		} // TCustomADODataSet.CheckFieldCompatibility
		
		/// <summary>
		/// Resets only calculated and lookup slots to the null variant and keeps data slots already
		/// fetched. It does nothing when CalcFieldsSize is zero.
		/// </summary>
		protected internal override unsafe void ClearCalcFields(System.IntPtr Buffer) {
			int I_;
			int BufPtr_;
			Borland.Vcl.TField Field_;
			if (this.CalcFieldsSize > 0) {
				BufPtr_ = Buffer.ToInt32() + sizeof(TRecInfo);
				for (I_ = 0; I_ <= this.Fields.Count - 1; I_++) {
					Field_ = this.Fields.get_Fields(I_);
					if (Field_.FieldKind == Borland.Vcl.TFieldKind.fkCalculated || Field_.FieldKind == Borland.Vcl.TFieldKind.fkLookup) Marshal.StructureToPtr(Borland.Vcl.Units.ADOInt.NullVariantData, new System.IntPtr(BufPtr_ + Field_.Index * sizeof(Borland.Vcl.TOleVarData)), false);
				}
			}
		} // TCustomADODataSet.ClearCalcFields
		
		/// <summary>
		/// After a layout change, a field checksum that no longer matches clears Reserved, so the
		/// next GetFieldData rebuilds it through _RefreshFieldListCheckSum. Any property change
		/// marks IndexDefs as not updated.
		/// </summary>
		protected internal override void DataEvent(Borland.Vcl.TDataEvent Event, object Info) {
			if (Event == Borland.Vcl.TDataEvent.deLayoutChange) {
				if (this.Active && this.Reserved != null && CYVEVIA.Vcl.Units.ADODB.FieldListCheckSum(this) != (int)this.Reserved) this.Reserved = null;
			}
			else if (Event == Borland.Vcl.TDataEvent.dePropertyChange) this.IndexDefs.Updated = false;
			base.DataEvent(Event, Info);
		} // TCustomADODataSet.DataEvent
		
		protected internal void DeactivateFilters() {
			this.Recordset.Filter = Borland.Vcl.OleVariantHelper.op_Implicit("");
		} // TCustomADODataSet.DeactivateFilters
		
		protected internal override void DefChanged(object Sender) {
			this.FStoreDefs = true;
		} // TCustomADODataSet.DefChanged
		
		/// <summary>
		/// Registers DesignerData as a streamed property; _DesignerDataStored decides whether it is
		/// written.
		/// </summary>
		protected internal override void DefineProperties(Borland.Vcl.TFiler Filer) {
			TDefinePropertiesFrame Frame_ = default(TDefinePropertiesFrame);
			Frame_.Filer = Filer;
			base.DefineProperties(Frame_.Filer);
			Frame_.Filer.DefineProperty("DesignerData", new Borland.Vcl.TReaderProc(this.ReadDesignerData), new Borland.Vcl.TWriterProc(this.WriteDesignerData), TCustomADODataSet._DesignerDataStored(this, ref Frame_));
		} // TCustomADODataSet.DefineProperties
		
		/// <summary>
		/// Drops the clones used by Locate, Lookup and FindRecord; each is cloned again the next
		/// time it is needed.
		/// </summary>
		protected internal virtual void DestroyLookupCursor() {
			this.FLookupCursor = null;
			this.FFindCursor = null;
		} // TCustomADODataSet.DestroyLookupCursor
		
		/// <summary>
		/// Writes 1 into the new buffer's status int at offset 17 and forgets earlier
		/// modifications. With an active master link that has fields, each master value is copied
		/// into this set. It goes by position into index field i while the index has more than i
		/// fields, otherwise into the same-named field. Example: master field CustId with index
		/// fields CustId and Date fills CustId; with no index, CustId is matched by name.
		/// </summary>
		protected internal override void DoOnNewRecord() {
			int i_;
			Borland.Vcl.TField Field_;
			Marshal.WriteInt32(this.ActiveBuffer(), 17, 1);
			this.FModifiedFields.Clear();
			if (this.MasterDataLink.Active && this.MasterDataLink.Fields.Count > 0) {
				for (i_ = 0; i_ <= this.MasterDataLink.Fields.Count - 1; i_++) {
					if (this.IndexFieldCount > i_) Field_ = this[i_];
					else Field_ = this.FindField((this.MasterDataLink.Fields[i_] as Borland.Vcl.TField).FieldName);
					if (Field_ != null) Field_.Assign(this.MasterDataLink.Fields[i_] as Borland.Vcl.TField);
				}
			}
			base.DoOnNewRecord();
		} // TCustomADODataSet.DoOnNewRecord
		
		/// <summary>
		/// Advises only when at least one recordset event handler is assigned. In that case a
		/// table-direct command on a server-side cursor raises SEventsNotSupported instead of
		/// advising.
		/// </summary>
		protected internal void EnableEvents() {
			if (this.FOnWillChangeField != null || this.FOnFieldChangeComplete != null || this.FOnWillChangeRecord != null || this.FOnRecordChangeComplete != null || this.FOnWillChangeRecordset != null || this.FOnRecordsetChangeComplete != null || this.FOnWillMove != null || this.FOnMoveComplete != null || this.FOnEndOfRecordset != null || this.FOnFetchComplete != null || this.FOnFetchProgress != null) {
				if (this.CommandType == TCommandType.cmdTableDirect && this.CursorLocation == TCursorLocation.clUseServer) Borland.Vcl.Units.Db.DatabaseError(Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(Borland.Vcl.Units.ADOConst), "Borland.Vcl.ADOConst:SEventsNotSupported"), null);
				this.ConnectionPoint().Advise(this, out this.FEventsID);
			}
		} // TCustomADODataSet.EnableEvents
		
		/// <summary>
		/// Clears the variant at the start of the buffer and, when there are fields, finalizes the
		/// field slots before the block is freed.
		/// </summary>
		protected internal override unsafe void FreeRecordBuffer(ref System.IntPtr Buffer) {
			Borland.Vcl.Units.ActiveX.VariantClear(Buffer);
			if (this.Fields.Count > 0) Borland.Vcl.Units.WinUtils.FinalizeNativeVariants(Buffer, sizeof(TRecInfo), this.Fields.Count);
			CYVEVIA.Vcl.Units.ADODB.NativeBuffers.FreeHGlobal(Buffer);
		} // TCustomADODataSet.FreeRecordBuffer
		
		/// <summary>
		/// The bookmark is the TOleVarData at the very start of the record buffer, copied byte for
		/// byte. InternalGotoBookmark reads it back from the same place.
		/// </summary>
		protected internal override unsafe void GetBookmarkData(System.IntPtr Buffer, ref System.IntPtr Data) {
			Borland.Vcl.Units.DBCommon.CopyBuffer(Buffer, Data, (uint)sizeof(Borland.Vcl.TOleVarData));
		} // TCustomADODataSet.GetBookmarkData
		
		/// <summary>
		/// The flag is the byte at offset 16, shared with SetBookmarkFlag, SetBookmarkData and
		/// InternalSetToRecord.
		/// </summary>
		protected internal override Borland.Vcl.TBookmarkFlag GetBookmarkFlag(System.IntPtr Buffer) {
			Borland.Vcl.TBookmarkFlag Result = default(Borland.Vcl.TBookmarkFlag);
			Result = (Borland.Vcl.TBookmarkFlag)Marshal.ReadByte(Buffer, 16);
			return Result;
		} // TCustomADODataSet.GetBookmarkFlag
		
		/// <summary>
		/// Modifiable when the recordset reports support for the combined mask 0x01008100.
		/// </summary>
		protected internal override bool GetCanModify() {
			return (int)this.Recordset.Supports(0x01008100u) != 0;
		} // TCustomADODataSet.GetCanModify
		
		protected internal string GetCommandText() {
			return this.Command.CommandText;
		} // TCustomADODataSet.GetCommandText
		
		protected internal override Borland.Vcl.TDataSource GetDataSource() {
			return this.MasterDataLink.DataSource;
		} // TCustomADODataSet.GetDataSource
		
		/// <summary>
		/// Returns -1 for an empty set or during insert. Otherwise it reads the number stored at
		/// offset 21 of the buffer. InternalGetRecord stores -2 there while controls are disabled,
		/// to skip the position lookup. Reading -2 here moves the recordset to that buffer's
		/// bookmark and fetches AbsolutePosition on demand.
		/// </summary>
		protected internal override int GetRecNo() {
			int Result = 0;
			System.IntPtr Buffer_ = default(System.IntPtr);
			this.CheckActive();
			if (this.IsEmpty() || this.State == Borland.Vcl.TDataSetState.dsInsert) Result = -1;
			else {
				if (this.State == Borland.Vcl.TDataSetState.dsCalcFields) Buffer_ = this.CalcBuffer;
				else Buffer_ = this.ActiveBuffer();
				Result = Marshal.ReadInt32(Buffer_, 21);
				if (Result == -2) {
					this.InternalSetToRecord(Buffer_);
					this.CursorPosChanged();
					Result = (int)this.Recordset.AbsolutePosition;
				}
			}
			return Result;
		} // TCustomADODataSet.GetRecNo
		
		/// <summary>
		/// Raises SBookmarksRequired when more than one buffer is used without bookmarks, since
		/// buffers are repositioned by bookmark. With Filtered and OnFilterRecord set, records are
		/// fetched in dsFilter state until one matches or fetching stops. FFilterBuffer makes field
		/// reads see the record being tested. A mismatch in gmCurrent mode becomes grError rather
		/// than moving on. Exceptions go to ApplicationHandleException and yield grError, and the
		/// previous state is restored afterwards.
		/// </summary>
		protected internal override Borland.Vcl.TGetResult GetRecord(System.IntPtr Buffer, Borland.Vcl.TGetMode GetMode, bool DoCheck) {
			Borland.Vcl.TGetResult Result = default(Borland.Vcl.TGetResult);
			Borland.Vcl.TDataSetState SaveState_ = default(Borland.Vcl.TDataSetState);
			bool MatchedFilter_ = false;
			if (this.BookmarkSize == 0 && this.BufferCount > 1) Borland.Vcl.Units.Db.DatabaseError(Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(Borland.Vcl.Units.ADOConst), "Borland.Vcl.ADOConst:SBookmarksRequired"), null);
			if (this.Filtered && this.get_OnFilterRecord() != null) {
				this.FFilterBuffer = Buffer;
				SaveState_ = this.SetTempState(Borland.Vcl.TDataSetState.dsFilter);
				try {
					MatchedFilter_ = true;
					do {
						Result = this.InternalGetRecord(Buffer, GetMode, DoCheck);
						if (Result == Borland.Vcl.TGetResult.grOK) {
							this.get_OnFilterRecord()(this, ref MatchedFilter_);
							if (!MatchedFilter_ && GetMode == Borland.Vcl.TGetMode.gmCurrent) Result = Borland.Vcl.TGetResult.grError;
						}
					} while (!(MatchedFilter_ || Result != Borland.Vcl.TGetResult.grOK));
				} catch (System.Exception) {
					CYVEVIA.Vcl.Units.ADODB.ApplicationHandleException(this);
					Result = Borland.Vcl.TGetResult.grError;
				}
				this.RestoreState(SaveState_);
			}
			else Result = this.InternalGetRecord(Buffer, GetMode, DoCheck);
			return Result;
		} // TCustomADODataSet.GetRecord
		
		/// <summary>
		/// Waits for any asynchronous open through CheckActive, then returns the recordset's
		/// RecordCount cast to int.
		/// </summary>
		protected internal override int GetRecordCount() {
			int Result = 0;
			this.CheckActive();
			Result = (int)this.Recordset.RecordCount;
			return Result;
		} // TCustomADODataSet.GetRecordCount
		
		protected internal override ushort GetRecordSize() {
			return (ushort)this.FRecBufSize;
		} // TCustomADODataSet.GetRecordSize
		
		[return:Borland.Vcl.Variant]
		protected internal override object GetStateFieldValue(Borland.Vcl.TDataSetState State, Borland.Vcl.TField Field) {
			object Result = null;
			if (this.IsEmpty() || !(this.State >= Borland.Vcl.TDataSetState.dsBrowse && this.State <= Borland.Vcl.TDataSetState.dsEdit)) Result = Borland.Vcl.Units.Variants.Null();
			else {
				this.UpdateCursorPos();
				switch (State) {
					case Borland.Vcl.TDataSetState.dsOldValue:
						Result = Borland.Vcl.OleVariantHelper.op_Implicit(this.Recordset.Fields[Borland.Vcl.OleVariantHelper.op_Implicit(Field.FieldNo - 1)].OriginalValue);
						break;
					case Borland.Vcl.TDataSetState.dsCurValue:
						Result = Borland.Vcl.OleVariantHelper.op_Implicit(this.Recordset.Fields[Borland.Vcl.OleVariantHelper.op_Implicit(Field.FieldNo - 1)].UnderlyingValue);
						break;
					default:
						Result = base.GetStateFieldValue(State, Field);
						break;
				}
			}
			return Result;
		} // TCustomADODataSet.GetStateFieldValue
		
		/// <summary>
		/// With Initializing, gets the rowset from the recordset's construction interface, casts it
		/// to the accessor and find interfaces, and builds bindings. Otherwise it releases the
		/// accessor handle if one is held and drops all three references.
		/// </summary>
		protected internal void InitOleDBAccess(bool Initializing) {
			if (Initializing) {
				this.FRowset = (Borland.Vcl.IRowset)(object)((Borland.Vcl.ADORecordsetConstruction)(object)this.Recordset).Rowset;
				this.FAccessor = (Borland.Vcl.IAccessor)(object)this.FRowset;
				this.FRowsetFind = (Borland.Vcl.IRowsetFind)(object)this.FRowset;
				CYVEVIA.Vcl.TCustomADODataSet._CreateBindings(this);
			}
			else {
				if (this.FAccessor != null && this.FHAccessor != 0) {
					this.FAccessor.ReleaseAccessor(this.FHAccessor, System.IntPtr.Zero);
					this.FHAccessor = 0;
				}
				this.FAccessor = null;
				this.FRowsetFind = null;
				this.FRowset = null;
			}
		} // TCustomADODataSet.InitOleDBAccess
		
		/// <summary>
		/// An append is flagged bfEOF on the buffer before posting; InternalPost adds the row
		/// through AddNew either way.
		/// </summary>
		protected internal override void InternalAddRecord(System.IntPtr Buffer, bool Append) {
			if (Append) this.SetBookmarkFlag(Buffer, Borland.Vcl.TBookmarkFlag.bfEOF);
			this.InternalPost();
		} // TCustomADODataSet.InternalAddRecord
		
		/// <summary>
		/// Cancelling drops the InternalEdit clone together with its pending change.
		/// </summary>
		protected internal override void InternalCancel() {
			this.ReleaseLock();
		} // TCustomADODataSet.InternalCancel
		
		/// <summary>
		/// Tears down in this order: field bindings and default fields, the index field list,
		/// lookup clones, and the event advise. The advise is undone only while the recordset is
		/// still open and a cookie exists. Then the recordset reference, filter group, detail
		/// filter and connection flag 1, which _InitRecordset set, are cleared.
		/// </summary>
		protected internal override void InternalClose() {
			this.BindFields(false);
			if (this.DefaultFields) this.DestroyFields();
			this.FIndexFields.Clear();
			this.DestroyLookupCursor();
			if ((this.RecordsetState & TObjectStates.stOpen) != 0 && this.FEventsID > 0) {
				this.ConnectionPoint().Unadvise(this.FEventsID);
				this.FEventsID = 0;
			}
			this.FFindCursor = null;
			this.FRecordsetObject = null;
			this.FFilterGroup = TFilterGroup.fgUnassigned;
			this.FDetailFilter = "";
			this.SetConnectionFlag(1, false);
		} // TCustomADODataSet.InternalClose
		
		protected internal override void InternalDelete() {
			CYVEVIA.Vcl.Units.ADODB.DoRecordsetDelete(this, TAffectRecords.arCurrent);
		} // TCustomADODataSet.InternalDelete
		
		/// <summary>
		/// Starts tracking modified fields afresh. When the recordset's LockType is 2, a clone is
		/// placed on the current row. The first field whose Attributes share a bit with 0xC is
		/// assigned its own value, leaving a pending change on the clone. ReleaseLock cancels that
		/// change once the post or cancel completes.
		/// </summary>
		protected internal override void InternalEdit() {
			int I_;
			this.FModifiedFields.Clear();
			if (this.FRecordsetObject.LockType == 2) {
				this.UpdateCursorPos();
				this.FLockCursor = this.FRecordsetObject.Clone(uint.MaxValue);
				this.FLockCursor.Bookmark = this.FRecordsetObject.Bookmark;
				for (I_ = 0; I_ <= this.FLockCursor.Fields.Count - 1; I_++) if ((this.Recordset.Fields[Borland.Vcl.OleVariantHelper.op_Implicit(I_)].Attributes & 0xC) != 0) {
					this.FLockCursor.Fields[Borland.Vcl.OleVariantHelper.op_Implicit(I_)].Value = this.FLockCursor.Fields[Borland.Vcl.OleVariantHelper.op_Implicit(I_)].Value;
					break;
				}
			}
		} // TCustomADODataSet.InternalEdit
		
		/// <summary>
		/// Moves to the first row and, when Supports(0x200) holds, one step further back, so the
		/// recordset sits before the first row. The next gmNext fetch in InternalGetRecord then
		/// moves onto the first row.
		/// </summary>
		protected internal override void InternalFirst() {
			if (this.Recordset.BOF == 0) {
				this.Recordset.MoveFirst();
				if (this.Recordset.Supports(0x200) != 0 && this.Recordset.BOF == 0) this.Recordset.MovePrevious();
			}
		} // TCustomADODataSet.InternalFirst
		
		/// <summary>
		/// Returns grEOF without touching the recordset when the parent set or the master is empty
		/// or inserting. gmNext moves forward first, except while the set is inactive and has no
		/// bookmarks, when the current row is read in place. gmPrior moves back, and gmCurrent only
		/// checks BOF and EOF. On success the TRecInfo header and calculated fields are filled.
		/// Exceptions propagate when DoCheck is set and otherwise yield grError.
		/// </summary>
		protected internal unsafe Borland.Vcl.TGetResult InternalGetRecord(System.IntPtr Buffer, Borland.Vcl.TGetMode GetMode, bool DoCheck) {
			Borland.Vcl.TGetResult Result = default(Borland.Vcl.TGetResult);
			TRecInfo RecInfo_ = default(TRecInfo);
			if (this.FParentDataSet != null && this.FParentDataSet.Active && (this.FParentDataSet.IsEmpty() || this.FParentDataSet.State == Borland.Vcl.TDataSetState.dsInsert) || this.MasterDataLink.Active && (this.DataSource.DataSet.IsEmpty() || this.DataSource.DataSet.State == Borland.Vcl.TDataSetState.dsInsert)) Result = Borland.Vcl.TGetResult.grEOF;
			else {
				try {
					Result = Borland.Vcl.TGetResult.grOK;
					switch (GetMode) {
						case Borland.Vcl.TGetMode.gmNext:
							if (this.State != Borland.Vcl.TDataSetState.dsInactive || this.BookmarkSize > 0) {
								if (this.Recordset.EOF == 0) this.Recordset.MoveNext();
							}
							if (this.Recordset.EOF != 0) Result = Borland.Vcl.TGetResult.grEOF;
							// Without bookmarks there is a single active buffer, so its slots are
							// finalized before the next row's values are loaded into it.
							if (this.BookmarkSize == 0) Borland.Vcl.Units.WinUtils.FinalizeNativeVariants(this.ActiveBuffer(), sizeof(TRecInfo), this.Fields.Count);
							break;
						case Borland.Vcl.TGetMode.gmPrior:
							if (this.Recordset.BOF == 0) this.Recordset.MovePrevious();
							if (this.Recordset.BOF != 0) Result = Borland.Vcl.TGetResult.grBOF;
							break;
						case Borland.Vcl.TGetMode.gmCurrent:
							if (this.Recordset.BOF != 0) Result = Borland.Vcl.TGetResult.grBOF;
							if (this.Recordset.EOF != 0) Result = Borland.Vcl.TGetResult.grEOF;
							break;
					}
					if (Result == Borland.Vcl.TGetResult.grOK) {
						RecInfo_.RecordStatus = this.Recordset.Status;
						// The bookmark and record number are stored only with bookmarks and status
						// bit 4 clear; otherwise the buffer is flagged BookmarkNotAvailable. While
						// controls are disabled, the number is stored as -2 instead of reading
						// AbsolutePosition, and GetRecNo resolves it later.
						if (this.BookmarkSize > 0 && (4 & RecInfo_.RecordStatus) == 0) {
							RecInfo_.BookmarkFlag = Borland.Vcl.TBookmarkFlag.bfCurrent;
							RecInfo_.Bookmark = this.Recordset.Bookmark;
							if (this.ControlsDisabled()) RecInfo_.RecordNumber = -2;
							else RecInfo_.RecordNumber = (int)this.Recordset.AbsolutePosition;
						}
						else RecInfo_.BookmarkFlag = BookmarkNotAvailable;
						Marshal.StructureToPtr(RecInfo_, Buffer, false);
						// The field slots are finalized after the header is written. GetFieldData
						// fetches a slot from the recordset when it finds VT 0 there, so values
						// are read only when asked for.
						Borland.Vcl.Units.WinUtils.FinalizeNativeVariants(Buffer, sizeof(TRecInfo), this.Fields.Count);
						this.GetCalcFields(Buffer);
					}
				} catch (System.Exception) {
					if (DoCheck) throw;
					Result = Borland.Vcl.TGetResult.grError;
				}
			}
			return Result;
		} // TCustomADODataSet.InternalGetRecord
		
		/// <summary>
		/// A zero pointer assigns a default-initialized variant as the recordset's bookmark.
		/// </summary>
		protected internal override void InternalGotoBookmark([System.Runtime.InteropServices.In]System.IntPtr Bookmark) {
			Borland.Vcl.TOleVarData Data_ = default(Borland.Vcl.TOleVarData);
			if (Bookmark != System.IntPtr.Zero) Data_ = (Borland.Vcl.TOleVarData)Marshal.PtrToStructure(Bookmark, typeof(Borland.Vcl.TOleVarData));
			this.Recordset.Bookmark = Data_;
		} // TCustomADODataSet.InternalGotoBookmark
		
		protected internal override void InternalHandleException() {
			CYVEVIA.Vcl.Units.ADODB.ApplicationHandleException(this);
		} // TCustomADODataSet.InternalHandleException
		
		/// <summary>
		/// Rebuilds FieldDefs from the recordset's fields. Whether the fields carry the
		/// auto-increment property is probed once, on field 0, and then passed to _AssignFieldDef
		/// for every field through the frame.
		/// </summary>
		protected internal override void InternalInitFieldDefs() {
			int i;
			TInitFieldDefsFrame Frame_ = default(TInitFieldDefsFrame);
			int RecordsetFieldsCount = 0;
			this.FieldDefs.Clear();
			RecordsetFieldsCount = this.Recordset.Fields.Count;
			if (RecordsetFieldsCount > 0) {
				Frame_.HasAutoIncProp = CYVEVIA.Vcl.Units.ADODB.PropertyExists(this.Recordset.Fields[Borland.Vcl.OleVariantHelper.op_Implicit((sbyte)0)].Properties, TLocalStrings.SIsAutoInc);
			}
			for (i = 0; i <= RecordsetFieldsCount - 1; i++) {
				TCustomADODataSet._AssignFieldDef(ref Frame_, this, this.Recordset.Fields[Borland.Vcl.OleVariantHelper.op_Implicit(i)], this.FieldDefs);
			}
		} // TCustomADODataSet.InternalInitFieldDefs
		
		/// <summary>
		/// Writes the null variant into every field slot, so a new record starts with no values.
		/// </summary>
		protected internal override unsafe void InternalInitRecord(System.IntPtr Buffer) {
			int I_;
			int BufPtr_;
			BufPtr_ = Buffer.ToInt32() + sizeof(TRecInfo);
			for (I_ = 0; I_ <= this.Fields.Count - 1; I_++) {
				Marshal.StructureToPtr(Borland.Vcl.Units.ADOInt.NullVariantData, new System.IntPtr(BufPtr_ + I_ * sizeof(Borland.Vcl.TOleVarData)), false);
			}
		} // TCustomADODataSet.InternalInitRecord
		
		protected internal override void InternalInsert() {}
		
		/// <summary>
		/// Mirror of InternalFirst: moves to the last row and then one past it, so the following
		/// gmPrior fetch lands on the last row.
		/// </summary>
		protected internal override void InternalLast() {
			if (this.Recordset.EOF == 0) {
				this.Recordset.MoveLast();
				if (this.Recordset.EOF == 0) this.Recordset.MoveNext();
			}
		} // TCustomADODataSet.InternalLast
		
		/// <summary>
		/// Sizes everything from the opened recordset. Forward-only cursors make the set
		/// unidirectional, and a bookmark is one TOleVarData when Supports(0x2000) holds, none
		/// otherwise. Field defs are reread, default fields created, the field checksum stored in
		/// Reserved, and FRecBufSize computed. With 4 fields, a buffer is sizeof(TRecInfo) + 4 *
		/// sizeof(TOleVarData) bytes. PrepareCursor then applies sort and filters.
		/// </summary>
		protected internal override unsafe void InternalOpen() {
			this.SetUniDirectional(this.CursorType == TCursorType.ctOpenForwardOnly);
			if (this.Recordset.Supports(0x00002000) != 0) this.BookmarkSize = sizeof(Borland.Vcl.TOleVarData);
			else this.BookmarkSize = 0;
			this.FieldDefs.Updated = false;
			this.FieldDefs.Update();
			if (this.DefaultFields) this.CreateFields();
			this.Reserved = CYVEVIA.Vcl.Units.ADODB.FieldListCheckSum(this);
			this.BindFields(true);
			this.FRecBufSize = sizeof(TRecInfo) + this.Fields.Count * sizeof(Borland.Vcl.TOleVarData);
			this.PrepareCursor();
		} // TCustomADODataSet.InternalOpen
		
		/// <summary>
		/// Aligns the recordset with the active record. It then updates the current row in dsEdit,
		/// or appends a row with AddNew and fills it. If filling a new row fails while the
		/// recordset is at both BOF and EOF, rows exist and the dataset is at Eof, it moves to the
		/// last row before rethrowing. Every failure is raised again as DatabaseError with the
		/// original message. On success _RefreshCursor re-establishes the position.
		/// </summary>
		protected internal override void InternalPost() {
			base.InternalPost();
			this.UpdateCursorPos();
			try {
				if (this.State == Borland.Vcl.TDataSetState.dsEdit) TCustomADODataSet._UpdateRecordSet(this);
				else {
					this.Recordset.AddNew(CYVEVIA.Vcl.Units.ADODB.EmptyParam, CYVEVIA.Vcl.Units.ADODB.EmptyParam);
					try {
						TCustomADODataSet._UpdateRecordSet(this);
					} catch (System.Exception) {
						if (this.Recordset.EOF != 0 && this.Recordset.BOF != 0 && this.Recordset.RecordCount > 0 && this.Eof) this.Recordset.MoveLast();
						throw;
					}
				}
			} catch (System.Exception E1_) {
				Borland.Vcl.Units.Db.DatabaseError(E1_.Message, null);
			}
			TCustomADODataSet._RefreshCursor(this);
		} // TCustomADODataSet.InternalPost
		
		/// <summary>
		/// Resyncs rows in place when Supports(0x20000) holds, and otherwise falls back to a full
		/// requery with no execute options.
		/// </summary>
		protected internal override void InternalRefresh() {
			if (this.Recordset.Supports(0x00020000) != 0) this.Recordset.Resync(3u, 2u);
			else this.InternalRequery(default(TExecuteOptions));
		} // TCustomADODataSet.InternalRefresh
		
		/// <summary>
		/// Refused with SCantRequery after the connection was switched while open. If Requery fails
		/// and leaves the recordset's State at 0, the dataset is closed before the error
		/// propagates. After a successful requery the lookup clones are dropped.
		/// </summary>
		protected internal void InternalRequery([System.Runtime.InteropServices.DefaultParameterValue(default(TExecuteOptions))]TExecuteOptions Options) {
			if (this.FConnectionChanged) Borland.Vcl.Units.Db.DatabaseError(Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(Borland.Vcl.Units.ADOConst), "Borland.Vcl.ADOConst:SCantRequery"), null);
			try {
				this.Recordset.Requery(CYVEVIA.Vcl.Units.ADODB.ExecuteOptionsToOrd(Options));
			} catch (System.Exception) {
				if (this.Recordset.State == 0) this.Close();
				throw;
			}
			this.DestroyLookupCursor();
		} // TCustomADODataSet.InternalRequery
		
		/// <summary>
		/// Sets the recordset's Sort and rebuilds IndexFields to match it.
		/// </summary>
		protected internal void InternalSetSort(string Value) {
			this.Recordset.Sort = Value;
			this.RefreshIndexFields();
		} // TCustomADODataSet.InternalSetSort
		
		/// <summary>
		/// Reads the int at offset 16 and keeps its low byte as the bookmark flag. Only bfCurrent
		/// and bfInserted buffers navigate, and the buffer itself is passed because its bookmark
		/// sits at its start.
		/// </summary>
		protected internal override void InternalSetToRecord(System.IntPtr Buffer) {
			Borland.Vcl.TBookmarkFlag Bookmark_ = (Borland.Vcl.TBookmarkFlag)(byte)Marshal.ReadInt32(Buffer, 16);
			if (Bookmark_ == Borland.Vcl.TBookmarkFlag.bfCurrent || Bookmark_ == Borland.Vcl.TBookmarkFlag.bfInserted) this.InternalGotoBookmark(Buffer);
		} // TCustomADODataSet.InternalSetToRecord
		
		protected internal override bool IsCursorOpen() {
			return (this.RecordsetState & TObjectStates.stOpen) != 0;
		} // TCustomADODataSet.IsCursorOpen
		
		/// <summary>
		/// Errors from the base Loaded are passed to ApplicationHandleException instead of
		/// propagating out of Loaded.
		/// </summary>
		protected internal override void Loaded() {
			try {
				base.Loaded();
			} catch (System.Exception) {
				CYVEVIA.Vcl.Units.ADODB.ApplicationHandleException(this);
			}
		} // TCustomADODataSet.Loaded
		
		/// <summary>
		/// Searches a clone, so the main cursor stays put unless SyncCursor asks it to follow. One
		/// key field uses Find with a single GetFilterStr condition. Several fields are joined with
		/// " AND " into the clone's Filter, with partial matching only on the last field. A hit
		/// either moves the main recordset to the clone's bookmark or copies each data field's
		/// value into TempBuffer for Lookup. Any exception yields false.
		/// </summary>
		protected internal unsafe bool LocateRecord([System.Runtime.InteropServices.In]string KeyFields, [System.Runtime.InteropServices.In][Borland.Vcl.OleVariant]object KeyValues, Borland.Vcl.TLocateOptions Options, bool SyncCursor) {
			bool Result = false;
			int i_;
			Borland.Vcl.TObjectList Fields_ = null;
			Borland.Vcl.TField Field_;
			int FieldCount_ = 0;
			string F_, Filter_ = null;
			byte[] VarBuf_;
			System.IntPtr Buffer_ = default(System.IntPtr);
			string FieldsName_ = null;
			bool PartialKey_ = false;
			this.CheckBrowseMode();
			this.UpdateCursorPos();
			this.CursorPosChanged();
			Buffer_ = this.TempBuffer();
			PartialKey_ = (Options & Borland.Vcl.TLocateOptions.loPartialKey) != 0;
			Fields_ = new Borland.Vcl.TObjectList(false);
			this.DoBeforeScroll();
			try {
				try {
					this.GetFieldList(Fields_, KeyFields);
					// The clone is created once with Clone(1) and reused until DestroyLookupCursor
					// discards it.
					if (this.FLookupCursor == null) this.FLookupCursor = this.Recordset.Clone(1u);
					if (this.CursorLocation == TCursorLocation.clUseClient) {
						// Client-side cursors sort the clone by the key fields, bracketing names
						// that contain a space: Id and Last Name give "Id,[Last Name]". The last
						// character is cut to drop the trailing comma, and Sort is reassigned only
						// when it differs.
						for (i_ = 0; i_ <= Fields_.Count - 1; i_++) {
							Field_ = Fields_[i_] as Borland.Vcl.TField;
							if (Borland.Delphi.Units.System.Pos(" ", Field_.FieldName) > 0) FieldsName_ = Borland.Vcl.Units.SysUtils.Format("%s[%s],", new object[] {FieldsName_, Field_.FieldName});
							else FieldsName_ = Borland.Vcl.Units.SysUtils.Format("%s%s,", new object[] {FieldsName_, Field_.FieldName});
						}
						if (FieldsName_ == null) FieldsName_ = "";
						FieldsName_ = FieldsName_.Substring(0, FieldsName_.Length - 1);
						if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(this.FLookupCursor.Sort, FieldsName_) != 0) this.FLookupCursor.Sort = FieldsName_;
					}
					this.FLookupCursor.Filter = Borland.Vcl.OleVariantHelper.op_Implicit("");
					this.FFilterBuffer = Buffer_;
					// In dsFilter, with FFilterBuffer pointing at TempBuffer, any field read while
					// the conditions are built goes to TempBuffer through GetActiveRecBuf.
					// InitRecord has just cleared it.
					this.SetTempState(Borland.Vcl.TDataSetState.dsFilter);
					try {
						this.InitRecord(Buffer_);
						FieldCount_ = Fields_.Count;
						if (FieldCount_ == 1) this.FLookupCursor.Find(CYVEVIA.Vcl.Units.ADODB.GetFilterStr(this.FieldByName(KeyFields), Borland.Vcl.OleVariantHelper.op_Implicit(KeyValues), PartialKey_), 0, 1u, CYVEVIA.Vcl.Units.ADODB.EmptyParam);
						else {
							for (i_ = 0; i_ <= FieldCount_ - 1; i_++) {
								Field_ = Fields_[i_] as Borland.Vcl.TField;
								F_ = CYVEVIA.Vcl.Units.ADODB.GetFilterStr(Field_, Borland.Vcl.OleVariantHelper.op_Implicit(Borland.Vcl.OleVariantHelper.get_Items(KeyValues, new int[] {i_})), PartialKey_ && i_ == FieldCount_ - 1);
								if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Filter_, "") != 0) Filter_ = Filter_ + " AND " + F_;
								else Filter_ = F_;
							}
							this.FLookupCursor.Filter = Borland.Vcl.OleVariantHelper.op_Implicit(Filter_);
						}
					} finally {this.RestoreState(Borland.Vcl.TDataSetState.dsBrowse);}
				} finally {Fields_.Free();}
				// A hit is a clone not at EOF. With SyncCursor the main recordset follows, and
				// landing at BOF or EOF after the bookmark assignment is treated as a miss.
				Result = this.FLookupCursor.EOF == 0;
				if (Result) if (SyncCursor) {
					this.Recordset.Bookmark = this.FLookupCursor.Bookmark;
					if (!(this.Recordset.EOF == 0 && this.Recordset.BOF == 0)) {
						Result = false;
						this.CursorPosChanged();
					}
				}
				else {
					// Without syncing, each data field's value from the clone is written into its
					// slot in TempBuffer, at sizeof(TRecInfo) + Index * sizeof(TOleVarData).
					for (i_ = 0; i_ <= this.Fields.Count - 1; i_++) {
						Field_ = this.Fields.get_Fields(i_);
						if (Field_.FieldKind == Borland.Vcl.TFieldKind.fkData) {
							VarBuf_ = Borland.Vcl.Units.WinUtils.StructureToBytes(this.FLookupCursor.Fields[Borland.Vcl.OleVariantHelper.op_Implicit(Field_.FieldNo - 1)].Value);
							System.Runtime.InteropServices.Marshal.Copy(VarBuf_, 0, new System.IntPtr(Buffer_.ToInt32() + sizeof(TRecInfo) + Field_.Index * sizeof(Borland.Vcl.TOleVarData)), VarBuf_ != null ? VarBuf_.Length : 0);
						}
					}
				}
			} catch (System.Exception) {
				Result = false;
			}
			return Result;
		} // TCustomADODataSet.LocateRecord
		
		/// <summary>
		/// While active, a filter-based link refilters, and returns to the first row only when the
		/// filter text changed. A parameter-based link refreshes its parameters and requeries
		/// instead.
		/// </summary>
		protected internal virtual void MasterChanged(object Sender) {
			if (this.Active) if (this.Parameters.Count == 0) {
				this.CheckBrowseMode();
				if (this.SetDetailFilter()) this.First();
			}
			else this.RefreshParams();
		} // TCustomADODataSet.MasterChanged
		
		/// <summary>
		/// For a filter-based link, clears the recordset filter while the master is disabled.
		/// Parameter-based links are left as they are.
		/// </summary>
		protected internal virtual void MasterDisabled(object Sender) {
			if (this.Parameters.Count == 0) {
				this.CheckBrowseMode();
				this.DeactivateFilters();
			}
		} // TCustomADODataSet.MasterDisabled
		
		/// <summary>
		/// Creates and opens a recordset only when none exists; when SetRecordset or Clone supplied
		/// one, it only hooks events. The open options are the command type value plus
		/// ExecuteOptionsToOrd. While the current result has State 0, NextRecordset is called until
		/// an open one appears. An asynchronous execute still running puts the set into dsOpening,
		/// which CheckActive waits on.
		/// </summary>
		protected internal override void OpenCursor(bool InfoQuery) {
			TOpenCursorFrame Frame_ = default(TOpenCursorFrame);
			object v_ = null;
			if (this.Recordset == null) {
				CYVEVIA.Vcl.TCustomADODataSet._InitRecordset(ref Frame_, this);
				CYVEVIA.Vcl.TCustomADODataSet._AssignRecordset(ref Frame_, this);
				this.Recordset.Open(Frame_.Source, Frame_.ActiveConnection, CYVEVIA.Vcl.Units.ADODB.CursorTypeValues[(int)this.FCursorType], CYVEVIA.Vcl.Units.ADODB.LockTypeValues[(int)this.FLockType], (int)CYVEVIA.Vcl.Units.ADODB.CommandTypeValues[(int)this.CommandType] + CYVEVIA.Vcl.Units.ADODB.ExecuteOptionsToOrd(this.ExecuteOptions));
				while (this.Recordset.State == 0) {
					try {
						this.FRecordsetObject = this.Recordset.NextRecordset(ref v_);
						// Abort inside the try is caught immediately and reported as SNoResultSet,
						// as is any other failure of NextRecordset.
						if (this.Recordset == null) Borland.Vcl.Units.SysUtils.Abort();
					} catch (System.Exception) {
						Borland.Vcl.Units.Db.DatabaseError(Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(Borland.Vcl.Units.ADOConst), "Borland.Vcl.ADOConst:SNoResultSet"), this);
					}
				}
			}
			else this.EnableEvents();
			if ((this.ExecuteOptions & TExecuteOptions.eoAsyncExecute) != 0 && (this.Recordset.State & 4) != 0) this.SetState(Borland.Vcl.TDataSetState.dsOpening);
			base.OpenCursor(false);
		} // TCustomADODataSet.OpenCursor
		
		protected internal override void OpenCursorComplete() {
			base.OpenCursorComplete();
		} // TCustomADODataSet.OpenCursorComplete
		
		/// <summary>
		/// When active and IndexName passes the __n5c13c701d68c16d38d30a747 test against "", the
		/// fields come from that IndexDef, or "" if it is not found. Otherwise they come from Sort:
		/// commas become semicolons, and " DESC", " ASC" and brackets are removed. "Name DESC,[Last
		/// Name] ASC" becomes "Name;Last Name". GetFieldList then resolves the names into
		/// FIndexFields.
		/// </summary>
		internal void RefreshIndexFields() {
			Borland.Vcl.TIndexDef Idx_;
			string Fields_;
			if (this.Active && Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(this.IndexName, "") != 0) {
				this.IndexDefs.Update();
				Idx_ = this.IndexDefs.Find(this.IndexName);
				if (Idx_ != null) Fields_ = Idx_.Fields;
				else Fields_ = "";
			}
			else {
				Fields_ = Borland.Vcl.Units.SysUtils.StringReplace(this.Sort, ",", ";", Borland.Vcl.TReplaceFlags.rfReplaceAll);
				Fields_ = Borland.Vcl.Units.SysUtils.StringReplace(Fields_, " DESC", "", Borland.Vcl.TReplaceFlags.rfReplaceAll);
				Fields_ = Borland.Vcl.Units.SysUtils.StringReplace(Fields_, " ASC", "", Borland.Vcl.TReplaceFlags.rfReplaceAll);
				Fields_ = Borland.Vcl.Units.SysUtils.StringReplace(Fields_, "[", "", Borland.Vcl.TReplaceFlags.rfReplaceAll);
				Fields_ = Borland.Vcl.Units.SysUtils.StringReplace(Fields_, "]", "", Borland.Vcl.TReplaceFlags.rfReplaceAll);
			}
			this.FIndexFields.Clear();
			this.GetFieldList(this.FIndexFields, Fields_);
		} // TCustomADODataSet.RefreshIndexFields
		
		/// <summary>
		/// Reapplies saved settings after open, in order: sort from FIndexFieldNames (semicolons to
		/// commas), the detail filter for a parameterless master link, the text filter when
		/// Filtered, and InternalFirst when the recordset supports 0x2200.
		/// </summary>
		protected internal virtual void PrepareCursor() {
			if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(this.FIndexFieldNames, "") != 0) this.InternalSetSort(Borland.Vcl.Units.SysUtils.StringReplace(this.FIndexFieldNames, ";", ",", Borland.Vcl.TReplaceFlags.rfReplaceAll));
			if (this.MasterDataLink.Active && this.Parameters.Count == 0) this.SetDetailFilter();
			if (this.Filtered && Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(this.Filter, "") != 0) this.ActivateTextFilter(this.Filter);
			if (this.Recordset.Supports(0x00002200) != 0) this.InternalFirst();
		} // TCustomADODataSet.PrepareCursor
		
		/// <summary>
		/// Copies master values into Parameters and requeries, but only when the master dataset is
		/// active, not in dsSetKey, and _AssignParamValues returns true. Controls stay disabled
		/// throughout and are re-enabled in finally.
		/// </summary>
		protected internal void RefreshParams() {
			this.DisableControls();
			try {
				if (this.MasterDataLink.DataSource != null) {
					Borland.Vcl.TDataSet Ds_ = this.MasterDataLink.DataSource.DataSet;
					if (Ds_ != null && Ds_.Active && Ds_.State != Borland.Vcl.TDataSetState.dsSetKey && TCustomADODataSet._AssignParamValues(this)) {
						this.SetParamsFromCursor();
						this.Requery(default(TExecuteOptions));
					}
				}
			} finally {this.EnableControls();}
		} // TCustomADODataSet.RefreshParams
		
		/// <summary>
		/// Cancels the pending change on the edit clone and drops it; without a clone it does
		/// nothing.
		/// </summary>
		protected internal void ReleaseLock() {
			if (this.FLockCursor != null) {
				this.FLockCursor.CancelUpdate();
				this.FLockCursor = null;
			}
		} // TCustomADODataSet.ReleaseLock
		
		protected internal override void SetBlockReadSize(int Value) {
			base.SetBlockReadSize(Value);
			this.FBlockReadInfo = System.IntPtr.Zero;
		} // TCustomADODataSet.SetBlockReadSize
		
		protected internal override void SetBookmarkFlag(System.IntPtr Buffer, Borland.Vcl.TBookmarkFlag Value) {
			Marshal.WriteByte(Buffer, 16, (byte)Value);
		} // TCustomADODataSet.SetBookmarkFlag
		
		/// <summary>
		/// A zero Data pointer marks the buffer BookmarkNotAvailable instead of copying a bookmark.
		/// </summary>
		protected internal override unsafe void SetBookmarkData(System.IntPtr Buffer, [System.Runtime.InteropServices.In]System.IntPtr Data) {
			if (Data != System.IntPtr.Zero) Borland.Vcl.Units.DBCommon.CopyBuffer(Data, Buffer, (uint)sizeof(Borland.Vcl.TOleVarData));
			else Marshal.WriteByte(Buffer, 16, (byte)BookmarkNotAvailable);
		} // TCustomADODataSet.SetBookmarkData
		
		/// <summary>
		/// The size is always cached and pushed to a live recordset at once, so it can change while
		/// open.
		/// </summary>
		internal void SetCacheSize([System.Runtime.InteropServices.In]int Value) {
			this.FCacheSize = Value;
			if (this.Recordset != null) this.Recordset.CacheSize = this.FCacheSize;
		} // TCustomADODataSet.SetCacheSize
		
		internal void SetCommandTimeout([System.Runtime.InteropServices.In]int Value) {
			this.Command.CommandTimeout = Value;
		} // TCustomADODataSet.SetCommandTimeout
		
		/// <summary>
		/// Requires a closed set when the value changes, and detaches any Connection component
		/// before giving the string to the command.
		/// </summary>
		internal void SetConnectionString([System.Runtime.InteropServices.In]string Value) {
			if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(this.ConnectionString, Value) != 0) {
				this.CheckInactive();
				this.Connection = null;
				this.Command.ConnectionString = Value;
			}
		} // TCustomADODataSet.SetConnectionString
		
		/// <summary>
		/// Cursor location, cursor type, lock type and max records can change only while closed.
		/// Each is cached for _AssignRecordset and OpenCursor to apply on the next open.
		/// </summary>
		internal void SetCursorLocation([System.Runtime.InteropServices.In]TCursorLocation Value) {
			if (this.CursorLocation != Value) {
				this.CheckInactive();
				this.FCursorLocation = Value;
				this.PropertyChanged();
			}
		} // TCustomADODataSet.SetCursorLocation
		
		internal void SetCursorType([System.Runtime.InteropServices.In]TCursorType Value) {
			if (this.CursorType != Value) {
				this.CheckInactive();
				this.FCursorType = Value;
				this.PropertyChanged();
			}
		} // TCustomADODataSet.SetCursorType
		
		internal void SetExecuteOptions([System.Runtime.InteropServices.In]TExecuteOptions Value) {
			this.Command.ExecuteOptions = Value;
		} // TCustomADODataSet.SetExecuteOptions
		
		/// <summary>
		/// Switching while active rewires the live recordset: to null when Value is null, or to the
		/// new connection's object. FConnectionChanged is set so requery is refused until reopen.
		/// The set unregisters from the old component and registers with the new one. Only design
		/// time requires a closed set, and dePropertyChange is raised unless loading.
		/// </summary>
		protected internal virtual void SetConnection([System.Runtime.InteropServices.In]TADOConnection Value) {
			if (!object.Equals(this.Connection, Value)) {
				if ((Borland.Vcl.TComponentHelper.get_ComponentState(this) & Borland.Vcl.TComponentState.csDesigning) != 0) this.CheckInactive();
				this.FConnectionChanged = this.Active;
				if (this.Active && Value == null) this.Recordset.ActiveConnection = null;
				if (this.Connection != null) this.Connection.UnRegisterClient(this);
				if (this.Command != null) this.Command.Connection = Value;
				if (Value != null) {
					Value.RegisterClient(this, null);
					if (this.Active && Value.ConnectionObject != null) this.Recordset.ActiveConnection = Value.ConnectionObject;
				}
				if ((Borland.Vcl.TComponentHelper.get_ComponentState(this) & Borland.Vcl.TComponentState.csLoading) == 0) this.DataEvent(Borland.Vcl.TDataEvent.dePropertyChange, null);
			}
		} // TCustomADODataSet.SetConnection
		
		/// <summary>
		/// cmdFile and cmdTableDirect are not passed to the command, which gets cmdUnknown.
		/// FRSCommandType keeps the real choice for GetCommandType.
		/// </summary>
		internal void SetCommandType([System.Runtime.InteropServices.In]TCommandType Value) {
			if (this.CommandType != Value) {
				this.CheckInactive();
				this.FRSCommandType = Value;
				if (!(Value == TCommandType.cmdFile || Value == TCommandType.cmdTableDirect)) this.Command.CommandType = Value;
				else this.Command.CommandType = TCommandType.cmdUnknown;
				this.PropertyChanged();
			}
		} // TCustomADODataSet.SetCommandType
		
		/// <summary>
		/// Delegates to the command. PSExecuteStatement keeps the returned value and passes it back
		/// afterwards.
		/// </summary>
		protected internal virtual bool SetConnectionFlag(int Flag, bool Value) {
			return this.Command.SetConnectionFlag(Flag, Value);
		} // TCustomADODataSet.SetConnectionFlag
		
		/// <summary>
		/// Raises SCircularDataLink when IsLinkedTo reports that Value links back to this set.
		/// </summary>
		protected internal virtual void SetDataSource([System.Runtime.InteropServices.In]Borland.Vcl.TDataSource Value) {
			if (this.IsLinkedTo(Value)) Borland.Vcl.Units.Db.DatabaseError(Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(Borland.Vcl.Units.DBConsts), "Borland.Vcl.DBConsts:SCircularDataLink"), this);
			this.MasterDataLink.DataSource = Value;
		} // TCustomADODataSet.SetDataSource
		
		/// <summary>
		/// Builds the master/detail filter. For master field i, the condition uses this set's index
		/// field i when the index has more than i fields, otherwise the master field itself, with
		/// the master's value. Conditions are joined with " AND ". The recordset filter is replaced
		/// only when the text differs from FDetailFilter, and the result tells the caller whether
		/// it was.
		/// </summary>
		protected internal bool SetDetailFilter() {
			bool Result = false;
			int i_;
			string Filter_ = null, TmpStr_ = null;
			Borland.Vcl.TField Field_;
			for (i_ = 0; i_ <= this.MasterDataLink.Fields.Count - 1; i_++) {
				if (this.IndexFieldCount > i_) Field_ = this[i_];
				else Field_ = this.MasterDataLink.Fields[i_] as Borland.Vcl.TField;
				Filter_ = CYVEVIA.Vcl.Units.ADODB.GetFilterStr(Field_, (this.MasterDataLink.Fields[i_] as Borland.Vcl.TField).Value, false);
				if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(TmpStr_, "") != 0) TmpStr_ = TmpStr_ + " AND " + Filter_;
				else TmpStr_ = Filter_;
			}
			Result = Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(this.FDetailFilter, TmpStr_) != 0;
			if (Result) {
				this.FDetailFilter = TmpStr_;
				this.ActivateTextFilter(TmpStr_);
			}
			return Result;
		} // TCustomADODataSet.SetDetailFilter
		
		/// <summary>
		/// The two-argument form always uses native format.
		/// </summary>
		protected internal override void SetFieldData(Borland.Vcl.TField Field, System.IntPtr Buffer) {
			this.SetFieldData(Field, Buffer, true);
		} // TCustomADODataSet.SetFieldData
		
		/// <summary>
		/// Allowed only in dsEdit..dsNewValue or dsInternalCalc; otherwise it raises SNotEditing.
		/// For data fields, read-only fields are rejected except in dsSetKey and dsFilter, the
		/// value is validated, and the field is added once to FModifiedFields. A zero Buffer stores
		/// the null variant; anything else is converted and written into the field's slot.
		/// deFieldChange is raised except in dsCalcFields..dsNewValue and dsInternalCalc.
		/// </summary>
		protected internal override unsafe void SetFieldData(Borland.Vcl.TField Field, System.IntPtr Buffer, bool NativeFormat) {
			Borland.Vcl.TOleVarData LData_ = default(Borland.Vcl.TOleVarData);
			System.IntPtr Rec_ = default(System.IntPtr);
			System.IntPtr DataPtr_ = default(System.IntPtr);
			TSetFieldDataFrame Frame_ = default(TSetFieldDataFrame);
			Frame_.NativeFormat = NativeFormat;
			Frame_.Buffer = Buffer;
			Frame_.Field = Field;
			if (this.State < Borland.Vcl.TDataSetState.dsEdit || this.State > Borland.Vcl.TDataSetState.dsNewValue && this.State != Borland.Vcl.TDataSetState.dsInternalCalc) Borland.Vcl.Units.Db.DatabaseError(Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(Borland.Vcl.Units.DBConsts), "Borland.Vcl.DBConsts:SNotEditing"), this);
			this.GetActiveRecBuf(ref Rec_);
			if (Field.FieldNo > 0) {
				if (Field.ReadOnly) {
					switch (this.State) {
						case Borland.Vcl.TDataSetState.dsSetKey:
						case Borland.Vcl.TDataSetState.dsFilter:
							break;
						default:
							Borland.Vcl.Units.Db.DatabaseErrorFmt(Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(Borland.Vcl.Units.DBConsts), "Borland.Vcl.DBConsts:SFieldReadOnly"), new object[] {Field.DisplayName}, null);
							break;
					}
				}
				Field.Validate(Buffer);
				if (this.FModifiedFields.IndexOf(Field) == -1) this.FModifiedFields.Add(Field);
			}
			if (Buffer == System.IntPtr.Zero) LData_ = Borland.Vcl.Units.ADOInt.NullVariantData;
			else TCustomADODataSet._ConvertFieldToVariant(this, ref Frame_, ref LData_);
			DataPtr_ = new System.IntPtr(Rec_.ToInt32() + sizeof(TRecInfo) + Field.Index * sizeof(Borland.Vcl.TOleVarData));
			Marshal.StructureToPtr(LData_, DataPtr_, false);
			if (this.State < Borland.Vcl.TDataSetState.dsCalcFields || this.State > Borland.Vcl.TDataSetState.dsNewValue && this.State != Borland.Vcl.TDataSetState.dsInternalCalc) this.DataEvent(Borland.Vcl.TDataEvent.deFieldChange, Field);
		} // TCustomADODataSet.SetFieldData
		
		/// <summary>
		/// While active, switching on applies the filter group when one is chosen, otherwise the
		/// text filter; switching off clears the recordset filter. Lookup clones are then dropped
		/// and the set moves to its first row. A closed set only records the flag, for
		/// PrepareCursor to apply.
		/// </summary>
		protected internal override void SetFiltered(bool Value) {
			if (this.Filtered != Value) {
				if (this.Active) {
					this.CheckBrowseMode();
					this.DestroyLookupCursor();
					if (Value) {
						if (this.FFilterGroup != TFilterGroup.fgUnassigned) this.Recordset.Filter = Borland.Vcl.OleVariantHelper.op_Implicit((int)CYVEVIA.Vcl.Units.ADODB.FilterGroupValues[(int)this.FFilterGroup]);
						else this.ActivateTextFilter(this.Filter);
					}
					else this.DeactivateFilters();
					base.SetFiltered(Value);
					this.First();
				}
				else base.SetFiltered(Value);
			}
		} // TCustomADODataSet.SetFiltered
		
		/// <summary>
		/// Any option set other than the default raises SNoFilterOptions.
		/// </summary>
		protected internal override void SetFilterOptions(Borland.Vcl.TFilterOptions Value) {
			if (Value != default(Borland.Vcl.TFilterOptions)) Borland.Vcl.Units.Db.DatabaseError(Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(Borland.Vcl.Units.ADOConst), "Borland.Vcl.ADOConst:SNoFilterOptions"), null);
		} // TCustomADODataSet.SetFilterOptions
		
		/// <summary>
		/// Raises SNoDetailFilter when there are no parameters and both the new text and
		/// MasterFields pass the __n5c13c701d68c16d38d30a747 test against "". The parameterless
		/// detail link is itself the recordset filter, set by SetDetailFilter. Only an active,
		/// filtered set applies the change at once. Either way the text is stored and the filter
		/// group reset.
		/// </summary>
		protected internal override void SetFilterText([System.Runtime.InteropServices.In]string Value) {
			if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(this.Filter, Value) != 0) {
				if (this.Parameters.Count == 0 && Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Value, "") != 0 && Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(this.MasterFields, "") != 0) Borland.Vcl.Units.Db.DatabaseError(Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(Borland.Vcl.Units.ADOConst), "Borland.Vcl.ADOConst:SNoDetailFilter"), this);
				if (this.Active && this.Filtered) {
					this.CheckBrowseMode();
					if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Value, "") != 0) this.ActivateTextFilter(Value);
					else this.DeactivateFilters();
					this.DestroyLookupCursor();
					this.First();
				}
				base.SetFilterText(Value);
				this.FFilterGroup = TFilterGroup.fgUnassigned;
			}
		} // TCustomADODataSet.SetFilterText
		
		/// <summary>
		/// Replaces the text filter with a filter group. The recordset filter changes at once only
		/// when a group is chosen and Filtered is on.
		/// </summary>
		internal void SetFilterGroup([System.Runtime.InteropServices.In]TFilterGroup Value) {
			this.CheckBrowseMode();
			base.SetFilterText("");
			this.FFilterGroup = Value;
			if (this.FFilterGroup != TFilterGroup.fgUnassigned && this.Filtered) {
				this.Recordset.Filter = Borland.Vcl.OleVariantHelper.op_Implicit((int)CYVEVIA.Vcl.Units.ADODB.FilterGroupValues[(int)this.FFilterGroup]);
				this.First();
			}
		} // TCustomADODataSet.SetFilterGroup
		
		internal void SetIndexField(int Index, [System.Runtime.InteropServices.In]Borland.Vcl.TField Value) {
			this.GetIndexField(Index).Assign(Value);
		} // TCustomADODataSet.SetIndexField
		
		/// <summary>
		/// While active, an index with matching fields is selected when the cursor supports
		/// coIndex. Otherwise the names are applied as Sort with semicolons turned into commas, so
		/// "Name;Id" becomes Sort "Name,Id". In every case the names are cached and IndexName is
		/// cleared.
		/// </summary>
		internal void SetIndexFieldNames([System.Runtime.InteropServices.In]string Value) {
			if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(this.IndexFieldNames, Value) != 0) {
				if (this.Active) if (this.Supports(TCursorOptions.coIndex)) {
					this.IndexDefs.Update();
					this.Recordset.Index = this.IndexDefs.FindIndexForFields(Value).Name;
					this.First();
				}
				else this.Sort = Borland.Vcl.Units.SysUtils.StringReplace(Value, ";", ",", Borland.Vcl.TReplaceFlags.rfReplaceAll);
				this.FIndexFieldNames = Value;
				this.FIndexName = "";
			}
		} // TCustomADODataSet.SetIndexFieldNames
		
		/// <summary>
		/// While active, clears Filter, switches the recordset's index and resyncs. IndexFieldNames
		/// is cleared and IndexFields rebuilt whether or not the set is open, even for an unchanged
		/// value.
		/// </summary>
		internal void SetIndexName([System.Runtime.InteropServices.In]string Value) {
			if (this.Active) {
				this.Filter = "";
				this.Recordset.Index = Value;
				this.Resync(default(Borland.Vcl.TResyncMode));
			}
			this.FIndexName = Value;
			this.FIndexFieldNames = "";
			this.RefreshIndexFields();
		} // TCustomADODataSet.SetIndexName
		
		internal void SetLockType([System.Runtime.InteropServices.In]TADOLockType Value) {
			if (this.LockType != Value) {
				this.CheckInactive();
				this.FLockType = Value;
			}
		} // TCustomADODataSet.SetLockType
		
		/// <summary>
		/// Unlike the cursor settings, this may change while open. It is pushed to a live recordset
		/// and cached.
		/// </summary>
		internal void SetMarshalOptions([System.Runtime.InteropServices.In]TMarshalOption Value) {
			if (this.Recordset != null) this.Recordset.MarshalOptions = CYVEVIA.Vcl.Units.ADODB.MarshalOptionValues[(int)Value];
			this.FMarshalOptions = Value;
		} // TCustomADODataSet.SetMarshalOptions
		
		/// <summary>
		/// Mirror of the SetFilterText rule: MasterFields passing the test against "" raises
		/// SNoDetailFilter when Filter also passes it.
		/// </summary>
		internal void SetMasterFields([System.Runtime.InteropServices.In]string Value) {
			if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Value, "") != 0 && Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(this.Filter, "") != 0) Borland.Vcl.Units.Db.DatabaseError(Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(Borland.Vcl.Units.ADOConst), "Borland.Vcl.ADOConst:SNoDetailFilter"), this);
			this.MasterDataLink.FieldNames = Value;
		} // TCustomADODataSet.SetMasterFields
		
		internal void SetMaxRecords([System.Runtime.InteropServices.In]int Value) {
			if (this.MaxRecords != Value) {
				this.CheckInactive();
				this.FMaxRecords = Value;
			}
		} // TCustomADODataSet.SetMaxRecords
		
		internal void SetParamCheck([System.Runtime.InteropServices.In]bool Value) {
			this.Command.ParamCheck = Value;
		} // TCustomADODataSet.SetParamCheck
		
		internal void SetParameters([System.Runtime.InteropServices.In]TParameters Value) {
			this.Command.Parameters.Assign(Value);
		} // TCustomADODataSet.SetParameters
		
		/// <summary>
		/// Copies each master field into the parameter of the same name, by name rather than
		/// position.
		/// </summary>
		protected internal void SetParamsFromCursor() {
			int i_;
			Borland.Vcl.TField Field_;
			if (this.MasterDataLink.DataSource != null) {
				for (i_ = 0; i_ <= this.MasterDataLink.Fields.Count - 1; i_++) {
					Field_ = this.MasterDataLink.Fields[i_] as Borland.Vcl.TField;
					this.Parameters.ParamByName(Field_.FieldName).Assign(this.MasterDataLink.Fields[i_] as Borland.Vcl.TField);
				}
			}
		} // TCustomADODataSet.SetParamsFromCursor
		
		/// <summary>
		/// Adopts an external recordset. It closes, requires bit 1 of Value.State
		/// (SRecordsetNotOpen otherwise), then opens around it; OpenCursor skips creating a
		/// recordset because one is present. A failed open closes again before rethrowing. A null
		/// Value just closes the set.
		/// </summary>
		internal void SetRecordset([System.Runtime.InteropServices.In]Borland.Vcl._Recordset Value) {
			this.Close();
			if (Value != null) try {
				if ((Value.State & 1) == 0) Borland.Vcl.Units.Db.DatabaseError(Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(Borland.Vcl.Units.ADOConst), "Borland.Vcl.ADOConst:SRecordsetNotOpen"), this);
				this.FRecordsetObject = Value;
				this.Open();
			} catch (System.Exception) {
				this.Close();
				throw;
			}
		} // TCustomADODataSet.SetRecordset
		
		internal void SetPrepared([System.Runtime.InteropServices.In]bool Value) {
			this.Command.Prepared = (Borland.Delphi.WordBool)(-(Value ? 1 : 0));
		} // TCustomADODataSet.SetPrepared
		
		/// <summary>
		/// Moves by AbsolutePosition and resyncs with the record centred, firing the scroll events
		/// around it. An unchanged number does nothing.
		/// </summary>
		protected internal override void SetRecNo(int Value) {
			if (base.RecNo != Value) {
				this.DoBeforeScroll();
				this.Recordset.AbsolutePosition = (uint)Value;
				this.Resync(Borland.Vcl.TResyncMode.rmCenter);
				this.DoAfterScroll();
			}
		} // TCustomADODataSet.SetRecNo
		
		/// <summary>
		/// Needs an active set. The recordset is aligned with the current record before sorting,
		/// and the buffers are resynced afterwards.
		/// </summary>
		internal void SetSort([System.Runtime.InteropServices.In]string Value) {
			this.CheckActive();
			this.UpdateCursorPos();
			this.InternalSetSort(Value);
			this.Resync(default(Borland.Vcl.TResyncMode));
		} // TCustomADODataSet.SetSort
		
		/// <summary>
		/// Only table command types whose CommandText passes the __n5c13c701d68c16d38d30a747 test
		/// against "" get definitions, from OpenSchema(12) restricted by CommandText in the fifth
		/// position. A row with ORDINAL_POSITION 1 starts a definition; later rows append their
		/// column to the one with the same INDEX_NAME, so index IX over A then B yields "A;B". Old_
		/// stays true. Errors are swallowed, leaving IndexDefs partly built.
		/// </summary>
		protected internal override void UpdateIndexDefs() {
			bool Old_ = false;
			Borland.Vcl.TIndexDef TmpDef_ = null;
			Borland.Vcl._Recordset Sch_ = default(Borland.Vcl._Recordset);
			Borland.Vcl.TOleVarData Param_ = default(Borland.Vcl.TOleVarData);
			Old_ = true;
			try {
				this.FieldDefs.Update();
				this.IndexDefs.Clear();
				switch (this.CommandType) {
					case TCommandType.cmdTable:
					case TCommandType.cmdTableDirect:
						if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(this.CommandText, "") != 0) {
							// Connection flag 3 is set only around the schema query and cleared
							// again in finally.
							this.SetConnectionFlag(3, true);
							try {
								Sch_ = this.Command.ActiveConnection.OpenSchema(12, Borland.Vcl.OleVariantHelper.op_Implicit(Borland.Vcl.Units.Variants.VarArrayOf(new object[] {Borland.Vcl.Units.Variants.Unassigned(), Borland.Vcl.Units.Variants.Unassigned(), Borland.Vcl.Units.Variants.Unassigned(), Borland.Vcl.Units.Variants.Unassigned(), this.CommandText})), CYVEVIA.Vcl.Units.ADODB.EmptyParam);
								while (Sch_.EOF == 0) {
									Param_ = Sch_.Fields[Borland.Vcl.OleVariantHelper.op_Implicit("ORDINAL_POSITION")].Value;
									if (Param_.ulVal > 1) {
										TmpDef_ = this.IndexDefs.Find(CYVEVIA.Vcl.Units.ADODB.OleVarToStr(Sch_.Fields[Borland.Vcl.OleVariantHelper.op_Implicit("INDEX_NAME")].Value));
										TmpDef_.Fields = Borland.Vcl.Units.SysUtils.Format("%s;%s", new object[] {TmpDef_.Fields, Sch_.Fields[Borland.Vcl.OleVariantHelper.op_Implicit("COLUMN_NAME")].Value});
									}
									else {
										TmpDef_ = this.IndexDefs.AddIndexDef();
										TmpDef_.Name = CYVEVIA.Vcl.Units.ADODB.OleVarToStr(Sch_.Fields[Borland.Vcl.OleVariantHelper.op_Implicit("INDEX_NAME")].Value);
										TmpDef_.Fields = CYVEVIA.Vcl.Units.ADODB.OleVarToStr(Sch_.Fields[Borland.Vcl.OleVariantHelper.op_Implicit("COLUMN_NAME")].Value);
										if (CYVEVIA.Vcl.Units.ADODB.OleVarToBool(Sch_.Fields[Borland.Vcl.OleVariantHelper.op_Implicit("PRIMARY_KEY")].Value) == Old_) TmpDef_.Options |= Borland.Vcl.TIndexOptions.ixPrimary;
										if (CYVEVIA.Vcl.Units.ADODB.OleVarToBool(Sch_.Fields[Borland.Vcl.OleVariantHelper.op_Implicit("UNIQUE")].Value) == Old_) TmpDef_.Options |= Borland.Vcl.TIndexOptions.ixUnique;
										if (!CYVEVIA.Vcl.Units.ADODB.OleVarToBool(Sch_.Fields[Borland.Vcl.OleVariantHelper.op_Implicit("AUTO_UPDATE")].Value)) TmpDef_.Options |= Borland.Vcl.TIndexOptions.ixNonMaintained;
									}
									Sch_.MoveNext();
								}
							} finally {this.SetConnectionFlag(3, false);}
						}
						break;
				}
			} catch (System.Exception) {
			}
		} // TCustomADODataSet.UpdateIndexDefs
		
		/// <summary>
		/// Without Filtered, it searches a clone carrying the Filter text, so the search sees
		/// filtered rows while the main recordset stays unfiltered. The clone is recreated on
		/// Restart and otherwise placed on the main cursor's row. With Filtered, the main recordset
		/// itself moves. Restart jumps to the first or last row; otherwise it steps forward or
		/// back. Success syncs the main cursor and resyncs centred; any failure leaves Found false
		/// and skips AfterScroll.
		/// </summary>
		protected internal override bool FindRecord(bool Restart, bool GoForward) {
			bool Result = false;
			Borland.Vcl._Recordset Cursor_;
			this.CheckBrowseMode();
			this.SetFound(false);
			this.UpdateCursorPos();
			this.CursorPosChanged();
			this.DoBeforeScroll();
			if (!this.Filtered) {
				if (Restart) this.FFindCursor = null;
				if (this.FFindCursor == null) {
					this.FFindCursor = this.Recordset.Clone(1u);
					this.FFindCursor.Filter = Borland.Vcl.OleVariantHelper.op_Implicit(this.Filter);
				}
				else if (!Restart) this.FFindCursor.Bookmark = this.Recordset.Bookmark;
				Cursor_ = this.FFindCursor;
			}
			else Cursor_ = this.Recordset;
			try {
				if (GoForward) {
					if (Restart) Cursor_.MoveFirst();
					else Cursor_.MoveNext();
				}
				else if (Restart) Cursor_.MoveLast();
				else Cursor_.MovePrevious();
				if ((object)Cursor_ != (object)this.Recordset) this.Recordset.Bookmark = this.FFindCursor.Bookmark;
				this.Resync(Borland.Vcl.TResyncMode.rmExact | Borland.Vcl.TResyncMode.rmCenter);
				this.SetFound(true);
			} catch (System.Exception) {
			}
			Result = this.Found;
			if (Result) this.DoAfterScroll();
			return Result;
		} // TCustomADODataSet.FindRecord
		
		/// <summary>
		/// Chooses the buffer that field access uses in the current state. Browse and block read
		/// use the active buffer, but none when the set is empty or has no bookmarks and is at EOF.
		/// Edit, insert and new-value use the active buffer, calc states use CalcBuffer, dsFilter
		/// uses FFilterBuffer, and all other states none. Returns whether a buffer was found.
		/// </summary>
		protected internal bool GetActiveRecBuf(ref System.IntPtr RecBuf) {
			bool Result = false;
			switch (this.State) {
				case Borland.Vcl.TDataSetState.dsBrowse:
				case Borland.Vcl.TDataSetState.dsBlockRead:
					if (this.IsEmpty() || this.BookmarkSize == 0 && this.Recordset.EOF != 0) RecBuf = System.IntPtr.Zero;
					else RecBuf = this.ActiveBuffer();
					break;
				case Borland.Vcl.TDataSetState.dsEdit:
				case Borland.Vcl.TDataSetState.dsInsert:
				case Borland.Vcl.TDataSetState.dsNewValue:
					RecBuf = this.ActiveBuffer();
					break;
				case Borland.Vcl.TDataSetState.dsCalcFields:
				case Borland.Vcl.TDataSetState.dsInternalCalc:
					RecBuf = this.CalcBuffer;
					break;
				case Borland.Vcl.TDataSetState.dsFilter:
					RecBuf = this.FFilterBuffer;
					break;
				default:
					RecBuf = System.IntPtr.Zero;
					break;
			}
			Result = RecBuf != System.IntPtr.Zero;
			return Result;
		} // TCustomADODataSet.GetActiveRecBuf
		
		/// <summary>
		/// Moves the recordset onto Buffer's record only when bookmarks exist, the state is not
		/// dsCalcFields, and the recordset is at BOF or EOF or its bookmark differs from the one at
		/// Buffer's start. An active parent set is repositioned on its own active buffer first.
		/// </summary>
		protected internal void UpdateRecordSetPosition(System.IntPtr Buffer) {
			if (this.State != Borland.Vcl.TDataSetState.dsCalcFields && this.BookmarkSize > 0) if (this.Recordset.BOF != 0 || this.Recordset.EOF != 0 || !CYVEVIA.Vcl.Units.ADODB.CompareOleVariantData(this.Recordset.Bookmark, Buffer)) {
				if (this.FParentDataSet != null && this.FParentDataSet.Active) this.FParentDataSet.UpdateRecordSetPosition(this.FParentDataSet.ActiveBuffer());
				this.InternalSetToRecord(Buffer);
				this.CursorPosChanged();
			}
		} // TCustomADODataSet.UpdateRecordSetPosition
		
		/// <summary>
		/// Deleted takes precedence over new, and new over modified: a status with both rsNew and
		/// rsModified reports usInserted.
		/// </summary>
		public override Borland.Vcl.TUpdateStatus UpdateStatus() {
			Borland.Vcl.TUpdateStatus Result = default(Borland.Vcl.TUpdateStatus);
			TRecordStatusSet Stat_ = default(TRecordStatusSet);
			Stat_ = this.GetRecordStatus();
			if ((Stat_ & TRecordStatusSet.rsDeleted) != 0) Result = Borland.Vcl.TUpdateStatus.usDeleted;
			else if ((Stat_ & TRecordStatusSet.rsNew) != 0) Result = Borland.Vcl.TUpdateStatus.usInserted;
			else if ((Stat_ & TRecordStatusSet.rsModified) != 0) Result = Borland.Vcl.TUpdateStatus.usModified;
			else Result = Borland.Vcl.TUpdateStatus.usUnmodified;
			return Result;
		} // TCustomADODataSet.UpdateStatus
		
		/// <summary>
		/// Tests a bookmark by using it. One whose VT is not 1 is assigned to the recordset, which
		/// moves it, so the position is marked stale. A zero pointer, VT 1 or any exception means
		/// invalid.
		/// </summary>
		public override bool BookmarkValid([System.Runtime.InteropServices.In]System.IntPtr Bookmark) {
			bool Result = false;
			Borland.Vcl.TOleVarData Data_ = default(Borland.Vcl.TOleVarData);
			Result = false;
			if (Bookmark != System.IntPtr.Zero) try {
				Data_ = (Borland.Vcl.TOleVarData)Marshal.PtrToStructure(Bookmark, typeof(Borland.Vcl.TOleVarData));
				if (Data_.VT != 1) {
					this.Recordset.Bookmark = Data_;
					this.CursorPosChanged();
					Result = true;
				}
			} catch (System.Exception) {
			}
			return Result;
		} // TCustomADODataSet.BookmarkValid
		
		/// <summary>
		/// Cancels any dataset edit, then cancels the pending batch changes chosen by
		/// AffectRecords. If that leaves the recordset at both BOF and EOF while rows remain, it
		/// moves to the first row; otherwise it realigns with the current record before resyncing.
		/// </summary>
		public void CancelBatch([System.Runtime.InteropServices.DefaultParameterValueAttribute(TAffectRecords.arAll)]TAffectRecords AffectRecords) {
			this.Cancel();
			this.UpdateCursorPos();
			this.Recordset.CancelBatch(CYVEVIA.Vcl.Units.ADODB.AffectRecordsValues[(int)AffectRecords]);
			if (this.Recordset.EOF != 0 && this.Recordset.BOF != 0 && this.Recordset.RecordCount > 0) this.Recordset.MoveFirst();
			else this.UpdateCursorPos();
			this.Resync(default(Borland.Vcl.TResyncMode));
		} // TCustomADODataSet.CancelBatch
		
		public void CancelUpdates() {
			this.CancelBatch(TAffectRecords.arAll);
		} // TCustomADODataSet.CancelUpdates
		
		/// <summary>
		/// Reopens this set over a clone of Source's recordset with the given lock type. If opening
		/// fails, the clone reference is dropped before rethrowing.
		/// </summary>
		public void Clone(TCustomADODataSet Source, [System.Runtime.InteropServices.DefaultParameterValueAttribute(TADOLockType.ltUnspecified)]TADOLockType LockType) {
			this.Close();
			this.FRecordsetObject = Source.Recordset.Clone(CYVEVIA.Vcl.Units.ADODB.LockTypeValues[(int)LockType]);
			try {
				this.Open();
			} catch (System.Exception) {
				this.FRecordsetObject = null;
				throw;
			}
		} // TCustomADODataSet.Clone
		
		/// <summary>
		/// RetCodes, indexed by which pointers are zero, settles the null cases; only a result of 2
		/// goes on to compare the two variants through the recordset. That comparison minus one is
		/// returned when it is at most 1. Larger values fall back to comparing both bookmarks as
		/// 64-bit integers, giving 1 when the first is larger and -1 otherwise. Exceptions give 0.
		/// </summary>
		public override int CompareBookmarks([System.Runtime.InteropServices.In]System.IntPtr Bookmark1, [System.Runtime.InteropServices.In]System.IntPtr Bookmark2) {
			int Result = 0;
			long Value1_, Value2_;
			Borland.Vcl.TOleVarData Data1_, Data2_;
			Result = TBookmarkCompare.RetCodes[Bookmark1 == System.IntPtr.Zero ? 1 : 0, Bookmark2 == System.IntPtr.Zero ? 1 : 0];
			if (Result == 2) {
				try {
					Data1_ = (Borland.Vcl.TOleVarData)Marshal.PtrToStructure(Bookmark1, typeof(Borland.Vcl.TOleVarData));
					Data2_ = (Borland.Vcl.TOleVarData)Marshal.PtrToStructure(Bookmark2, typeof(Borland.Vcl.TOleVarData));
					Result = (int)this.Recordset.CompareBookmarks(Data1_, Data2_) - 1;
					if (Result > 1) {
						Value1_ = System.Convert.ToInt64(Marshal.GetObjectForNativeVariant(Bookmark1));
						Value2_ = System.Convert.ToInt64(Marshal.GetObjectForNativeVariant(Bookmark2));
						if (Value1_ > Value2_) Result = 1;
						else Result = -1;
					}
				} catch (System.Exception) {
					Result = 0;
				}
			}
			return Result;
		} // TCustomADODataSet.CompareBookmarks
		
		public override Borland.Vcl.TStream CreateBlobStream(Borland.Vcl.TField Field, Borland.Vcl.TBlobStreamMode Mode) {
			return new TADOBlobStream((Borland.Vcl.TBlobField)(object)Field, Mode);
		} // TCustomADODataSet.CreateBlobStream
		
		/// <summary>
		/// Aligns the recordset with the current record and marks the position stale before
		/// deleting, then resyncs so the buffers reflect the rows that remain.
		/// </summary>
		public void DeleteRecords([System.Runtime.InteropServices.DefaultParameterValueAttribute(TAffectRecords.arAll)]TAffectRecords AffectRecords) {
			this.CheckActive();
			this.UpdateCursorPos();
			this.CursorPosChanged();
			CYVEVIA.Vcl.Units.ADODB.DoRecordsetDelete(this, AffectRecords);
			this.Resync(default(Borland.Vcl.TResyncMode));
		} // TCustomADODataSet.DeleteRecords
		
		[System.ComponentModel.Browsable(false)]
		public bool EnableBCD {
			get {
				return this.FEnableBCD;
			}
			set {
				this.FEnableBCD = value;
			}
		} // TCustomADODataSet.EnableBCD_get
		
		/// <summary>
		/// Builds a variant array of type 12 with bounds 0..Count-1 from the bookmarks and applies
		/// it as the recordset filter. The text filter, filter group and lookup clones are cleared
		/// first. Filtered is set only after First succeeds, and is forced off before any error is
		/// rethrown.
		/// </summary>
		public void FilterOnBookmarks(params object[] Bookmarks) {
			int i_;
			int Count_;
			object Filter_;
			this.CheckBrowseMode();
			Count_ = (Bookmarks != null) ? Bookmarks.Length : 0;
			Filter_ = Borland.Vcl.OleVariantHelper.op_Implicit(Borland.Vcl.Units.Variants.VarArrayCreate(new int[] {0, Count_ - 1}, 12));
			for (i_ = 0; i_ <= Count_ - 1; i_++) Borland.Vcl.OleVariantHelper.set_Items(Filter_, new int[] {i_}, Bookmarks[i_]);
			base.SetFilterText("");
			this.FFilterGroup = TFilterGroup.fgUnassigned;
			this.DestroyLookupCursor();
			try {
				this.Recordset.Filter = Filter_;
				this.First();
				base.SetFiltered(true);
			} catch (System.Exception) {
				base.SetFiltered(false);
				throw;
			}
		} // TCustomADODataSet.FilterOnBookmarks
		
		public override int GetBlobFieldData(int FieldNo, ref byte[] Buffer) {
			return base.GetBlobFieldData(FieldNo, ref Buffer);
		} // TCustomADODataSet.GetBlobFieldData
		
		public override bool GetFieldData(Borland.Vcl.TField Field, System.IntPtr Buffer) {
			return this.GetFieldData(Field, Buffer, true);
		} // TCustomADODataSet.GetFieldData
		
		/// <summary>
		/// Finds the field's slot in the active buffer, after rebuilding the checksum if a layout
		/// change cleared it. A data field whose slot has VT 0 is fetched now: with status bit 4 at
		/// offset 17 clear, the recordset is aligned and the value read, otherwise the null variant
		/// is used. The result is cached in the slot. Returns false without a buffer or when VT is
		/// 1; a non-zero Buffer receives the converted value.
		/// </summary>
		public override unsafe bool GetFieldData(Borland.Vcl.TField Field, System.IntPtr Buffer, bool NativeFormat) {
			bool Result = false;
			System.IntPtr Rec_ = default(System.IntPtr);
			TGetFieldDataFrame Frame_ = default(TGetFieldDataFrame);
			Frame_.NativeFormat = NativeFormat;
			Frame_.Buffer = Buffer;
			Frame_.Field = Field;
			if (this.Reserved == null) TCustomADODataSet._RefreshFieldListCheckSum(this);
			Result = this.GetActiveRecBuf(ref Rec_);
			if (Result) {
				Frame_.DataPtr = new System.IntPtr(Rec_.ToInt32() + sizeof(TRecInfo) + Field.Index * sizeof(Borland.Vcl.TOleVarData));
				Frame_.LData = (Borland.Vcl.TOleVarData)Marshal.PtrToStructure(Frame_.DataPtr, typeof(Borland.Vcl.TOleVarData));
				if (Marshal.ReadInt16(Frame_.DataPtr) == 0 && Field.FieldNo > 0) {
					if ((Marshal.ReadInt32(Rec_, 17) & 4) == 0) {
						this.UpdateRecordSetPosition(Rec_);
						Frame_.LData = this.Recordset.Fields[Borland.Vcl.OleVariantHelper.op_Implicit(Field.FieldNo - 1)].Value;
					}
					else Frame_.LData = Borland.Vcl.Units.ADOInt.NullVariantData;
					if (Frame_.LData.VT == 0) Frame_.LData = Borland.Vcl.Units.ADOInt.NullVariantData;
					Marshal.StructureToPtr(Frame_.LData, Frame_.DataPtr, false);
				}
				else Frame_.LData = (Borland.Vcl.TOleVarData)Marshal.PtrToStructure(Frame_.DataPtr, typeof(Borland.Vcl.TOleVarData));
				Result = Frame_.LData.VT != 1;
				if (Result && Buffer != System.IntPtr.Zero) TCustomADODataSet._CopyVariantToBuffer(this, ref Frame_);
			}
			return Result;
		} // TCustomADODataSet.GetFieldData
		
		/// <summary>
		/// Resolves the field by number and then reads it in native format.
		/// </summary>
		public override bool GetFieldData(int FieldNo, System.IntPtr Buffer) {
			return this.GetFieldData(this.FieldByNumber(FieldNo), Buffer);
		} // TCustomADODataSet.GetFieldData
		
		/// <summary>
		/// Record numbers count as sequence numbers only for a recordset that supports 0x4000, is
		/// not on a server-side cursor and is not Filtered.
		/// </summary>
		public override bool IsSequenced() {
			bool Result = false;
			Result = !(this.Recordset == null || this.Recordset.Supports(0x4000) == 0 || this.CursorLocation == TCursorLocation.clUseServer || this.Filtered);
			return Result;
		} // TCustomADODataSet.IsSequenced
		
		/// <summary>
		/// Moves the main cursor through LocateRecord with syncing on. On success it resyncs with
		/// the found record centred and fires AfterScroll. BeforeScroll fires both here and inside
		/// LocateRecord.
		/// </summary>
		public override bool Locate([System.Runtime.InteropServices.In]string KeyFields, [System.Runtime.InteropServices.In][Borland.Vcl.Variant]object KeyValues, Borland.Vcl.TLocateOptions Options) {
			bool Result = false;
			this.DoBeforeScroll();
			Result = this.LocateRecord(KeyFields, Borland.Vcl.OleVariantHelper.op_Implicit(KeyValues), Options, true);
			if (Result) {
				this.Resync(Borland.Vcl.TResyncMode.rmExact | Borland.Vcl.TResyncMode.rmCenter);
				this.DoAfterScroll();
			}
			return Result;
		} // TCustomADODataSet.Locate
		
		[return:Borland.Vcl.Variant]
		public override object Lookup([System.Runtime.InteropServices.In]string KeyFields, [System.Runtime.InteropServices.In][Borland.Vcl.Variant]object KeyValues, [System.Runtime.InteropServices.In]string ResultFields) {
			object Result = null;
			Result = Borland.Vcl.Units.Variants.Null();
			if (this.LocateRecord(KeyFields, Borland.Vcl.OleVariantHelper.op_Implicit(KeyValues), default(Borland.Vcl.TLocateOptions), false)) {
				this.SetTempState(Borland.Vcl.TDataSetState.dsCalcFields);
				try {
					this.CalculateFields(this.TempBuffer());
					Result = this.get_FieldValues(ResultFields);
				} finally {this.RestoreState(Borland.Vcl.TDataSetState.dsBrowse);}
			}
			return Result;
		} // TCustomADODataSet.Lookup
		
		/// <summary>
		/// Seeks on the recordset's current index. Ending at EOF or any exception means not found,
		/// which only marks the position stale. A hit resyncs centred and fires AfterScroll.
		/// </summary>
		public bool Seek([System.Runtime.InteropServices.In][Borland.Vcl.Variant]object KeyValues, [System.Runtime.InteropServices.DefaultParameterValueAttribute(TSeekOption.soFirstEQ)]TSeekOption SeekOption) {
			bool Result = false;
			this.DoBeforeScroll();
			this.CheckBrowseMode();
			try {
				this.Recordset.Seek(Borland.Vcl.OleVariantHelper.op_Implicit(KeyValues), CYVEVIA.Vcl.Units.ADODB.SeekOptionValues[(int)SeekOption]);
				Result = this.Recordset.EOF == 0;
			} catch (System.Exception) {
				Result = false;
			}
			if (Result) {
				this.Resync(Borland.Vcl.TResyncMode.rmExact | Borland.Vcl.TResyncMode.rmCenter);
				this.DoAfterScroll();
			}
			else this.CursorPosChanged();
			return Result;
		} // TCustomADODataSet.Seek
		
		/// <summary>
		/// Adds up CursorOptionValues for each option whose bit is set in CursorOptions and asks
		/// the recordset about the sum, so {coIndex} asks for CursorOptionValues[coIndex] alone. It
		/// waits for any asynchronous open first.
		/// </summary>
		public bool Supports(TCursorOptions CursorOptions) {
			bool Result = false;
			TCursorOption Option_;
			uint Values_ = 0;
			this.CheckActive();
			for (Option_ = TCursorOption.coHoldRecords; Option_ <= TCursorOption.coIndex; Option_ = (TCursorOption)((int)Option_ + 1)) {
				if (((int)CursorOptions & (1 << (int)Option_)) != 0) Values_ += CYVEVIA.Vcl.Units.ADODB.CursorOptionValues[(int)Option_];
			}
			Result = (int)this.Recordset.Supports(Values_) != 0;
			return Result;
		} // TCustomADODataSet.Supports
		
		/// <summary>
		/// Closes first, because CommandType and CommandText can change only while closed, then
		/// opens the file as a cmdFile source with batch-optimistic locking.
		/// </summary>
		public void LoadFromFile([System.Runtime.InteropServices.In]string FileName) {
			this.Close();
			this.CommandType = TCommandType.cmdFile;
			this.LockType = TADOLockType.ltBatchOptimistic;
			this.CommandText = FileName;
			this.Open();
		} // TCustomADODataSet.LoadFromFile
		
		/// <summary>
		/// Returns the following result set without adopting it, and converts the affected-row
		/// variant into RecordsAffected.
		/// </summary>
		public Borland.Vcl._Recordset NextRecordset(ref int RecordsAffected) {
			Borland.Vcl._Recordset Result = default(Borland.Vcl._Recordset);
			object Affected_ = null;
			this.CheckBrowseMode();
			Result = this.Recordset.NextRecordset(ref Affected_);
			RecordsAffected = Borland.Vcl.OleVariantHelper.op_Implicit(Affected_);
			return Result;
		} // TCustomADODataSet.NextRecordset
		
		/// <summary>
		/// Leaves edit mode, requeries with the given options, and returns to the first row.
		/// </summary>
		public void Requery([System.Runtime.InteropServices.DefaultParameterValueAttribute(default(TExecuteOptions))]TExecuteOptions Options) {
			this.CheckBrowseMode();
			this.InternalRequery(Options);
			this.First();
		} // TCustomADODataSet.Requery
		
		/// <summary>
		/// An existing file is deleted before saving. A .xml extension, compared in lower case,
		/// forces pfXML whatever Format says, so "Data.XML" is saved as XML. The position is marked
		/// stale afterwards.
		/// </summary>
		public void SaveToFile([System.Runtime.InteropServices.In][System.Runtime.InteropServices.DefaultParameterValueAttribute("")]string FileName, [System.Runtime.InteropServices.DefaultParameterValueAttribute(TPersistFormat.pfADTG)]TPersistFormat Format) {
			this.CheckBrowseMode();
			if (Borland.Vcl.Units.SysUtils.FileExists(FileName)) Borland.Vcl.Units.SysUtils.DeleteFile(FileName);
			if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Borland.Vcl.Units.SysUtils.LowerCase(Borland.Vcl.Units.SysUtils.ExtractFileExt(FileName)), ".xml") == 0) Format = TPersistFormat.pfXML;
			this.Recordset.Save(FileName, (uint)Format);
			this.CursorPosChanged();
		} // TCustomADODataSet.SaveToFile
		
		/// <summary>
		/// Posts any pending dataset edit, sends the batched changes for AffectRecords, then
		/// realigns and resyncs.
		/// </summary>
		public void UpdateBatch([System.Runtime.InteropServices.DefaultParameterValueAttribute(TAffectRecords.arAll)]TAffectRecords AffectRecords) {
			this.CheckBrowseMode();
			this.Recordset.UpdateBatch(CYVEVIA.Vcl.Units.ADODB.AffectRecordsValues[(int)AffectRecords]);
			this.UpdateCursorPos();
			this.Resync(default(Borland.Vcl.TResyncMode));
		} // TCustomADODataSet.UpdateBatch
		
		[System.Runtime.CompilerServices.IndexerName("IndexFields")]
		[System.ComponentModel.Browsable(false)]
		public Borland.Vcl.TField this[int Index] {
			get {
				return this.GetIndexField(Index);
			}
			[param: System.Runtime.InteropServices.In]set {
				this.SetIndexField(Index, value);
			}
		} // TCustomADODataSet.IndexFields_get
		
		/// <summary>
		/// The accessors from here to the event blocks are synchronized on the instance and read or
		/// write the inherited handler unchanged.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public Borland.Vcl.TDataSetNotifyEvent get_BeforeOpen() {
			return base.BeforeOpen;
		} // TCustomADODataSet.BeforeOpen_get
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_BeforeOpen(Borland.Vcl.TDataSetNotifyEvent Value) {
			base.BeforeOpen = Value;
		} // TCustomADODataSet.BeforeOpen_set
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public Borland.Vcl.TDataSetNotifyEvent get_AfterOpen() {
			return base.AfterOpen;
		} // TCustomADODataSet.AfterOpen_get
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_AfterOpen(Borland.Vcl.TDataSetNotifyEvent Value) {
			base.AfterOpen = Value;
		} // TCustomADODataSet.AfterOpen_set
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public Borland.Vcl.TDataSetNotifyEvent get_BeforeClose() {
			return base.BeforeClose;
		} // TCustomADODataSet.BeforeClose_get
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_BeforeClose(Borland.Vcl.TDataSetNotifyEvent Value) {
			base.BeforeClose = Value;
		} // TCustomADODataSet.BeforeClose_set
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public Borland.Vcl.TDataSetNotifyEvent get_AfterClose() {
			return base.AfterClose;
		} // TCustomADODataSet.AfterClose_get
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_AfterClose(Borland.Vcl.TDataSetNotifyEvent Value) {
			base.AfterClose = Value;
		} // TCustomADODataSet.AfterClose_set
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public Borland.Vcl.TDataSetNotifyEvent get_BeforeInsert() {
			return base.BeforeInsert;
		} // TCustomADODataSet.BeforeInsert_get
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_BeforeInsert(Borland.Vcl.TDataSetNotifyEvent Value) {
			base.BeforeInsert = Value;
		} // TCustomADODataSet.BeforeInsert_set
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public Borland.Vcl.TDataSetNotifyEvent get_AfterInsert() {
			return base.AfterInsert;
		} // TCustomADODataSet.AfterInsert_get
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_AfterInsert(Borland.Vcl.TDataSetNotifyEvent Value) {
			base.AfterInsert = Value;
		} // TCustomADODataSet.AfterInsert_set
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public Borland.Vcl.TDataSetNotifyEvent get_BeforeEdit() {
			return base.BeforeEdit;
		} // TCustomADODataSet.BeforeEdit_get
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_BeforeEdit(Borland.Vcl.TDataSetNotifyEvent Value) {
			base.BeforeEdit = Value;
		} // TCustomADODataSet.BeforeEdit_set
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public Borland.Vcl.TDataSetNotifyEvent get_AfterEdit() {
			return base.AfterEdit;
		} // TCustomADODataSet.AfterEdit_get
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_AfterEdit(Borland.Vcl.TDataSetNotifyEvent Value) {
			base.AfterEdit = Value;
		} // TCustomADODataSet.AfterEdit_set
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public Borland.Vcl.TDataSetNotifyEvent get_BeforePost() {
			return base.BeforePost;
		} // TCustomADODataSet.BeforePost_get
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_BeforePost(Borland.Vcl.TDataSetNotifyEvent Value) {
			base.BeforePost = Value;
		} // TCustomADODataSet.BeforePost_set
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public Borland.Vcl.TDataSetNotifyEvent get_AfterPost() {
			return base.AfterPost;
		} // TCustomADODataSet.AfterPost_get
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_AfterPost(Borland.Vcl.TDataSetNotifyEvent Value) {
			base.AfterPost = Value;
		} // TCustomADODataSet.AfterPost_set
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public Borland.Vcl.TDataSetNotifyEvent get_BeforeCancel() {
			return base.BeforeCancel;
		} // TCustomADODataSet.BeforeCancel_get
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_BeforeCancel(Borland.Vcl.TDataSetNotifyEvent Value) {
			base.BeforeCancel = Value;
		} // TCustomADODataSet.BeforeCancel_set
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public Borland.Vcl.TDataSetNotifyEvent get_AfterCancel() {
			return base.AfterCancel;
		} // TCustomADODataSet.AfterCancel_get
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_AfterCancel(Borland.Vcl.TDataSetNotifyEvent Value) {
			base.AfterCancel = Value;
		} // TCustomADODataSet.AfterCancel_set
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public Borland.Vcl.TDataSetNotifyEvent get_BeforeDelete() {
			return base.BeforeDelete;
		} // TCustomADODataSet.BeforeDelete_get
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_BeforeDelete(Borland.Vcl.TDataSetNotifyEvent Value) {
			base.BeforeDelete = Value;
		} // TCustomADODataSet.BeforeDelete_set
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public Borland.Vcl.TDataSetNotifyEvent get_AfterDelete() {
			return base.AfterDelete;
		} // TCustomADODataSet.AfterDelete_get
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_AfterDelete(Borland.Vcl.TDataSetNotifyEvent Value) {
			base.AfterDelete = Value;
		} // TCustomADODataSet.AfterDelete_set
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public Borland.Vcl.TDataSetNotifyEvent get_BeforeScroll() {
			return base.BeforeScroll;
		} // TCustomADODataSet.BeforeScroll_get
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_BeforeScroll(Borland.Vcl.TDataSetNotifyEvent Value) {
			base.BeforeScroll = Value;
		} // TCustomADODataSet.BeforeScroll_set
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public Borland.Vcl.TDataSetNotifyEvent get_AfterScroll() {
			return base.AfterScroll;
		} // TCustomADODataSet.AfterScroll_get
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_AfterScroll(Borland.Vcl.TDataSetNotifyEvent Value) {
			base.AfterScroll = Value;
		} // TCustomADODataSet.AfterScroll_set
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public Borland.Vcl.TDataSetNotifyEvent get_BeforeRefresh() {
			return base.BeforeRefresh;
		} // TCustomADODataSet.BeforeRefresh_get
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_BeforeRefresh(Borland.Vcl.TDataSetNotifyEvent Value) {
			base.BeforeRefresh = Value;
		} // TCustomADODataSet.BeforeRefresh_set
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public Borland.Vcl.TDataSetNotifyEvent get_AfterRefresh() {
			return base.AfterRefresh;
		} // TCustomADODataSet.AfterRefresh_get
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_AfterRefresh(Borland.Vcl.TDataSetNotifyEvent Value) {
			base.AfterRefresh = Value;
		} // TCustomADODataSet.AfterRefresh_set
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public Borland.Vcl.TDataSetNotifyEvent get_OnCalcFields() {
			return base.OnCalcFields;
		} // TCustomADODataSet.OnCalcFields_get
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnCalcFields(Borland.Vcl.TDataSetNotifyEvent Value) {
			base.OnCalcFields = Value;
		} // TCustomADODataSet.OnCalcFields_set
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public Borland.Vcl.TDataSetErrorEvent get_OnDeleteError() {
			return base.OnDeleteError;
		} // TCustomADODataSet.OnDeleteError_get
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnDeleteError(Borland.Vcl.TDataSetErrorEvent Value) {
			base.OnDeleteError = Value;
		} // TCustomADODataSet.OnDeleteError_set
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public Borland.Vcl.TDataSetErrorEvent get_OnEditError() {
			return base.OnEditError;
		} // TCustomADODataSet.OnEditError_get
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnEditError(Borland.Vcl.TDataSetErrorEvent Value) {
			base.OnEditError = Value;
		} // TCustomADODataSet.OnEditError_set
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public Borland.Vcl.TFilterRecordEvent get_OnFilterRecord() {
			return base.OnFilterRecord;
		} // TCustomADODataSet.OnFilterRecord_get
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnFilterRecord([System.Runtime.InteropServices.In]Borland.Vcl.TFilterRecordEvent Value) {
			base.OnFilterRecord = Value;
		} // TCustomADODataSet.OnFilterRecord_set
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public Borland.Vcl.TDataSetNotifyEvent get_OnNewRecord() {
			return base.OnNewRecord;
		} // TCustomADODataSet.OnNewRecord_get
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnNewRecord(Borland.Vcl.TDataSetNotifyEvent Value) {
			base.OnNewRecord = Value;
		} // TCustomADODataSet.OnNewRecord_set
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public Borland.Vcl.TDataSetErrorEvent get_OnPostError() {
			return base.OnPostError;
		} // TCustomADODataSet.OnPostError_get
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnPostError(Borland.Vcl.TDataSetErrorEvent Value) {
			base.OnPostError = Value;
		} // TCustomADODataSet.OnPostError_set
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TWillChangeFieldEvent get_OnWillChangeField() {
			return this.FOnWillChangeField;
		} // TCustomADODataSet.OnWillChangeField_get
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnWillChangeField(TWillChangeFieldEvent Value) {
			this.FOnWillChangeField = Value;
		} // TCustomADODataSet.OnWillChangeField_set
		
		/// <summary>
		/// add replaces the single stored handler instead of combining delegates, and remove clears
		/// it only when given that same handler. The event blocks below follow the same pattern.
		/// </summary>
		public event TWillChangeFieldEvent OnWillChangeField {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]add {
				this.set_OnWillChangeField(value);
			}
			remove { if (get_OnWillChangeField() == value) set_OnWillChangeField(null); }
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TFieldChangeCompleteEvent get_OnFieldChangeComplete() {
			return this.FOnFieldChangeComplete;
		} // TCustomADODataSet.OnFieldChangeComplete_get
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnFieldChangeComplete(TFieldChangeCompleteEvent Value) {
			this.FOnFieldChangeComplete = Value;
		} // TCustomADODataSet.OnFieldChangeComplete_set
		
		public event TFieldChangeCompleteEvent OnFieldChangeComplete {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]add {
				this.set_OnFieldChangeComplete(value);
			}
			remove { if (get_OnFieldChangeComplete() == value) set_OnFieldChangeComplete(null); }
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TWillChangeRecordEvent get_OnWillChangeRecord() {
			return this.FOnWillChangeRecord;
		} // TCustomADODataSet.OnWillChangeRecord_get
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnWillChangeRecord(TWillChangeRecordEvent Value) {
			this.FOnWillChangeRecord = Value;
		} // TCustomADODataSet.OnWillChangeRecord_set
		
		public event TWillChangeRecordEvent OnWillChangeRecord {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]add {
				this.set_OnWillChangeRecord(value);
			}
			remove { if (get_OnWillChangeRecord() == value) set_OnWillChangeRecord(null); }
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TRecordChangeCompleteEvent get_OnRecordChangeComplete() {
			return this.FOnRecordChangeComplete;
		} // TCustomADODataSet.OnRecordChangeComplete_get
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnRecordChangeComplete(TRecordChangeCompleteEvent Value) {
			this.FOnRecordChangeComplete = Value;
		} // TCustomADODataSet.OnRecordChangeComplete_set
		
		public event TRecordChangeCompleteEvent OnRecordChangeComplete {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]add {
				this.set_OnRecordChangeComplete(value);
			}
			remove { if (get_OnRecordChangeComplete() == value) set_OnRecordChangeComplete(null); }
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TRecordsetReasonEvent get_OnWillChangeRecordset() {
			return this.FOnWillChangeRecordset;
		} // TCustomADODataSet.OnWillChangeRecordset_get
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnWillChangeRecordset(TRecordsetReasonEvent Value) {
			this.FOnWillChangeRecordset = Value;
		} // TCustomADODataSet.OnWillChangeRecordset_set
		
		public event TRecordsetReasonEvent OnWillChangeRecordset {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]add {
				this.set_OnWillChangeRecordset(value);
			}
			remove { if (get_OnWillChangeRecordset() == value) set_OnWillChangeRecordset(null); }
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TRecordsetErrorEvent get_OnRecordsetChangeComplete() {
			return this.FOnRecordsetChangeComplete;
		} // TCustomADODataSet.OnRecordsetChangeComplete_get
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnRecordsetChangeComplete(TRecordsetErrorEvent Value) {
			this.FOnRecordsetChangeComplete = Value;
		} // TCustomADODataSet.OnRecordsetChangeComplete_set
		
		public event TRecordsetErrorEvent OnRecordsetChangeComplete {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]add {
				this.set_OnRecordsetChangeComplete(value);
			}
			remove { if (get_OnRecordsetChangeComplete() == value) set_OnRecordsetChangeComplete(null); }
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TRecordsetReasonEvent get_OnWillMove() {
			return this.FOnWillMove;
		} // TCustomADODataSet.OnWillMove_get
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnWillMove(TRecordsetReasonEvent Value) {
			this.FOnWillMove = Value;
		} // TCustomADODataSet.OnWillMove_set
		
		public event TRecordsetReasonEvent OnWillMove {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]add {
				this.set_OnWillMove(value);
			}
			remove { if (get_OnWillMove() == value) set_OnWillMove(null); }
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TRecordsetErrorEvent get_OnMoveComplete() {
			return this.FOnMoveComplete;
		} // TCustomADODataSet.OnMoveComplete_get
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnMoveComplete(TRecordsetErrorEvent Value) {
			this.FOnMoveComplete = Value;
		} // TCustomADODataSet.OnMoveComplete_set
		
		public event TRecordsetErrorEvent OnMoveComplete {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]add {
				this.set_OnMoveComplete(value);
			}
			remove { if (get_OnMoveComplete() == value) set_OnMoveComplete(null); }
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TEndOfRecordsetEvent get_OnEndOfRecordset() {
			return this.FOnEndOfRecordset;
		} // TCustomADODataSet.OnEndOfRecordset_get
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnEndOfRecordset(TEndOfRecordsetEvent Value) {
			this.FOnEndOfRecordset = Value;
		} // TCustomADODataSet.OnEndOfRecordset_set
		
		public event TEndOfRecordsetEvent OnEndOfRecordset {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]add {
				this.set_OnEndOfRecordset(value);
			}
			remove { if (get_OnEndOfRecordset() == value) set_OnEndOfRecordset(null); }
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TRecordsetEvent get_OnFetchComplete() {
			return this.FOnFetchComplete;
		} // TCustomADODataSet.OnFetchComplete_get
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnFetchComplete(TRecordsetEvent Value) {
			this.FOnFetchComplete = Value;
		} // TCustomADODataSet.OnFetchComplete_set
		
		public event TRecordsetEvent OnFetchComplete {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]add {
				this.set_OnFetchComplete(value);
			}
			remove { if (get_OnFetchComplete() == value) set_OnFetchComplete(null); }
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TFetchProgressEvent get_OnFetchProgress() {
			return this.FOnFetchProgress;
		} // TCustomADODataSet.OnFetchProgress_get
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnFetchProgress(TFetchProgressEvent Value) {
			this.FOnFetchProgress = Value;
		} // TCustomADODataSet.OnFetchProgress_set
		
		public event TFetchProgressEvent OnFetchProgress {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]add {
				this.set_OnFetchProgress(value);
			}
			remove { if (get_OnFetchProgress() == value) set_OnFetchProgress(null); }
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TRecordsetCreate get_OnRecordsetCreate() {
			return this.FOnRecordsetCreate;
		} // TCustomADODataSet.OnRecordsetCreate_get
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnRecordsetCreate(TRecordsetCreate Value) {
			this.FOnRecordsetCreate = Value;
		} // TCustomADODataSet.OnRecordsetCreate_set
		
		public event TRecordsetCreate OnRecordsetCreate {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]add {
				this.set_OnRecordsetCreate(value);
			}
			remove { if (get_OnRecordsetCreate() == value) set_OnRecordsetCreate(null); }
		}
		
		[System.ComponentModel.DefaultValue((short)0)]
		[System.ComponentModel.Browsable(true)]
		public bool Active {
			get {
				return base.Active;
			}
			set {
				base.Active = value;
			}
		} // TCustomADODataSet.Active_get
		
		[System.ComponentModel.Browsable(false)]
		public string DesignerData {
			get {
				return this.FDesignerData;
			}
			set {
				this.FDesignerData = value;
			}
		} // TCustomADODataSet.DesignerData_get
		
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short)(-1))]
		public bool AutoCalcFields {
			get {
				return base.AutoCalcFields;
			}
			set {
				base.AutoCalcFields = value;
			}
		} // TCustomADODataSet.AutoCalcFields_get
		
		/// <summary>
		/// Reads through GetCacheSize, so an open set reports the recordset's own value.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue(1)]
		public int CacheSize {
			get {
				return this.GetCacheSize();
			}
			[param: System.Runtime.InteropServices.In]set {
				this.SetCacheSize(value);
			}
		} // TCustomADODataSet.CacheSize_get
		
		/// <summary>
		/// IndexName and IndexFieldNames clear each other when either is set.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public string IndexName {
			get {
				return this.GetIndexName();
			}
			[param: System.Runtime.InteropServices.In]set {
				this.SetIndexName(value);
			}
		} // TCustomADODataSet.IndexName_get
		
		/// <summary>
		/// Each read rebuilds IndexFields through RefreshIndexFields.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public int IndexFieldCount {
			get {
				return this.GetIndexFieldCount();
			}
		} // TCustomADODataSet.IndexFieldCount_get
		
		/// <summary>
		/// Null when the command object is missing; setting it goes through SetConnection, which
		/// re-registers the set.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		public TADOConnection Connection {
			get {
				return this.GetConnection();
			}
			[param: System.Runtime.InteropServices.In]set {
				this.SetConnection(value);
			}
		} // TCustomADODataSet.Connection_get
		
		[System.ComponentModel.Browsable(true)]
		public string ConnectionString {
			get {
				return this.GetConnectionString();
			}
			[param: System.Runtime.InteropServices.In]set {
				this.SetConnectionString(value);
			}
		} // TCustomADODataSet.ConnectionString_get
		
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short)1)]
		public TCursorLocation CursorLocation {
			get {
				return this.GetCursorLocation();
			}
			[param: System.Runtime.InteropServices.In]set {
				this.SetCursorLocation(value);
			}
		} // TCustomADODataSet.CursorLocation_get
		
		/// <summary>
		/// Can change only while closed; an open set reports the recordset's actual cursor type.
		/// </summary>
		[System.ComponentModel.DefaultValue((short)2)]
		[System.ComponentModel.Browsable(true)]
		public TCursorType CursorType {
			get {
				return this.GetCursorType();
			}
			[param: System.Runtime.InteropServices.In]set {
				this.SetCursorType(value);
			}
		} // TCustomADODataSet.CursorType_get
		
		[System.ComponentModel.DefaultValue((short)0)]
		[System.ComponentModel.Browsable(true)]
		public TExecuteOptions ExecuteOptions {
			get {
				return this.GetExecuteOptions();
			}
			[param: System.Runtime.InteropServices.In]set {
				this.SetExecuteOptions(value);
			}
		} // TCustomADODataSet.ExecuteOptions_get
		
		[System.ComponentModel.Browsable(false)]
		public TFilterGroup FilterGroup {
			get {
				return this.GetFilterGroup();
			}
			[param: System.Runtime.InteropServices.In]set {
				this.SetFilterGroup(value);
			}
		} // TCustomADODataSet.FilterGroup_get
		
		[System.ComponentModel.Browsable(true)]
		public string Filter {
			get {
				return base.Filter;
			}
			[param: System.Runtime.InteropServices.In]set {
				base.Filter = value;
			}
		} // TCustomADODataSet.Filter_get
		
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short)0)]
		public bool Filtered {
			get {
				return base.Filtered;
			}
			set {
				base.Filtered = value;
			}
		} // TCustomADODataSet.Filtered_get
		
		[System.ComponentModel.DefaultValue((short)3)]
		[System.ComponentModel.Browsable(true)]
		public TADOLockType LockType {
			get {
				return this.GetLockType();
			}
			[param: System.Runtime.InteropServices.In]set {
				this.SetLockType(value);
			}
		} // TCustomADODataSet.LockType_get
		
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short)0)]
		public TMarshalOption MarshalOptions {
			get {
				return this.GetMarshalOptions();
			}
			[param: System.Runtime.InteropServices.In]set {
				this.SetMarshalOptions(value);
			}
		} // TCustomADODataSet.MarshalOptions_get
		
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue(0)]
		public int MaxRecords {
			get {
				return this.GetMaxRecords();
			}
			[param: System.Runtime.InteropServices.In]set {
				this.SetMaxRecords(value);
			}
		} // TCustomADODataSet.MaxRecords_get
		
		[System.ComponentModel.Browsable(false)]
		public Borland.Vcl.Properties Properties {
			get {
				return this.GetProperties();
			}
		} // TCustomADODataSet.Properties_get
		
		/// <summary>
		/// Assigning closes the set and reopens it over the given recordset through SetRecordset.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public Borland.Vcl._Recordset Recordset {
			get {
				return this.FRecordsetObject;
			}
			[param: System.Runtime.InteropServices.In]set {
				this.SetRecordset(value);
			}
		} // TCustomADODataSet.Recordset_get
		
		/// <summary>
		/// Empty without a recordset; IsCursorOpen tests stOpen in it.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public TObjectStates RecordsetState {
			get {
				return this.GetRecordsetState();
			}
		} // TCustomADODataSet.RecordsetState_get
		
		/// <summary>
		/// Status of the active record, or of CalcBuffer during field calculation; reading it
		/// requires an active set.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public TRecordStatusSet RecordStatus {
			get {
				return this.GetRecordStatus();
			}
		} // TCustomADODataSet.RecordStatus_get
		
		/// <summary>
		/// Reads "" without a recordset; writing requires an active set and resyncs the buffers.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public string Sort {
			get {
				return this.GetSort();
			}
			[param: System.Runtime.InteropServices.In]set {
				this.SetSort(value);
			}
		} // TCustomADODataSet.Sort_get
	} // TCustomADODataSet
} // CYVEVIA.Vcl
