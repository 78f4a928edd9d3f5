/*
 * Manages one OLE DB connection to a Jet accounts database: opening and closing it, version and
 * metadata upkeep, the extended table description kept as a blob in the Miscellaneous table, and
 * helpers that run queries, commands and stored procedures. Every query helper reads the shared
 * FTransaction and FTransactionLevel, so work done between BeginTrans and the matching Commit or
 * RollbackTrans runs on the one open transaction. OpenDatabase runs a fixed sequence: it closes
 * any current connection, connects, reads metadata, either checks the configured description file
 * against the stored blob or loads the stored blob, converts, may store the file, then removes
 * extended columns and builds stored-procedure parameters. CloseDatabase writes metadata and saves
 * the highest used unique ids before it releases the connection. Static helpers format dates,
 * booleans and amounts as SQL literals.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;

using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

using AccountsDBCacheUnit;
using AccountsManagerInterfaceUnit;
using AccountsManagerStringsUnit;
using AMExtendedTableInfoUnit;
using HighestUsedUniqueIdsUnit;
using CYVEVIACrc32Unit;
using StoredProcedureCacheUnit;

using ADODB_TLB = DBClassLibrary.DBClass;

namespace AccountsDbUnit
{
  public partial class TAccountsDatabase : IDisposable
  {
    #region Nested classes
    internal partial class TWrongAccount
    {
      /// <summary>
      /// Static, so one list is shared by every TWrongAccount instead of one per instance.
      /// </summary>
      internal static Borland.Vcl.IInterfaceList FPeriodLists;
      internal IAccount FAccount;
      internal int FFinancialYearUniqueId;
      internal byte[] FMissingPeriodNumbers;
    }
    #endregion

    #region Implementation of IAccountsDatabase
    /// <summary>
    /// Passing an empty ADbPath reopens the path used last; CompactDatabase depends on this when it
    /// reopens with "".
    /// </summary>
    public void OpenDatabase(bool NewDataBase, [In] [DefaultParameterValue("")] string ADbPath)
    {
      // Closing first writes back the metadata and unique ids of any database already open, so a
      // second call never leaves the old connection behind.
      CloseDatabase();
      if (!string.IsNullOrEmpty(ADbPath))
        FDbPath = ADbPath;
      InitConnection();
      // For a new database only the connection is made; metadata, conversion and stored-procedure
      // parameters are left to the code that builds the schema.
      if (!NewDataBase)
        try
        {
          ReadMetaData();
          bool FilesAreEqual = false;
          string DataBaseVersion;
          string ExtendedDbXmlFileVersion;
          DataBaseVersion = GetDataBaseVersion();
          ExtendedDbXmlFileVersion = FExtendedTableList.DBVersion;
          // With a configured description file its CRC is compared with the stored blob; without
          // one, FExtendedTableList is loaded from the blob kept in the database.
          if (!string.IsNullOrEmpty(FExtendedDbDescriptionFile))
            ValidateExtendedDbDescriptionFile(FExtendedDbDescriptionFile, ref FilesAreEqual, ref ExtendedDbXmlFileVersion);
          else
            UseStoredExtendedDbDescriptionFile();
          ConvertDatabase();
          // The file is written into the database only when its CRC differed from the blob and the
          // OnConvertAccountsManagerDB handler exists and returns true; it receives the extended
          // version and the database version.
          if (!FilesAreEqual && GetAccountsManager().OnConvertAccountsManagerDB != null && GetAccountsManager().OnConvertAccountsManagerDB(GetAccountsManager(), ExtendedDbXmlFileVersion, DataBaseVersion))
            StoreExtendedDbDescriptionFile();
          DeleteExtendedColumns();
          CreateSPParams();
        }
        catch (Exception)
        {
          // Any failure during the open sequence closes the connection and rethrows, so the caller
          // never keeps a half-opened database.
          CloseDatabase();
          throw;
        }
    }

    /// <summary>
    /// Each release step checks for null, so calling this with nothing open only resets FMiscData
    /// and FCachedStoredProcName.
    /// </summary>
    public void CloseDatabase()
    {
      if (FMiscData != null)
        WriteMetaData();
      FMiscData = null;
      FCachedStoredProcName = "";
      if (FHighestUsedUniqueIds != null)
        FHighestUsedUniqueIds.Save(this); // Must be saved before we close the FOleDbConnection.
      // FreeAndNil takes a ref object, so the field goes through a temporary; after the call the
      // temporary is null and the field is set back to null.
      object TempObject3 = FHighestUsedUniqueIds;
      SysUtils.FreeAndNil(ref TempObject3);
      FHighestUsedUniqueIds = TempObject3 as THighestUsedUniqueIds;
      // Close connection
      if (FOleDbConnection != null)
      {
        // The stored-procedure cache is detached before the connection it points to is closed and
        // freed.
        FSPCache.Connection = null;
        FOleDbConnection.Close();
        object TempObject2 = FOleDbConnection;
        SysUtils.FreeAndNil(ref TempObject2);
        FOleDbConnection = TempObject2 as OleDbConnection;
      }
    }

    /// <summary>
    /// Reads every Miscellaneous row and keeps the last one read, so with several rows the last row
    /// wins; with no rows, or a value that is not a string, it returns null.
    /// </summary>
    public string GetDataBaseVersion()
    {
      OleDbDataReader dr = InitDataReader("SELECT UniqueId, DatabaseVersion FROM Miscellaneous;");
      string Result = null;
      try
      {
        while (dr.Read())
        {
          Result = dr["DatabaseVersion"] as string;
        }
      }
      finally
      {
        dr.Close();
        dr.Dispose();
      }
      return Result;
    }

    public void SetDataBaseVersion([In] string Value)
    {
      // There is no WHERE clause, so every row of Miscellaneous gets the new version.
      string Strn = "UPDATE Miscellaneous SET DatabaseVersion = ?;";
      object[] Params = new object[] {
        VariantHelper.op_Implicit(Value)};
      ExecuteNonQueryCommand(Strn, Params);
    }

    /// <summary>
    /// Copies the whole description file into the blob column of each Miscellaneous row, matched by
    /// UniqueId; when the file does not exist nothing is written.
    /// </summary>
    public void StoreExtendedDbDescriptionFile()
    {
      int I, NoOfBytesRead;
      TFileStream FileStream;
      OleDbDataReader dr;

      byte[] Data = null;
      if (SysUtils.FileExists(FExtendedDbDescriptionFile))
      {
        dr = InitDataReader("SELECT UniqueId, ExtendedDbDescriptionBlob FROM Miscellaneous;");
        try
        {
          while (dr.Read())
          {
            // The file is opened again for each row, with writes by others denied while it is
            // read.
            FileStream = new TFileStream(FExtendedDbDescriptionFile, (SysUtils.fmOpenRead | SysUtils.fmShareDenyWrite));
            try
            {
              // The buffer is sized to the file and filled one byte per Read call; for a 3-byte
              // file NoOfBytesRead becomes 2, then 3, and the loop runs for I = 0, 1, 2.
              Array.Resize(ref Data, (int)(FileStream.Size));
              NoOfBytesRead = (int)(FileStream.Size - 1);
              I = 0;
              // For an empty file NoOfBytesRead is -1, the loop is skipped and an empty array is
              // stored.
              if (NoOfBytesRead >= I)
              {
                NoOfBytesRead = NoOfBytesRead + 1;
                do
                {
                  FileStream.Read(ref Data[I], 1);
                  I = I + 1;
                } while (I != NoOfBytesRead);
              }
              string Cmd = "UPDATE Miscellaneous SET ExtendedDbDescriptionBlob = ? WHERE UniqueId = ?;";
              object[] Params = new object[] {
                VariantHelper.op_Implicit(Data),
                VariantHelper.op_Implicit((int)(dr["UniqueId"]))};
              // This command runs while dr is still open on the same connection.
              ExecuteNonQueryCommand(Cmd, Params);
            }
            finally
            {
              FileStream.Free();
            }
          }
        }
        finally
        {
          dr.Close();
          dr.Dispose();
        }
      }
    }

    public IXMLMiscDataType GetMetaData()
    {
      // Returns null after CloseDatabase, which clears FMiscData.
      return FMiscData;
    }

    public void ValidateExtendedDbDescriptionFile([In] string NewFilename, ref bool FilesAreEqual, ref string ExtendedDbXmlFileVersion)
    {
      // Computes the CRC of the stored blob and of the file; on a mismatch the reported version
      // comes from the stored blob, otherwise from FExtendedTableList.
      FilesAreEqual = false;
      OleDbDataReader dr = InitDataReader("SELECT UniqueId, ExtendedDbDescriptionBlob FROM Miscellaneous;");
      int Crc1 = 0;
      string InternalDbDescriptionFileContent = null;
      TAMExtendedTableList InternalTableList;
      byte[] InternalDBBlob = null;
      int Crc;
      int FieldNo;
      TMemoryStream DbBlobStream;
      try
      {
        while (dr.Read())
        {
          FieldNo = dr.GetOrdinal("ExtendedDbDescriptionBlob");
          if (!dr.IsDBNull(FieldNo))
          {
            // The column is read both as string and as bytes; whichever type the provider returns,
            // the other cast gives null.
            InternalDbDescriptionFileContent = dr["ExtendedDbDescriptionBlob"] as string;
            InternalDBBlob = dr["ExtendedDbDescriptionBlob"] as byte[];
            DbBlobStream = new TMemoryStream();
            try
            {
              // Crc1 is only set for a non-empty binary blob; when there is none it keeps its
              // starting value 0.
              if ((InternalDBBlob == null ? 0 : InternalDBBlob.Length) > 0)
              {
                DbBlobStream.WriteBuffer(InternalDBBlob, InternalDBBlob == null ? 0 : InternalDBBlob.Length);
                DbBlobStream.Seek(0L, TSeekOrigin.soBeginning);
                // The stream CRC is bit-complemented before it is compared with the result of
                // Crc32OfFile.
                Crc1 = ~TMEPCrc32.Crc32OfStream(DbBlobStream, -1);
              }
            }
            finally
            {
              DbBlobStream.Free();
            }
          }
        }
      }
      finally
      {
        dr.Close();
        dr.Dispose();
      }
      AnsiString FileName;
      FileName.Data = Encoding.Default.GetBytes(NewFilename ?? string.Empty);
      Crc = TMEPCrc32.Crc32OfFile(FileName);
      // With several Miscellaneous rows, Crc1 and the blob values come from the last non-null row
      // read.
      FilesAreEqual = Crc == Crc1;
      if (!FilesAreEqual)
        // Did not match => Read extended id ('version') from XML-file
      {
        InternalTableList = new TAMExtendedTableList();
        try
        {
          // A blob that came back as bytes is parsed as a stream; otherwise the value read as a
          // string is parsed as XML.
          if (InternalDbDescriptionFileContent == null && InternalDBBlob != null && InternalDBBlob.Length > 0)
          {
            DbBlobStream = new TMemoryStream();
            try
            {
              DbBlobStream.WriteBuffer(InternalDBBlob, InternalDBBlob.Length);
              DbBlobStream.Position = 0L;
              InternalTableList.ReadTableInfoFromStream(DbBlobStream);
            }
            finally
            {
              DbBlobStream.Free();
            }
          }
          else
            InternalTableList.ReadTableInfoFromXmlString(InternalDbDescriptionFileContent);
          // On a mismatch the version passed back is the one held in the database, not the one in
          // the new file, so OpenDatabase can hand both versions to the conversion handler.
          ExtendedDbXmlFileVersion = InternalTableList.DBVersion;
        }
        finally
        {
          InternalTableList.Free();
        }
      }
      else
      {
        // CRCs matched, so the file and the blob describe the same version and the already loaded
        // list is used.
        ExtendedDbXmlFileVersion = FExtendedTableList.DBVersion;
      }
    }

    /// <summary>
    /// Loads FExtendedTableList from the blob of each Miscellaneous row that has a non-empty blob;
    /// with several rows each one is read into the same list in row order.
    /// </summary>
    public void UseStoredExtendedDbDescriptionFile()
    {
      TMemoryStream DbBlobStream;
      int I, K;
      // A DataSet holds all rows in memory, so no reader stays open while the list is parsed.
      DataSet dr = InitDataSet("SELECT UniqueId, ExtendedDbDescriptionBlob FROM Miscellaneous;");
      try
      {
        I = 0;
        // With zero rows K is -1 and the loop is skipped, leaving FExtendedTableList unchanged.
        K = dr.Tables[0].Rows.Count - 1;
        if (K >= I)
        {
          K = K + 1;
          do
          {
            DbBlobStream = new TMemoryStream();
            try
            {
              byte[] InternalDbBlob = dr.Tables[0].Rows[I]["ExtendedDbDescriptionBlob"] as byte[];
              if ((InternalDbBlob == null ? 0 : InternalDbBlob.Length) > 0)
              {
                DbBlobStream.WriteBuffer(InternalDbBlob, InternalDbBlob == null ? 0 : InternalDbBlob.Length);
                DbBlobStream.Position = 0L;
                FExtendedTableList.ReadTableInfoFromStream(DbBlobStream);
              }
            }
            finally
            {
              DbBlobStream.Free();
            }
            I = I + 1;
          } while (I != K);
        }
      }
      finally
      {
        dr.Dispose();
      }
    }

    public void CompactDatabase()
    {
      // Does nothing unless DoCompactDatabase was set.
      if (FDoCompactDatabase)
      {
        CloseDatabase();
        try
        {
          TCompactDataBase.Compact(this);
          // The flag is cleared only when compaction succeeds, so a failed compaction is tried
          // again on the next call.
          FDoCompactDatabase = false;
        }
        finally
        {
          // Reopening sits in finally, so the database is opened again from FDbPath even when
          // compaction throws.
          OpenDatabase(false, "");
        }
      }
    }

    public string GetConnectionString([In] [DefaultParameterValue("")] string ADbPath)
    {
      // A non-empty ADbPath overrides FDbPath; the locale id comes from FLocaleId and the provider
      // is told never to prompt.
      return "Provider=Microsoft.Jet.OLEDB.4.0;" + "Data Source=" +
        StrUtils.IfThen(!string.IsNullOrEmpty(ADbPath), ADbPath, FDbPath) + ";" + "Locale Identifier=" +
        SysUtils.IntToStr(FLocaleId) + ";" + "Prompt=" +
        SysUtils.IntToStr(ADODB_TLB.ADODB_ConnectPromptEnum_adPromptNever()) + ";" + "Jet OLEDB:Engine Type=5;" +
        "Jet OLEDB:Database Password=" + "<database-password>" + ";";
    }

    public int GetNewUniqueId(TUniqueIdName AUniqueIdName)
    {
      // Created on first use; CloseDatabase saves and frees it, so the first call after a reopen
      // creates a new one.
      if (FHighestUsedUniqueIds == null)
        FHighestUsedUniqueIds = new THighestUsedUniqueIds(this);
      return FHighestUsedUniqueIds.GetNewUniqueId(AUniqueIdName);
    }

    /// <summary>
    /// The command is disposed in finally right after ExecuteReader, but the returned reader stays
    /// open and the caller must close it, as GetDataBaseVersion does.
    /// </summary>
    public OleDbDataReader InitDataReader([In] string CommandText, [In] object[] Parameters, CommandBehavior Behavior)
    {
      OleDbCommand cmd = null;
      OleDbTransaction Trans;
      OleDbDataReader Result = null;
      try
      {
        Trans = null;
        // While a transaction is open the command must join it, since the provider rejects
        // commands without the pending transaction on that connection.
        if (FTransactionLevel > 0)
          Trans = FTransaction;
        cmd = new OleDbCommand(CommandText, FOleDbConnection, Trans);
        PrepareParameters(cmd.Parameters, Parameters);
        Result = cmd.ExecuteReader(Behavior);
      }
      finally
      {
        if (cmd != null)
          cmd.Dispose();
      }
      return Result;
    }

    /// <summary>
    /// Same as the overload above but with the default command behavior; params allows calling it
    /// with bare values.
    /// </summary>
    public OleDbDataReader InitDataReader([In] string CommandText, [In] params object[] Parameters)
    {
      OleDbCommand cmd = null;
      OleDbTransaction Trans;
      OleDbDataReader Result = null;
      try
      {
        Trans = null;
        if (FTransactionLevel > 0)
          Trans = FTransaction;
        cmd = new OleDbCommand(CommandText, FOleDbConnection, Trans);
        PrepareParameters(cmd.Parameters, Parameters);
        Result = cmd.ExecuteReader();
      }
      finally
      {
        if (cmd != null)
          cmd.Dispose();
      }
      return Result;
    }

    public OleDbDataReader InitDataReader([In] string CommandText, CommandBehavior Behavior)
    {
      // Passes an empty parameter array so PrepareParameters adds none.
      return InitDataReader(CommandText, new object[0], Behavior);
    }

    public OleDbDataReader InitDataReader([In] string CommandText)
    {
      return InitDataReader(CommandText, new object[0]);
    }

    /// <summary>
    /// The adapter command joins FTransaction while one is active, so it sees uncommitted changes
    /// made inside BeginTrans.
    /// </summary>
    public DataSet InitDataSet([In] string CommandText, [In] params object[] Parameters)
    {
      OleDbDataAdapter adp = null;
      DataSet Result = new DataSet();
      try
      {
        adp = new OleDbDataAdapter(CommandText, FOleDbConnection);
        if (FTransactionLevel > 0)
          adp.SelectCommand.Transaction = FTransaction;
        PrepareParameters(adp.SelectCommand.Parameters, Parameters);
        // Fill opens the connection itself when it is closed and closes it again afterwards.
        adp.Fill(Result);
      }
      finally
      {
        if (adp != null)
          adp.Dispose();
      }
      return Result;
    }

    public DataSet InitDataSet([In] string CommandText)
    {
      return InitDataSet(CommandText, new object[0]);
    }

    /// <summary>
    /// Returns the first column of the first row, or null when the query yields no rows.
    /// </summary>
    public object ExecuteScalar([In] string CommandText, [In] params object[] Parameters)
    {
      OleDbCommand cmd = null;
      OleDbTransaction Trans;
      object Result = null;
      try
      {
        Trans = null;
        if (FTransactionLevel > 0)
          Trans = FTransaction;
        cmd = new OleDbCommand(CommandText, FOleDbConnection, Trans);
        PrepareParameters(cmd.Parameters, Parameters);
        Result = cmd.ExecuteScalar();
      }
      finally
      {
        if (cmd != null)
          cmd.Dispose();
      }
      return Result;
    }

    public object ExecuteScalar([In] string CommandText)
    {
      return ExecuteScalar(CommandText, new object[0]);
    }

    /// <summary>
    /// The write path used by the setters and insert helpers here; it joins FTransaction while the
    /// level is above zero.
    /// </summary>
    public void ExecuteNonQueryCommand([In] string CommandText, [In] params object[] Parameters)
    {
      OleDbCommand cmd = null;
      OleDbTransaction Trans = null;
      try
      {
        if (FTransactionLevel > 0)
          Trans = FTransaction;
        cmd = new OleDbCommand(CommandText, FOleDbConnection, Trans);
        PrepareParameters(cmd.Parameters, Parameters);
        cmd.ExecuteNonQuery();
      }
      finally
      {
        if (cmd != null)
          cmd.Dispose();
      }
    }

    public void ExecuteNonQueryCommand([In] string CommandText)
    {
      string strn = CommandText;
      object[] Params = new object[0];
      ExecuteNonQueryCommand(strn, Params);
    }

    /// <summary>
    /// Stored procedures run through FSPCache, which is given the current transaction, or null when
    /// none is open.
    /// </summary>
    public OleDbDataReader InitStoredProc([In] string ProcName, [In] params object[] Parameters)
    {
      OleDbTransaction Trans = null;
      if (FTransactionLevel > 0)
        Trans = FTransaction;
      return FSPCache.ExecuteSP_Reader(ProcName, Parameters, Trans);
    }

    public OleDbDataReader InitStoredProc([In] string ProcName)
    {
      return InitStoredProc(ProcName, new object[0]);
    }

    public DataSet InitStoredProcDataSet([In] string ProcName, [In] params object[] Parameters)
    {
      OleDbTransaction Trans;
      DataSet Result = new DataSet();
      Trans = null;
      if (FTransactionLevel > 0)
        Trans = FTransaction;
      // The DataSet created above is replaced by the one the cache returns.
      Result = FSPCache.ExecuteSP_DataSet(ProcName, Parameters, Trans);
      return Result;
    }

    public DataSet InitStoredProcDataSet([In] string ProcName)
    {
      return InitStoredProcDataSet(ProcName, new object[0]);
    }

    public void ExecuteStoredProc([In] string ProcName, [In] params object[] Parameters)
    {
      OleDbTransaction Trans = null;
      if (FTransactionLevel > 0)
        Trans = FTransaction;
      FSPCache.ExecuteSP(ProcName, Parameters, Trans);
    }

    public void ExecuteStoredProc([In] string ProcName)
    {
      string strn = ProcName;
      object[] Params = new object[0];
      ExecuteStoredProc(strn, Params);
    }

    /// <summary>
    /// Appends the value of each extended column after the ordinary parameters; with 2 parameters
    /// and 3 extended entries the list has 5 items and the extended values sit at indexes 2, 3 and
    /// 4.
    /// </summary>
    public void ExecuteStoredProc([In] string ProcName, [In] object[] Parameters, IAMExtendedTableInfo ExtendedTableInfo)
    {
      int i, j, k, l;
      object[] ParameterList = null;
      if (ExtendedTableInfo.Count != 0)
      {
        // A null Parameters array counts as length 0, so only the extended values are passed.
        l = (Parameters == null ? 0 : Parameters.Length);
        Array.Resize(ref ParameterList, l + ExtendedTableInfo.Count);
        j = 0;
        k = (Parameters == null ? 0 : Parameters.Length) - 1;
        i = j;
        if (k >= i)
        {
          k = k + 1;
          do
          {
            ParameterList[i] = Parameters[i];
            i = i + 1;
          } while (i != k);
        }
        j = 0;
        k = ExtendedTableInfo.Count - 1;
        i = j;
        if (k >= i)
        {
          k = k + 1;
          do
          {
            ParameterList[l + i] = ExtendedTableInfo[i].Value;
            i = i + 1;
          } while (i != k);
        }
        ExecuteStoredProc(ProcName, ParameterList);
      }
      else
        ExecuteStoredProc(ProcName, Parameters);
    }

    /// <summary>
    /// When the notifier is not observing, the change only marks it dirty; when it is observing,
    /// the change is forwarded with the old interface. Without a notifier nothing happens.
    /// </summary>
    public void NotifyChange([In, IInterface] object aInterface, [In, IInterface] object aOldInterface, TAMNotifyEvent aAMNCommand, TAMNotifierInterfaceType InterfaceType)
    {
      if (FAMNotifier != null)
      {
        if (!FAMNotifier.IsObserving())
          FAMNotifier.SetIsDirty();
        else
          FAMNotifier.AMNotify(aInterface, aOldInterface, aAMNCommand, InterfaceType);
      }
    }

    public void NotifyChange([In, IInterface] object aInterface, TAMNotifyEvent aAMNCommand, TAMNotifierInterfaceType InterfaceType)
    {
      NotifyChange(aInterface, null, aAMNCommand, InterfaceType);
    }

    /// <summary>
    /// Same dirty-or-forward rule as above, for a whole set of interface types at once.
    /// </summary>
    public void NotifyChange(TAMNotifierInterfaceTypeSet InterfaceTypeSet, TAMNotifyEvent aAMNCommand)
    {
      if (FAMNotifier != null)
      {
        if (!FAMNotifier.IsObserving())
          FAMNotifier.SetIsDirty();
        else
          FAMNotifier.AMNotify(InterfaceTypeSet, aAMNCommand);
      }
    }

    public bool IsObserving()
    {
      return FAMNotifier.IsObserving();
    }

    /// <summary>
    /// Transactions nest by counting: only the outermost BeginTrans opens FTransaction, and each
    /// later call only raises the level.
    /// </summary>
    public void BeginTrans()
    {
      if (FTransactionLevel == 0)
        FTransaction = OleDbConnection.BeginTransaction();
      FTransactionLevel = FTransactionLevel + 1;
    }

    public void Commit()
    {
      // Only the call that takes the level from 1 to 0 commits; for Begin, Begin, Commit, Commit
      // the second Commit commits both.
      if (FTransactionLevel == 1)
      {
        FTransaction.Commit();
        FTransaction = null;
      }
      FTransactionLevel = FTransactionLevel - 1;
    }

    public void RollbackTrans()
    {
      // An inner RollbackTrans only lowers the level; the work stays pending until the outermost
      // Commit or RollbackTrans decides it.
      if (FTransactionLevel == 1)
      {
        FTransaction.Rollback();
        FTransaction = null;
      }
      FTransactionLevel = FTransactionLevel - 1;
    }

    /// <summary>
    /// Builds a Jet date literal in month/day/year order; a value whose time part is 0 gives
    /// #m/d/yyyy#, and any other value also gets h:n:s without leading zeros.
    /// </summary>
    public static string DateToSqlStr(TDateTime ADateTime)
    {
      string Result = null;
      // The quoted "/" and "#" are copied literally, so the locale date separator is never
      // substituted into the literal.
      if (DateUtils.TimeOf(ADateTime) == 0)
        SysUtils.DateTimeToString(ref Result, "\"#\"m\"/\"d\"/\"yyyy\"#\"", ADateTime);
      else
        SysUtils.DateTimeToString(ref Result, "\"#\"m\"/\"d\"/\"yyyy h\":\"n\":\"s\"#\"", ADateTime);
      return Result;
    }

    public static string BooleanToSqlStr(bool ABoolean)
    {
      string Result;
      if (ABoolean)
        Result = "True";
      else
        Result = "False";
      return Result;
    }

    public static string ExtendedBooleanToSqlStr(TExtendedBoolean AExtendedBoolean)
    {
      string Result;
      switch (AExtendedBoolean)
      {
        case TExtendedBoolean.ebFalse:
          Result = "False";
          break;
        case TExtendedBoolean.ebTrue:
          Result = "True";
          break;
        default:
          // Only ebFalse and ebTrue map to a literal; any other value throws.
          throw new Exception("TAccountsDatabase.ExtendedBooleanToSqlStr: Incorrect parameter.");
      }
      return Result;
    }

    public static string RealToSqlStr(Currency AReal)
    {
      // InvariantCulture keeps '.' as the decimal separator, so 1234.5 becomes "1234.5" even where
      // the locale uses a comma.
      return ((double)(AReal)).ToString(System.Globalization.CultureInfo.InvariantCulture);
    }

    [Browsable(false)]
    public string DbPath
    {
      get
      {
        return FDbPath;
      }
    }

    [Browsable(false)]
    public uint LocaleID
    {
      get
      {
        return FLocaleId;
      }
    }

    [Browsable(false)]
    public TAccountsDBCache Cache
    {
      get
      {
        return FCache;
      }
    }

    [Browsable(false)]
    public IAccountsManager AccountsManager
    {
      get
      {
        return GetAccountsManager();
      }
    }
    #endregion

    #region Implementation of AccountsDBInternalUnit

    [Browsable(false)]
    public OleDbConnection OleDbConnection
    {
      get
      {
        return FOleDbConnection;
      }
    }
    #endregion Implementation of AccountsDBInternalUnit
    #region Implementation of AccountsDBUnit

    [Browsable(false)]
    public TAMExtendedTableList ExtendedTableList
    {
      get
      {
        return FExtendedTableList;
      }
    }
    #endregion Implementation of AccountsDBUnit

    #region Log

    [Browsable(false)]
    public string GetExtendedFileName
    {
      get
      {
        return FExtendedDbDescriptionFile;
      }
    }
    #endregion
    #region CompactDatabase

    [Browsable(false)]
    public bool DoCompactDatabase
    {
      get
      {
        return FDoCompactDatabase;
      }
      // Setting this to true makes the next CompactDatabase call compact the file.
      set {
        FDoCompactDatabase = value;
      }

    }

    /// <summary>
    /// Static, so the setting is shared by every TAccountsDatabase instance.
    /// </summary>
    [Browsable(false)]
    public static bool OptimizedCompacting
    {
      get
      {
        return FOptimizedCompacting;
      }
      set {
        FOptimizedCompacting = value;
      }

    }
    #endregion CompactDatabase

    #region General consts and functions
    /// <summary>
    /// Rejects ids containing a space or a parenthesis; "A 1" and "A(1)" give false, "A-1" gives
    /// true.
    /// </summary>
    private static bool IsValidJournalEntryId([In] string AJournalEntryId)
    {
      bool Result;
      if (StrUtils.AnsiContainsStr(AJournalEntryId, " ") || StrUtils.AnsiContainsStr(AJournalEntryId, "(") || StrUtils.AnsiContainsStr(AJournalEntryId, ")"))
        Result = false;
      else
        Result = true;
      return Result;
    }

    /// <summary>
    /// Probes by running a SELECT on the table; any exception, such as a missing table, gives
    /// false.
    /// </summary>
    private static bool TableExists([In] TAccountsDatabase Self, string Tablename)
    {
      bool result = true;
      try
      {
        {
          string Strn = ("Select * from " + Tablename);
          Self.ExecuteNonQueryCommand(Strn);
        }
      }
      catch (Exception)
      {
        result = false;
      }
      return result;
    }

    /// <summary>
    /// Adds the fallback origin row with UniqueId 0, ApplicationId "Unknown" and the localized
    /// description cut to 50 characters; it joins the current transaction if one is open.
    /// </summary>
    private static void InsertUnknownJournalEntryOrigin([In] TAccountsDatabase Self)
    {
      if (string.IsNullOrEmpty("Unknown"))
        throw new Exception("TAccountsDatabase.CreateDatabase: ApplicationId must not be empty.");
      TAccountsDatabase TempRefTo12 = Self;
      string Strn = "INSERT INTO JournalEntryOrigins (UniqueId, ApplicationId, Description) VALUES (?, ?, ?);";
      object[] Params = new object[] {
        VariantHelper.op_Implicit(0),
        VariantHelper.op_Implicit(StrUtils.LeftStr("Unknown", 10)),
        VariantHelper.op_Implicit(StrUtils.LeftStr(AccountsManagerStringsUnit.Units.AccountsManagerStringsUnit.DescriptionForUnknownJournalEntryOrigin, 50))};
      TempRefTo12.ExecuteNonQueryCommand(Strn, Params);
    }

    /// <summary>
    /// Inserts a new Miscellaneous row holding only the version "2.3"; other columns get their
    /// defaults.
    /// </summary>
    private static void InsertDatabaseVersion([In] TAccountsDatabase Self)
    {
      TAccountsDatabase TempRefTo13 = Self;
      string Strn = "INSERT INTO Miscellaneous (DatabaseVersion) VALUES (?);";
      object[] Params = new object[] {
        VariantHelper.op_Implicit(StrUtils.LeftStr("2.3", 50))};
      TempRefTo13.ExecuteNonQueryCommand(Strn, Params);
    }
    #endregion
  }

}
