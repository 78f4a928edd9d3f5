namespace AccountsDbUnit
{
	using System;
	using System.Data;
	using System.Data.OleDb;
	using System.Runtime.InteropServices;
	using Borland.Delphi;
	using Borland.Vcl;

	public partial class TAccountsDatabase : System.IDisposable
	{
#if ACCOUNTSDB_REPEAT // repeat of AccountsDbUnit.pas.cs (AccountsManager, OleDbConnection)
		public AccountsManagerInterfaceUnit.IAccountsManager AccountsManager
		{
			get
			{
				return GetAccountsManager();
			}
		}

		public System.Data.OleDb.OleDbConnection OleDbConnection
		{
			get
			{
				return FOleDbConnection;
			}
		}
#endif

		internal static bool FOptimizedCompacting;

		internal string FCachedStoredProcName;

		internal AMConstantsUnit.TGetAccountsManager FGetAccountsManager;

		internal string FExtendedDbDescriptionFile;

		internal AMExtendedTableInfoUnit.TAMExtendedTableList FExtendedTableList;

		internal string FDbPath;

		internal System.Data.OleDb.OleDbConnection FOleDbConnection;

		internal System.Data.OleDb.OleDbTransaction FTransaction;

		internal int FTransactionLevel;

		internal StoredProcedureCacheUnit.TStoredProcedureCache FSPCache;

		internal Borland.Vcl.TObjectList FStoredProcedures;

		internal HighestUsedUniqueIdsUnit.THighestUsedUniqueIds FHighestUsedUniqueIds;

		internal AccountsDBCacheUnit.TAccountsDBCache FCache;

		internal uint FLocaleId;

		internal AMNotifierUnit.TAMNotifier FAMNotifier;

		internal AccountsManagerInterfaceUnit.IXMLMiscDataType FMiscData;

		internal bool FDoCompactDatabase;

		internal AccountsManagerInterfaceUnit.IAccountsManager GetAccountsManager()
		{
			return (AccountsManagerInterfaceUnit.IAccountsManager)FGetAccountsManager();
		}

		internal string GetCreateTableSQL([In] string CreateTableSQL, [In] string TableName)
		{
			string Result;

			string ExtendedFields;

			ExtendedFields = FExtendedTableList.GetExtendedFieldCreateTableSQL(TableName);
			// The caller's SQL must end just before the closing bracket, since the extended fields
			// are appended and the bracket is added here. Example: "CREATE TABLE T (A INT" with
			// extra fields ", B TEXT" gives "CREATE TABLE T (A INT, B TEXT)".
			Result = CreateTableSQL + ExtendedFields + ")";
			return Result;
		}

		/// <summary>
		/// The argument is either a path to an existing file or the XML itself; anything that is
		/// not an existing file is parsed as XML. A null or empty argument leaves the list empty.
		/// </summary>
		internal void InitExtendedTableList([In] string ExtendedDbDescriptionFile)
		{
			FExtendedTableList = new AMExtendedTableInfoUnit.TAMExtendedTableList();
			if (!string.IsNullOrEmpty(ExtendedDbDescriptionFile))
			{
				if (Borland.Vcl.Units.SysUtils.FileExists(ExtendedDbDescriptionFile))
				{
					FExtendedTableList.ReadTableInfoFromXmlFile(ExtendedDbDescriptionFile);
				}
				else
				{
					FExtendedTableList.ReadTableInfoFromXmlString(ExtendedDbDescriptionFile);
				}
			}
		}

		/// <summary>
		/// An EOleException from the statement is swallowed, so an index that already exists does
		/// not stop the caller; other exceptions propagate.
		/// </summary>
		internal void CreateIndex([In] string IndexSQL)
		{
			try
			{
				ExecuteNonQueryCommand(IndexSQL);
			}
			catch (Borland.Vcl.EOleException E)
			{
				Borland.Vcl.EOleException WantedE;

				WantedE = E;
			}
			catch (System.Data.OleDb.OleDbException) { } // OleDb reports Jet errors so (as DropSP)
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// The first parameter is taken as the procedure name: it is dropped first so the CREATE
		/// does not fail on an existing procedure, and it also fills the first %s in the SQL.
		/// Params must hold at least one element.
		/// </summary>
		internal void CreateSP([In] string SPSQL, params object[] Params)
		{
			if (Params != null)
			{
				Params = (object[])Params.Clone();
			}
			// If Params is null this cast and index throw before any SQL runs.
			DropSP((string)Params[0]);
			string SQL;

			SQL = Borland.Vcl.Units.SysUtils.Format(SPSQL, Params);
			ExecuteNonQueryCommand(SQL);
		}

		internal void DropSP([In] string SPName)
		{
			try
			{
				ExecuteNonQueryCommand("DROP PROCEDURE " + SPName);
			}
			catch (OleDbException E)
			{
				System.Data.OleDb.OleDbException WantedE;

				WantedE = E;
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// An EOleException is ignored, so dropping a missing table is not an error; other
		/// exceptions propagate.
		/// </summary>
		internal void DropTable([In] string TableName)
		{
			try
			{
				ExecuteNonQueryCommand("DROP TABLE " + TableName);
			}
			catch (Borland.Vcl.EOleException E)
			{
				Borland.Vcl.EOleException WantedE;

				WantedE = E;
			}
			catch (System.Data.OleDb.OleDbException) { } // OleDb reports Jet errors so (as DropSP)
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Parameters are added by position, matching the ? markers in order. TDateTime values are
		/// converted to DateTime; other known types get an explicit OleDbType, and unlisted types
		/// are left to the provider to infer. A null array adds nothing.
		/// </summary>
		internal void PrepareParameters(System.Data.OleDb.OleDbParameterCollection Parameters, [In] params object[] ParameterValues)
		{
			int ParamCounter;

			int ParameterValuesCount;

			System.Data.OleDb.OleDbParameter Param;

			ParameterValuesCount = (ParameterValues != null ? ParameterValues.Length : 0) - 1;
			{
				ParamCounter = 0;
				for (int _ = ParamCounter, _stop = ParameterValuesCount; _ <= _stop; _++)
				{
					Param = new System.Data.OleDb.OleDbParameter();
					if (ParameterValues[ParamCounter] is Borland.Delphi.TDateTime)
					{
						Param.Value = (System.DateTime)(Borland.Delphi.TDateTime)ParameterValues[ParamCounter];
					}
					else
					{
						if (ParameterValues[ParamCounter] is Borland.Delphi.Currency)
						{
							Param.Value = ParameterValues[ParamCounter];
							Param.OleDbType = System.Data.OleDb.OleDbType.Currency;
						}
						else
						{
							if (ParameterValues[ParamCounter] is double)
							{
								Param.Value = ParameterValues[ParamCounter];
								Param.OleDbType = System.Data.OleDb.OleDbType.Double;
							}
							else
							{
								if (ParameterValues[ParamCounter] is decimal)
								{
									Param.Value = ParameterValues[ParamCounter];
									Param.OleDbType = System.Data.OleDb.OleDbType.Decimal;
								}
								else
								{
									if (ParameterValues[ParamCounter] is bool /* System.Boolean */)
									{
										Param.Value = ParameterValues[ParamCounter];
										Param.OleDbType = System.Data.OleDb.OleDbType.Boolean;
									}
									else
									{
										if (ParameterValues[ParamCounter] is string)
										{
											Param.Value = ParameterValues[ParamCounter];
											// Strings are sent as Variant rather than a fixed text
											// type.
											Param.OleDbType = System.Data.OleDb.OleDbType.Variant;
										}
										else
										{
											Param.Value = ParameterValues[ParamCounter];
										}
									}
								}
							}
						}
					}
					Parameters.Add(Param);
					ParamCounter = ParamCounter + 1;
				}
			}
		}

		/// <summary>
		/// The cache must receive the open connection before any stored procedure is used, and misc
		/// data starts as a fresh empty document so WriteMetaData has something to store even when
		/// the table holds no blob.
		/// </summary>
		internal void InitConnection()
		{
			FOleDbConnection = new System.Data.OleDb.OleDbConnection(GetConnectionString(FDbPath));
			FOleDbConnection.Open();
			FSPCache.Connection = FOleDbConnection;
			FMiscData = AMXmlMiscData.Units.AMXmlMiscData.NewMiscData();
		}

		internal void ReadMetaData()
		{
			System.Data.DataSet QuerySet;

			Borland.Vcl.TMemoryStream BlobStream;

			byte[] BlobData;

			int BlobLength;

			int RecordCounter;

			// Every row with a non-empty blob replaces FMiscData, so the last such row in result
			// order wins; rows with a null or empty blob keep the previous value.
			QuerySet = InitDataSet("SELECT UniqueId, MiscellaneousBlob FROM Miscellaneous;");
			try
			{
				RecordCounter = 0;
				for (int _ = RecordCounter, _stop = QuerySet.Tables[0].Rows.Count - 1; _ <= _stop; _++)
				{
					BlobData = QuerySet.Tables[0].Rows[RecordCounter]["MiscellaneousBlob"] as byte[];
					BlobStream = new Borland.Vcl.TMemoryStream();
					try
					{
						BlobLength = BlobData != null ? BlobData.Length : 0;
						if (BlobLength > 0)
						{
							BlobStream.WriteBuffer(BlobData, BlobLength);
							// The stream is rewound after writing, or the loader would start
							// reading at its end.
							BlobStream.Seek(0, Borland.Vcl.TSeekOrigin.soBeginning);
							FMiscData = AMXmlMiscData.Units.AMXmlMiscData.LoadMiscData(BlobStream);
						}
					}
					finally
					{
						BlobStream.Free();
					}
					RecordCounter = RecordCounter + 1;
				}
			}
			finally
			{
				QuerySet.Dispose();
			}
		}

		/// <summary>
		/// The same serialized document is written into every row of Miscellaneous, keyed by
		/// UniqueId. Nothing happens when FMiscData is null.
		/// </summary>
		internal void WriteMetaData()
		{
			Borland.Vcl.TMemoryStream BlobStream;

			int BlobLength;

			int ByteCounter;

			System.Data.OleDb.OleDbDataReader DataReader;

			byte[] BlobData = null;

			if (FMiscData != null)
			{
				DataReader = InitDataReader("SELECT UniqueId, MiscellaneousBlob FROM Miscellaneous;");
				try
				{
					while (DataReader.Read())
					{
						BlobStream = new Borland.Vcl.TMemoryStream();
						try
						{
							FMiscData.GetOwnerDocument().SaveToStream(BlobStream);
							// Rewinding is needed before the byte-by-byte copy below reads from
							// the start.
							BlobStream.Seek(0, Borland.Vcl.TSeekOrigin.soBeginning);
							BlobLength = (int)(BlobStream.Size);
							System.Array.Resize(ref BlobData, BlobLength);
							ByteCounter = 0;
							for (int _ = ByteCounter, _stop = (int)(BlobStream.Size - 1); _ <= _stop; _++)
							{
								BlobStream.Read(ref BlobData[ByteCounter], 1);
								ByteCounter = ByteCounter + 1;
							}
							ExecuteNonQueryCommand("UPDATE Miscellaneous SET MiscellaneousBlob = ? WHERE UniqueId = ?;", BlobData, (int)DataReader["UniqueId"]);
						}
						finally
						{
							BlobStream.Free();
						}
					}
				}
				finally
				{
					DataReader.Close();
					DataReader.Dispose();
				}
			}
		}

		/// <summary>
		/// Comparison callback for sorting lists; both items must be TWrongAccount or the casts
		/// throw.
		/// </summary>
		internal int CompareWrongAccount(object Item1, object Item2)
		{
			return ((TWrongAccount)Item1).Compare((TWrongAccount)Item2);
		}

		internal void ConvertDatabase()
		{
			string DatabaseVersion;

			bool UpdateDbDescriptionFile;

			UpdateDbDescriptionFile = false;
			DatabaseVersion = GetDataBaseVersion();
			if (string.CompareOrdinal(DatabaseVersion, "2.3") > 0)
			{
				// The check is an ordinal string comparison, so versions order by character codes;
				// "1.10" would sort before "1.2", and every version string must keep one digit on
				// each side of the dot for the steps below to run in order.
				throw new Exception(Borland.Vcl.Units.SysUtils.Format(AccountsManagerStringsUnit.Units.AccountsManagerStringsUnit.FutureDatabaseVersionError, new object[]{DatabaseVersion}));
			}
			if (string.CompareOrdinal(DatabaseVersion, "1.2") < 0)
			{
				CreateSP("CREATE PROCEDURE %s (AFinancialYearUniqueId INTEGER) AS (SELECT LE.AccountUniqueId, SUM(LE.Amount), 0 AS LedgerEntryType FROM (JournalEntryOrigins JEO INNER JOIN (Periods P INNER JOIN JournalEntries JE ON P.UniqueId = JE.PeriodUniqueId) ON JEO.UniqueId = JE.JournalEntryOriginUniqueId) INNER JOIN LedgerEntries LE ON JE.UniqueId = LE.JournalEntryUniqueId WHERE P.FinancialYearUniqueId = AFinancialYearUniqueId AND LE.Amount < 0 AND JEO.UniqueId = 0 GROUP BY LE.AccountUniqueId) UNION (SELECT LE.AccountUniqueId, SUM(LE.Amount), 1 AS LedgerEntryType FROM (JournalEntryOrigins JEO INNER JOIN (Periods P INNER JOIN JournalEntries JE ON P.UniqueId = JE.PeriodUniqueId) ON JEO.UniqueId = JE.JournalEntryOriginUniqueId) INNER JOIN LedgerEntries LE ON JE.UniqueId = LE.JournalEntryUniqueId WHERE P.FinancialYearUniqueId = AFinancialYearUniqueId AND LE.Amount > 0 AND JEO.UniqueId = 0 GROUP BY LE.AccountUniqueId) UNION (SELECT LE.AccountUniqueId, SUM(LE.Amount), 2 AS LedgerEntryType FROM (JournalEntryOrigins JEO INNER JOIN (Periods P INNER JOIN JournalEntries JE ON P.UniqueId = JE.PeriodUniqueId) ON JEO.UniqueId = JE.JournalEntryOriginUniqueId) INNER JOIN LedgerEntries LE ON JE.UniqueId = LE.JournalEntryUniqueId WHERE P.FinancialYearUniqueId = AFinancialYearUniqueId AND LE.Amount < 0 AND JEO.UniqueId <> 0 GROUP BY LE.AccountUniqueId) UNION (SELECT LE.AccountUniqueId, SUM(LE.Amount), 3 AS LedgerEntryType FROM (JournalEntryOrigins JEO INNER JOIN (Periods P INNER JOIN JournalEntries JE ON P.UniqueId = JE.PeriodUniqueId) ON JEO.UniqueId = JE.JournalEntryOriginUniqueId) INNER JOIN LedgerEntries LE ON JE.UniqueId = LE.JournalEntryUniqueId WHERE P.FinancialYearUniqueId = AFinancialYearUniqueId AND LE.Amount > 0 AND JEO.UniqueId <> 0 GROUP BY LE.AccountUniqueId);", new object[]{"SelectFYearLedgerEntryInfo"});
				FSPCache.AddParamArrayToSP("SelectFYearLedgerEntryInfo", new StoredProcedureCacheUnit.TPSParamType[]{StoredProcedureCacheUnit.TPSParamType.psptInteger});
				CreateSP("CREATE PROCEDURE %s (APeriodUniqueId INTEGER) AS (SELECT LE.AccountUniqueId, SUM(LE.Amount), 0 AS LedgerEntryType FROM (JournalEntryOrigins JEO INNER JOIN JournalEntries JE ON JEO.UniqueId = JE.JournalEntryOriginUniqueId) INNER JOIN LedgerEntries LE ON JE.UniqueId = LE.JournalEntryUniqueId WHERE JE.PeriodUniqueId = APeriodUniqueId AND LE.Amount < 0 AND JEO.UniqueId = 0 GROUP BY LE.AccountUniqueId) UNION (SELECT LE.AccountUniqueId, SUM(LE.Amount), 1 AS LedgerEntryType FROM (JournalEntryOrigins JEO INNER JOIN JournalEntries JE ON JEO.UniqueId = JE.JournalEntryOriginUniqueId) INNER JOIN LedgerEntries LE ON JE.UniqueId = LE.JournalEntryUniqueId WHERE JE.PeriodUniqueId = APeriodUniqueId AND LE.Amount > 0 AND JEO.UniqueId = 0 GROUP BY LE.AccountUniqueId) UNION (SELECT LE.AccountUniqueId, SUM(LE.Amount), 2 AS LedgerEntryType FROM (JournalEntryOrigins JEO INNER JOIN JournalEntries JE ON JEO.UniqueId = JE.JournalEntryOriginUniqueId) INNER JOIN LedgerEntries LE ON JE.UniqueId = LE.JournalEntryUniqueId WHERE JE.PeriodUniqueId = APeriodUniqueId AND LE.Amount < 0 AND JEO.UniqueId <> 0 GROUP BY LE.AccountUniqueId) UNION (SELECT LE.AccountUniqueId, SUM(LE.Amount), 3 AS LedgerEntryType FROM (JournalEntryOrigins JEO INNER JOIN JournalEntries JE ON JEO.UniqueId = JE.JournalEntryOriginUniqueId) INNER JOIN LedgerEntries LE ON JE.UniqueId = LE.JournalEntryUniqueId WHERE JE.PeriodUniqueId = APeriodUniqueId AND LE.Amount > 0 AND JEO.UniqueId <> 0 GROUP BY LE.AccountUniqueId);", new object[]{"SelectPeriodLedgerEntryInfo"});
				FSPCache.AddParamArrayToSP("SelectPeriodLedgerEntryInfo", new StoredProcedureCacheUnit.TPSParamType[]{StoredProcedureCacheUnit.TPSParamType.psptInteger});
			}
			// For databases older than 1.3 the 1.4 step runs before the 1.3 step, so the balance
			// correction in ConvertToVersion1_3 works on a database that already has the 1.4
			// changes.
			if (string.CompareOrdinal(DatabaseVersion, "1.3") < 0)
			{
				ConvertToVersion1_4();
				ConvertToVersion1_3();
			}
			else
			{
				if (string.CompareOrdinal(DatabaseVersion, "1.4") < 0)
				{
					ConvertToVersion1_4();
				}
			}
			/* Start of code for version 1.5. */
			if (string.CompareOrdinal(DatabaseVersion, "1.5") < 0)
			{
				// CreateSP also drops the procedure named in its first argument, so the procedure
				// is dropped twice here; DropSP ignores the OleDbException raised when the
				// procedure is already gone.
				DropSP("SelectPeriodLedgerEntryInfo");
				CreateSP("CREATE PROCEDURE %s (APeriodUniqueId INTEGER) AS (SELECT LE.AccountUniqueId, SUM(LE.Amount), 0 AS LedgerEntryType FROM (JournalEntryOrigins JEO INNER JOIN JournalEntries JE ON JEO.UniqueId = JE.JournalEntryOriginUniqueId) INNER JOIN LedgerEntries LE ON JE.UniqueId = LE.JournalEntryUniqueId WHERE JE.PeriodUniqueId = APeriodUniqueId AND LE.Amount < 0 AND JEO.UniqueId = 0 GROUP BY LE.AccountUniqueId) UNION (SELECT LE.AccountUniqueId, SUM(LE.Amount), 1 AS LedgerEntryType FROM (JournalEntryOrigins JEO INNER JOIN JournalEntries JE ON JEO.UniqueId = JE.JournalEntryOriginUniqueId) INNER JOIN LedgerEntries LE ON JE.UniqueId = LE.JournalEntryUniqueId WHERE JE.PeriodUniqueId = APeriodUniqueId AND LE.Amount > 0 AND JEO.UniqueId = 0 GROUP BY LE.AccountUniqueId) UNION (SELECT LE.AccountUniqueId, SUM(LE.Amount), 2 AS LedgerEntryType FROM (JournalEntryOrigins JEO INNER JOIN JournalEntries JE ON JEO.UniqueId = JE.JournalEntryOriginUniqueId) INNER JOIN LedgerEntries LE ON JE.UniqueId = LE.JournalEntryUniqueId WHERE JE.PeriodUniqueId = APeriodUniqueId AND LE.Amount < 0 AND JEO.UniqueId <> 0 GROUP BY LE.AccountUniqueId) UNION (SELECT LE.AccountUniqueId, SUM(LE.Amount), 3 AS LedgerEntryType FROM (JournalEntryOrigins JEO INNER JOIN JournalEntries JE ON JEO.UniqueId = JE.JournalEntryOriginUniqueId) INNER JOIN LedgerEntries LE ON JE.UniqueId = LE.JournalEntryUniqueId WHERE JE.PeriodUniqueId = APeriodUniqueId AND LE.Amount > 0 AND JEO.UniqueId <> 0 GROUP BY LE.AccountUniqueId);", new object[]{"SelectPeriodLedgerEntryInfo"});
				FSPCache.AddParamArrayToSP("SelectPeriodLedgerEntryInfo", new StoredProcedureCacheUnit.TPSParamType[]{StoredProcedureCacheUnit.TPSParamType.psptInteger});
				CreateSP("CREATE PROCEDURE %s (AFinancialYearUniqueId INTEGER, AAccountUniqueId INTEGER) AS (SELECT LE.AccountUniqueId, SUM(LE.Amount), 0 AS LedgerEntryType FROM (JournalEntryOrigins JEO INNER JOIN (Periods P INNER JOIN JournalEntries JE ON P.UniqueId = JE.PeriodUniqueId) ON JEO.UniqueId = JE.JournalEntryOriginUniqueId) INNER JOIN LedgerEntries LE ON JE.UniqueId = LE.JournalEntryUniqueId WHERE P.FinancialYearUniqueId = AFinancialYearUniqueId AND LE.Amount < 0 AND JEO.UniqueId = 0 AND LE.AccountUniqueId = AAccountUniqueId GROUP BY LE.AccountUniqueId) UNION (SELECT LE.AccountUniqueId, SUM(LE.Amount), 1 AS LedgerEntryType FROM (JournalEntryOrigins JEO INNER JOIN (Periods P INNER JOIN JournalEntries JE ON P.UniqueId = JE.PeriodUniqueId) ON JEO.UniqueId = JE.JournalEntryOriginUniqueId) INNER JOIN LedgerEntries LE ON JE.UniqueId = LE.JournalEntryUniqueId WHERE P.FinancialYearUniqueId = AFinancialYearUniqueId AND LE.Amount > 0 AND JEO.UniqueId = 0 AND LE.AccountUniqueId = AAccountUniqueId GROUP BY LE.AccountUniqueId) UNION (SELECT LE.AccountUniqueId, SUM(LE.Amount), 2 AS LedgerEntryType FROM (JournalEntryOrigins JEO INNER JOIN (Periods P INNER JOIN JournalEntries JE ON P.UniqueId = JE.PeriodUniqueId) ON JEO.UniqueId = JE.JournalEntryOriginUniqueId) INNER JOIN LedgerEntries LE ON JE.UniqueId = LE.JournalEntryUniqueId WHERE P.FinancialYearUniqueId = AFinancialYearUniqueId AND LE.Amount < 0 AND JEO.UniqueId <> 0 AND LE.AccountUniqueId = AAccountUniqueId GROUP BY LE.AccountUniqueId) UNION (SELECT LE.AccountUniqueId, SUM(LE.Amount), 3 AS LedgerEntryType FROM (JournalEntryOrigins JEO INNER JOIN (Periods P INNER JOIN JournalEntries JE ON P.UniqueId = JE.PeriodUniqueId) ON JEO.UniqueId = JE.JournalEntryOriginUniqueId) INNER JOIN LedgerEntries LE ON JE.UniqueId = LE.JournalEntryUniqueId WHERE P.FinancialYearUniqueId = AFinancialYearUniqueId AND LE.Amount > 0 AND JEO.UniqueId <> 0 AND LE.AccountUniqueId = AAccountUniqueId GROUP BY LE.AccountUniqueId);", new object[]{"SelectFYearLedgerEntryInfoAccount"});
				FSPCache.AddParamArrayToSP("SelectFYearLedgerEntryInfoAccount", new StoredProcedureCacheUnit.TPSParamType[]{StoredProcedureCacheUnit.TPSParamType.psptInteger, StoredProcedureCacheUnit.TPSParamType.psptInteger});
				CreateSP("CREATE PROCEDURE %s (APeriodUniqueId INTEGER, AAccountUniqueId INTEGER) AS (SELECT LE.AccountUniqueId, SUM(LE.Amount), 0 AS LedgerEntryType FROM (JournalEntryOrigins JEO INNER JOIN JournalEntries JE ON JEO.UniqueId = JE.JournalEntryOriginUniqueId) INNER JOIN LedgerEntries LE ON JE.UniqueId = LE.JournalEntryUniqueId WHERE JE.PeriodUniqueId = APeriodUniqueId AND LE.Amount < 0 AND JEO.UniqueId = 0 AND LE.AccountUniqueId = AAccountUniqueId GROUP BY LE.AccountUniqueId) UNION (SELECT LE.AccountUniqueId, SUM(LE.Amount), 1 AS LedgerEntryType FROM (JournalEntryOrigins JEO INNER JOIN JournalEntries JE ON JEO.UniqueId = JE.JournalEntryOriginUniqueId) INNER JOIN LedgerEntries LE ON JE.UniqueId = LE.JournalEntryUniqueId WHERE JE.PeriodUniqueId = APeriodUniqueId AND LE.Amount > 0 AND JEO.UniqueId = 0 AND LE.AccountUniqueId = AAccountUniqueId GROUP BY LE.AccountUniqueId) UNION (SELECT LE.AccountUniqueId, SUM(LE.Amount), 2 AS LedgerEntryType FROM (JournalEntryOrigins JEO INNER JOIN JournalEntries JE ON JEO.UniqueId = JE.JournalEntryOriginUniqueId) INNER JOIN LedgerEntries LE ON JE.UniqueId = LE.JournalEntryUniqueId WHERE JE.PeriodUniqueId = APeriodUniqueId AND LE.Amount < 0 AND JEO.UniqueId <> 0 AND LE.AccountUniqueId = AAccountUniqueId GROUP BY LE.AccountUniqueId) UNION (SELECT LE.AccountUniqueId, SUM(LE.Amount), 3 AS LedgerEntryType FROM (JournalEntryOrigins JEO INNER JOIN JournalEntries JE ON JEO.UniqueId = JE.JournalEntryOriginUniqueId) INNER JOIN LedgerEntries LE ON JE.UniqueId = LE.JournalEntryUniqueId WHERE JE.PeriodUniqueId = APeriodUniqueId AND LE.Amount > 0 AND JEO.UniqueId <> 0 AND LE.AccountUniqueId = AAccountUniqueId GROUP BY LE.AccountUniqueId);", new object[]{"SelectPeriodLedgerEntryInfoAccount"});
				FSPCache.AddParamArrayToSP("SelectPeriodLedgerEntryInfoAccount", new StoredProcedureCacheUnit.TPSParamType[]{StoredProcedureCacheUnit.TPSParamType.psptInteger, StoredProcedureCacheUnit.TPSParamType.psptInteger});
			}
			/* End of code for version 1.5. */
			if (string.CompareOrdinal(DatabaseVersion, "1.6") < 0)
			{
				// Each step below tests the version read at the start, not a version updated as it
				// goes, so a database at 1.6 gets every step from 1.7 on, in order.
				ConvertToVersion1_6();
			}
			if (string.CompareOrdinal(DatabaseVersion, "1.7") < 0)
			{
				ConvertToVersion1_7();
			}
			if (string.CompareOrdinal(DatabaseVersion, "1.8") < 0)
			{
				ConvertToVersion1_8();
			}
			if (string.CompareOrdinal(DatabaseVersion, "1.9") < 0)
			{
				ConvertToVersion1_9();
			}
			if (string.CompareOrdinal(DatabaseVersion, "2.0") < 0)
			{
				ConvertToVersion2_0(ref UpdateDbDescriptionFile);
			}
			if (string.CompareOrdinal(DatabaseVersion, "2.1") < 0)
			{
				ConvertToVersion2_1();
			}
			if (string.CompareOrdinal(DatabaseVersion, "2.2") < 0)
			{
				// Only this step receives the starting version, so it can act on how old the
				// database was before the earlier steps ran.
				ConvertToVersion2_2(DatabaseVersion);
			}
			if (string.CompareOrdinal(DatabaseVersion, "2.3") < 0)
			{
				ConvertToVersion2_3();
			}
			// The version is written only after every step has run; if a step throws, the stored
			// version stays unchanged and the next open runs the conversion again from the same
			// starting point.
			if (string.CompareOrdinal(DatabaseVersion, "2.3") < 0)
			{
				SetDataBaseVersion("2.3");
			}
			// The extended description file is stored only when the 2.0 step asked for it through
			// the ref flag.
			if (UpdateDbDescriptionFile)
			{
				StoreExtendedDbDescriptionFile();
				UpdateDbDescriptionFile = false;
			}
		}

		/// <summary>
		/// Makes the per-year unknown ledger entries of each account agree with the sum over that
		/// year's periods. The difference goes onto the last period of the year, which is last
		/// because periods are sorted by their order number within the year. Example: a year total
		/// of 100 against period values 30 and 50 adds 20 to the last period.
		/// </summary>
		internal void ConvertToVersion1_3()
		{
			int FYearCounter;

			int AccountCounter;

			AccountsManagerInterfaceUnit.IAccountQuery AccountQuery;

			AccountsManagerInterfaceUnit.IPeriodQuery PeriodQuery;

			AccountsManagerInterfaceUnit.IAccountList AccountList;

			AccountsManagerInterfaceUnit.IBalanceQuery BalanceQuery;

			AccountsManagerInterfaceUnit.IBalanceList BalanceList;

			AccountsManagerInterfaceUnit.IBalance FinancialYearBalance;

			Borland.Delphi.Currency UnknownLedgerEntries;

			AccountQuery = AccountsManager.NewAccountQuery();
			AccountQuery.FinancialYearList = AccountsManager.GetFinancialYearList(AccountsManager.NewFinancialYearQuery());
			// With no financial years there is nothing to check, so no accounts are read.
			if (AccountQuery.FinancialYearList.Count != 0)
			{
				AccountList = AccountsManager.GetAccountList(AccountQuery);
				AccountCounter = 0;
				for (int _ = AccountCounter, _stop = AccountList.Count - 1; _ <= _stop; _++)
				{
					// One balance query per account is reused across years; only its period list
					// changes for each year.
					BalanceQuery = AccountsManager.NewBalanceQuery();
					BalanceQuery.AccountUniqueId = AccountList[AccountCounter].UniqueId;
					FYearCounter = 0;
					for (int _1 = FYearCounter, _stop1 = AccountQuery.FinancialYearList.Count - 1; _1 <= _stop1; _1++)
					{
						PeriodQuery = AccountsManager.NewPeriodQuery();
						PeriodQuery.FinancialYearUniqueId = AccountQuery.FinancialYearList[FYearCounter].UniqueId;
						PeriodQuery.SortOrder = AccountsManagerInterfaceUnit.TPeriodSortOrder.psoOrderNumberWithinFinancialYear;
						BalanceQuery.PeriodList = AccountsManager.GetPeriodList(PeriodQuery);
						BalanceList = AccountsManager.GetBalanceList(BalanceQuery);
						UnknownLedgerEntries = 0;
						for (int _2 = 0, _stop2 = BalanceList.Count - 1; _2 <= _stop2; _2++)
						{
							UnknownLedgerEntries = UnknownLedgerEntries + BalanceList[_2].UnknownLedgerEntries;
						}
						FinancialYearBalance = AccountList[AccountCounter][PeriodQuery.FinancialYearUniqueId];
						if (UnknownLedgerEntries != FinancialYearBalance.UnknownLedgerEntries)
						{
							// BalanceList must not be empty here, or the index Count - 1 is -1;
							// this assumes every year with a differing total has at least one
							// period balance.
							AMBalanceUnit.TBalance.GetInstance(BalanceList[BalanceList.Count - 1]).AddUnknownLedgerEntries(this, FinancialYearBalance.UnknownLedgerEntries - UnknownLedgerEntries);
						}
						FYearCounter = FYearCounter + 1;
					}
					AccountCounter = AccountCounter + 1;
				}
			}
		}
	}
}
