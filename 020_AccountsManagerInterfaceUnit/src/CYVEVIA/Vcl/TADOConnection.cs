/*
 * Wraps a COM connection object, held in FConnectionObject, as a component. Most properties read
 * and write straight through to that object, while connection options, default database,
 * credentials, the isolation-level cache and the transaction depth are also kept in fields. The
 * constructor creates the object and advises this instance on its connection point, so the
 * object's callbacks reach the event methods below. Each of those maps OLE enum values to
 * component enums, calls the single assigned handler and writes changes back. Connecting runs
 * through the base class into DoConnect and closing into DoDisconnect, with CheckActive,
 * CheckInactive and CheckDisconnect opening or closing around other calls.
 */
using Borland.Vcl.Units;

namespace CYVEVIA.Vcl {
    /**
     * <summary>TADOConnection encapsulates the ConnectionObject.</summary>
     * <remarks>
     * <para>Delphi Unit: ADODB.pas</para>
     * <para>Base Class: TCustomConnection</para>
     * <para>Interfaces: ConnectionEventsVt</para>
     * </remarks>
     */
    [Borland.Delphi.TUnitNameAttribute("CYVEVIA.Vcl.ADODB")]
    public class TADOConnection : Borland.Vcl.TCustomConnection, Borland.Vcl.ConnectionEventsVt {
        /// <summary>
        /// Holds the standalone TADOCommand clients, added by RegisterClient only when not owned by
        /// a TCustomADODataSet. It backs CommandCount and the Commands indexer, is emptied by
        /// ClearRefs and is freed in Destroy.
        /// </summary>
        internal Borland.Vcl.TList FCommands;
        /// <summary>
        /// The COM object that every forwarding getter and setter uses. It is set in the
        /// constructor or through SetConnectionObject and cleared by Destroy; GetConnected,
        /// WaitForConnectComplete and DoDisconnect test it for null.
        /// </summary>
        internal Borland.Vcl._Connection FConnectionObject;
        /// <summary>
        /// Cookie returned by Advise on the connection point. SetConnectionObject and Destroy pass
        /// it to Unadvise, and Destroy skips that when it is not above zero.
        /// </summary>
        internal int FConnEventsID;
        /// <summary>
        /// Copy of the last value passed to SetConnectionString. GetConnectionString returns it
        /// instead of the object's string only while the component is being written and is
        /// connected.
        /// </summary>
        internal System.String FConnectionString;
        /// <summary>
        /// Default database kept while disconnected. DoConnect pushes it to the object after
        /// opening, and GetDefaultDatabase reads the object instead while connected.
        /// </summary>
        internal System.String FDefaultDatabase;
        /// <summary>
        /// Credentials read by DoConnect. Open(UserID, Password) sets them only for its
        /// SetConnected call and resets both to "" afterwards, so a connect started any other way
        /// passes "".
        /// </summary>
        internal System.String FUserID;
        internal System.String FPassword;
        /// <summary>
        /// Held only in this field and applied when DoConnect opens the object, which is why
        /// SetConnectOptions calls CheckInactive rather than writing to the object.
        /// </summary>
        internal TConnectOption FConnectOptions;
        /// <summary>
        /// Cache of the last known isolation level. GetIsolationLevel replaces it whenever the
        /// object's value no longer matches the table entry for the cached level.
        /// </summary>
        internal TIsolationLevel FIsolationLevel;
        /// <summary>
        /// Transaction depth: set to the level BeginTrans returns, then lowered by one by
        /// CommitTrans and RollbackTrans but never below zero. InTransaction is true while it is
        /// above zero, and CheckDisconnect refuses to close while it is.
        /// </summary>
        internal int FTransactionLevel;
        /// <summary>
        /// When false, CheckDisconnect may close the connection after a transaction ends or after
        /// this flag changes; the constructor starts it as true.
        /// </summary>
        internal bool FKeepConnection;
        internal TBeginTransCompleteEvent FOnBeginTransComplete;
        internal TConnectErrorEvent FOnConnectComplete;
        internal TConnectErrorEvent FOnCommitTransComplete;
        internal TConnectErrorEvent FOnRollbackTransComplete;
        internal TDisconnectEvent FOnDisconnect;
        internal TInfoMessageEvent FOnInfoMessage;
        internal TWillConnectEvent FOnWillConnect;
        internal TExecuteCompleteEvent FOnExecuteComplete;
        internal TWillExecuteEvent FOnWillExecute;

        /// <summary>
        /// Detaches every command and dataset by setting its Connection to null. Each loop always
        /// takes item 0 and ends only when that assignment removes the client from FCommands or
        /// from the base dataset list (through UnRegisterClient), because nothing here deletes
        /// entries itself.
        /// </summary>
        internal void ClearRefs() {
            if (FCommands != null) {
                while (FCommands.Count > 0) ((FCommands.get_Items(0)) as TADOCommand).Connection = null;
            }
            while (base.DataSetCount > 0) get_DataSets(0).Connection = null;
        }

        /// <summary>
        /// Decides stored_Provider. When connected the provider is compared with "MSDASQL.1", and
        /// when not with "MSDASQL"; the property counts as stored only when
        /// __n5c13c701d68c16d38d30a747 returns nonzero for that pair.
        /// </summary>
        internal System.Boolean IsProviderStored() {
            System.Boolean result;
            if (GetConnected()) result = Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(get_Provider(), "MSDASQL.1") != 0;
             else result = Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(get_Provider(), "MSDASQL") != 0;
            return result;
        }

        /// <summary>
        /// Backs stored_DefaultDatabase. It reads the field rather than the object, so it reflects
        /// the value held for DoConnect even while connected.
        /// </summary>
        internal System.Boolean IsDefaultDatabaseStored() {
            return Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(FDefaultDatabase, "") != 0;
        }

        internal TCustomADODataSet GetADODataSet(System.Int32 Index) {
            return (TCustomADODataSet)GetDataSet(Index);
        }

        /// <summary>
        /// Converts the object's Attributes bit mask into the TXactAttributes set by walking each
        /// attribute from xaCommitRetaining through xaAbortRetaining.
        /// </summary>
        internal TXactAttributes GetAttributes() {
            TXactAttribute attribute;
            System.Int32 attributeValues;
            TXactAttributes result;
            result = 0;
            attributeValues = ConnectionObject.Attributes;
            // A mask of 0 skips the loop, giving the empty set.
            if (attributeValues != 0) {
                // An attribute is included when its XactAttributeValues entry shares any bit with
                // the mask; an attribute of ordinal n becomes bit 1 << n of the set. The < 8 check
                // keeps that shift inside the byte-sized set.
                for (attribute = TXactAttribute.xaCommitRetaining; attribute <= TXactAttribute.xaAbortRetaining; attribute = (TXactAttribute)(((System.Byte)attribute) + 1)) if ((((System.Int32)Units.ADODB.XactAttributeValues[(System.Int32)((System.Byte)attribute)]) & attributeValues) != 0 && ((System.Byte)attribute) < 8) result |= (TXactAttributes)((System.Byte)(1 << (System.Byte)attribute));
            }
            return result;
        }

        /// <summary>
        /// There is no bounds check here; an index outside 0..CommandCount-1 goes straight to
        /// TList.get_Items.
        /// </summary>
        internal TADOCommand GetCommand(System.Int32 Index) {
            return ((FCommands.get_Items(Index)) as TADOCommand);
        }

        internal System.Int32 GetCommandCount() {
            return FCommands.Count;
        }

        internal System.Int32 GetCommandTimeout() {
            return ConnectionObject.CommandTimeout;
        }

        /// <summary>
        /// While the component state contains csWriting and the connection is open, the stored
        /// FConnectionString is returned; in every other case the object's current string is used.
        /// </summary>
        internal System.String GetConnectionString() {
            System.String result;
            if ((Borland.Vcl.TComponentHelper.get_ComponentState(this) & Borland.Vcl.TComponentState.csWriting) != 0 && GetConnected()) result = FConnectionString;
             else result = ConnectionObject.ConnectionString;
            return result;
        }

        internal System.Int32 GetConnectionTimeout() {
            return ConnectionObject.ConnectionTimeout;
        }

        /// <summary>
        /// OleEnumToOrd finds the ordinal whose CursorLocationValues entry equals the object's
        /// value; SetCursorLocation does the reverse by indexing the same table with the ordinal.
        /// </summary>
        internal TCursorLocation GetCursorLocation() {
            return (TCursorLocation)((System.Byte)Units.ADODB.OleEnumToOrd(Units.ADODB.CursorLocationValues, ConnectionObject.CursorLocation));
        }

        /// <summary>
        /// While connected, the object's value is read and any exception from that read is
        /// swallowed, so the result stays null. While disconnected, FDefaultDatabase is returned.
        /// </summary>
        internal System.String GetDefaultDatabase() {
            System.String result = null;
            if (GetConnected()) {
                try {
                    result = ConnectionObject.DefaultDatabase;
                } catch (System.Exception) {
                }
            } else result = FDefaultDatabase;
            return result;
        }

        /// <summary>
        /// Reading this property can update FIsolationLevel. The cached level is kept when its
        /// IsolationLevelValues entry equals the object's value; otherwise the object's value is
        /// mapped back to an ordinal and stored as the new cache.
        /// </summary>
        internal TIsolationLevel GetIsolationLevel() {
            System.UInt32 levelValue = (System.UInt32)ConnectionObject.IsolationLevel;
            TIsolationLevel result;
            if (Units.ADODB.IsolationLevelValues[(System.Int32)((System.Byte)FIsolationLevel)] == levelValue) result = FIsolationLevel;
             else {
                result = (TIsolationLevel)((System.Byte)Units.ADODB.OleEnumToOrd(Units.ADODB.IsolationLevelValues, levelValue));
                FIsolationLevel = result;
            }
            return result;
        }

        internal TConnectMode GetMode() {
            return (TConnectMode)((System.Byte)Units.ADODB.OleEnumToOrd(Units.ADODB.ConnectModeValues, ConnectionObject.Mode));
        }

        internal Borland.Vcl.Properties GetProperties() {
            return ConnectionObject.Properties;
        }

        internal System.String GetProvider() {
            return ConnectionObject.Provider;
        }

        /// <summary>
        /// GetStates turns the object's State value into a TObjectStates set. This is separate from
        /// GetConnected, which waits first and then tests only bit 1 of State.
        /// </summary>
        internal TObjectStates GetState() {
            return Units.ADODB.GetStates(ConnectionObject.State);
        }

        internal System.String GetVersion() {
            return ConnectionObject.Version;
        }

        /// <summary>
        /// Builds the object's mask as the sum of the XactAttributeValues entries for every
        /// attribute whose bit 1 &lt;&lt; ordinal is set in Value. An empty set writes 0, clearing
        /// all attributes on the object.
        /// </summary>
        internal void SetAttributes([System.Runtime.InteropServices.In] TXactAttributes Value) {
            TXactAttribute attribute;
            System.UInt32 attributeValues = (System.UInt32)0;
            if (Value != 0) {
                for (attribute = TXactAttribute.xaCommitRetaining; attribute <= TXactAttribute.xaAbortRetaining; attribute = (TXactAttribute)(((System.Byte)attribute) + 1)) {
                    if ((((System.Byte)attribute) < 8 ? (System.Byte)Value & 1 << (System.Byte)attribute : 0) != 0) attributeValues += Units.ADODB.XactAttributeValues[(System.Int32)((System.Byte)attribute)];
                }
            }
            ConnectionObject.Attributes = (System.Int32)attributeValues;
        }

        internal void SetCommandTimeout([System.Runtime.InteropServices.In] System.Int32 Value) {
            ConnectionObject.CommandTimeout = Value;
        }

        /// <summary>
        /// Nothing happens when __n5c13c701d68c16d38d30a747 returns 0 for the current and new
        /// strings. Otherwise CheckInactive closes the connection only at design time, and both the
        /// object and FConnectionString receive the value, so GetConnectionString agrees in either
        /// branch.
        /// </summary>
        internal void SetConnectionString([System.Runtime.InteropServices.In] System.String Value) {
            if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(ConnectionString, Value) != 0) {
                CheckInactive();
                ConnectionObject.ConnectionString = Value;
                FConnectionString = Value;
            }
        }

        /// <summary>
        /// SetMode and SetProvider follow the same pattern: an unchanged value makes no call, and a
        /// change closes an open connection only at design time before writing the object.
        /// </summary>
        internal void SetConnectionTimeout([System.Runtime.InteropServices.In] System.Int32 Value) {
            if (ConnectionTimeout != Value) {
                CheckInactive();
                ConnectionObject.ConnectionTimeout = Value;
            }
        }

        internal void SetCursorLocation([System.Runtime.InteropServices.In] TCursorLocation Value) {
            // Indexes CursorLocationValues by the enum ordinal, so Value must lie within that
            // table's range.
            ConnectionObject.CursorLocation = Units.ADODB.CursorLocationValues[(System.Int32)((System.Byte)Value)];
        }

        /// <summary>
        /// On a change the field is always updated, and the object only while connected; when
        /// disconnected, DoConnect applies the field later.
        /// </summary>
        internal void SetDefaultDatabase([System.Runtime.InteropServices.In] System.String Value) {
            if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(get_DefaultDatabase(), Value) != 0) {
                FDefaultDatabase = Value;
                if (GetConnected()) ConnectionObject.DefaultDatabase = Value;
            }
        }

        /// <summary>
        /// Writes the object first and then the cache, so the next GetIsolationLevel finds them in
        /// agreement and returns Value.
        /// </summary>
        internal void SetIsolationLevel([System.Runtime.InteropServices.In] TIsolationLevel Value) {
            ConnectionObject.IsolationLevel = Units.ADODB.IsolationLevelValues[(System.Int32)((System.Byte)Value)];
            FIsolationLevel = Value;
        }

        internal void SetMode([System.Runtime.InteropServices.In] TConnectMode Value) {
            if (Mode != Value) {
                CheckInactive();
                ConnectionObject.Mode = Units.ADODB.ConnectModeValues[(System.Int32)((System.Byte)Value)];
            }
        }

        internal void SetProvider([System.Runtime.InteropServices.In] System.String Value) {
            if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(get_Provider(), Value) != 0) {
                CheckInactive();
                ConnectionObject.Provider = Value;
            }
        }

        /// <summary>
        /// Compares against the field, not the object; the new option takes effect only on the next
        /// DoConnect.
        /// </summary>
        internal void SetConnectOptions([System.Runtime.InteropServices.In] TConnectOption Value) {
            if (ConnectOptions != Value) {
                CheckInactive();
                FConnectOptions = Value;
            }
        }

        internal System.Boolean GetInTransaction() {
            return FTransactionLevel > 0;
        }

        /// <summary>
        /// A null Value is ignored after CheckInactive. Unadvise must run before the swap because
        /// ConnectionPoint() reads ConnectionObject, so it detaches from the old object. Advise
        /// then attaches to the new object and stores its new cookie in FConnEventsID.
        /// </summary>
        internal void SetConnectionObject([System.Runtime.InteropServices.In] Borland.Vcl._Connection Value) {
            CheckInactive();
            if ((System.Object)Value != null) {
                ConnectionPoint().Unadvise(FConnEventsID);
                FConnectionObject = Value;
                ConnectionPoint().Advise(this, out FConnEventsID);
            }
        }

        /// <summary>
        /// Turning the flag off on a connected, idle component can close the connection at once
        /// through CheckDisconnect.
        /// </summary>
        internal void SetKeepConnection([System.Runtime.InteropServices.In] System.Boolean Value) {
            if (FKeepConnection != Value) {
                FKeepConnection = Value;
                CheckDisconnect();
            }
        }

        /// <summary>
        /// Casts the current connection object to IConnectionPointContainer and looks up the
        /// connection point for the GUID shown. The constructor, SetConnectionObject and Destroy
        /// use the result for Advise and Unadvise, so it always refers to whichever object
        /// ConnectionObject holds at that moment.
        /// </summary>
        protected internal Borland.Vcl.IConnectionPoint ConnectionPoint() {
            Borland.Vcl.IConnectionPoint result;
            System.Guid eventsId = new System.Guid("{00000400-0000-0010-8000-00AA006D2EA4}");
            Borland.Vcl.IConnectionPointContainer container = (Borland.Vcl.IConnectionPointContainer)(object)ConnectionObject;
            container.FindConnectionPoint(eventsId, out result);
            return result;
        }

        /// <summary>
        /// Each event sink below follows one pattern. The OLE status is mapped to a TEventStatus
        /// ordinal through EventStatusValues and passed by ref to the assigned handler, then mapped
        /// back so the handler can change it; with no handler, adStatus is left as received.
        /// </summary>
        protected internal void InfoMessage([System.Runtime.InteropServices.In] Borland.Vcl.Error pError, [Borland.Vcl.TOleEnum] ref System.UInt32 adStatus, [System.Runtime.InteropServices.In] Borland.Vcl._Connection pConnection) {
            if (FOnInfoMessage != null) {
                TEventStatus status = (TEventStatus)((System.Byte)Units.ADODB.OleEnumToOrd(Units.ADODB.EventStatusValues, adStatus));
                FOnInfoMessage(this, pError, ref status);
                adStatus = Units.ADODB.EventStatusValues[(System.Int32)((System.Byte)status)];
            }
        }

        /// <summary>
        /// TransactionLevel is handed to the handler unchanged; FTransactionLevel is set by
        /// BeginTrans from its return value, not here.
        /// </summary>
        protected internal void BeginTransComplete(System.Int32 TransactionLevel, [System.Runtime.InteropServices.In] Borland.Vcl.Error pError, [Borland.Vcl.TOleEnum] ref System.UInt32 adStatus, [System.Runtime.InteropServices.In] Borland.Vcl._Connection pConnection) {
            if (FOnBeginTransComplete != null) {
                TEventStatus status = (TEventStatus)((System.Byte)Units.ADODB.OleEnumToOrd(Units.ADODB.EventStatusValues, adStatus));
                FOnBeginTransComplete(this, TransactionLevel, pError, ref status);
                adStatus = Units.ADODB.EventStatusValues[(System.Int32)((System.Byte)status)];
            }
        }

        protected internal void CommitTransComplete([System.Runtime.InteropServices.In] Borland.Vcl.Error pError, [Borland.Vcl.TOleEnum] ref System.UInt32 adStatus, [System.Runtime.InteropServices.In] Borland.Vcl._Connection pConnection) {
            if (FOnCommitTransComplete != null) {
                TEventStatus status = (TEventStatus)((System.Byte)Units.ADODB.OleEnumToOrd(Units.ADODB.EventStatusValues, adStatus));
                FOnCommitTransComplete(this, pError, ref status);
                adStatus = Units.ADODB.EventStatusValues[(System.Int32)((System.Byte)status)];
            }
        }

        protected internal void RollbackTransComplete([System.Runtime.InteropServices.In] Borland.Vcl.Error pError, [Borland.Vcl.TOleEnum] ref System.UInt32 adStatus, [System.Runtime.InteropServices.In] Borland.Vcl._Connection pConnection) {
            if (FOnRollbackTransComplete != null) {
                TEventStatus status = (TEventStatus)((System.Byte)Units.ADODB.OleEnumToOrd(Units.ADODB.EventStatusValues, adStatus));
                FOnRollbackTransComplete(this, pError, ref status);
                adStatus = Units.ADODB.EventStatusValues[(System.Int32)((System.Byte)status)];
            }
        }

        /// <summary>
        /// Splits the OLE arguments into component enums before calling the handler. CursorType and
        /// LockType go through their tables, and Options is split into a command type
        /// (GetCommandType) and execute options (OrdToExecuteOptions).
        /// </summary>
        protected internal void WillExecute(ref System.String Source, [Borland.Vcl.TOleEnum] ref System.UInt32 CursorType, [Borland.Vcl.TOleEnum] ref System.UInt32 LockType, ref System.Int32 Options, [Borland.Vcl.TOleEnum] ref System.UInt32 adStatus, [System.Runtime.InteropServices.In] Borland.Vcl._Command pCommand, [System.Runtime.InteropServices.In] Borland.Vcl._Recordset pRecordset, [System.Runtime.InteropServices.In] Borland.Vcl._Connection pConnection) {
            if (FOnWillExecute != null) {
                TCursorType cursorTypeValue = (TCursorType)((System.Byte)Units.ADODB.OleEnumToOrd(Units.ADODB.CursorTypeValues, CursorType));
                TADOLockType lockTypeValue = (TADOLockType)((System.Byte)Units.ADODB.OleEnumToOrd(Units.ADODB.LockTypeValues, LockType));
                TCommandType commandTypeValue = GetCommandType(ref Options);
                TExecuteOptions executeOptions = Units.ADODB.OrdToExecuteOptions(Options);
                TEventStatus status = (TEventStatus)((System.Byte)Units.ADODB.OleEnumToOrd(Units.ADODB.EventStatusValues, adStatus));
                FOnWillExecute(this, ref Source, ref cursorTypeValue, ref lockTypeValue, ref commandTypeValue, ref executeOptions, ref status, pCommand, pRecordset);
                // After the handler, every value is mapped back. Options is rebuilt as the
                // CommandTypeValues entry plus ExecuteOptionsToOrd, so changes to either part
                // reach the object.
                CursorType = Units.ADODB.CursorTypeValues[(System.Int32)((System.Byte)cursorTypeValue)];
                LockType = Units.ADODB.LockTypeValues[(System.Int32)((System.Byte)lockTypeValue)];
                Options = (System.Int32)Units.ADODB.CommandTypeValues[(System.Int32)((System.Byte)commandTypeValue)] + Units.ADODB.ExecuteOptionsToOrd(executeOptions);
                adStatus = Units.ADODB.EventStatusValues[(System.Int32)((System.Byte)status)];
            }
        }

        protected internal void ExecuteComplete(System.Int32 RecordsAffected, [System.Runtime.InteropServices.In] Borland.Vcl.Error pError, [Borland.Vcl.TOleEnum] ref System.UInt32 adStatus, [System.Runtime.InteropServices.In] Borland.Vcl._Command pCommand, [System.Runtime.InteropServices.In] Borland.Vcl._Recordset pRecordset, [System.Runtime.InteropServices.In] Borland.Vcl._Connection pConnection) {
            if (FOnExecuteComplete != null) {
                TEventStatus status = (TEventStatus)((System.Byte)Units.ADODB.OleEnumToOrd(Units.ADODB.EventStatusValues, adStatus));
                FOnExecuteComplete(this, RecordsAffected, pError, ref status, pCommand, pRecordset);
                adStatus = Units.ADODB.EventStatusValues[(System.Int32)((System.Byte)status)];
            }
            // Runs whether or not a handler is assigned, so datasets with eoAsyncExecute are still
            // completed without one.
            CheckRecordset(this, pError, pRecordset);
        }

        /// <summary>
        /// Lets the handler rewrite the connection string, user ID, password, option and status
        /// before the login steps below run on the possibly changed values.
        /// </summary>
        protected internal void WillConnect(ref System.String ConnectionString, ref System.String UserID, ref System.String Password, ref System.Int32 Options, [Borland.Vcl.TOleEnum] ref System.UInt32 adStatus, [System.Runtime.InteropServices.In] Borland.Vcl._Connection pConnection) {
            System.String loginName;
            System.String loginPassword = null;
            if (FOnWillConnect != null) {
                TEventStatus status = (TEventStatus)((System.Byte)Units.ADODB.OleEnumToOrd(Units.ADODB.EventStatusValues, adStatus));
                // Options arrives as a plain int and is looked up as one OLE value in
                // ConnectOptionValues; the handler's choice is written back through the same
                // table.
                TConnectOption connectOption = (TConnectOption)((System.Byte)Units.ADODB.OleEnumToOrd(Units.ADODB.ConnectOptionValues, (System.UInt32)Options));
                FOnWillConnect(this, ref ConnectionString, ref UserID, ref Password, ref connectOption, ref status);
                adStatus = Units.ADODB.EventStatusValues[(System.Int32)((System.Byte)status)];
                Options = (System.Int32)Units.ADODB.ConnectOptionValues[(System.Int32)((System.Byte)connectOption)];
            }
            // When LoginPrompt is set, the offered user name comes from GetConnectionUserName on
            // the connection string, and the password starts as null. If LoginDialogExProc is
            // assigned and returns true, its name and password replace UserID and Password; if it
            // returns false, adStatus is set to 4; if it is unassigned, nothing changes.
            if (LoginPrompt) {
                if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(UserID, "") == 0) loginName = UserID;
                loginName = GetConnectionUserName(ConnectionString);
                if (Borland.Vcl.Units.Db.LoginDialogExProc != null) {
                    if (Borland.Vcl.Units.Db.LoginDialogExProc(Name, ref loginName, ref loginPassword, false)) {
                        UserID = loginName;
                        Password = loginPassword;
                    } else adStatus = 4;
                }
            }
            // OnLogin runs whether or not LoginPrompt is set, and receives the final UserID and
            // Password.
            if (OnLogin != null) OnLogin(this, UserID, Password);
        }

        protected internal void ConnectComplete([System.Runtime.InteropServices.In] Borland.Vcl.Error pError, [Borland.Vcl.TOleEnum] ref System.UInt32 adStatus, [System.Runtime.InteropServices.In] Borland.Vcl._Connection pConnection) {
            if (FOnConnectComplete != null) {
                TEventStatus status = (TEventStatus)((System.Byte)Units.ADODB.OleEnumToOrd(Units.ADODB.EventStatusValues, adStatus));
                FOnConnectComplete(this, pError, ref status);
                adStatus = Units.ADODB.EventStatusValues[(System.Int32)((System.Byte)status)];
            }
        }

        /// <summary>
        /// After the handler, each registered dataset whose RecordsetState contains stClosed is
        /// closed through its own Close method.
        /// </summary>
        protected internal void Disconnect([Borland.Vcl.TOleEnum] ref System.UInt32 adStatus, [System.Runtime.InteropServices.In] Borland.Vcl._Connection pConnection) {
            TCustomADODataSet dataSet;
            System.Int32 index;
            System.Int32 lastIndex;
            if (FOnDisconnect != null) {
                TEventStatus status = (TEventStatus)((System.Byte)Units.ADODB.OleEnumToOrd(Units.ADODB.EventStatusValues, adStatus));
                FOnDisconnect(this, ref status);
                adStatus = Units.ADODB.EventStatusValues[(System.Int32)((System.Byte)status)];
            }
            lastIndex = base.DataSetCount - 1;
            for (index = 0; index <= lastIndex; index++) {
                dataSet = get_DataSets(index);
                if ((dataSet.RecordsetState & TObjectStates.stClosed) != 0) dataSet.Close();
            }
        }

        /// <summary>
        /// Used before Execute and the schema and name queries. It opens through the base class
        /// when not connected, then waits until State is no longer 2 before returning.
        /// </summary>
        protected internal void CheckActive() {
            if (!GetConnected()) {
                base.Open();
                WaitForConnectComplete();
            }
        }

        /// <summary>
        /// Closes only when the component is connected, KeepConnection is false, no transaction is
        /// open and the component is not loading. Any registered dataset with a nonzero State keeps
        /// the connection open by returning early.
        /// </summary>
        protected internal virtual void CheckDisconnect() {
            System.Int32 index;
            System.Int32 lastIndex;
            if (GetConnected() && !KeepConnection && !InTransaction && (Borland.Vcl.TComponentHelper.get_ComponentState(this) & Borland.Vcl.TComponentState.csLoading) == 0) {
                lastIndex = base.DataSetCount - 1;
                for (index = 0; index <= lastIndex; index++) {
                    if (get_DataSets(index).State != 0) return;
                }
                base.Close();
            }
        }

        /// <summary>
        /// At run time this does nothing, so setters that call it write to an open connection
        /// object directly; only in the designer is an open connection closed first.
        /// </summary>
        protected internal void CheckInactive() {
            if (GetConnected() && (Borland.Vcl.TComponentHelper.get_ComponentState(this) & Borland.Vcl.TComponentState.csDesigning) != 0) base.Close();
        }

        /// <summary>
        /// Opens with the object's own ConnectionString, the FUserID and FPassword fields (set only
        /// during Open(UserID, Password)) and the option mapped through ConnectOptionValues. The
        /// default database is applied afterwards when __n5c13c701d68c16d38d30a747 of
        /// FDefaultDatabase and "" returns nonzero.
        /// </summary>
        protected internal override void DoConnect() {
            ConnectionObject.Open(ConnectionObject.ConnectionString, FUserID, FPassword, (System.Int32)Units.ADODB.ConnectOptionValues[(System.Int32)((System.Byte)FConnectOptions)]);
            if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(FDefaultDatabase, "") != 0) ConnectionObject.DefaultDatabase = FDefaultDatabase;
        }

        /// <summary>
        /// Rolls back open transactions one level at a time until FTransactionLevel reaches 0, then
        /// closes the object; a null object skips both steps.
        /// </summary>
        protected internal override void DoDisconnect() {
            if ((System.Object)ConnectionObject != null) {
                while (InTransaction) RollbackTrans();
                ConnectionObject.Close();
            }
        }

        /// <summary>
        /// Waits first so that a State of 2 has moved on before bit 1 of State is tested; a null
        /// object counts as disconnected.
        /// </summary>
        protected internal override System.Boolean GetConnected() {
            System.Boolean result;
            WaitForConnectComplete();
            if ((System.Object)ConnectionObject == null || (1 & ConnectionObject.State) == 0) result = false;
             else result = true;
            return result;
        }

        protected internal Borland.Vcl.Errors GetErrors() {
            return ConnectionObject.Errors;
        }

        /// <summary>
        /// An exception from base loading is unwrapped from RuntimeWrappedException when needed and
        /// kept in __n27183e02080b4dd4d85181a9 for the duration of ApplicationHandleException, then
        /// cleared. Loading therefore does not throw to its caller.
        /// </summary>
        protected internal override void Loaded() {
            try {
                base.Loaded();
            } catch (System.Exception ex) {
                System.Object error = ex is System.Runtime.CompilerServices.RuntimeWrappedException ? ((System.Runtime.CompilerServices.RuntimeWrappedException)ex).WrappedException : ex;
                Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = error;
                Units.ADODB.ApplicationHandleException(this);
                Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
            }
        }

        /// <summary>
        /// Every client reaches the base registration. Only a TADOCommand whose owner is not a
        /// TCustomADODataSet is also added to FCommands, and UnRegisterClient applies the same test
        /// so the list and the registrations stay matched.
        /// </summary>
        protected internal override void RegisterClient(System.Object Client, Borland.Vcl.TConnectChangeEvent Event = null) {
            base.RegisterClient(Client, Event);
            if (Client is TADOCommand && !(Borland.Vcl.TComponentHelper.get_Owner((Client) as TADOCommand) is TCustomADODataSet)) FCommands.Add(Client);
        }

        protected internal override void UnRegisterClient(System.Object Client) {
            base.UnRegisterClient(Client);
            if (Client is TADOCommand && !(Borland.Vcl.TComponentHelper.get_Owner((Client) as TADOCommand) is TCustomADODataSet)) FCommands.Remove(Client);
        }

        /// <summary>
        /// Pumps application messages for as long as the object's State equals 2. Other handlers
        /// can run during this loop, and it does not return until State changes.
        /// </summary>
        protected internal virtual void WaitForConnectComplete() {
            if ((System.Object)ConnectionObject != null) while (ConnectionObject.State == 2) Borland.Vcl.Units.Db.DBApplication.ProcessMessages();
        }

        /// <summary>
        /// Creates the connection object and advises this instance before the other settings,
        /// because the CursorLocation setter below writes through to that object.
        /// </summary>
        public TADOConnection(System.ComponentModel.Component AOwner) : base(AOwner) {
            FConnectionObject = (Borland.Vcl._Connection)Units.ADODB.CreateADOObject(new System.Guid("{00000514-0000-0010-8000-00AA006D2EA4}"));
            ConnectionPoint().Advise(this, out FConnEventsID);
            FCommands = new Borland.Vcl.TList();
            LoginPrompt = true;
            // Only the cache is set here; GetIsolationLevel replaces it if the object reports a
            // different level.
            FIsolationLevel = TIsolationLevel.ilCursorStability;
            CursorLocation = TCursorLocation.clUseClient;
            FKeepConnection = true;
        }

        /// <summary>
        /// Disposed_ makes a second call do nothing. Close and ClearRefs still need FCommands and
        /// the object, so the list is freed after them, and Unadvise must run before
        /// FConnectionObject is cleared because ConnectionPoint() reads it.
        /// </summary>
        public override void Destroy() {
            if (!Disposed_) {
                Destroying();
                base.Close();
                ClearRefs();
                // FreeAndNil takes an object by ref, so the list passes through a local, and the
                // result (null) is written back to FCommands.
                System.Object commands = FCommands;
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref commands);
                FCommands = commands as Borland.Vcl.TList;
                // A cookie of 0 means no advise is recorded, so Unadvise is skipped; the cookie is
                // reset to 0 either way.
                if (FConnEventsID > 0) ConnectionPoint().Unadvise(FConnEventsID);
                FConnEventsID = 0;
                FConnectionObject = (Borland.Vcl._Connection)null;
                base.Destroy();
                Disposed_ = true;
            }
        }

        /// <summary>
        /// FTransactionLevel takes the nesting level returned by the object rather than being
        /// incremented.
        /// </summary>
        public System.Int32 BeginTrans() {
            System.Int32 result = ConnectionObject.BeginTrans();
            FTransactionLevel = result;
            return result;
        }

        public void Cancel() {
            ConnectionObject.Cancel();
        }

        /// <summary>
        /// The level drops by one but never below 0. CheckDisconnect may then close the connection
        /// when KeepConnection is false and no dataset is active; RollbackTrans follows the same
        /// steps.
        /// </summary>
        public void CommitTrans() {
            ConnectionObject.CommitTrans();
            if (FTransactionLevel > 0) FTransactionLevel--;
            CheckDisconnect();
        }

        /// <summary>
        /// Opens the connection if needed. The options passed are 1 plus ExecuteOptionsToOrd of
        /// ExecuteOptions, and the records-affected value is converted with Convert.ToInt32, which
        /// gives 0 for a null object.
        /// </summary>
        public void Execute([System.Runtime.InteropServices.In] System.String CommandText, ref System.Int32 RecordsAffected, [System.Runtime.InteropServices.In] TExecuteOptions ExecuteOptions = TExecuteOptions.eoExecuteNoRecords) {
            CheckActive();
            System.Object affected = default(System.Object);
            ConnectionObject.Execute(CommandText, ref affected, 1 + Units.ADODB.ExecuteOptionsToOrd(ExecuteOptions));
            RecordsAffected = System.Convert.ToInt32(affected);
        }

        /// <summary>
        /// The options passed are the CommandTypeValues entry for CommandType plus the execute
        /// options ordinal. The records-affected count is discarded and the object's recordset is
        /// returned.
        /// </summary>
        public Borland.Vcl._Recordset Execute([System.Runtime.InteropServices.In] System.String CommandText, [System.Runtime.InteropServices.In] TCommandType CommandType = TCommandType.cmdText, [System.Runtime.InteropServices.In] TExecuteOptions ExecuteOptions = 0) {
            CheckActive();
            Borland.Vcl._Recordset result;
            System.Object affected = default(System.Object);
            result = ConnectionObject.Execute(CommandText, ref affected, (System.Int32)Units.ADODB.CommandTypeValues[(System.Int32)((System.Byte)CommandType)] + Units.ADODB.ExecuteOptionsToOrd(ExecuteOptions));
            return result;
        }

        /// <summary>
        /// Appends to List without clearing it, unlike GetFieldNames and GetTableNames. It reads
        /// PROCEDURE_NAME from a temporary ownerless dataset that is freed whether or not reading
        /// succeeds.
        /// </summary>
        public void GetProcedureNames(Borland.Vcl.TStrings List) {
            TADODataSet dataSet;
            CheckActive();
            dataSet = new TADODataSet(null);
            try {
                OpenSchema(TSchemaInfo.siProcedures, Units.ADODB.EmptyParam, Units.ADODB.EmptyParam, dataSet);
                Borland.Vcl.TField nameField = dataSet.FieldByName("PROCEDURE_NAME");
                while (!dataSet.Eof) {
                    List.Add(nameField.AsString);
                    dataSet.Next();
                }
            } finally {
                dataSet.Free();
            }
        }

        /// <summary>
        /// Queries the schema directly on the object with schema value 4 and the restrictions Null,
        /// Null, TableName. List's contents are replaced by each COLUMN_NAME value converted
        /// through OleVarToStr, and BeginUpdate and EndUpdate stay paired even if reading fails.
        /// </summary>
        public void GetFieldNames([System.Runtime.InteropServices.In] System.String TableName, Borland.Vcl.TStrings List) {
            System.Object[] restrictions;
            CheckActive();
            Borland.Vcl._Recordset recordset;
            Borland.Vcl._Connection connection = ConnectionObject;
            System.Int32 schemaColumns = 4;
            restrictions = new System.Object[3];
            restrictions[0] = Borland.Vcl.Units.Variants.Null();
            restrictions[1] = Borland.Vcl.Units.Variants.Null();
            restrictions[2] = TableName;
            recordset = connection.OpenSchema((System.UInt32)schemaColumns, (System.Object)Borland.Vcl.Units.Variants.VarArrayOf(restrictions), Units.ADODB.EmptyParam);
            List.BeginUpdate();
            try {
                List.Clear();
                while (recordset.EOF == false) {
                    List.Add(Units.ADODB.OleVarToStr(recordset.Fields["COLUMN_NAME"].Value));
                    recordset.MoveNext();
                }
            } finally {
                List.EndUpdate();
            }
        }

        public void GetTableNames(Borland.Vcl.TStrings List, [System.Runtime.InteropServices.In] System.Boolean SystemTables = false) {
            TADODataSet dataSet;
            CheckActive();
            dataSet = new TADODataSet(null);
            try {
                OpenSchema(TSchemaInfo.siTables, Units.ADODB.EmptyParam, Units.ADODB.EmptyParam, dataSet);
                Borland.Vcl.TField typeField = dataSet.FieldByName("TABLE_TYPE");
                Borland.Vcl.TField nameField = dataSet.FieldByName("TABLE_NAME");
                List.BeginUpdate();
                try {
                    List.Clear();
                    while (!dataSet.Eof) {
                        System.String tableType = typeField.AsString;
                        // A row is kept when __n5c13c701d68c16d38d30a747 returns 0 for its
                        // TABLE_TYPE with "TABLE" or "VIEW", or with "SYSTEM TABLE" only when
                        // SystemTables is true. Only TABLE_NAME values are added, to a list
                        // cleared beforehand.
                        if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(tableType, "TABLE") == 0 || Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(tableType, "VIEW") == 0 || SystemTables && Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(tableType, "SYSTEM TABLE") == 0) List.Add(nameField.AsString);
                        dataSet.Next();
                    }
                } finally {
                    List.EndUpdate();
                }
            } finally {
                dataSet.Free();
            }
        }

        /// <summary>
        /// The credentials live in FUserID and FPassword only for the SetConnected call, which
        /// reaches DoConnect. The finally block resets them to "" even when connecting throws.
        /// </summary>
        public void Open([System.Runtime.InteropServices.In] System.String UserID, [System.Runtime.InteropServices.In] System.String Password) {
            FUserID = UserID;
            FPassword = Password;
            try {
                SetConnected(true);
            } finally {
                FUserID = "";
                FPassword = "";
            }
        }

        public void OpenSchema([System.Runtime.InteropServices.In] TSchemaInfo Schema, [System.Runtime.InteropServices.In] System.Object Restrictions, [System.Runtime.InteropServices.In] System.Object SchemaID, TADODataSet DataSet) {
            System.UInt32 schemaValue;
            CheckActive();
            // siProviderSpecific is sent as 4294967295, all bits set (the uint form of -1). Any
            // other schema is sent as its own ordinal, so TSchemaInfo's order must match the
            // object's schema numbering. The resulting recordset is handed to DataSet.Recordset.
            if (Schema == TSchemaInfo.siProviderSpecific) schemaValue = 4294967295;
             else schemaValue = (System.Byte)Schema;
            DataSet.Recordset = ConnectionObject.OpenSchema(schemaValue, Restrictions, SchemaID);
        }

        public void RollbackTrans() {
            ConnectionObject.RollbackTrans();
            if (FTransactionLevel > 0) FTransactionLevel--;
            CheckDisconnect();
        }

        /// <summary>
        /// The setter goes through SetConnectionObject, which ignores null and moves the event
        /// advise to the new object.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public Borland.Vcl._Connection ConnectionObject {
            get {
                return FConnectionObject;
            }
            [param: System.Runtime.InteropServices.In]
            set {
                SetConnectionObject(value);
            }
        }

        [System.ComponentModel.Browsable(false)]
        public System.Int32 CommandCount {
            get {
                return GetCommandCount();
            }
        }

        /// <summary>
        /// Indexes FCommands only, so commands owned by a TCustomADODataSet are not reachable here.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("Commands")]
        [System.ComponentModel.Browsable(false)]
        public TADOCommand this[System.Int32 Index] {
            get {
                return GetCommand(Index);
            }
        }

        /// <summary>
        /// Casts whatever the base list holds at Index to TCustomADODataSet; an item of any other
        /// type raises an invalid cast.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        public TCustomADODataSet get_DataSets(System.Int32 Index) {
            return GetADODataSet(Index);
        }

        [System.ComponentModel.Browsable(false)]
        public Borland.Vcl.Errors Errors {
            get {
                return GetErrors();
            }
        }

        [System.ComponentModel.Browsable(false)]
        public System.Boolean InTransaction {
            get {
                return GetInTransaction();
            }
        }

        [System.ComponentModel.Browsable(false)]
        public Borland.Vcl.Properties Properties {
            get {
                return GetProperties();
            }
        }

        [System.ComponentModel.Browsable(false)]
        public TObjectStates State {
            get {
                return GetState();
            }
        }

        [System.ComponentModel.Browsable(false)]
        public System.String Version {
            get {
                return GetVersion();
            }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue((short)0)]
        public TXactAttributes Attributes {
            get {
                return GetAttributes();
            }
            [param: System.Runtime.InteropServices.In]
            set {
                SetAttributes(value);
            }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue(30)]
        public System.Int32 CommandTimeout {
            get {
                return GetCommandTimeout();
            }
            [param: System.Runtime.InteropServices.In]
            set {
                SetCommandTimeout(value);
            }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue((short)0)]
        public new System.Boolean Connected {
            get {
                return base.Connected;
            }
            set {
                base.Connected = value;
            }
        }

        [System.ComponentModel.Browsable(true)]
        public System.String ConnectionString {
            get {
                return GetConnectionString();
            }
            [param: System.Runtime.InteropServices.In]
            set {
                SetConnectionString(value);
            }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue(15)]
        public System.Int32 ConnectionTimeout {
            get {
                return GetConnectionTimeout();
            }
            [param: System.Runtime.InteropServices.In]
            set {
                SetConnectionTimeout(value);
            }
        }

        /// <summary>
        /// Reads the field, so it reports the option that the next DoConnect will use, not a value
        /// read from the object.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue((short)0)]
        public TConnectOption ConnectOptions {
            get {
                return FConnectOptions;
            }
            [param: System.Runtime.InteropServices.In]
            set {
                SetConnectOptions(value);
            }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue((short)1)]
        public TCursorLocation CursorLocation {
            get {
                return GetCursorLocation();
            }
            [param: System.Runtime.InteropServices.In]
            set {
                SetCursorLocation(value);
            }
        }

        /// <summary>
        /// Reads the object while connected and FDefaultDatabase otherwise, swallowing errors from
        /// the object read as GetDefaultDatabase does.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        public System.String get_DefaultDatabase() {
            return GetDefaultDatabase();
        }

        [System.Runtime.CompilerServices.SpecialName]
        public void set_DefaultDatabase([System.Runtime.InteropServices.In] System.String Value) {
            SetDefaultDatabase(Value);
        }

        public System.Boolean stored_DefaultDatabase() {
            return IsDefaultDatabaseStored();
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue((short)4)]
        public TIsolationLevel IsolationLevel {
            get {
                return GetIsolationLevel();
            }
            [param: System.Runtime.InteropServices.In]
            set {
                SetIsolationLevel(value);
            }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue((short)-1)]
        public System.Boolean KeepConnection {
            get {
                return FKeepConnection;
            }
            [param: System.Runtime.InteropServices.In]
            set {
                SetKeepConnection(value);
            }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue((short)-1)]
        public new System.Boolean LoginPrompt {
            get {
                return base.LoginPrompt;
            }
            set {
                base.LoginPrompt = value;
            }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue((short)0)]
        public TConnectMode Mode {
            get {
                return GetMode();
            }
            [param: System.Runtime.InteropServices.In]
            set {
                SetMode(value);
            }
        }

        [System.Runtime.CompilerServices.SpecialName]
        public System.String get_Provider() {
            return GetProvider();
        }

        [System.Runtime.CompilerServices.SpecialName]
        public void set_Provider([System.Runtime.InteropServices.In] System.String Value) {
            SetProvider(Value);
        }

        public System.Boolean stored_Provider() {
            return IsProviderStored();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new Borland.Vcl.TNotifyEvent get_AfterConnect() {
            return base.AfterConnect;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_AfterConnect(Borland.Vcl.TNotifyEvent Value) {
            base.AfterConnect = Value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new Borland.Vcl.TNotifyEvent get_BeforeConnect() {
            return base.BeforeConnect;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_BeforeConnect(Borland.Vcl.TNotifyEvent Value) {
            base.BeforeConnect = Value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new Borland.Vcl.TNotifyEvent get_AfterDisconnect() {
            return base.AfterDisconnect;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_AfterDisconnect(Borland.Vcl.TNotifyEvent Value) {
            base.AfterDisconnect = Value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new Borland.Vcl.TNotifyEvent get_BeforeDisconnect() {
            return base.BeforeDisconnect;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_BeforeDisconnect(Borland.Vcl.TNotifyEvent Value) {
            base.BeforeDisconnect = Value;
        }

        /// <summary>
        /// These accessors are Synchronized, so they lock on this instance while the handler field
        /// is read or written.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public TDisconnectEvent get_OnDisconnect() {
            return FOnDisconnect;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnDisconnect(TDisconnectEvent Value) {
            FOnDisconnect = Value;
        }

        /// <summary>
        /// Each event holds a single handler: add replaces any earlier handler, and remove clears
        /// it only when the given delegate equals the current one. The same rule holds for every
        /// event that follows.
        /// </summary>
        public event TDisconnectEvent OnDisconnect {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                set_OnDisconnect(value);
            }
            remove {
                if (get_OnDisconnect() == value) set_OnDisconnect(null);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public TInfoMessageEvent get_OnInfoMessage() {
            return FOnInfoMessage;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnInfoMessage(TInfoMessageEvent Value) {
            FOnInfoMessage = Value;
        }

        public event TInfoMessageEvent OnInfoMessage {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                set_OnInfoMessage(value);
            }
            remove {
                if (get_OnInfoMessage() == value) set_OnInfoMessage(null);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public TBeginTransCompleteEvent get_OnBeginTransComplete() {
            return FOnBeginTransComplete;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnBeginTransComplete(TBeginTransCompleteEvent Value) {
            FOnBeginTransComplete = Value;
        }

        public event TBeginTransCompleteEvent OnBeginTransComplete {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                set_OnBeginTransComplete(value);
            }
            remove {
                if (get_OnBeginTransComplete() == value) set_OnBeginTransComplete(null);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public TConnectErrorEvent get_OnCommitTransComplete() {
            return FOnCommitTransComplete;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnCommitTransComplete(TConnectErrorEvent Value) {
            FOnCommitTransComplete = Value;
        }

        public event TConnectErrorEvent OnCommitTransComplete {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                set_OnCommitTransComplete(value);
            }
            remove {
                if (get_OnCommitTransComplete() == value) set_OnCommitTransComplete(null);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public TConnectErrorEvent get_OnRollbackTransComplete() {
            return FOnRollbackTransComplete;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnRollbackTransComplete(TConnectErrorEvent Value) {
            FOnRollbackTransComplete = Value;
        }

        public event TConnectErrorEvent OnRollbackTransComplete {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                set_OnRollbackTransComplete(value);
            }
            remove {
                if (get_OnRollbackTransComplete() == value) set_OnRollbackTransComplete(null);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public TConnectErrorEvent get_OnConnectComplete() {
            return FOnConnectComplete;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnConnectComplete(TConnectErrorEvent Value) {
            FOnConnectComplete = Value;
        }

        public event TConnectErrorEvent OnConnectComplete {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                set_OnConnectComplete(value);
            }
            remove {
                if (get_OnConnectComplete() == value) set_OnConnectComplete(null);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public TWillConnectEvent get_OnWillConnect() {
            return FOnWillConnect;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnWillConnect(TWillConnectEvent Value) {
            FOnWillConnect = Value;
        }

        public event TWillConnectEvent OnWillConnect {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                set_OnWillConnect(value);
            }
            remove {
                if (get_OnWillConnect() == value) set_OnWillConnect(null);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public TExecuteCompleteEvent get_OnExecuteComplete() {
            return FOnExecuteComplete;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnExecuteComplete(TExecuteCompleteEvent Value) {
            FOnExecuteComplete = Value;
        }

        public event TExecuteCompleteEvent OnExecuteComplete {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                set_OnExecuteComplete(value);
            }
            remove {
                if (get_OnExecuteComplete() == value) set_OnExecuteComplete(null);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public TWillExecuteEvent get_OnWillExecute() {
            return FOnWillExecute;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnWillExecute(TWillExecuteEvent Value) {
            FOnWillExecute = Value;
        }

        public event TWillExecuteEvent OnWillExecute {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                set_OnWillExecute(value);
            }
            remove {
                if (get_OnWillExecute() == value) set_OnWillExecute(null);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new Borland.Vcl.TLoginEvent get_OnLogin() {
            return base.OnLogin;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnLogin(Borland.Vcl.TLoginEvent Value) {
            base.OnLogin = Value;
        }

        /// <summary>
        /// Runs after every ExecuteComplete. It acts only when there is no error, the recordset is
        /// non-null and bit 1 is set in that recordset's State. It completes the first registered
        /// dataset that holds the same recordset with eoAsyncExecute set and visits no later
        /// matches; exceptions go to ApplicationHandleException instead of escaping the event sink.
        /// </summary>
        private static void CheckRecordset([System.Runtime.InteropServices.In] TADOConnection connection, Borland.Vcl.Error pError, Borland.Vcl._Recordset pRecordset) {
            try {
                if ((System.Object)pError == null && (System.Object)pRecordset != null && (pRecordset.State & 1) != 0) {
                    System.Int32 lastIndex = connection.DataSetCount - 1;
                    for (System.Int32 index = 0; index <= lastIndex; index++) {
                        TCustomADODataSet dataSet = connection.get_DataSets(index);
                        if ((System.Object)dataSet.Recordset == (System.Object)pRecordset && (dataSet.ExecuteOptions & TExecuteOptions.eoAsyncExecute) != 0) {
                            dataSet.OpenCursorComplete();
                            break;
                        }
                    }
                }
            } catch (System.Exception ex) {
                System.Object error = ex is System.Runtime.CompilerServices.RuntimeWrappedException ? ((System.Runtime.CompilerServices.RuntimeWrappedException)ex).WrappedException : ex;
                Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = error;
                Units.ADODB.ApplicationHandleException(connection);
                Borland.Delphi.Units.System.__n27183e02080b4dd4d85181a9 = null;
            }
        }

        /// <summary>
        /// Pos searches the upper-cased text, so "user id=" in any case matches, while the value
        /// keeps its original case. A missing match gives Pos 0, start 8 and the result "".
        /// Otherwise length is one less than the position of the first ";" in what
        /// __n96faef23f3f411bd0cf79c45 returns from start; with no ";", Pos gives 0, length becomes
        /// -1 and is replaced by 255. Example: a match at 1 gives start 9, and "bob;" after it
        /// gives length 3.
        /// </summary>
        private static System.String GetUserIdFromConnectionString(System.String connStr) {
            System.Int32 start = Borland.Delphi.Units.System.Pos("USER ID=", Borland.Vcl.Units.SysUtils.AnsiUpperCase(connStr)) + 8;
            System.Int32 length;
            System.String result;
            if (start > 8) {
                length = Borland.Delphi.Units.System.Pos(";", Borland.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(connStr, start, 255)) - 1;
                if (length < 0) length = 255;
                result = Borland.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(connStr, start, length);
            } else result = "";
            return result;
        }

        /// <summary>
        /// When CompareText, ignoring case, finds the first 10 characters (per
        /// __n96faef23f3f411bd0cf79c45) equal to "FILE NAME=", the text from position 11 is treated
        /// as a file name. Its stored string is loaded through a COM object created from the GUID,
        /// and the user ID is read from that string; if loading fails, null is returned. Any other
        /// string is searched directly.
        /// </summary>
        private static System.String GetConnectionUserName(System.String connStr) {
            System.String result = null;
            if (Borland.Vcl.Units.SysUtils.CompareText(Borland.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(connStr, 1, 10), "FILE NAME=") == 0) {
                Borland.Vcl.IDataInitialize dataInitialize = (Borland.Vcl.IDataInitialize)(object)Borland.Vcl.Units.ComObj.CreateComObject(new System.Guid("{2206CDB2-19C1-11D1-89E0-00C04FD7A829}"));
                System.String fileName = Borland.Delphi.Units.System.__n96faef23f3f411bd0cf79c45(connStr, 11, 260);
                System.IntPtr initString;
                if (Borland.Vcl.Units.ActiveX.Succeeded(dataInitialize.LoadStringFromStorage(fileName, out initString))) result = GetUserIdFromConnectionString(System.Runtime.InteropServices.Marshal.PtrToStringUni(initString));
            } else result = GetUserIdFromConnectionString(connStr);
            return result;
        }

        /// <summary>
        /// Returns the first command type, in ordinal order from cmdUnknown to cmdTableDirect,
        /// whose CommandTypeValues entry shares a bit with Options, or cmdText when none does.
        /// Options is only read, even though it is passed by ref.
        /// </summary>
        private static TCommandType GetCommandType([System.Runtime.InteropServices.In] ref System.Int32 Options) {
            for (TCommandType commandType = TCommandType.cmdUnknown; commandType <= TCommandType.cmdTableDirect; commandType = (TCommandType)(((System.Byte)commandType) + 1)) {
                if (((System.Int32)Units.ADODB.CommandTypeValues[(System.Int32)((System.Byte)commandType)] & Options) != 0) return commandType;
            }
            return TCommandType.cmdText;
        }
    }
}
