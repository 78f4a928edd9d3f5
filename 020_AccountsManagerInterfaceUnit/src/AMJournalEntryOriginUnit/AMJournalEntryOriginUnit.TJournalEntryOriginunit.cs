/*
 * Holds one journal entry origin: a unique id, an application id and a description. It is built
 * either from a data reader row or blank with id -1. AddOrModify checks that id to choose between
 * the insert and update stored procedures. Both paths call Validate before touching the database.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using Borland.Vcl;
using Borland.Delphi;

using AccountsDbUnit;

using AccountsManagerInterfaceUnit;

using AMConstantsUnit;

using AMJournalEntryOriginUnit;

namespace AMJournalEntryOriginUnit
{
		[Borland.Delphi.TUnitName("AMJournalEntryOriginUnit")]
		public partial class TJournalEntryOrigin : IJournalEntryOrigin, IGetInstance, IDisposable
		{
			// ********************************************** JournalEntryOrigin
			//
			internal IAccountsManager FAccountsManager;

			/// <summary>
			/// The value -1 marks an origin that has not yet been saved; AddJournalEntryOrigin
			/// replaces it with a newly allocated id.
			/// </summary>
			internal int FUniqueId;

			internal string FApplicationId;

			internal string FDescription;

			protected internal bool Disposed_ = false;

			internal int GetUniqueId()
			{
				return FUniqueId;
			}

			int IJournalEntryOrigin.GetUniqueId()
			{
				return GetUniqueId();
			}

			internal string GetApplicationId()
			{
				return FApplicationId;
			}

			string IJournalEntryOrigin.GetApplicationId()
			{
				return GetApplicationId();
			}

			internal string GetDescription()
			{
				return FDescription;
			}

			string IJournalEntryOrigin.GetDescription()
			{
				return GetDescription();
			}

			internal void SetDescription(string ADescription)
			{
				// A null result from Trim is replaced by an empty string, so FDescription is never
				// set to null here.
				string TrimmedDescription = Borland.Vcl.Units.SysUtils.Trim(ADescription) ?? System.String.Empty;
				// The trimmed text is capped at 50 characters; for example, a 60-character
				// description keeps only its first 50.
				FDescription = TrimmedDescription.Length > 50 ? TrimmedDescription.Substring(0, 50) : TrimmedDescription;
			}

			void IJournalEntryOrigin.SetDescription(string ADescription)
			{
				SetDescription(ADescription);
			}

			internal object GetInstance()
			{
				return this;
			}

			object IGetInstance.GetInstance()
			{
				return GetInstance();
			}

			internal void AddJournalEntryOrigin(TAccountsDatabase DB)
			{
				// Validate runs before GetNewUniqueId, so a record with an empty application id
				// throws before any id is allocated.
				Validate();
				FUniqueId = DB.GetNewUniqueId(HighestUsedUniqueIdsUnit.TUniqueIdName.uinJournalEntryOrigin);
				DB.ExecuteStoredProc("InsertIntoJournalEntryOrigins", new object[] {FUniqueId, FApplicationId, FDescription});
			}

			internal void ModifyJournalEntryOrigin(TAccountsDatabase DB)
			{
				Validate();
				DB.ExecuteStoredProc("UpdateJournalEntryOrigins", new object[] {FUniqueId, FApplicationId, FDescription});
			}

			internal void AddOrModify(TAccountsDatabase DB)
			{
				// A blank origin from the reader-less constructor has id -1 and is inserted; an
				// origin read from the database keeps its stored id and is updated.
				if (FUniqueId == -1)
				{
					AddJournalEntryOrigin(DB);
				}
				else
				{
					ModifyJournalEntryOrigin(DB);
				}

			}

			internal void Validate()
			{
				// The application id is trimmed before the check, so an id that is only whitespace
				// is rejected as well as an empty one.
				if (System.String.IsNullOrEmpty(Borland.Vcl.Units.SysUtils.Trim(FApplicationId)))
				{
					throw new Exception("Invalid application id. It must not be empty.");
				}
			}

			public TJournalEntryOrigin(TAccountsDatabase DB, [DefaultParameterValue(null)] System.Data.OleDb.OleDbDataReader Reader) : base()
			{
				FAccountsManager = DB.AccountsManager;
				if (Reader != null)
				{
					// The (int) cast throws if the UniqueId column holds DBNull, while `as string`
					// returns null for DBNull in the two text columns.
					FUniqueId = (int)(Reader["UniqueId"]);
					FApplicationId = Reader["ApplicationId"] as string;
					FDescription = Reader["Description"] as string;
				}
				else
				{
					FUniqueId = -1;
					FApplicationId = Borland.Vcl.Units.SysUtils.EmptyStr;
					FDescription = Borland.Vcl.Units.SysUtils.EmptyStr;
				}

			}

			public virtual void Dispose()
			{
				if (!Disposed_)
				{
					Disposed_ = true;
				}
			}

			public static TJournalEntryOrigin GetInstance(IJournalEntryOrigin JournalEntryOrigin)
			{
				return (TJournalEntryOrigin)(((IGetInstance)JournalEntryOrigin).GetInstance());
			}

			/// <summary>
			/// Lets callers that hold only the IJournalEntryOrigin interface save the record;
			/// GetInstance throws if the object is another type.
			/// </summary>
			public static void AddOrModify(IJournalEntryOrigin AJournalEntryOrigin, TAccountsDatabase DB)
			{
				GetInstance(AJournalEntryOrigin).AddOrModify(DB);
			}
		}
}
