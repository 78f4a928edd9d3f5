/*
 * Keeps one reusable OleDbCommand per stored procedure name, built up by appending typed, unnamed
 * parameters. A caller first registers a procedure's parameter types with the AddParam methods,
 * which create the command on first use; the extended-table overload then adds the table's extra
 * parameters after the fixed ones. The ExecuteSP methods look up the cached command, attach the
 * current connection and the given transaction, set the parameter values, prepare it and run it.
 * ClearAll and Dispose dispose every cached command and empty the cache.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Data;
using System.Data.OleDb;


using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

using StoredProcedureCacheUnit.Units;
using AMExtendedTableInfoUnit;

namespace StoredProcedureCacheUnit
{
	[TUnitName("StoredProcedureCacheUnit")]
	public partial class TStoredProcedureCache : IDisposable
	{
		#region methods

		/// <summary>
		/// Not owned by the cache: Dispose only drops the reference and does not close the
		/// connection. It is attached to each command at execution time, so a new value also
		/// applies to commands cached earlier.
		/// </summary>
		internal OleDbConnection FOleDbConnection;

		/// <summary>
		/// Uses the dictionary's default comparer, so keys are case-sensitive and "spA" and "SPA"
		/// are separate commands.
		/// </summary>
		internal Dictionary<String, OleDbCommand> FSpCache;

		protected internal bool Disposed_;

		/// <summary>
		/// Returns null for an unknown name instead of throwing, and each caller checks for null.
		/// </summary>
		internal OleDbCommand FindCachedCommand([In] String ProcName)
		{
			return this.FSpCache.ContainsKey(ProcName) ? this.FSpCache[ProcName] : null;
		}

		/// <summary>
		/// Returns a parameter with only its type set and no name. Values are therefore matched by
		/// position, in the order the parameters were added.
		/// </summary>
		internal OleDbParameter ParamFactory(TPSParamType Param)
		{
			OleDbParameter Result;
			Result = new OleDbParameter();
			switch (Param)
			{
				case TPSParamType.psptByte:
					Result.OleDbType = OleDbType.TinyInt;
					break;
				case TPSParamType.psptSmallInt:
					Result.OleDbType = OleDbType.SmallInt;
					break;
				case TPSParamType.psptInteger:
					Result.OleDbType = OleDbType.Integer;
					break;
				case TPSParamType.psptCurrency:
					Result.OleDbType = OleDbType.Currency;
					break;
				case TPSParamType.psptSingle:
					Result.OleDbType = OleDbType.Single;
					break;
				case TPSParamType.psptDouble:
					Result.OleDbType = OleDbType.Double;
					break;
				case TPSParamType.psptBoolean:
					Result.OleDbType = OleDbType.Boolean;
					break;
				case TPSParamType.psptString:
					Result.OleDbType = OleDbType.Variant;
					break;
				case TPSParamType.psptMemo:
					Result.OleDbType = OleDbType.Variant;
					break;
				case TPSParamType.psptDateTime:
					Result.OleDbType = OleDbType.DBDate;
					break;
				default:
					throw new Exception("Unsuspected TPSParamType value");
			}
			return Result;
		}

		public TStoredProcedureCache(OleDbConnection OleDbConnection)
			: base()
		{
			this.FSpCache = new Dictionary<String, OleDbCommand>();
			this.FOleDbConnection = OleDbConnection;
		}

		public virtual void Dispose()
		{
			if (!this.Disposed_)
			{
				ClearAll();
				this.FOleDbConnection = null;
				this.Disposed_ = true;
			}
		}

		/// <summary>
		/// Each call appends a parameter, so registering the same procedure twice doubles its
		/// parameter list.
		/// </summary>
		public void AddParamToSP([In] String StoredProcName, TPSParamType Param)
		{
			OleDbCommand PNew;
			PNew = this.FindCachedCommand(StoredProcName);

			if (PNew == null)
			{
				PNew = new OleDbCommand();
				PNew.CommandText = StoredProcName;
				PNew.CommandType = CommandType.StoredProcedure;
				this.FSpCache.Add(StoredProcName, PNew);
			}
			PNew.Parameters.Add(ParamFactory(Param));

		}

		public void AddParamArrayToSP([In] String StoredProcName, params TPSParamType[] Params)
		{
			if (Params != null) { Params = (TPSParamType[])Params.Clone(); }
			OleDbCommand PNew;
			PNew = this.FindCachedCommand(StoredProcName);

			if (PNew == null)
			{
				PNew = new OleDbCommand();
				PNew.CommandText = StoredProcName;
				PNew.CommandType = CommandType.StoredProcedure;
				this.FSpCache.Add(StoredProcName, PNew);
			}

			// A null array gives LastIndex = -1, so no parameter is added, but the command is
			// still created and cached.
			for (int Index = 0, LastIndex = (Params != null ? Params.Length : 0) - 1; Index <= LastIndex; ++Index)
			{
				PNew.Parameters.Add(ParamFactory(Params[Index]));
			}
		}

		/// <summary>
		/// The fixed parameters are added before the extended ones, so the extended values must
		/// come last in the value array.
		/// </summary>
		public void AddParamArrayToSP([In] String StoredProcName, TPSParamType[] Params, TAMExtendedTableList ExtTableList, String TableName)
		{

			if (Params != null) { Params = (TPSParamType[])Params.Clone(); }
			this.AddParamArrayToSP(StoredProcName, Params);

			int Index;
			OleDbCommand PNew;
			TStringList ParamParts;
			String StringParam;

			var _with1 = ExtTableList;
			String ExParams = _with1.GetExtendedSPParams(TableName);

			if (!String.IsNullOrEmpty(ExParams))
			{
				PNew = this.FindCachedCommand(StoredProcName);
				if (PNew != null)
				{
					ParamParts = new TStringList();

					// Uppercasing lets mixed-case type names match. Example: "integer,text"
					// becomes INTEGER and TEXT, which add Integer and Variant parameters. An
					// unsupported name throws, and the parameters added before it stay on the
					// cached command.
					ParamParts.CommaText = SysUtils.UpperCase(ExParams);
					for (Index = 0; Index <= ParamParts.Count - 1; Index++)
					{
						StringParam = ParamParts[Index];
						PNew.Parameters.Add(ParamFactory(ParamTypeFromName(StringParam)));
					}
				}
			}

		}

		/// <summary>
		/// Compares exact uppercase strings, so callers must uppercase the name first, as the
		/// overload above does.
		/// </summary>
		private static TPSParamType ParamTypeFromName(String S)
		{
			TPSParamType Result;
			if (S == "BYTE" || S == "TINYINT")
			{
				Result = TPSParamType.psptByte;
			}
			else if (S == "SMALLINT")
			{
				Result = TPSParamType.psptSmallInt;
			}
			else if (S == "INTEGER")
			{
				Result = TPSParamType.psptInteger;
			}
			else if (S == "CURRENCY" || S == "MONEY")
			{
				Result = TPSParamType.psptCurrency;
			}
			else if (S == "SINGLE" || S == "REAL")
			{
				Result = TPSParamType.psptSingle;
			}
			else if (S == "DOUBLE" || S == "FLOAT")
			{
				Result = TPSParamType.psptDouble;
			}
			else if (S == "BOOLEN" || S == "BOOLEAN" || S == "BIT")
			{
				Result = TPSParamType.psptBoolean;
			}
			else if (S == "TEXT")
			{
				Result = TPSParamType.psptString;
			}
			else if (S == "MEMO" || S == "PM")
			{
				Result = TPSParamType.psptMemo;
			}
			else if (S == "DATETIME")
			{
				Result = TPSParamType.psptDateTime;
			}
			else
			{
				throw new Exception("Error in TStoredProcedureCache.AddParamArrayToSP: Param not supported " + S);
			}
			return Result;
		}

		/// <summary>
		/// Every command is disposed before the dictionary is cleared, so no cached command is left
		/// undisposed.
		/// </summary>
		public void ClearAll()
		{
			Dictionary<String, OleDbCommand>.ValueCollection.Enumerator CommandEnumerator = this.FSpCache.Values.GetEnumerator();
			try
			{
				while (CommandEnumerator.MoveNext())
				{
					CommandEnumerator.Current.Dispose();
				}
			}
			finally
			{
				CommandEnumerator.Dispose();
			}
			this.FSpCache.Clear();
		}
		/// <summary>
		/// An unknown procedure name does nothing and does not throw. Connection and transaction
		/// are set on every call because the command object is reused.
		/// </summary>
		public void ExecuteSP([In] String ProcName, [In] Object[] Parameters, OleDbTransaction Transaction)
		{
			OleDbCommand PCommand;
			PCommand = this.FindCachedCommand(ProcName);
			if (PCommand != null)
			{
				PCommand.Connection = this.FOleDbConnection;
				PCommand.Transaction = Transaction;
				SetParamValues(PCommand, Parameters);
				PCommand.Prepare();
				PCommand.ExecuteNonQuery();
			}

		}

		public void ExecuteSP([In] String ProcName, OleDbTransaction Transaction)
		{
			// An empty array stands for "no values" for procedures registered without parameters.
			this.ExecuteSP(ProcName, new Object[] { }, Transaction);
		}

		public OleDbDataReader ExecuteSP_Reader([In] String ProcName, [In] Object[] Parameters, OleDbTransaction Transaction)
		{
			OleDbCommand PCommand;
			OleDbDataReader Result;
			// Stays null when the procedure name is unknown.
			Result = null;
			PCommand = this.FindCachedCommand(ProcName);
			if (PCommand != null)
			{
				PCommand.Connection = this.FOleDbConnection;
				PCommand.Transaction = Transaction;
				SetParamValues(PCommand, Parameters);
				PCommand.Prepare();
				Result = PCommand.ExecuteReader();
			}
			return Result;
		}

		public OleDbDataReader ExecuteSP_Reader([In] String ProcName, OleDbTransaction Transaction)
		{
			return ExecuteSP_Reader(ProcName, new Object[] { }, Transaction);
		}

		public DataSet ExecuteSP_DataSet([In] String ProcName, [In] Object[] Parameters, OleDbTransaction Transaction)
		{
			OleDbCommand PCommand;
			OleDbDataAdapter PDataAdapter;
			// Created before the lookup, so an unknown procedure name returns an empty DataSet
			// rather than null.
			DataSet Result = new DataSet();
			PCommand = this.FindCachedCommand(ProcName);
			if (PCommand != null)
			{
				PCommand.Connection = this.FOleDbConnection;
				PCommand.Transaction = Transaction;
				SetParamValues(PCommand, Parameters);
				PCommand.Prepare();
				PDataAdapter = new OleDbDataAdapter(PCommand);
				try
				{
					PDataAdapter.Fill(Result);
				}
				finally
				{
					// Only the adapter is disposed. The command stays in the cache for later
					// calls.
					PDataAdapter.Dispose();
					PDataAdapter = null;
				}
			}
			return Result;
		}

		public DataSet ExecuteSP_DataSet([In] String ProcName, OleDbTransaction Transaction)
		{
			return this.ExecuteSP_DataSet(ProcName, new Object[] { }, Transaction);
		}
		[Browsable(false)]
		public OleDbConnection Connection
		{
			get
			{
				return this.FOleDbConnection;
			}
			set
			{
				this.FOleDbConnection = value;
			}
		}
		#endregion
		

		static TStoredProcedureCache()
		{
			RuntimeHelpers.RunClassConstructor(typeof(StoredProcedureCacheUnit.Units.StoredProcedureCacheUnit).TypeHandle);
		}
	}

	namespace Units
	{
		public static class StoredProcedureCacheUnit
		{
		}
	}
}
