/*
 * Holds, as string constants, the SQL text that builds the accounts database: table definitions,
 * parameterized procedures that insert, update and look up rows, indexes, and per-year balance
 * tables. Tables must be created in reference order. FinancialYears comes before Periods and
 * Balances. Periods, Journals and JournalEntryOrigins come before JournalEntries, which comes
 * before LedgerEntries. Accounts and AccountingObjects come before the tables that refer to them.
 * Procedure texts contain printf-style %s slots that a caller fills before running them, starting
 * with the procedure name. Foreign keys cascade on update and delete, so deleting a financial year
 * also deletes its periods, journal entries, ledger entries and balances.
 */
using System;

using Borland.Delphi;

using AMConstantsUnit;

namespace AMSQLUnit.Units {
/// <summary>
/// Defines the scripts to create and drop tables, stored procedures, indexes, and other SQL items
/// necessary to perform database work in the Accounts Manager database.
/// </summary>
public sealed class AMSQLUnit
{
    /// <summary>
    /// In the procedure texts the first %s is the procedure name, and any later ones sit in
    /// matching positions in the parameter list, the column list and the VALUES or SET list. Extra
    /// fields must therefore be supplied consistently, for example ', AExtra INTEGER', ', Extra'
    /// and ', AExtra' for an insert. The ledger queries take only the name and return, per account,
    /// up to four summed rows tagged 0 to 3: negative and positive amounts from origin 0, then
    /// negative and positive amounts from other origins. Amounts of exactly 0 fall in no group. For
    /// example, entries of -50, -20 and 30 under origin 0 yield -70 with tag 0 and 30 with tag 1.
    /// </summary>
    public const string

    // Tables.

    Table_Create_Miscellaneous =
        "CREATE TABLE Miscellaneous (" +
            "UniqueId AUTOINCREMENT CONSTRAINT PK_Miscellaneous PRIMARY KEY, " +
            "DatabaseVersion TEXT(50) WITH COMP NOT NULL, " +
            "ExtendedDbDescriptionBlob LONGBINARY, " +
            "MiscellaneousBlob LONGBINARY",

    Table_Create_FinancialYears =
        "CREATE TABLE FinancialYears (" +
            "UniqueId INTEGER NOT NULL CONSTRAINT PK_FinancialYears PRIMARY KEY, " +
            "BeginDate DATETIME NOT NULL, " +
            "EndDate DATETIME NOT NULL",

    Table_Create_Periods =
        "CREATE TABLE Periods (" +
            "UniqueId INTEGER NOT NULL CONSTRAINT PK_Periods PRIMARY KEY, " +
            "FinancialYearUniqueId INTEGER NOT NULL CONSTRAINT FK_Periods_FinancialYearUniqueId REFERENCES FinancialYears (UniqueId) ON UPDATE CASCADE ON DELETE CASCADE, " +
            "OrderNumberWithinFinancialYear SMALLINT NOT NULL, " +
            "BeginDate DATETIME NOT NULL, " +
            "EndDate DATETIME NOT NULL",

    Table_Create_Accounts =
        "CREATE TABLE Accounts (" +
            "UniqueId INTEGER NOT NULL CONSTRAINT PK_Accounts PRIMARY KEY, " +
            "AccountId TEXT(15) WITH COMP NOT NULL, " +
            "AccountName TEXT(100) WITH COMP NOT NULL, " +
            "AccountType TINYINT NOT NULL, " +
            "Internal BIT NOT NULL",

    Table_Create_Journals =
        "CREATE TABLE Journals (" +
            "UniqueId INTEGER NOT NULL CONSTRAINT PK_Journals PRIMARY KEY, " +
            "JournalId TEXT(30) WITH COMP NOT NULL",

    Table_Create_JournalEntryOrigins =
        "CREATE TABLE JournalEntryOrigins (" +
            "UniqueId INTEGER NOT NULL CONSTRAINT PK_JournalEntryOrigins PRIMARY KEY, " +
            "ApplicationId TEXT(10) WITH COMP NOT NULL, " +
            "Description TEXT(50) WITH COMP NOT NULL);",

    Table_Create_JournalEntries =
        "CREATE TABLE JournalEntries (" +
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
            "Cancelled BIT NOT NULL",

    Table_Create_LedgerEntries =
        "CREATE TABLE LedgerEntries (" +
            "UniqueId INTEGER NOT NULL CONSTRAINT PK_LedgerEntries PRIMARY KEY, " +
            "OrderNumberWithinJournalEntry INTEGER NOT NULL, " +
            "JournalEntryUniqueId INTEGER NOT NULL CONSTRAINT FK_LedgerEntries_JournalEntryUniqueId REFERENCES JournalEntries (UniqueId) ON UPDATE CASCADE ON DELETE CASCADE, " +
            "AccountUniqueId INTEGER NOT NULL CONSTRAINT FK_LedgerEntries_AccountUniqueId REFERENCES Accounts (UniqueId) ON UPDATE CASCADE ON DELETE CASCADE, " +
            "LedgerEntryText TEXT(100) WITH COMP NOT NULL, " +
            "LedgerEntryDate DATETIME NOT NULL, " +
            "Amount MONEY NOT NULL, " +
            "LedgerEntrySignature TEXT(80) WITH COMP NOT NULL, " +
            "LedgerEntryStatus TINYINT NOT NULL, " +
            "Quantity MONEY NOT NULL",

    Table_Create_AccountingObjectTypes =
        "CREATE TABLE AccountingObjectTypes (" +
            "UniqueId INTEGER NOT NULL CONSTRAINT PK_AccountingObjectTypes PRIMARY KEY, " +
            "ParentObjectTypeUniqueId INTEGER, " +
            "ObjectTypeId TEXT(30) WITH COMP NOT NULL, " +
            "ObjectTypeName TEXT(50) WITH COMP NOT NULL",

    Table_Create_AccountingObjects =
        "CREATE TABLE AccountingObjects (" +
            "UniqueId INTEGER NOT NULL CONSTRAINT PK_AccountingObjects PRIMARY KEY, " +
            "AccountingObjectTypeUniqueId INTEGER NOT NULL CONSTRAINT FK_AccountingObjects_AccountingObjectTypeUniqueId REFERENCES AccountingObjectTypes (UniqueId) ON UPDATE CASCADE ON DELETE CASCADE, " +
            "ObjectId TEXT(30) WITH COMP NOT NULL, " +
            "ObjectName TEXT(50) WITH COMP NOT NULL",

    Table_Create_LedgerEntryObjectAssociations =
        "CREATE TABLE LedgerEntryObjectAssociations (" +
            "LedgerEntryUniqueId INTEGER NOT NULL CONSTRAINT FK_LEOA_LedgerEntryUniqueId REFERENCES LedgerEntries (UniqueId) ON UPDATE CASCADE ON DELETE CASCADE, " +
            "AccountingObjectUniqueId INTEGER NOT NULL CONSTRAINT FK_LEOA_AccountingObjectUniqueId REFERENCES AccountingObjects (UniqueId) ON UPDATE CASCADE ON DELETE CASCADE",

    // Stored procedures.

    SP_Insert_FinancialYears =
        "CREATE PROCEDURE %s (AUniqueId INTEGER, ABeginDate DATETIME, AEndDate DATETIME %s) AS " +
        "INSERT INTO FinancialYears (UniqueId, BeginDate, EndDate %s) " +
        "VALUES (AUniqueId, ABeginDate, AEndDate %s);",

    SP_Update_FinancialYears =
        "CREATE PROCEDURE %s (AUniqueId INTEGER, ABeginDate DATETIME, AEndDate DATETIME %s) AS " +
        "UPDATE FinancialYears SET BeginDate = ABeginDate, EndDate = AEndDate %s " +
        "WHERE UniqueId = AUniqueId;",

    SP_Insert_Periods =
        "CREATE PROCEDURE %s (AUniqueId INTEGER, AFinancialYearUniqueId INTEGER, " +
        "AOrderNumberWithinFinancialYear SMALLINT, ABeginDate DATETIME, AEndDate DATETIME %s) AS " +
        "INSERT INTO Periods (UniqueId, FinancialYearUniqueId, OrderNumberWithinFinancialYear, " +
        "BeginDate, EndDate %s) " +
        "VALUES (AUniqueId, AFinancialYearUniqueId, AOrderNumberWithinFinancialYear, ABeginDate, " +
        "AEndDate %s);",

    SP_Update_Periods =
        "CREATE PROCEDURE %s (AUniqueId INTEGER, ABeginDate DATETIME, AEndDate DATETIME %s) AS " +
        "UPDATE Periods SET BeginDate = ABeginDate, EndDate = AEndDate %s " +
        "WHERE UniqueId = AUniqueId;",

    SP_Insert_Accounts =
        "CREATE PROCEDURE %s (AUniqueId INTEGER, AAccountId TEXT, AAccountName TEXT, " +
        "AAccountType TINYINT, AInternal BIT %s) AS " +
        "INSERT INTO Accounts (UniqueId, AccountId, AccountName, AccountType, Internal %s) " +
        "VALUES (AUniqueId, AAccountId, AAccountName, AAccountType, AInternal %s);",

    SP_Update_Accounts =
        "CREATE PROCEDURE %s (AUniqueId INTEGER, AAccountId TEXT, AAccountName TEXT, " +
        "AAccountType TINYINT, AInternal BIT %s) AS " +
        "UPDATE Accounts SET AccountId = AAccountId, AccountName = AAccountName, " +
        "AccountType = AAccountType, Internal = AInternal %s WHERE UniqueId = AUniqueId;",

    SP_Insert_Journals =
        "CREATE PROCEDURE %s (AUniqueId INTEGER, AJournalId TEXT %s) AS " +
        "INSERT INTO Journals (UniqueId, JournalId %s) VALUES (AUniqueId, AJournalId %s);",

    SP_Update_Journals =
        "CREATE PROCEDURE %s (AUniqueId INTEGER, AJournalId TEXT %s) AS " +
        "UPDATE Journals SET JournalId = AJournalId %s WHERE UniqueId = AUniqueId;",

    SP_Insert_JournalEntries =
        "CREATE PROCEDURE %s (AUniqueId INTEGER, APeriodUniqueId INTEGER, AJournalUniqueId " +
        "INTEGER, AJournalEntryOriginUniqueId INTEGER, AJournalEntryId TEXT, " +
        "AJournalEntryOriginalId TEXT, AJournalEntryText TEXT, AJournalEntryDate DATETIME, " +
        "AJournalEntryRegisteredDate DATETIME, AJournalEntrySignature TEXT, ACancelled BIT %s) AS " +
        "INSERT INTO JournalEntries (UniqueId, PeriodUniqueId, JournalUniqueId, " +
        "JournalEntryOriginUniqueId, JournalEntryId, JournalEntryOriginalId, JournalEntryText, " +
        "JournalEntryDate, JournalEntryRegisteredDate, JournalEntrySignature, Cancelled %s) " +
        "VALUES (AUniqueId, APeriodUniqueId, AJournalUniqueId, AJournalEntryOriginUniqueId, " +
        "AJournalEntryId, AJournalEntryOriginalId, AJournalEntryText, AJournalEntryDate, " +
        "AJournalEntryRegisteredDate, AJournalEntrySignature, ACancelled %s);",

    SP_Update_JournalEntries =
        "CREATE PROCEDURE %s (AUniqueId INTEGER, APeriodUniqueId " +
        "INTEGER, AJournalUniqueId INTEGER, AJournalEntryOriginUniqueId INTEGER, AJournalEntryId " +
        "TEXT, AJournalEntryOriginalId TEXT, AJournalEntryText TEXT, AJournalEntryDate DATETIME, " +
        "AJournalEntryRegisteredDate DATETIME, AJournalEntrySignature TEXT, ACancelled BIT %s) " +
        "AS UPDATE JournalEntries SET PeriodUniqueId = APeriodUniqueId, JournalUniqueId = AJournalUniqueId, " +
        "JournalEntryOriginUniqueId = AJournalEntryOriginUniqueId, JournalEntryId = AJournalEntryId, " +
        "JournalEntryOriginalId = AJournalEntryOriginalId, JournalEntryText = AJournalEntryText, " +
        "JournalEntryDate = AJournalEntryDate, JournalEntryRegisteredDate = " +
        "AJournalEntryRegisteredDate, JournalEntrySignature = AJournalEntrySignature, Cancelled = " +
        "ACancelled %s WHERE UniqueId = AUniqueId;",

    SP_Insert_JournalEntryOrigins =
        "CREATE PROCEDURE %s (AUniqueId INTEGER, AApplicationId TEXT, ADescription TEXT) " +
        " AS INSERT INTO JournalEntryOrigins (UniqueId, ApplicationId, " +
        "Description) VALUES (AUniqueId, AApplicationId, ADescription)",

    SP_Update_JournalEntryOrigins =
        "CREATE PROCEDURE %s (AUniqueId INTEGER, AApplicationId TEXT, ADescription TEXT) " +
        " AS UPDATE JournalEntryOrigins SET ApplicationId = AApplicationId, " +
        "Description = ADescription WHERE UniqueId = AUniqueId;",

    SP_Insert_LedgerEntries =
        "CREATE PROCEDURE %s (AUniqueId INTEGER, AOrderNumberWithinJournalEntry INTEGER, " +
        "AJournalEntryUniqueId INTEGER, AAccountUniqueId INTEGER, ALedgerEntryText TEXT, " +
        "ALedgerEntryDate DATETIME, AAmount MONEY, ALedgerEntrySignature TEXT, " +
        "ALedgerEntryStatus TINYINT, AQuantity MONEY %s) AS INSERT INTO LedgerEntries (UniqueId, " +
        "OrderNumberWithinJournalEntry, JournalEntryUniqueId, AccountUniqueId, LedgerEntryText, " +
        "LedgerEntryDate, Amount, LedgerEntrySignature, LedgerEntryStatus, Quantity %s) VALUES " +
        "(AUniqueId, AOrderNumberWithinJournalEntry, AJournalEntryUniqueId, AAccountUniqueId, " +
        "ALedgerEntryText, ALedgerEntryDate, AAmount, ALedgerEntrySignature, ALedgerEntryStatus, " +
        "AQuantity %s);",

    SP_Update_LedgerEntries =
        "CREATE PROCEDURE %s (AUniqueId INTEGER, AOrderNumberWithinJournalEntry INTEGER, " +
        "AJournalEntryUniqueId INTEGER, AAccountUniqueId INTEGER, " +
        "ALedgerEntryText TEXT, ALedgerEntryDate DATETIME, AAmount MONEY, ALedgerEntrySignature " +
        "TEXT, ALedgerEntryStatus TINYINT, AQuantity MONEY %s) AS UPDATE LedgerEntries SET " +
        "OrderNumberWithinJournalEntry = AOrderNumberWithinJournalEntry, " +
        "JournalEntryUniqueId = AJournalEntryUniqueId, AccountUniqueId = AAccountUniqueId, " +
        "LedgerEntryText = ALedgerEntryText, LedgerEntryDate = ALedgerEntryDate, Amount = " +
        "AAmount, LedgerEntrySignature = ALedgerEntrySignature, LedgerEntryStatus = " +
        "ALedgerEntryStatus, Quantity = AQuantity %s WHERE UniqueId = AUniqueId;",

    SP_Insert_AccountingObjects =
        "CREATE PROCEDURE %s (AUniqueId INTEGER, AAccountingObjectTypeUniqueId INTEGER, " +
        "AObjectId TEXT, AObjectName TEXT %s) AS INSERT INTO AccountingObjects (UniqueId, " +
        "AccountingObjectTypeUniqueId, ObjectId, ObjectName %s) VALUES (AUniqueId, " +
        "AAccountingObjectTypeUniqueId, AObjectId, AObjectName %s);",

    SP_Update_AccountingObjects =
        "CREATE PROCEDURE %s (AUniqueId INTEGER, AAccountingObjectTypeUniqueId INTEGER, AObjectId " +
        "TEXT, AObjectName TEXT %s) AS UPDATE AccountingObjects SET AccountingObjectTypeUniqueId = " +
        "AAccountingObjectTypeUniqueId, ObjectId = AObjectId, ObjectName = AObjectName %s WHERE " +
        "UniqueId = AUniqueId;",

    SP_Insert_AccountingObjectTypes =
        "CREATE PROCEDURE %s (AUniqueId INTEGER, AParentObjectTypeUniqueId INTEGER, AObjectTypeId " +
        "TEXT, AObjectTypeName TEXT %s) AS INSERT INTO AccountingObjectTypes (UniqueId, " +
        "ParentObjectTypeUniqueId, ObjectTypeId, ObjectTypeName %s) VALUES (AUniqueId, " +
        "AParentObjectTypeUniqueId, AObjectTypeId, AObjectTypeName %s);",

    SP_Update_AccountingObjectTypes =
        "CREATE PROCEDURE %s (AUniqueId INTEGER, AParentObjectTypeUniqueId INTEGER, AObjectTypeId " +
        "TEXT, AObjectTypeName TEXT %s) AS UPDATE AccountingObjectTypes SET ParentObjectTypeUniqueId " +
        "= AParentObjectTypeUniqueId, ObjectTypeId = AObjectTypeId, ObjectTypeName = " +
        "AObjectTypeName %s WHERE UniqueId = AUniqueId;",

    SP_Insert_LedgerEntryObjectAssociations =
        "CREATE PROCEDURE %s (ALedgerEntryUniqueId INTEGER, AAccountingObjectUniqueId INTEGER " +
        "%s) AS INSERT INTO LedgerEntryObjectAssociations (LedgerEntryUniqueId, " +
        "AccountingObjectUniqueId %s) VALUES (ALedgerEntryUniqueId, AAccountingObjectUniqueId " +
        "%s);",

    SP_Query_Periods =
        "CREATE PROCEDURE %s (ADate DATETIME) AS " +
        "SELECT UniqueId FROM Periods WHERE BeginDate <= ADate AND EndDate >= ADate;",

    SP_Query_Journals =
        "CREATE PROCEDURE %s (AJournalId TEXT) AS SELECT UniqueId FROM Journals WHERE JournalId = " +
        "AJournalId;",

    SP_Query_JournalEntryOrigins =
        "CREATE PROCEDURE %s (AApplicationId TEXT) AS " +
        "SELECT UniqueId FROM JournalEntryOrigins WHERE ApplicationId = AApplicationId;",

    SP_Query_LedgerEntries_FYear =
        "CREATE PROCEDURE %s (AFinancialYearUniqueId INTEGER) AS " +
            "(SELECT LE.AccountUniqueId, SUM(LE.Amount), 0 AS LedgerEntryType " +
             "FROM (JournalEntryOrigins JEO " +
             "INNER JOIN (Periods P INNER JOIN JournalEntries JE ON P.UniqueId = JE.PeriodUniqueId) " +
             "ON JEO.UniqueId = JE.JournalEntryOriginUniqueId) " +
             "INNER JOIN LedgerEntries LE ON JE.UniqueId = LE.JournalEntryUniqueId WHERE " +
             "P.FinancialYearUniqueId = AFinancialYearUniqueId AND LE.Amount < 0 AND JEO.UniqueId " +
             "= 0 GROUP BY LE.AccountUniqueId) " +
 	        "UNION (SELECT LE.AccountUniqueId, SUM(LE.Amount), 1 AS LedgerEntryType " +
             "FROM (JournalEntryOrigins JEO " +
             "INNER JOIN (Periods P INNER JOIN JournalEntries JE ON P.UniqueId = JE.PeriodUniqueId) " +
             "ON JEO.UniqueId = JE.JournalEntryOriginUniqueId) " +
             "INNER JOIN LedgerEntries LE ON JE.UniqueId = LE.JournalEntryUniqueId WHERE " +
             "P.FinancialYearUniqueId = AFinancialYearUniqueId AND LE.Amount > 0 AND JEO.UniqueId " +
             "= 0 GROUP BY LE.AccountUniqueId) " +
 	        "UNION (SELECT LE.AccountUniqueId, SUM(LE.Amount), 2 AS LedgerEntryType " +
             "FROM (JournalEntryOrigins JEO " +
             "INNER JOIN (Periods P INNER JOIN JournalEntries JE ON P.UniqueId = JE.PeriodUniqueId) " +
             "ON JEO.UniqueId = JE.JournalEntryOriginUniqueId) " +
             "INNER JOIN LedgerEntries LE ON JE.UniqueId = LE.JournalEntryUniqueId WHERE " +
             "P.FinancialYearUniqueId = AFinancialYearUniqueId AND LE.Amount < 0 AND JEO.UniqueId " +
             "<> 0 GROUP BY LE.AccountUniqueId) " +
 	        "UNION (SELECT LE.AccountUniqueId, SUM(LE.Amount), 3 AS LedgerEntryType " +
             "FROM (JournalEntryOrigins JEO INNER JOIN (Periods P INNER JOIN JournalEntries JE ON " +
             "P.UniqueId = JE.PeriodUniqueId) ON JEO.UniqueId = JE.JournalEntryOriginUniqueId) " +
             "INNER JOIN LedgerEntries LE ON JE.UniqueId = LE.JournalEntryUniqueId WHERE " +
             "P.FinancialYearUniqueId = AFinancialYearUniqueId AND LE.Amount > 0 AND JEO.UniqueId <> 0 GROUP BY LE.AccountUniqueId);",

    SP_Query_LedgerEntries_FYear_Account = 
        "CREATE PROCEDURE %s (AFinancialYearUniqueId INTEGER, AAccountUniqueId INTEGER) AS " +
 	        "(SELECT LE.AccountUniqueId, SUM(LE.Amount), 0 AS LedgerEntryType " +
 	        "FROM (JournalEntryOrigins JEO INNER JOIN (Periods P INNER JOIN JournalEntries JE ON P.UniqueId = JE.PeriodUniqueId) " +
 	        "ON JEO.UniqueId = JE.JournalEntryOriginUniqueId) INNER JOIN LedgerEntries LE " +
 	        "ON JE.UniqueId = LE.JournalEntryUniqueId WHERE P.FinancialYearUniqueId = AFinancialYearUniqueId AND LE.Amount < 0 AND JEO.UniqueId = 0 " +
             "AND LE.AccountUniqueId = AAccountUniqueId " +
 	        "GROUP BY LE.AccountUniqueId) " +
 	        "UNION (SELECT LE.AccountUniqueId, SUM(LE.Amount), 1 AS LedgerEntryType " +
 	        "FROM (JournalEntryOrigins JEO INNER JOIN (Periods P INNER JOIN JournalEntries JE ON P.UniqueId = JE.PeriodUniqueId) " +
 	        "ON JEO.UniqueId = JE.JournalEntryOriginUniqueId) INNER JOIN LedgerEntries LE " +
 	        "ON JE.UniqueId = LE.JournalEntryUniqueId WHERE P.FinancialYearUniqueId = AFinancialYearUniqueId AND LE.Amount > 0 AND JEO.UniqueId = 0 " +
             "AND LE.AccountUniqueId = AAccountUniqueId " +
 	        "GROUP BY LE.AccountUniqueId) " +
 	        "UNION (SELECT LE.AccountUniqueId, SUM(LE.Amount), 2 AS LedgerEntryType " +
 	        "FROM (JournalEntryOrigins JEO INNER JOIN (Periods P INNER JOIN JournalEntries JE ON P.UniqueId = JE.PeriodUniqueId) " +
 	        "ON JEO.UniqueId = JE.JournalEntryOriginUniqueId) INNER JOIN LedgerEntries LE " +
 	        "ON JE.UniqueId = LE.JournalEntryUniqueId WHERE P.FinancialYearUniqueId = AFinancialYearUniqueId AND LE.Amount < 0 AND JEO.UniqueId <> 0 " +
             "AND LE.AccountUniqueId = AAccountUniqueId " +
 	        "GROUP BY LE.AccountUniqueId) " +
 	        "UNION (SELECT LE.AccountUniqueId, SUM(LE.Amount), 3 AS LedgerEntryType " +
 	        "FROM (JournalEntryOrigins JEO INNER JOIN (Periods P INNER JOIN JournalEntries JE ON P.UniqueId = JE.PeriodUniqueId) " +
 	        "ON JEO.UniqueId = JE.JournalEntryOriginUniqueId) INNER JOIN LedgerEntries LE " +
 	        "ON JE.UniqueId = LE.JournalEntryUniqueId WHERE P.FinancialYearUniqueId = AFinancialYearUniqueId AND LE.Amount > 0 AND JEO.UniqueId <> 0 " +
             "AND LE.AccountUniqueId = AAccountUniqueId " +
 	        "GROUP BY LE.AccountUniqueId);",

    SP_Query_LedgerEntries_Period =
        "CREATE PROCEDURE %s (APeriodUniqueId INTEGER) AS " +
 	        "(SELECT LE.AccountUniqueId, SUM(LE.Amount), 0 AS LedgerEntryType " +
 	        "FROM (JournalEntryOrigins JEO INNER JOIN JournalEntries JE ON JEO.UniqueId = JE.JournalEntryOriginUniqueId) " +
 	        "INNER JOIN LedgerEntries LE ON JE.UniqueId = LE.JournalEntryUniqueId WHERE " +
 	        "JE.PeriodUniqueId = APeriodUniqueId AND LE.Amount < 0 AND JEO.UniqueId = 0 GROUP BY " +
 	        "LE.AccountUniqueId) " +
 	        "UNION (SELECT LE.AccountUniqueId, SUM(LE.Amount), 1 AS LedgerEntryType " +
 	        "FROM (JournalEntryOrigins JEO INNER JOIN JournalEntries JE ON JEO.UniqueId = JE.JournalEntryOriginUniqueId) " +
 	        "INNER JOIN LedgerEntries LE ON JE.UniqueId = LE.JournalEntryUniqueId WHERE " +
 	        "JE.PeriodUniqueId = APeriodUniqueId AND LE.Amount > 0 AND JEO.UniqueId = 0 GROUP BY " +
 	        "LE.AccountUniqueId) " +
 	        "UNION (SELECT LE.AccountUniqueId, SUM(LE.Amount), 2 AS LedgerEntryType " +
 	        "FROM (JournalEntryOrigins JEO INNER JOIN JournalEntries JE ON JEO.UniqueId = JE.JournalEntryOriginUniqueId) " +
 	        "INNER JOIN LedgerEntries LE ON JE.UniqueId = LE.JournalEntryUniqueId WHERE " +
 	        "JE.PeriodUniqueId = APeriodUniqueId AND LE.Amount < 0 AND JEO.UniqueId <> 0 GROUP BY " +
 	        "LE.AccountUniqueId) " +
 	        "UNION (SELECT LE.AccountUniqueId, SUM(LE.Amount), 3 AS LedgerEntryType " +
 	        "FROM (JournalEntryOrigins JEO INNER JOIN JournalEntries JE ON JEO.UniqueId = JE.JournalEntryOriginUniqueId) " +
 	        "INNER JOIN LedgerEntries LE ON JE.UniqueId = LE.JournalEntryUniqueId WHERE " +
 	        "JE.PeriodUniqueId = APeriodUniqueId AND LE.Amount > 0 AND JEO.UniqueId <> 0 GROUP BY " +
 	        "LE.AccountUniqueId);",

    SP_Query_LedgerEntries_Period_Account =
        "CREATE PROCEDURE %s (APeriodUniqueId INTEGER, AAccountUniqueId INTEGER) AS " +
 	        "(SELECT LE.AccountUniqueId, SUM(LE.Amount), 0 AS LedgerEntryType " +
 	        "FROM (JournalEntryOrigins JEO INNER JOIN JournalEntries JE ON JEO.UniqueId = JE.JournalEntryOriginUniqueId) " +
 	        "INNER JOIN LedgerEntries LE ON JE.UniqueId = LE.JournalEntryUniqueId WHERE " +
 	        "JE.PeriodUniqueId = APeriodUniqueId AND LE.Amount < 0 AND JEO.UniqueId = 0 AND " +
            "LE.AccountUniqueId = AAccountUniqueId " +
 	        "GROUP BY LE.AccountUniqueId) " +
	        "UNION (SELECT LE.AccountUniqueId, SUM(LE.Amount), 1 AS LedgerEntryType " +
	        "FROM (JournalEntryOrigins JEO INNER JOIN JournalEntries JE ON JEO.UniqueId = JE.JournalEntryOriginUniqueId) " +
 	        "INNER JOIN LedgerEntries LE ON JE.UniqueId = LE.JournalEntryUniqueId WHERE " +
 	        "JE.PeriodUniqueId = APeriodUniqueId AND LE.Amount > 0 AND JEO.UniqueId = 0 AND " +
            "LE.AccountUniqueId = AAccountUniqueId " +
 	        "GROUP BY LE.AccountUniqueId) " +
	        "UNION (SELECT LE.AccountUniqueId, SUM(LE.Amount), 2 AS LedgerEntryType " +
	        "FROM (JournalEntryOrigins JEO INNER JOIN JournalEntries JE ON JEO.UniqueId = JE.JournalEntryOriginUniqueId) " +
 	        "INNER JOIN LedgerEntries LE ON JE.UniqueId = LE.JournalEntryUniqueId WHERE " +
 	        "JE.PeriodUniqueId = APeriodUniqueId AND LE.Amount < 0 AND JEO.UniqueId <> 0 AND " +
            "LE.AccountUniqueId = AAccountUniqueId " +
 	        "GROUP BY LE.AccountUniqueId) " +
	        "UNION (SELECT LE.AccountUniqueId, SUM(LE.Amount), 3 AS LedgerEntryType " +
	        "FROM (JournalEntryOrigins JEO INNER JOIN JournalEntries JE ON JEO.UniqueId = JE.JournalEntryOriginUniqueId) " +
 	        "INNER JOIN LedgerEntries LE ON JE.UniqueId = LE.JournalEntryUniqueId WHERE " +
 	        "JE.PeriodUniqueId = APeriodUniqueId AND LE.Amount > 0 AND JEO.UniqueId <> 0 AND " +
            "LE.AccountUniqueId = AAccountUniqueId " +
 	        "GROUP BY LE.AccountUniqueId);",

    // Indexes.

    Index_Periods =
        "CREATE INDEX idxUniqueIdPlusOrderNumberWithinFinancialYear ON Periods (UniqueId, " +
        "OrderNumberWithinFinancialYear);",

    Index_Accounts = "CREATE UNIQUE INDEX idxAccountId ON Accounts (AccountId);",

    Index_Journals = "CREATE UNIQUE INDEX idxJournalId ON Journals (JournalId);",

    Index_JournalEntries_JournalEntryDate =
        "CREATE INDEX idxJournalEntryDate ON JournalEntries (JournalEntryDate);",

    Index_JournalEntries_JournalEntryId =
        "CREATE INDEX idxJournalEntryId ON JournalEntries (JournalEntryId);",

    Index_JournalEntryOrigins =
        "CREATE UNIQUE INDEX idxApplicationId ON JournalEntryOrigins (ApplicationId);",

    Index_LedgerEntries =
        "CREATE INDEX idxUniqueIdPlusOrderNumberWithinJournalEntry ON LedgerEntries (UniqueId, " +
        "OrderNumberWithinJournalEntry);",

    Index_AccountingObjectTypes_ParentObjectTypeUniqueId =
        "CREATE INDEX idxParentObjectTypeUniqueId ON AccountingObjectTypes (ParentObjectTypeUniqueId);",

    Index_AccountingObjectTypes_ObjectTypeId =
        "CREATE UNIQUE INDEX idxObjectTypeId ON AccountingObjectTypes (ObjectTypeId);",

    Index_AccountingObjects =
        "CREATE UNIQUE INDEX idxObjectId ON AccountingObjects (ObjectId, " +
        "AccountingObjectTypeUniqueId);",

    Index_LedgerEntryObjectAssociations =
        "CREATE INDEX PK_LedgerEntryObjectAssociations ON LedgerEntryObjectAssociations " +
        "(LedgerEntryUniqueId, AccountingObjectUniqueId) WITH PRIMARY;",

    // Balance tables.

    Table_Create_Balances =
        "CREATE TABLE Balances (" +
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
            "OpeningQuantity MONEY DEFAULT 0 NOT NULL, " +
            "ClosingQuantity MONEY DEFAULT 0 NOT NULL",

    Table_Create_AccountingObjectBalances =
        "CREATE TABLE AccountingObjectBalances (" +
            "UniqueId INTEGER NOT NULL CONSTRAINT PK_AccountingObjectBalances PRIMARY KEY, " +
            "FinancialYearUniqueId INTEGER NOT NULL CONSTRAINT FK_AccountingObjectBalances_FinancialYearUniqueId REFERENCES FinancialYears (UniqueId) ON UPDATE CASCADE ON DELETE CASCADE, " +
            "AccountUniqueId INTEGER NOT NULL CONSTRAINT FK_AccountingObjectBalances_AccountUniqueId REFERENCES Accounts (UniqueId) ON UPDATE CASCADE ON DELETE CASCADE, " +
            "AccountingObjectUniqueId INTEGER NOT NULL CONSTRAINT FK_AccountingObjectUniqueId_UniqueId REFERENCES AccountingObjects (UniqueId) ON UPDATE CASCADE ON DELETE CASCADE, " +
            "OpeningBalance MONEY NOT NULL",

    // Balance procedures.

    SP_Insert_Balances =
        "CREATE PROCEDURE %s (AUniqueId INTEGER, AFinancialYearUniqueId INTEGER, " +
        "AAccountUniqueId INTEGER, AOpeningBalance MONEY, ANumberOfPeriods INTEGER,ACredit1 MONEY, ACredit2 MONEY,ACredit3 MONEY, ACredit4 " +
 	        "MONEY,ACredit5 MONEY, ACredit6 MONEY,ACredit7 MONEY, ACredit8 MONEY,ACredit9 MONEY, ACredit10 MONEY,ACredit11 MONEY, ACredit12 MONEY,ACredit13 " +
 	        "MONEY, ACredit14 MONEY,ACredit15 MONEY, ACredit16 MONEY,ACredit17 MONEY, ACredit18 MONEY,ADebit1 MONEY, ADebit2 MONEY,ADebit3 MONEY, ADebit4 " +
 	        "MONEY,ADebit5 MONEY, ADebit6 MONEY,ADebit7 MONEY, ADebit8 MONEY,ADebit9 MONEY, ADebit10 MONEY,ADebit11 MONEY, ADebit12 MONEY,ADebit13 MONEY, " +
 	        "ADebit14 MONEY,ADebit15 MONEY, ADebit16 " +
 	        "MONEY,ADebit17 MONEY, ADebit18 MONEY,AUnknown1 MONEY, AUnknown2 MONEY,AUnknown3 MONEY, AUnknown4 MONEY,AUnknown5 MONEY, AUnknown6 MONEY," +
            "AUnknown7 MONEY, AUnknown8 MONEY,AUnknown9 MONEY, AUnknown10 MONEY,AUnknown11 MONEY, " +
            "AUnknown12 MONEY,AUnknown13 MONEY, AUnknown14 MONEY,AUnknown15 MONEY, " +
            "AUnknown16 MONEY,AUnknown17 MONEY, AUnknown18 MONEY,AOpeningQuantity MONEY, " +
            "AClosingQuantity MONEY %s) AS INSERT INTO Balances (UniqueId, FinancialYearUniqueId, " +
            "AccountUniqueId, OpeningBalance, NumberOfPeriods,Credit1, Credit2,Credit3, Credit4," +
            "Credit5, Credit6,Credit7, Credit8,Credit9, Credit10,Credit11, Credit12,Credit13, Credit14,Credit15, Credit16," +
            "Credit17, Credit18,Debit1, Debit2,Debit3, Debit4,Debit5, Debit6,Debit7, Debit8,Debit9, Debit10,Debit11, Debit12,Debit13, Debit14,Debit15, Debit16," +
            "Debit17, Debit18,Unknown1, Unknown2,Unknown3, Unknown4,Unknown5, Unknown6,Unknown7, Unknown8,Unknown9, Unknown10,Unknown11, Unknown12," +
            "Unknown13, Unknown14,Unknown15, Unknown16,Unknown17, Unknown18,OpeningQuantity, ClosingQuantity " +
            "%s) VALUES (AUniqueId, AFinancialYearUniqueId, AAccountUniqueId, AOpeningBalance, ANumberOfPeriods, ACredit1,ACredit2,ACredit3,ACredit4," +
            "ACredit5,ACredit6,ACredit7,ACredit8,ACredit9,ACredit10,ACredit11,ACredit12,ACredit13,ACredit14,ACredit15,ACredit16," +
            "ACredit17,ACredit18,ADebit1,ADebit2,ADebit3,ADebit4,ADebit5,ADebit6,ADebit7,ADebit8,ADebit9,ADebit10,ADebit11,ADebit12,ADebit13,ADebit14,ADebit15,ADebit16," +
            "ADebit17,ADebit18,AUnknown1,AUnknown2,AUnknown3,AUnknown4,AUnknown5,AUnknown6,AUnknown7,AUnknown8,AUnknown9,AUnknown10,AUnknown11,AUnknown12," +
            "AUnknown13,AUnknown14,AUnknown15,AUnknown16,AUnknown17,AUnknown18, AOpeningQuantity,AClosingQuantity %s);",

    SP_Update_Balances =
        "CREATE PROCEDURE %s (AUniqueId INTEGER, AOpeningBalance MONEY, ANumberOfPeriods INTEGER,ACredit1 MONEY, ACredit2 MONEY,ACredit3 MONEY, ACredit4 " +
 	        "MONEY,ACredit5 MONEY, ACredit6 MONEY,ACredit7 MONEY, ACredit8 MONEY,ACredit9 MONEY, ACredit10 MONEY,ACredit11 MONEY, ACredit12 MONEY,ACredit13 " +
 	        "MONEY, ACredit14 MONEY,ACredit15 MONEY, ACredit16 MONEY,ACredit17 MONEY, ACredit18 MONEY,ADebit1 MONEY, ADebit2 MONEY,ADebit3 MONEY, ADebit4 " +
 	        "MONEY,ADebit5 MONEY, ADebit6 MONEY,ADebit7 MONEY, ADebit8 MONEY,ADebit9 MONEY, ADebit10 MONEY,ADebit11 MONEY, ADebit12 MONEY,ADebit13 MONEY, " +
 	        "ADebit14 MONEY,ADebit15 MONEY, ADebit16 " +
            "MONEY,ADebit17 MONEY, ADebit18 MONEY,AUnknown1 MONEY, AUnknown2 MONEY,AUnknown3 MONEY, AUnknown4 MONEY,AUnknown5 MONEY, AUnknown6 MONEY," +
            "AUnknown7 MONEY, AUnknown8 MONEY,AUnknown9 MONEY, AUnknown10 MONEY,AUnknown11 MONEY, " +
            "AUnknown12 MONEY,AUnknown13 MONEY, AUnknown14 MONEY,AUnknown15 MONEY, " +
            "AUnknown16 MONEY,AUnknown17 MONEY, AUnknown18 MONEY,AOpeningQuantity MONEY, " +
            "AClosingQuantity MONEY %s) AS " +
            "UPDATE Balances SET OpeningBalance = AOpeningBalance, " +
 	        "NumberOfPeriods = ANumberOfPeriods, Credit1 = ACredit1, Credit2 = ACredit2, Credit3 = ACredit3, Credit4 = ACredit4, " +
            "Credit5 = ACredit5, Credit6 = ACredit6, Credit7 = ACredit7, Credit8 = ACredit8, Credit9 = ACredit9, Credit10 = ACredit10, Credit11 = ACredit11, " +
            "Credit12 = ACredit12, Credit13 = ACredit13, Credit14 = ACredit14, Credit15 = ACredit15, Credit16 = ACredit16, Credit17 = ACredit17, Credit18 = ACredit18, " +
            "Debit1 = ADebit1, Debit2 = ADebit2, Debit3 = ADebit3, Debit4 = ADebit4, Debit5 = ADebit5, Debit6 = ADebit6, Debit7 = ADebit7, Debit8 = ADebit8, Debit9 = ADebit9, " +
            "Debit10 = ADebit10, Debit11 = ADebit11, Debit12 = ADebit12, Debit13 = ADebit13, Debit14 = ADebit14, Debit15 = ADebit15, Debit16 = ADebit16, " +
            "Debit17 = ADebit17, Debit18 = ADebit18, Unknown1 = AUnknown1, Unknown2 = AUnknown2, Unknown3 = AUnknown3, Unknown4 = AUnknown4, Unknown5 = AUnknown5, " +
            "Unknown6 = AUnknown6, Unknown7 = AUnknown7, Unknown8 = AUnknown8, Unknown9 = AUnknown9, Unknown10 = AUnknown10, Unknown11 = AUnknown11, Unknown12 = AUnknown12, " +
            "Unknown13 = AUnknown13, Unknown14 = AUnknown14, Unknown15 = AUnknown15, Unknown16 = AUnknown16, Unknown17 = AUnknown17, Unknown18 = AUnknown18, " +
            "OpeningQuantity = AOpeningQuantity, ClosingQuantity = AClosingQuantity %s WHERE UniqueId = AUniqueId;",

    SP_Insert_AccountingObjectBalances =
        "CREATE PROCEDURE %s (AUniqueId INTEGER, AFinancialYearUniqueId INTEGER, AAccountUniqueId INTEGER, AAccountingObjectUniqueId INTEGER, " +
        "AOpeningBalance MONEY %s ) AS INSERT INTO AccountingObjectBalances (UniqueId, " +
        "FinancialYearUniqueId, AccountUniqueId, AccountingObjectUniqueId, OpeningBalance %s) VALUES (AUniqueId, AFinancialYearUniqueId," +
        "AAccountUniqueId, AAccountingObjectUniqueId, AOpeningBalance %s);",

    SP_Update_AccountingObjectBalances =
        "CREATE PROCEDURE %s (AUniqueId INTEGER,AOpeningBalance MONEY %s) AS UPDATE AccountingObjectBalances SET OpeningBalance = " +
        "AOpeningBalance  %s WHERE UniqueId = AUniqueId;",

    SP_Query_Balances =
        "CREATE PROCEDURE %s (AAccountUniqueId INTEGER, AFinancialYearUniqueId INTEGER) " +
        "AS SELECT * " +
        "FROM Balances WHERE AccountUniqueId = AAccountUniqueId AND FinancialYearUniqueId = AFinancialYearUniqueId;",

    SP_Query_AccountingObjectBalances =
        "CREATE PROCEDURE %s (AFinancialYearUniqueId INTEGER, AAccountUniqueId INTEGER, AAccountingObjectUniqueId INTEGER) " +
        "AS SELECT * " +
        "FROM AccountingObjectBalances WHERE AccountUniqueId = AAccountUniqueId AND FinancialYearUniqueId = AFinancialYearUniqueId AND AccountingObjectUniqueId = AAccountingObjectUniqueId;";

}

}
