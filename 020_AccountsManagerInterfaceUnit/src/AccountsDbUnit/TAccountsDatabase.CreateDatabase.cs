/*
 * Builds a new, empty accounts database at a given path and leaves it closed. Any open connection
 * is closed and any old file at the path is deleted. A new database is created and opened, and
 * inside one transaction the tables, indexes, stored procedures and first rows are added, with
 * each parent table made before the tables that reference it. For most tables, FExtendedTableList
 * supplies SQL fragments that are spliced into the insert and update procedures, and it also
 * supplies extra index statements that run last. After the commit the highest-used-id table is
 * filled and the database is closed, and any exception comes back with the method name prefixed to
 * its message.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Borland.Vcl;
using Borland.Delphi;
using System.ComponentModel;
using Borland.Vcl.Units;
using Borland.Delphi.Classes;
using HighestUsedUniqueIdsUnit;
using DBClassLibrary;

namespace AccountsDbUnit {
    [TUnitName("AccountsDbUnit")]
    public partial class TAccountsDatabase : IDisposable {
            // Creates an accounts database at the given path.
        public void CreateDatabase([In] string ADbPath) {
            // Every step below sits inside this try, so a failure anywhere from file deletion to
            // the final close ends in the same rethrow at the bottom.
            try {
                // Closes whatever database this object may have open first, so the file at the old
                // or new path is no longer held by a connection when it is deleted or replaced
                // below.
                CloseDatabase();
                // The field is set before any file work, so it keeps the new path even if a later
                // step throws and the database is never finished.
                FDbPath = ADbPath;
                // An existing file at the path is deleted rather than reused, so calling this on a
                // live database throws away all its data and builds a fresh one.
                if (SysUtils.FileExists(FDbPath)) {
                    // Runs only when the file exists; a missing file is not an error and the
                    // method goes straight on to create it.
                    SysUtils.DeleteFile(FDbPath);
                }
                // Creates any missing folders on the way to the file, so a path into a directory
                // tree that does not yet exist still works.
                SysUtils.ForceDirectories(SysUtils.ExtractFilePath(FDbPath));
                // The connection string is built before the database exists, because
                // DBClass.CreateDatabase needs it to create the empty database file.
                string AConnectionStr = GetConnectionString("");
                // Creates the empty database file. Nothing below can run until it exists.
                DBClass.CreateDatabase(AConnectionStr);
                // Opens the connection on the new file. ExecuteNonQueryCommand, CreateIndex and
                // CreateSP all need it.
                InitConnection();
                // Everything from here to Commit runs in one transaction: the tables, indexes,
                // procedures, version and origin rows and the extended indexes.
                BeginTrans();

                // Create all tables (We need to do this first,
                // since most of the indexes refer to tables).
                ExecuteNonQueryCommand(GetCreateTableSQL("CREATE TABLE Miscellaneous (" +
                    "UniqueId AUTOINCREMENT CONSTRAINT PK_Miscellaneous PRIMARY KEY, " +
                    "DatabaseVersion TEXT(50) WITH COMP NOT NULL, " +
                    "ExtendedDbDescriptionBlob LONGBINARY, " +
                    "MiscellaneousBlob LONGBINARY", "Miscellaneous"));
                // Runs right after Miscellaneous is created, and that table holds the
                // DatabaseVersion column. Miscellaneous is also the only table whose UniqueId is
                // AUTOINCREMENT; the other tables take UniqueId from the caller, as the AUniqueId
                // parameter of each insert procedure shows.
                InsertDatabaseVersion(this);
                // Follows the version insert, while the connection and transaction opened above
                // are still active.
                StoreExtendedDbDescriptionFile();

                // The highest-used-id table is created inside the transaction, but it is filled
                // only by InitTable after Commit, once every other table exists.
                THighestUsedUniqueIds.CreateTable(this);

                // FinancialYears comes before Periods, Balances and AccountingObjectBalances
                // because all three declare foreign keys to its UniqueId, and a REFERENCES clause
                // needs the target table to exist.
                ExecuteNonQueryCommand(GetCreateTableSQL("CREATE TABLE FinancialYears (" +
                    "UniqueId INTEGER NOT NULL CONSTRAINT PK_FinancialYears PRIMARY KEY, " +
                    "BeginDate DATETIME NOT NULL, " +
                    "EndDate DATETIME NOT NULL", "FinancialYears"));

                // Periods depends on FinancialYears. Because of ON DELETE CASCADE, deleting a
                // financial year deletes its periods, then their journal entries, ledger entries
                // and object associations down the chain. ON UPDATE CASCADE likewise carries a
                // changed UniqueId into every referencing row.
                ExecuteNonQueryCommand(GetCreateTableSQL("CREATE TABLE Periods (" +
                    "UniqueId INTEGER NOT NULL CONSTRAINT PK_Periods PRIMARY KEY, " +
                    "FinancialYearUniqueId INTEGER NOT NULL CONSTRAINT FK_Periods_FinancialYearUniqueId REFERENCES FinancialYears (UniqueId) ON UPDATE CASCADE ON DELETE CASCADE, " +
                    "OrderNumberWithinFinancialYear SMALLINT NOT NULL, " +
                    "BeginDate DATETIME NOT NULL, " +
                    "EndDate DATETIME NOT NULL", "Periods"));
                // A composite index with UniqueId first and the order number second; it is not
                // unique, so it puts no limit on order numbers repeating within a year.
                CreateIndex("CREATE INDEX idxUniqueIdPlusOrderNumberWithinFinancialYear " +
                    "ON Periods (UniqueId, OrderNumberWithinFinancialYear);");
                
                // Accounts is created before LedgerEntries, Balances and AccountingObjectBalances,
                // which all reference it. Deleting an account cascades to its ledger entries and
                // balance rows.
                ExecuteNonQueryCommand(GetCreateTableSQL("CREATE TABLE Accounts (" +
                    "UniqueId INTEGER NOT NULL CONSTRAINT PK_Accounts PRIMARY KEY, " +
                    "AccountId TEXT(15) WITH COMP NOT NULL, " +
                    "AccountName TEXT(100) WITH COMP NOT NULL, " +
                    "AccountType TINYINT NOT NULL, " +
                    "Internal BIT NOT NULL", "Accounts"));
                // Unique, so an insert or update that gives two accounts the same AccountId fails
                // and, inside this transaction's later use, raises an error from the database.
                CreateIndex("CREATE UNIQUE INDEX idxAccountId " +
                    "ON Accounts (AccountId);");

                // Journals must exist before JournalEntries, which references it through
                // JournalUniqueId.
                ExecuteNonQueryCommand(GetCreateTableSQL("CREATE TABLE Journals (" +
                    "UniqueId INTEGER NOT NULL CONSTRAINT PK_Journals PRIMARY KEY, " +
                    "JournalId TEXT(30) WITH COMP NOT NULL", "Journals"));
                // Unique, so each JournalId names one journal. That is why
                // SelectUniqueIdFromJournals below returns at most one row.
                CreateIndex("CREATE UNIQUE INDEX idxJournalId " +
                    "ON Journals (JournalId);");

                // Unlike the tables around it, this statement is complete with its closing
                // parenthesis and is run directly rather than passed through GetCreateTableSQL.
                // That matches the later note that JournalEntryOrigins takes no extended parts in
                // its procedures either.
                ExecuteNonQueryCommand("CREATE TABLE JournalEntryOrigins (" +
                    "UniqueId INTEGER NOT NULL CONSTRAINT PK_JournalEntryOrigins PRIMARY KEY, " +
                    "ApplicationId TEXT(10) WITH COMP NOT NULL, " +
                    "Description TEXT(50) WITH COMP NOT NULL);");
                // Unique, so two origins cannot share one ApplicationId.
                CreateIndex("CREATE UNIQUE INDEX idxApplicationId " +
                    "ON JournalEntryOrigins (ApplicationId);");

                // JournalEntries needs Periods, Journals and JournalEntryOrigins to exist already,
                // because it has foreign keys to all three and each one cascades on delete and
                // update.
                ExecuteNonQueryCommand(GetCreateTableSQL("CREATE TABLE JournalEntries (" +
                    "UniqueId INTEGER NOT NULL CONSTRAINT PK_JournalEntries PRIMARY KEY, " +
                    "PeriodUniqueId INTEGER NOT NULL CONSTRAINT FK_JournalEntries_PeriodUniqueId REFERENCES Periods (UniqueId) ON UPDATE CASCADE ON DELETE CASCADE, " +
                    "JournalUniqueId INTEGER NOT NULL CONSTRAINT FK_JournalEntries_JournalUniqueId REFERENCES Journals (UniqueId) ON UPDATE CASCADE ON DELETE CASCADE, " +
                    "JournalEntryOriginUniqueId INTEGER NOT NULL CONSTRAINT FK_JE_JournalEntryOriginUniqueId REFERENCES JournalEntryOrigins (UniqueId) ON UPDATE CASCADE ON DELETE CASCADE, " +
                    "JournalEntryId TEXT(51) WITH COMP NOT NULL, " +
                    "JournalEntryOriginalId TEXT(30) WITH COMP NOT NULL, " +
                    "JournalEntryText TEXT(100) WITH COMP NOT NULL, " +
                    "JournalEntryDate DATETIME NOT NULL, " +
                    "JournalEntryRegisteredDate DATETIME NOT NULL, " +
                    "JournalEntrySignature TEXT(80) WITH COMP NOT NULL, " +
                    "Cancelled BIT NOT NULL", "JournalEntries"));
                // Non-unique, so many entries can share one date. It serves look-ups and orderings
                // by JournalEntryDate.
                CreateIndex("CREATE INDEX idxJournalEntryDate " +
                    "ON JournalEntries (JournalEntryDate);");
                // Not unique, unlike idxJournalId on Journals, so the schema allows two journal
                // entries with the same JournalEntryId.
                CreateIndex("CREATE INDEX idxJournalEntryId " +
                    "ON JournalEntries (JournalEntryId);");

                // LedgerEntries depends on JournalEntries and Accounts. Amount and Quantity are
                // both MONEY, and the sign of Amount is what the summary procedures below use to
                // split rows into groups.
                ExecuteNonQueryCommand(GetCreateTableSQL("CREATE TABLE LedgerEntries (" +
                    "UniqueId INTEGER NOT NULL CONSTRAINT PK_LedgerEntries PRIMARY KEY, " +
                    "OrderNumberWithinJournalEntry INTEGER NOT NULL, " +
                    "JournalEntryUniqueId INTEGER NOT NULL CONSTRAINT FK_LedgerEntries_JournalEntryUniqueId REFERENCES JournalEntries (UniqueId) ON UPDATE CASCADE ON DELETE CASCADE, " +
                    "AccountUniqueId INTEGER NOT NULL CONSTRAINT FK_LedgerEntries_AccountUniqueId REFERENCES Accounts (UniqueId) ON UPDATE CASCADE ON DELETE CASCADE, " +
                    "LedgerEntryText TEXT(100) WITH COMP NOT NULL, " +
                    "LedgerEntryDate DATETIME NOT NULL, " +
                    "Amount MONEY NOT NULL, " +
                    "LedgerEntrySignature TEXT(80) WITH COMP NOT NULL, " +
                    "LedgerEntryStatus TINYINT NOT NULL, " +
                    "Quantity MONEY NOT NULL", "LedgerEntries"));
                // A non-unique composite index led by UniqueId, with the order number within a
                // journal entry second.
                CreateIndex("CREATE INDEX idxUniqueIdPlusOrderNumberWithinJournalEntry " +
                    "ON LedgerEntries (UniqueId, OrderNumberWithinJournalEntry);");

                // ParentObjectTypeUniqueId has no NOT NULL and no REFERENCES clause, so a type can
                // have no parent at all, and the database does not check that a given parent
                // exists.
                ExecuteNonQueryCommand(GetCreateTableSQL("CREATE TABLE AccountingObjectTypes (" +
                    "UniqueId INTEGER NOT NULL CONSTRAINT PK_AccountingObjectTypes PRIMARY KEY, " +
                    "ParentObjectTypeUniqueId INTEGER, " +
                    "ObjectTypeId TEXT(30) WITH COMP NOT NULL, " +
                    "ObjectTypeName TEXT(50) WITH COMP NOT NULL", "AccountingObjectTypes"));
                // Non-unique, so many child types can point at the same parent type.
                CreateIndex("CREATE INDEX idxParentObjectTypeUniqueId " +
                    "ON AccountingObjectTypes (ParentObjectTypeUniqueId);");
                // Unique across all types, whatever their parent.
                CreateIndex("CREATE UNIQUE INDEX idxObjectTypeId " +
                    "ON AccountingObjectTypes (ObjectTypeId);");

                // Must follow AccountingObjectTypes, which it references. Deleting a type cascades
                // to its objects and from there to their associations and object balances.
                ExecuteNonQueryCommand(GetCreateTableSQL("CREATE TABLE AccountingObjects (" +
                    "UniqueId INTEGER NOT NULL CONSTRAINT PK_AccountingObjects PRIMARY KEY, " +
                    "AccountingObjectTypeUniqueId INTEGER NOT NULL CONSTRAINT FK_AccountingObjects_AccountingObjectTypeUniqueId REFERENCES AccountingObjectTypes (UniqueId) ON UPDATE CASCADE ON DELETE CASCADE, " +
                    "ObjectId TEXT(30) WITH COMP NOT NULL, " +
                    "ObjectName TEXT(50) WITH COMP NOT NULL", "AccountingObjects"));
                // The unique key is the pair, so an ObjectId can repeat under different types. For
                // example, ObjectId 10 under type 1 and again under type 2 is allowed, but a
                // second 10 under type 1 is rejected.
                CreateIndex("CREATE UNIQUE INDEX idxObjectId " +
                    "ON AccountingObjects (ObjectId, AccountingObjectTypeUniqueId);");

                // A link table with no UniqueId of its own. Its two columns each cascade from
                // their parent, so the link goes away when either the ledger entry or the
                // accounting object is deleted.
                ExecuteNonQueryCommand(GetCreateTableSQL("CREATE TABLE LedgerEntryObjectAssociations (" +
                    "LedgerEntryUniqueId INTEGER NOT NULL " +
                    "CONSTRAINT FK_LEOA_LedgerEntryUniqueId REFERENCES LedgerEntries (UniqueId) ON UPDATE CASCADE ON DELETE CASCADE, " +
                    "AccountingObjectUniqueId INTEGER NOT NULL " +
                    "CONSTRAINT FK_LEOA_AccountingObjectUniqueId REFERENCES AccountingObjects (UniqueId) ON UPDATE CASCADE ON DELETE CASCADE",
                    "LedgerEntryObjectAssociations"));
                // WITH PRIMARY makes this index the table's primary key on the pair, so a given
                // ledger entry can be linked to a given accounting object only once.
                CreateIndex("CREATE INDEX PK_LedgerEntryObjectAssociations " +
                    "ON LedgerEntryObjectAssociations (LedgerEntryUniqueId, AccountingObjectUniqueId) WITH PRIMARY;");

                // Extended runoff tables
                string LNamePart = null; string LCommaNamePart = null; string LCommaKeyNamePart = null; string LKeyCommaNamePart = null;
                // Fills the four ref strings for the Periods table. In each CreateSP call the
                // first array item names the procedure, and each later item replaces the next %s.
                // In an insert, LNamePart goes into the parameter list, LCommaNamePart into the
                // column list and LCommaKeyNamePart into VALUES. In an update, LNamePart again
                // goes into the parameters and LKeyCommaNamePart into the SET clause.
                FExtendedTableList.GetExtendedSPSQL(ref LNamePart, ref LCommaNamePart, ref LCommaKeyNamePart, ref LKeyCommaNamePart, "Periods");
                // Use stored procedures instead of queries
                //* Periods: Insert and Update
                CreateSP("CREATE PROCEDURE %s (AUniqueId INTEGER, AFinancialYearUniqueId INTEGER, " +
                    "AOrderNumberWithinFinancialYear SMALLINT, ABeginDate DATETIME, AEndDate DATETIME %s) AS " +
                    "INSERT INTO Periods (UniqueId, FinancialYearUniqueId, OrderNumberWithinFinancialYear, " +
                    "BeginDate, EndDate %s) VALUES (AUniqueId, AFinancialYearUniqueId, " +
                    "AOrderNumberWithinFinancialYear, ABeginDate, AEndDate %s);", new object[] { "InsertIntoPeriods", LNamePart,
                    LCommaNamePart, LCommaKeyNamePart });
                // UpdatePeriods changes only the two dates and the extended parts. A period's
                // financial year and its order number cannot be changed through this procedure.
                CreateSP("CREATE PROCEDURE %s (AUniqueId INTEGER, " +
                    "ABeginDate DATETIME, AEndDate DATETIME %s) AS " +
                    "UPDATE Periods SET BeginDate = ABeginDate, EndDate = AEndDate %s WHERE UniqueId = AUniqueId;",
                    new object[] { "UpdatePeriods", LNamePart, LKeyCommaNamePart });

                // FinancialYears
                FExtendedTableList.GetExtendedSPSQL(ref LNamePart, ref LCommaNamePart, ref LCommaKeyNamePart, ref LKeyCommaNamePart, "FinancialYears");
                //* FinancialYears: Insert and Update
                CreateSP("CREATE PROCEDURE %s (AUniqueId INTEGER, " +
                    "ABeginDate DATETIME, AEndDate DATETIME %s) AS " +
                    "INSERT INTO FinancialYears (UniqueId, BeginDate, EndDate %s) VALUES (AUniqueId, " +
                    "ABeginDate, AEndDate %s);", new object[] { "InsertIntoFinancialYears", LNamePart, LCommaNamePart, LCommaKeyNamePart });
                // As with Periods, only BeginDate and EndDate plus the extended parts are updated.
                // The strings used here were refreshed by the GetExtendedSPSQL call for
                // FinancialYears just above.
                CreateSP("CREATE PROCEDURE %s (AUniqueId INTEGER, " +
                    "ABeginDate DATETIME, AEndDate DATETIME %s) AS " +
                    "UPDATE FinancialYears SET BeginDate = ABeginDate, EndDate = AEndDate %s WHERE " +
                    "UniqueId = AUniqueId;", new object[] { "UpdateFinancialYears", LNamePart, LKeyCommaNamePart });

                // Accounts
                FExtendedTableList.GetExtendedSPSQL(ref LNamePart, ref LCommaNamePart, ref LCommaKeyNamePart, ref LKeyCommaNamePart, "Accounts");
                //* Accounts: Insert and Update
                CreateSP("CREATE PROCEDURE %s (AUniqueId INTEGER, " +
                    "AAccountId TEXT, AAccountName TEXT, AAccountType TINYINT, AInternal BIT %s) AS " +
                    "INSERT INTO Accounts (UniqueId, AccountId, AccountName, " +
                    "AccountType, Internal %s) VALUES (AUniqueId, AAccountId, AAccountName, AAccountType, AInternal %s);",
                    new object[] { "InsertIntoAccounts", LNamePart, LCommaNamePart, LCommaKeyNamePart });
                // Unlike the Periods and FinancialYears updates, this one rewrites every fixed
                // column except UniqueId. Changing AccountId through it is still subject to the
                // unique idxAccountId.
                CreateSP("CREATE PROCEDURE %s (AUniqueId INTEGER, " +
                    "AAccountId TEXT, AAccountName TEXT, AAccountType TINYINT, AInternal BIT %s) AS " +
                    "UPDATE Accounts SET AccountId = AAccountId, AccountName = AAccountName, " +
                    "AccountType = AAccountType, Internal = AInternal %s WHERE UniqueId = AUniqueId;",
                    new object[] { "UpdateAccounts", LNamePart, LKeyCommaNamePart });

                // Journals
                FExtendedTableList.GetExtendedSPSQL(ref LNamePart, ref LCommaNamePart, ref LCommaKeyNamePart, ref LKeyCommaNamePart, "Journals");
                //* Journals: Insert and Update
                CreateSP("CREATE PROCEDURE %s (AUniqueId INTEGER, AJournalId TEXT %s) " +
                    "AS INSERT INTO Journals (UniqueId, JournalId %s) VALUES (AUniqueId, AJournalId %s);", new object[] { "InsertIntoJournals",
                    LNamePart, LCommaNamePart, LCommaKeyNamePart });
                // JournalId is the only fixed column besides the key, so the update sets it
                // together with whatever LKeyCommaNamePart adds.
                CreateSP("CREATE PROCEDURE %s (AUniqueId INTEGER, AJournalId TEXT %s) AS " +
                    "UPDATE Journals SET JournalId = AJournalId %s WHERE UniqueId = AUniqueId;", new object[] { "UpdateJournals",
                    LNamePart, LKeyCommaNamePart });

                // JournalEntries
                FExtendedTableList.GetExtendedSPSQL(ref LNamePart, ref LCommaNamePart, ref LCommaKeyNamePart, ref LKeyCommaNamePart, "JournalEntries");
                //* JournalEntries: Insert and Update
                CreateSP("CREATE PROCEDURE %s (AUniqueId INTEGER, APeriodUniqueId INTEGER, " +
                    "AJournalUniqueId INTEGER, AJournalEntryOriginUniqueId INTEGER, " +
                    "AJournalEntryId TEXT, AJournalEntryOriginalId TEXT, AJournalEntryText TEXT, " +
                    "AJournalEntryDate DATETIME, AJournalEntryRegisteredDate DATETIME, " +
                    "AJournalEntrySignature TEXT, ACancelled BIT %s) AS " +
                    "INSERT INTO JournalEntries (UniqueId, PeriodUniqueId, JournalUniqueId, " +
                    "JournalEntryOriginUniqueId, JournalEntryId, JournalEntryOriginalId, " +
                    "JournalEntryText, JournalEntryDate, JournalEntryRegisteredDate, " +
                    "JournalEntrySignature, Cancelled %s) VALUES (AUniqueId, APeriodUniqueId, " +
                    "AJournalUniqueId, AJournalEntryOriginUniqueId, AJournalEntryId, " +
                    "AJournalEntryOriginalId, AJournalEntryText, AJournalEntryDate, " +
                    "AJournalEntryRegisteredDate, AJournalEntrySignature, ACancelled %s);",
                    new object[] { "InsertIntoJournalEntries", LNamePart, LCommaNamePart, LCommaKeyNamePart });
                // Rewrites every fixed column of the entry, including its period, journal and
                // origin. Each new foreign key value must match an existing row.
                CreateSP("CREATE PROCEDURE %s (AUniqueId INTEGER, APeriodUniqueId INTEGER, " +
                    "AJournalUniqueId INTEGER, AJournalEntryOriginUniqueId INTEGER, " +
                    "AJournalEntryId TEXT, AJournalEntryOriginalId TEXT, AJournalEntryText TEXT, " +
                    "AJournalEntryDate DATETIME, AJournalEntryRegisteredDate DATETIME, " +
                    "AJournalEntrySignature TEXT, ACancelled BIT %s) AS " +
                    "UPDATE JournalEntries SET PeriodUniqueId = APeriodUniqueId, " +
                    "JournalUniqueId = AJournalUniqueId, " +
                    "JournalEntryOriginUniqueId = AJournalEntryOriginUniqueId, " +
                    "JournalEntryId = AJournalEntryId, JournalEntryOriginalId = AJournalEntryOriginalId, " +
                    "JournalEntryText = AJournalEntryText, JournalEntryDate = AJournalEntryDate, " +
                    "JournalEntryRegisteredDate = AJournalEntryRegisteredDate, " +
                    "JournalEntrySignature = AJournalEntrySignature, Cancelled = ACancelled " +
                    "%s WHERE UniqueId = AUniqueId;", new object[] { "UpdateJournalEntries", LNamePart, LKeyCommaNamePart });

                // LedgerEntries
                FExtendedTableList.GetExtendedSPSQL(ref LNamePart, ref LCommaNamePart, ref LCommaKeyNamePart, ref LKeyCommaNamePart, "LedgerEntries");
                //* LedgerEntries: Insert and Update
                CreateSP("CREATE PROCEDURE %s (AUniqueId INTEGER, AOrderNumberWithinJournalEntry INTEGER, " +
                    "AJournalEntryUniqueId INTEGER, AAccountUniqueId INTEGER, ALedgerEntryText TEXT, " +
                    "ALedgerEntryDate DATETIME, AAmount MONEY, ALedgerEntrySignature TEXT, " +
                    "ALedgerEntryStatus TINYINT, AQuantity MONEY %s) AS INSERT INTO LedgerEntries " +
                    "(UniqueId, OrderNumberWithinJournalEntry, JournalEntryUniqueId, AccountUniqueId, " +
                    "LedgerEntryText, LedgerEntryDate, Amount, LedgerEntrySignature, LedgerEntryStatus, " +
                    "Quantity %s) VALUES (AUniqueId, AOrderNumberWithinJournalEntry, AJournalEntryUniqueId, " +
                    "AAccountUniqueId, ALedgerEntryText, ALedgerEntryDate, AAmount, ALedgerEntrySignature, " +
                    "ALedgerEntryStatus, AQuantity %s);", new object[] { "InsertIntoLedgerEntries", LNamePart, LCommaNamePart,
                    LCommaKeyNamePart });
                // The parameter list, the column list and VALUES list of the insert, and this SET
                // clause all have to list the same columns in step. Adding a LedgerEntries column
                // therefore means editing both procedures.
                CreateSP("CREATE PROCEDURE %s (AUniqueId INTEGER, AOrderNumberWithinJournalEntry INTEGER, " +
                    "AJournalEntryUniqueId INTEGER, AAccountUniqueId INTEGER, ALedgerEntryText TEXT, " +
                    "ALedgerEntryDate DATETIME, AAmount MONEY, ALedgerEntrySignature TEXT, " +
                    "ALedgerEntryStatus TINYINT, AQuantity MONEY %s) AS UPDATE LedgerEntries " +
                    "SET OrderNumberWithinJournalEntry = AOrderNumberWithinJournalEntry, " +
                    "JournalEntryUniqueId = AJournalEntryUniqueId, AccountUniqueId = AAccountUniqueId, " +
                    "LedgerEntryText = ALedgerEntryText, LedgerEntryDate = ALedgerEntryDate, " +
                    "Amount = AAmount, LedgerEntrySignature = ALedgerEntrySignature, " +
                    "LedgerEntryStatus = ALedgerEntryStatus, Quantity = AQuantity %s WHERE UniqueId = AUniqueId;",
                    new object[] { "UpdateLedgerEntries", LNamePart, LKeyCommaNamePart });

                // AccountingObjects
                FExtendedTableList.GetExtendedSPSQL(ref LNamePart, ref LCommaNamePart, ref LCommaKeyNamePart, ref LKeyCommaNamePart, "AccountingObjects");
                //* AccountingObjects: Insert and Update
                CreateSP("CREATE PROCEDURE %s (AUniqueId INTEGER, AAccountingObjectTypeUniqueId INTEGER, " +
                    "AObjectId TEXT, AObjectName TEXT %s) AS INSERT INTO AccountingObjects " +
                    "(UniqueId, AccountingObjectTypeUniqueId, ObjectId, ObjectName %s) VALUES (AUniqueId, " +
                    "AAccountingObjectTypeUniqueId, AObjectId, AObjectName %s);", new object[] { "InsertIntoAccountingObjects",
                    LNamePart, LCommaNamePart, LCommaKeyNamePart });
                // The update can move an object to another type. The unique index on (ObjectId,
                // AccountingObjectTypeUniqueId) is still checked against the new pair.
                CreateSP("CREATE PROCEDURE %s (AUniqueId INTEGER, AAccountingObjectTypeUniqueId INTEGER, " +
                    "AObjectId TEXT, AObjectName TEXT %s) AS UPDATE AccountingObjects SET " +
                    "AccountingObjectTypeUniqueId = AAccountingObjectTypeUniqueId, ObjectId = AObjectId, " +
                    "ObjectName = AObjectName %s WHERE UniqueId = AUniqueId;", new object[] { "UpdateAccountingObjects",
                    LNamePart, LKeyCommaNamePart });

                // AccountingObjectTypes
                FExtendedTableList.GetExtendedSPSQL(ref LNamePart, ref LCommaNamePart, ref LCommaKeyNamePart, ref LKeyCommaNamePart, "AccountingObjectTypes");
                //* AccountingObjectTypes: Insert and Update
                CreateSP("CREATE PROCEDURE %s (AUniqueId INTEGER, AParentObjectTypeUniqueId INTEGER, " +
                    "AObjectTypeId TEXT, AObjectTypeName TEXT %s) AS INSERT INTO AccountingObjectTypes " +
                    "(UniqueId, ParentObjectTypeUniqueId, ObjectTypeId, ObjectTypeName %s) VALUES (AUniqueId, " +
                    "AParentObjectTypeUniqueId, AObjectTypeId, AObjectTypeName %s);", new object[] { "InsertIntoAccountingObjectTypes",
                    LNamePart, LCommaNamePart, LCommaKeyNamePart });
                // Can re-parent a type by setting AParentObjectTypeUniqueId. The database does not
                // check that value, since the column has no foreign key.
                // LedgerEntryObjectAssociations, which follows, gets only an insert procedure: a
                // link is never updated in place.
                CreateSP("CREATE PROCEDURE %s (AUniqueId INTEGER, AParentObjectTypeUniqueId INTEGER, " +
                    "AObjectTypeId TEXT, AObjectTypeName TEXT %s) AS " +
                    "UPDATE AccountingObjectTypes SET ParentObjectTypeUniqueId = AParentObjectTypeUniqueId, " +
                    "ObjectTypeId = AObjectTypeId, ObjectTypeName = AObjectTypeName %s WHERE UniqueId = AUniqueId;",
                    new object[] { "UpdateAccountingObjectTypes", LNamePart, LKeyCommaNamePart });

                // LedgerEntryObjectAssociations
                FExtendedTableList.GetExtendedSPSQL(ref LNamePart, ref LCommaNamePart, ref LCommaKeyNamePart, ref LKeyCommaNamePart, "LedgerEntryObjectAssociations");
                //* LedgerEntryObjectAssociations: Insert and Update
                CreateSP("CREATE PROCEDURE %s (ALedgerEntryUniqueId INTEGER, AAccountingObjectUniqueId INTEGER %s) " +
                    "AS INSERT INTO LedgerEntryObjectAssociations (LedgerEntryUniqueId, AccountingObjectUniqueId %s) " +
                    "VALUES (ALedgerEntryUniqueId, AAccountingObjectUniqueId %s);", new object[] { "InsertIntoLedgerEntryObjectAssociations",
                    LNamePart, LCommaNamePart, LCommaKeyNamePart });

                // JournalEntryOrigins not for runoff
                CreateSP("CREATE PROCEDURE %s (AUniqueId INTEGER, AApplicationId TEXT, ADescription TEXT) " +
                    " AS INSERT INTO JournalEntryOrigins (UniqueId, ApplicationId, Description) VALUES (AUniqueId, AApplicationId, ADescription)",
                    new object[] { "InsertIntoJournalEntryOrigins" });
                // Both JournalEntryOrigins procedures pass only the procedure name in their array
                // and have no %s beyond it, so the extended fragments are never spliced into this
                // table.
                CreateSP("CREATE PROCEDURE %s (AUniqueId INTEGER, AApplicationId TEXT, ADescription TEXT) " +
                    " AS UPDATE JournalEntryOrigins SET ApplicationId = AApplicationId, Description = ADescription WHERE UniqueId = AUniqueId;",
                    new object[] { "UpdateJournalEntryOrigins" });
                // Runs after the origin table and its procedures exist, and still inside the
                // transaction, so the row it writes is committed with the rest of the schema.
                InsertUnknownJournalEntryOrigin(this);

                // Stored procedures not for runoff tables
                CreateSP("CREATE PROCEDURE %s (ADate DATETIME) AS SELECT UniqueId FROM Periods WHERE BeginDate <= ADate " +
                    "AND EndDate >= ADate;", new object[] { "SelectUniqueIdFromPeriodsByDate" });
                // The preceding procedure returns every period whose date range contains ADate,
                // and the schema does not stop periods from overlapping. This one matches on
                // JournalId, which idxJournalId keeps unique, so it yields zero or one UniqueId.
                CreateSP("CREATE PROCEDURE %s (AJournalId TEXT) AS SELECT UniqueId FROM Journals WHERE " +
                    "JournalId = AJournalId;", new object[] { "SelectUniqueIdFromJournals" });
                
                // Additional Queries.
                CreateSP("CREATE PROCEDURE %s (AFinancialYearUniqueId INTEGER) AS " +
                    "(SELECT LE.AccountUniqueId, SUM(LE.Amount), 0 AS LedgerEntryType FROM " +
                    "(JournalEntryOrigins JEO INNER JOIN (Periods P INNER JOIN JournalEntries JE ON " +
                    "P.UniqueId = JE.PeriodUniqueId) ON JEO.UniqueId = JE.JournalEntryOriginUniqueId) " +
                    "INNER JOIN LedgerEntries LE ON JE.UniqueId = LE.JournalEntryUniqueId " +
                    "WHERE P.FinancialYearUniqueId = AFinancialYearUniqueId AND LE.Amount < 0 " +
                    "AND JEO.UniqueId = 0 GROUP BY LE.AccountUniqueId) " +
                    "UNION (SELECT LE.AccountUniqueId, SUM(LE.Amount), 1 AS LedgerEntryType FROM " +
                    "(JournalEntryOrigins JEO INNER JOIN (Periods P INNER JOIN JournalEntries JE ON " +
                    "P.UniqueId = JE.PeriodUniqueId) ON JEO.UniqueId = JE.JournalEntryOriginUniqueId) " +
                    "INNER JOIN LedgerEntries LE ON JE.UniqueId = LE.JournalEntryUniqueId WHERE " +
                    "P.FinancialYearUniqueId = AFinancialYearUniqueId AND LE.Amount > 0 AND JEO.UniqueId = 0 " +
                    "GROUP BY LE.AccountUniqueId) UNION (SELECT LE.AccountUniqueId, SUM(LE.Amount), 2 AS " +
                    "LedgerEntryType FROM (JournalEntryOrigins JEO INNER JOIN (Periods P INNER JOIN JournalEntries " +
                    "JE ON P.UniqueId = JE.PeriodUniqueId) ON JEO.UniqueId = JE.JournalEntryOriginUniqueId) INNER JOIN " +
                    "LedgerEntries LE ON JE.UniqueId = LE.JournalEntryUniqueId WHERE P.FinancialYearUniqueId = " +
                    "AFinancialYearUniqueId AND LE.Amount < 0 AND JEO.UniqueId <> 0 GROUP BY LE.AccountUniqueId) " +
                    "UNION (SELECT LE.AccountUniqueId, SUM(LE.Amount), 3 AS LedgerEntryType FROM (JournalEntryOrigins JEO " +
                    "INNER JOIN (Periods P INNER JOIN JournalEntries JE ON P.UniqueId = " +
                    "JE.PeriodUniqueId) ON JEO.UniqueId = JE.JournalEntryOriginUniqueId) INNER JOIN LedgerEntries LE ON " +
                    "JE.UniqueId = LE.JournalEntryUniqueId WHERE P.FinancialYearUniqueId = AFinancialYearUniqueId AND " +
                    "LE.Amount > 0 AND JEO.UniqueId <> 0 GROUP BY LE.AccountUniqueId);",
                    new object[] { "SelectFYearLedgerEntryInfo" });
                // Like the procedure just above, this builds per-account sums from four UNIONed
                // branches, each tagged with a LedgerEntryType. Tag 0 is the negative amounts from
                // origin UniqueId 0, tag 1 the positive amounts from origin 0, tag 2 the negative
                // amounts from any other origin and tag 3 the positive amounts from other origins.
                // Zero amounts fall in no branch. This version adds AAccountUniqueId to each
                // WHERE.
                CreateSP("CREATE PROCEDURE %s (AFinancialYearUniqueId INTEGER, AAccountUniqueId INTEGER) " +
                    "AS (SELECT LE.AccountUniqueId, SUM(LE.Amount), 0 AS LedgerEntryType FROM " +
                    "(JournalEntryOrigins JEO INNER JOIN (Periods P INNER JOIN JournalEntries JE ON " +
                    "P.UniqueId = JE.PeriodUniqueId) ON JEO.UniqueId = JE.JournalEntryOriginUniqueId) " +
                    "INNER JOIN LedgerEntries LE ON JE.UniqueId = LE.JournalEntryUniqueId " +
                    "WHERE P.FinancialYearUniqueId = AFinancialYearUniqueId AND LE.Amount < 0 " +
                    "AND JEO.UniqueId = 0 AND LE.AccountUniqueId = AAccountUniqueId GROUP BY " +
                    "LE.AccountUniqueId) UNION (SELECT LE.AccountUniqueId, SUM(LE.Amount), 1 AS " +
                    "LedgerEntryType FROM (JournalEntryOrigins JEO INNER JOIN (Periods P INNER JOIN " +
                    "JournalEntries JE ON P.UniqueId = JE.PeriodUniqueId) ON JEO.UniqueId = JE.JournalEntryOriginUniqueId) " +
                    "INNER JOIN LedgerEntries LE ON JE.UniqueId = LE.JournalEntryUniqueId WHERE " +
                    "P.FinancialYearUniqueId = AFinancialYearUniqueId AND LE.Amount > 0 AND JEO.UniqueId = 0 " +
                    "AND LE.AccountUniqueId = AAccountUniqueId GROUP BY LE.AccountUniqueId) UNION " +
                    "(SELECT LE.AccountUniqueId, SUM(LE.Amount), 2 AS LedgerEntryType FROM (JournalEntryOrigins JEO " +
                    "INNER JOIN (Periods P INNER JOIN JournalEntries JE ON P.UniqueId = JE.PeriodUniqueId) ON JEO.UniqueId " +
                    "= JE.JournalEntryOriginUniqueId) INNER JOIN LedgerEntries LE ON JE.UniqueId = LE.JournalEntryUniqueId " +
                    "WHERE P.FinancialYearUniqueId = AFinancialYearUniqueId AND LE.Amount < 0 AND JEO.UniqueId <> 0 " +
                    "AND LE.AccountUniqueId = AAccountUniqueId GROUP BY LE.AccountUniqueId) UNION (SELECT LE.AccountUniqueId, " +
                    "SUM(LE.Amount), 3 AS LedgerEntryType FROM (JournalEntryOrigins JEO INNER JOIN (Periods P INNER JOIN " +
                    "JournalEntries JE ON P.UniqueId = JE.PeriodUniqueId) ON JEO.UniqueId = JE.JournalEntryOriginUniqueId) " +
                    "INNER JOIN LedgerEntries LE ON JE.UniqueId = LE.JournalEntryUniqueId WHERE P.FinancialYearUniqueId = " +
                    "AFinancialYearUniqueId AND LE.Amount > 0 AND JEO.UniqueId <> 0 AND LE.AccountUniqueId = AAccountUniqueId GROUP BY " +
                    "LE.AccountUniqueId);", new object[] { "SelectFYearLedgerEntryInfoAccount" });
                // Same four-way split, but for one period. Because JournalEntries already carries
                // PeriodUniqueId, the join to Periods used in the year versions is left out. For
                // example, entries of -50 and -20 from origin 0 and +100 from origin 5 on account
                // 7 give the rows (7, -70, 0) and (7, 100, 3).
                CreateSP("CREATE PROCEDURE %s (APeriodUniqueId INTEGER) AS (SELECT LE.AccountUniqueId, " +
                    "SUM(LE.Amount), 0 AS LedgerEntryType FROM (JournalEntryOrigins JEO INNER JOIN " +
                    "JournalEntries JE ON JEO.UniqueId = JE.JournalEntryOriginUniqueId) INNER JOIN " +
                    "LedgerEntries LE ON JE.UniqueId = LE.JournalEntryUniqueId WHERE JE.PeriodUniqueId = " +
                    "APeriodUniqueId AND LE.Amount < 0 AND JEO.UniqueId = 0 GROUP BY LE.AccountUniqueId) " +
                    "UNION (SELECT LE.AccountUniqueId, SUM(LE.Amount), 1 AS LedgerEntryType " +
                    "FROM (JournalEntryOrigins JEO INNER JOIN JournalEntries JE ON JEO.UniqueId = " +
                    "JE.JournalEntryOriginUniqueId) INNER JOIN LedgerEntries LE ON JE.UniqueId = " +
                    "LE.JournalEntryUniqueId WHERE JE.PeriodUniqueId = APeriodUniqueId AND LE.Amount > 0 " +
                    "AND JEO.UniqueId = 0 GROUP BY LE.AccountUniqueId) UNION (SELECT LE.AccountUniqueId, " +
                    "SUM(LE.Amount), 2 AS LedgerEntryType FROM (JournalEntryOrigins JEO INNER JOIN " +
                    "JournalEntries JE ON JEO.UniqueId = JE.JournalEntryOriginUniqueId) " +
                    "INNER JOIN LedgerEntries LE ON JE.UniqueId = LE.JournalEntryUniqueId " +
                    "WHERE JE.PeriodUniqueId = APeriodUniqueId AND LE.Amount < 0 AND JEO.UniqueId <> 0 " +
                    "GROUP BY LE.AccountUniqueId) UNION (SELECT LE.AccountUniqueId, SUM(LE.Amount), 3 AS " +
                    "LedgerEntryType FROM (JournalEntryOrigins JEO INNER JOIN JournalEntries JE ON JEO.UniqueId = " +
                    "JE.JournalEntryOriginUniqueId) INNER JOIN LedgerEntries LE ON JE.UniqueId = " +
                    "LE.JournalEntryUniqueId WHERE JE.PeriodUniqueId = APeriodUniqueId AND LE.Amount > 0 AND " +
                    "JEO.UniqueId <> 0 GROUP BY LE.AccountUniqueId);", new object[] { "SelectPeriodLedgerEntryInfo" });
                // Period version limited to one account. An account with no non-zero entries in
                // that period gets no row at all rather than zeros, since each branch only groups
                // rows that exist.
                CreateSP("CREATE PROCEDURE %s (APeriodUniqueId INTEGER, AAccountUniqueId INTEGER) AS " +
                    "(SELECT LE.AccountUniqueId, SUM(LE.Amount), 0 AS LedgerEntryType FROM (JournalEntryOrigins JEO " +
                    "INNER JOIN JournalEntries JE ON JEO.UniqueId = JE.JournalEntryOriginUniqueId) INNER JOIN " +
                    "LedgerEntries LE ON JE.UniqueId = LE.JournalEntryUniqueId WHERE JE.PeriodUniqueId = " +
                    "APeriodUniqueId AND LE.Amount < 0 AND JEO.UniqueId = 0 AND LE.AccountUniqueId = AAccountUniqueId GROUP BY " +
                    "LE.AccountUniqueId) UNION (SELECT LE.AccountUniqueId, SUM(LE.Amount), 1 AS LedgerEntryType FROM " +
                    "(JournalEntryOrigins JEO INNER JOIN JournalEntries JE ON JEO.UniqueId = JE.JournalEntryOriginUniqueId) " +
                    "INNER JOIN LedgerEntries LE ON JE.UniqueId = LE.JournalEntryUniqueId WHERE JE.PeriodUniqueId = " +
                    "APeriodUniqueId AND LE.Amount > 0 AND JEO.UniqueId = 0 AND LE.AccountUniqueId = AAccountUniqueId " +
                    "GROUP BY LE.AccountUniqueId) UNION (SELECT LE.AccountUniqueId, SUM(LE.Amount), 2 AS LedgerEntryType " +
                    "FROM (JournalEntryOrigins JEO INNER JOIN JournalEntries JE ON JEO.UniqueId = JE.JournalEntryOriginUniqueId) " +
                    "INNER JOIN LedgerEntries LE ON JE.UniqueId = LE.JournalEntryUniqueId WHERE JE.PeriodUniqueId = APeriodUniqueId " +
                    "AND LE.Amount < 0 AND JEO.UniqueId <> 0 AND LE.AccountUniqueId = AAccountUniqueId GROUP BY LE.AccountUniqueId) " +
                    "UNION (SELECT LE.AccountUniqueId, SUM(LE.Amount), 3 AS LedgerEntryType FROM (JournalEntryOrigins JEO INNER " +
                    "JOIN JournalEntries JE ON JEO.UniqueId = JE.JournalEntryOriginUniqueId) INNER JOIN LedgerEntries LE ON " +
                    "JE.UniqueId = LE.JournalEntryUniqueId WHERE JE.PeriodUniqueId = APeriodUniqueId AND LE.Amount > 0 AND " +
                    "JEO.UniqueId <> 0 AND LE.AccountUniqueId = AAccountUniqueId GROUP BY LE.AccountUniqueId);",
                    new object[] { "SelectPeriodLedgerEntryInfoAccount" });

                // Additional Queries required for extended runoff

                // Balances for the whole financial year.
                ExecuteNonQueryCommand(GetCreateTableSQL("CREATE TABLE Balances (" +
                    "UniqueId INTEGER NOT NULL CONSTRAINT PK_Balances PRIMARY KEY, " +
                    "FinancialYearUniqueId INTEGER NOT NULL CONSTRAINT FK_Balances_FinancialYearUniqueId REFERENCES FinancialYears (UniqueId) ON UPDATE CASCADE ON DELETE CASCADE, " +
                    "AccountUniqueId INTEGER NOT NULL CONSTRAINT FK_Balances_AccountUniqueId REFERENCES Accounts (UniqueId) ON UPDATE CASCADE ON DELETE CASCADE, " +
                    "OpeningBalance MONEY NOT NULL, " +
                    "NumberOfPeriods INTEGER NOT NULL, " +
                    "Credit1 MONEY DEFAULT 0 NOT NULL, " +
                    "Credit2 MONEY DEFAULT 0 NOT NULL, " +
                    "Credit3 MONEY DEFAULT 0 NOT NULL, " +
                    "Credit4 MONEY DEFAULT 0 NOT NULL, " +
                    "Credit5 MONEY DEFAULT 0 NOT NULL, " +
                    "Credit6 MONEY DEFAULT 0 NOT NULL, " +
                    "Credit7 MONEY DEFAULT 0 NOT NULL, " +
                    "Credit8 MONEY DEFAULT 0 NOT NULL, " +
                    "Credit9 MONEY DEFAULT 0 NOT NULL, " +
                    "Credit10 MONEY DEFAULT 0 NOT NULL, " +
                    "Credit11 MONEY DEFAULT 0 NOT NULL, " +
                    "Credit12 MONEY DEFAULT 0 NOT NULL, " +
                    "Credit13 MONEY DEFAULT 0 NOT NULL, " +
                    "Credit14 MONEY DEFAULT 0 NOT NULL, " +
                    "Credit15 MONEY DEFAULT 0 NOT NULL, " +
                    "Credit16 MONEY DEFAULT 0 NOT NULL, " +
                    "Credit17 MONEY DEFAULT 0 NOT NULL, " +
                    "Credit18 MONEY DEFAULT 0 NOT NULL, " +
                    "Debit1 MONEY DEFAULT 0 NOT NULL, " +
                    "Debit2 MONEY DEFAULT 0 NOT NULL, " +
                    "Debit3 MONEY DEFAULT 0 NOT NULL, " +
                    "Debit4 MONEY DEFAULT 0 NOT NULL, " +
                    "Debit5 MONEY DEFAULT 0 NOT NULL, " +
                    "Debit6 MONEY DEFAULT 0 NOT NULL, " +
                    "Debit7 MONEY DEFAULT 0 NOT NULL, " +
                    "Debit8 MONEY DEFAULT 0 NOT NULL, " +
                    "Debit9 MONEY DEFAULT 0 NOT NULL, " +
                    "Debit10 MONEY DEFAULT 0 NOT NULL, " +
                    "Debit11 MONEY DEFAULT 0 NOT NULL, " +
                    "Debit12 MONEY DEFAULT 0 NOT NULL, " +
                    "Debit13 MONEY DEFAULT 0 NOT NULL, " +
                    "Debit14 MONEY DEFAULT 0 NOT NULL, " +
                    "Debit15 MONEY DEFAULT 0 NOT NULL, " +
                    "Debit16 MONEY DEFAULT 0 NOT NULL, " +
                    "Debit17 MONEY DEFAULT 0 NOT NULL, " +
                    "Debit18 MONEY DEFAULT 0 NOT NULL, " +
                    "Unknown1 MONEY DEFAULT 0 NOT NULL, " +
                    "Unknown2 MONEY DEFAULT 0 NOT NULL, " +
                    "Unknown3 MONEY DEFAULT 0 NOT NULL, " +
                    "Unknown4 MONEY DEFAULT 0 NOT NULL, " +
                    "Unknown5 MONEY DEFAULT 0 NOT NULL, " +
                    "Unknown6 MONEY DEFAULT 0 NOT NULL, " +
                    "Unknown7 MONEY DEFAULT 0 NOT NULL, " +
                    "Unknown8 MONEY DEFAULT 0 NOT NULL, " +
                    "Unknown9 MONEY DEFAULT 0 NOT NULL, " +
                    "Unknown10 MONEY DEFAULT 0 NOT NULL, " +
                    "Unknown11 MONEY DEFAULT 0 NOT NULL, " +
                    "Unknown12 MONEY DEFAULT 0 NOT NULL, " +
                    "Unknown13 MONEY DEFAULT 0 NOT NULL, " +
                    "Unknown14 MONEY DEFAULT 0 NOT NULL, " +
                    "Unknown15 MONEY DEFAULT 0 NOT NULL, " +
                    "Unknown16 MONEY DEFAULT 0 NOT NULL, " +
                    "Unknown17 MONEY DEFAULT 0 NOT NULL, " +
                    "Unknown18 MONEY DEFAULT 0 NOT NULL, " +
                    // Quantities
                    "OpeningQuantity MONEY DEFAULT 0 NOT NULL, " +
                    "ClosingQuantity MONEY DEFAULT 0 NOT NULL", "Balances"));

                // Balances for AccountingObjects
                ExecuteNonQueryCommand(GetCreateTableSQL("CREATE TABLE AccountingObjectBalances (" +
                    "UniqueId INTEGER NOT NULL CONSTRAINT PK_AccountingObjectBalances PRIMARY KEY, " +
                    "FinancialYearUniqueId INTEGER NOT NULL CONSTRAINT FK_AccountingObjectBalances_FinancialYearUniqueId REFERENCES FinancialYears (UniqueId) ON UPDATE CASCADE ON DELETE CASCADE, " +
                    "AccountUniqueId INTEGER NOT NULL CONSTRAINT FK_AccountingObjectBalances_AccountUniqueId REFERENCES Accounts (UniqueId) ON UPDATE CASCADE ON DELETE CASCADE, " +
                    "AccountingObjectUniqueId INTEGER NOT NULL CONSTRAINT FK_AccountingObjectUniqueId_UniqueId REFERENCES AccountingObjects (UniqueId) ON UPDATE CASCADE ON DELETE CASCADE, " +
                    "OpeningBalance MONEY NOT NULL", "AccountingObjectBalances"));

                // Balances has one row per account and financial year, with an opening balance,
                // NumberOfPeriods, three runs of 18 numbered MONEY columns named Credit, Debit and
                // Unknown, and opening and closing quantities. Every numbered column defaults to
                // 0. This call refreshes the four ref strings for that table.
                FExtendedTableList.GetExtendedSPSQL(ref LNamePart, ref LCommaNamePart, ref LCommaKeyNamePart, ref LKeyCommaNamePart, "Balances");
                // The fixed parameters come to 61: five key and header values, 54 numbered amounts
                // and two quantities. They must line up one-to-one with the column list and the
                // VALUES list that follow, since a position slip silently stores a value in the
                // wrong column.
                CreateSP("CREATE PROCEDURE %s (AUniqueId INTEGER, AFinancialYearUniqueId INTEGER, AAccountUniqueId INTEGER, " +
                    "AOpeningBalance MONEY, ANumberOfPeriods INTEGER," +
                    "ACredit1 MONEY, ACredit2 MONEY," +
                    "ACredit3 MONEY, ACredit4 MONEY," +
                    "ACredit5 MONEY, ACredit6 MONEY," +
                    "ACredit7 MONEY, ACredit8 MONEY," +
                    "ACredit9 MONEY, ACredit10 MONEY," +
                    "ACredit11 MONEY, ACredit12 MONEY," +
                    "ACredit13 MONEY, ACredit14 MONEY," +
                    "ACredit15 MONEY, ACredit16 MONEY," +
                    "ACredit17 MONEY, ACredit18 MONEY," +
                    "ADebit1 MONEY, ADebit2 MONEY," +
                    "ADebit3 MONEY, ADebit4 MONEY," +
                    "ADebit5 MONEY, ADebit6 MONEY," +
                    "ADebit7 MONEY, ADebit8 MONEY," +
                    "ADebit9 MONEY, ADebit10 MONEY," +
                    "ADebit11 MONEY, ADebit12 MONEY," +
                    "ADebit13 MONEY, ADebit14 MONEY," +
                    "ADebit15 MONEY, ADebit16 MONEY," +
                    "ADebit17 MONEY, ADebit18 MONEY," +
                    "AUnknown1 MONEY, AUnknown2 MONEY," +
                    "AUnknown3 MONEY, AUnknown4 MONEY," +
                    "AUnknown5 MONEY, AUnknown6 MONEY," +
                    "AUnknown7 MONEY, AUnknown8 MONEY," +
                    "AUnknown9 MONEY, AUnknown10 MONEY," +
                    "AUnknown11 MONEY, AUnknown12 MONEY," +
                    "AUnknown13 MONEY, AUnknown14 MONEY," +
                    "AUnknown15 MONEY, AUnknown16 MONEY," +
                    "AUnknown17 MONEY, AUnknown18 MONEY," +
                    "AOpeningQuantity MONEY, AClosingQuantity MONEY %s) " +
                    "AS INSERT INTO Balances (UniqueId, FinancialYearUniqueId, AccountUniqueId, " +
                    "OpeningBalance, NumberOfPeriods," +
                    "Credit1, Credit2," +
                    "Credit3, Credit4," +
                    "Credit5, Credit6," +
                    "Credit7, Credit8," +
                    "Credit9, Credit10," +
                    "Credit11, Credit12," +
                    "Credit13, Credit14," +
                    "Credit15, Credit16," +
                    "Credit17, Credit18," +
                    "Debit1, Debit2," +
                    "Debit3, Debit4," +
                    "Debit5, Debit6," +
                    "Debit7, Debit8," +
                    "Debit9, Debit10," +
                    "Debit11, Debit12," +
                    "Debit13, Debit14," +
                    "Debit15, Debit16," +
                    "Debit17, Debit18," +
                    "Unknown1, Unknown2," +
                    "Unknown3, Unknown4," +
                    "Unknown5, Unknown6," +
                    "Unknown7, Unknown8," +
                    "Unknown9, Unknown10," +
                    "Unknown11, Unknown12," +
                    "Unknown13, Unknown14," +
                    "Unknown15, Unknown16," +
                    "Unknown17, Unknown18," +
                    "OpeningQuantity, ClosingQuantity %s) " +
                    "VALUES (AUniqueId, AFinancialYearUniqueId, AAccountUniqueId, AOpeningBalance, ANumberOfPeriods, " +
                    "ACredit1,ACredit2,ACredit3,ACredit4,ACredit5,ACredit6,ACredit7,ACredit8,ACredit9,ACredit10," +
                    "ACredit11,ACredit12,ACredit13,ACredit14,ACredit15,ACredit16,ACredit17,ACredit18," +
                    "ADebit1,ADebit2,ADebit3,ADebit4,ADebit5,ADebit6,ADebit7,ADebit8,ADebit9,ADebit10,ADebit11,ADebit12,ADebit13,ADebit14,ADebit15,ADebit16,ADebit17,ADebit18," +
                    "AUnknown1,AUnknown2,AUnknown3,AUnknown4,AUnknown5,AUnknown6,AUnknown7,AUnknown8,AUnknown9,AUnknown10,AUnknown11,AUnknown12,AUnknown13,AUnknown14,AUnknown15,AUnknown16,AUnknown17,AUnknown18, " +
                    "AOpeningQuantity,AClosingQuantity %s);", new object[] { "InsertBalances", LNamePart, LCommaNamePart, LCommaKeyNamePart });

                // The update has no parameters for FinancialYearUniqueId or AccountUniqueId, so a
                // balance row cannot be moved to another year or account. Every other fixed column
                // is overwritten on each call.
                CreateSP("CREATE PROCEDURE %s (AUniqueId INTEGER, " +
                    "AOpeningBalance MONEY, ANumberOfPeriods INTEGER," +
                    "ACredit1 MONEY, ACredit2 MONEY," +
                    "ACredit3 MONEY, ACredit4 MONEY," +
                    "ACredit5 MONEY, ACredit6 MONEY," +
                    "ACredit7 MONEY, ACredit8 MONEY," +
                    "ACredit9 MONEY, ACredit10 MONEY," +
                    "ACredit11 MONEY, ACredit12 MONEY," +
                    "ACredit13 MONEY, ACredit14 MONEY," +
                    "ACredit15 MONEY, ACredit16 MONEY," +
                    "ACredit17 MONEY, ACredit18 MONEY," +
                    "ADebit1 MONEY, ADebit2 MONEY," +
                    "ADebit3 MONEY, ADebit4 MONEY," +
                    "ADebit5 MONEY, ADebit6 MONEY," +
                    "ADebit7 MONEY, ADebit8 MONEY," +
                    "ADebit9 MONEY, ADebit10 MONEY," +
                    "ADebit11 MONEY, ADebit12 MONEY," +
                    "ADebit13 MONEY, ADebit14 MONEY," +
                    "ADebit15 MONEY, ADebit16 MONEY," +
                    "ADebit17 MONEY, ADebit18 MONEY," +
                    "AUnknown1 MONEY, AUnknown2 MONEY," +
                    "AUnknown3 MONEY, AUnknown4 MONEY," +
                    "AUnknown5 MONEY, AUnknown6 MONEY," +
                    "AUnknown7 MONEY, AUnknown8 MONEY," +
                    "AUnknown9 MONEY, AUnknown10 MONEY," +
                    "AUnknown11 MONEY, AUnknown12 MONEY," +
                    "AUnknown13 MONEY, AUnknown14 MONEY," +
                    "AUnknown15 MONEY, AUnknown16 MONEY," +
                    "AUnknown17 MONEY, AUnknown18 MONEY," +
                    "AOpeningQuantity MONEY, AClosingQuantity MONEY %s) AS " +
                    "UPDATE Balances SET OpeningBalance = AOpeningBalance, NumberOfPeriods = ANumberOfPeriods, " +
                    "Credit1 = ACredit1, Credit2 = ACredit2, " +
                    "Credit3 = ACredit3, Credit4 = ACredit4, " +
                    "Credit5 = ACredit5, Credit6 = ACredit6, " +
                    "Credit7 = ACredit7, Credit8 = ACredit8, " +
                    "Credit9 = ACredit9, Credit10 = ACredit10, " +
                    "Credit11 = ACredit11, Credit12 = ACredit12, " +
                    "Credit13 = ACredit13, Credit14 = ACredit14, " +
                    "Credit15 = ACredit15, Credit16 = ACredit16, " +
                    "Credit17 = ACredit17, Credit18 = ACredit18, " +
                    "Debit1 = ADebit1, Debit2 = ADebit2, " +
                    "Debit3 = ADebit3, Debit4 = ADebit4, " +
                    "Debit5 = ADebit5, Debit6 = ADebit6, " +
                    "Debit7 = ADebit7, Debit8 = ADebit8, " +
                    "Debit9 = ADebit9, Debit10 = ADebit10, " +
                    "Debit11 = ADebit11, Debit12 = ADebit12, " +
                    "Debit13 = ADebit13, Debit14 = ADebit14, " +
                    "Debit15 = ADebit15, Debit16 = ADebit16, " +
                    "Debit17 = ADebit17, Debit18 = ADebit18, " +
                    "Unknown1 = AUnknown1, Unknown2 = AUnknown2, " +
                    "Unknown3 = AUnknown3, Unknown4 = AUnknown4, " +
                    "Unknown5 = AUnknown5, Unknown6 = AUnknown6, " +
                    "Unknown7 = AUnknown7, Unknown8 = AUnknown8, " +
                    "Unknown9 = AUnknown9, Unknown10 = AUnknown10, " +
                    "Unknown11 = AUnknown11, Unknown12 = AUnknown12, " +
                    "Unknown13 = AUnknown13, Unknown14 = AUnknown14, " +
                    "Unknown15 = AUnknown15, Unknown16 = AUnknown16, " +
                    "Unknown17 = AUnknown17, Unknown18 = AUnknown18, " +
                    "OpeningQuantity = AOpeningQuantity, ClosingQuantity = AClosingQuantity %s " +
                    "WHERE UniqueId = AUniqueId;", new object[] { "UpdateBalances", LNamePart, LKeyCommaNamePart });

                // For AccountingObjects
                FExtendedTableList.GetExtendedSPSQL(ref LNamePart, ref LCommaNamePart, ref LCommaKeyNamePart, ref LKeyCommaNamePart, "AccountingObjectBalances");
                // These fragments come from the GetExtendedSPSQL call for AccountingObjectBalances
                // just above, not from the Balances call used by the two procedures before.
                CreateSP("CREATE PROCEDURE %s (AUniqueId INTEGER, " +
                    "AFinancialYearUniqueId INTEGER, AAccountUniqueId INTEGER, " +
                    "AAccountingObjectUniqueId INTEGER, AOpeningBalance MONEY %s ) " +
                    "AS INSERT INTO AccountingObjectBalances (UniqueId, " +
                    "FinancialYearUniqueId, AccountUniqueId, AccountingObjectUniqueId, " +
                    "OpeningBalance %s) VALUES (AUniqueId, AFinancialYearUniqueId," +
                    "AAccountUniqueId, AAccountingObjectUniqueId, AOpeningBalance %s);",
                    new object[] { "InsertAccountingObjectBalances", LNamePart, LCommaNamePart, LCommaKeyNamePart });

                // Only OpeningBalance and the extended parts can be changed. The year, account and
                // object of a row are fixed once it is inserted.
                CreateSP("CREATE PROCEDURE %s (AUniqueId INTEGER,AOpeningBalance MONEY %s) " +
                    "AS UPDATE AccountingObjectBalances SET OpeningBalance = AOpeningBalance " +
                    " %s WHERE UniqueId = AUniqueId;", new object[] { "UpdateAccountingObjectBalances",
                    LNamePart, LKeyCommaNamePart });

                // This selector takes no extended parts. SELECT * returns whatever columns the
                // table has, so it needs no change when the table's columns change.
                CreateSP("CREATE PROCEDURE %s (AFinancialYearUniqueId INTEGER, " +
                    "AAccountUniqueId INTEGER, AAccountingObjectUniqueId INTEGER) AS " +
                    "SELECT * FROM AccountingObjectBalances WHERE AccountUniqueId = AAccountUniqueId " +
                    "AND FinancialYearUniqueId = AFinancialYearUniqueId " +
                    "AND AccountingObjectUniqueId = AAccountingObjectUniqueId;",
                    new object[] { "SelectFromAccountingObjectBalances" });

                // Selector for Balances
                CreateSP("CREATE PROCEDURE %s (AAccountUniqueId INTEGER, " +
                    "AFinancialYearUniqueId INTEGER) AS SELECT * FROM Balances " +
                    "WHERE AccountUniqueId = AAccountUniqueId AND FinancialYearUniqueId " +
                    "= AFinancialYearUniqueId;", new object[] { "SelectFromBalances" });

                // Loop variables for walking the extended index statements. Their values are not
                // used after the loop.
                int LStatementNr; int stop;
                // The upper bound is taken once before the first pass. An empty IndexListSQL gives
                // a bound of -1, so the body never runs.
                for (stop = FExtendedTableList.IndexListSQL.Count - 1, LStatementNr = 0; LStatementNr <= stop; LStatementNr++) {
                    // Blank entries in the list are skipped rather than sent to the database as
                    // empty commands.
                    if (FExtendedTableList.IndexListSQL[LStatementNr] != SysUtils.EmptyStr) {
                        // The extended indexes are created only after every table exists, so any
                        // of them may refer to any table made above, extended ones included.
                        CreateIndex(FExtendedTableList.IndexListSQL[LStatementNr]);
                    }
                }

                // Makes the whole schema and its first rows permanent in one step. Any exception
                // before this point leaves the commit unreached and goes straight to the catch.
                Commit();
                // Runs after Commit, so it works on the finished, committed tables rather than
                // inside the schema transaction.
                THighestUsedUniqueIds.InitTable(this);
                // The method ends with the database closed, so a caller must open it again before
                // using it.
                CloseDatabase();
            } catch (Exception E) {
                // Every exception type, from file, connection or SQL steps alike, is caught here.
                System.Exception exception = E;
                // The rethrown exception keeps only the original message, prefixed with the method
                // name and a line break. The original exception's type and stack trace are not
                // attached, so callers see a plain Exception.
                throw new Exception("Error in TAccountsDatabase.CreateDatabase. Error message:\r\n" +
                exception.Message);
            }
        } // CreateDatabase
    } // TAccountsDatabase
} // AccountsDbUnit
