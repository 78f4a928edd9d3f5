/*
 * Upgrades the Balances table of an accounts database from one earlier saved version to the
 * current layout. The constructor takes the database from the accounts manager, and
 * ConvertAccountsManagerDB then checks the stored versions and the table schema. When the
 * conversion applies, it adds a Budget column and rebuilds the insert, update and select stored
 * procedures for Balances, merging in any extended field SQL that the database supplies. The
 * remaining members pass standard object operations on to Borland.Delphi.TObjectHelper.
 */
using System;
using System.Runtime.InteropServices;

namespace AMDbConvert_LanvodexUnit {
/// <summary>
/// ;The Database Converter classes are for converting an AccountsManager database that was saved with a lower version,
/// ;to a database that is savable with the current version.
/// </summary>
[Borland.Delphi.TUnitNameAttribute("AMDbConvert_LanvodexUnit")]
public class TAMDbConvert_Lanvodex
{
	/// <summary>
	/// Accounts manager given to the constructor; FDB is taken from it there.
	/// </summary>
	internal AccountsManagerInterfaceUnit.IAccountsManager FAM;

	/// <summary>
	/// Database that every ALTER, UPDATE, DROP and CREATE in this class runs against.
	/// </summary>
	internal AccountsDbUnit.TAccountsDatabase FDB;

	/// <summary>
	/// Compared ordinally with "1" in ConvertAccountsManagerDB; any other value, including null,
	/// leaves the database unchanged.
	/// </summary>
	internal System.String FOldXmlFileVersion;

	/// <summary>
	/// Compared ordinally with "2.0"; "2.00" or "2" would not match, so no conversion would run.
	/// </summary>
	internal System.String FOrgVersionOfDatabaseToConvert;

	/// <summary>
	/// Swallows every exception so a missing procedure does not stop the conversion, but any other
	/// failure to drop is also silent.
	/// </summary>
	internal void DropSP(System.String SPName)
	{
		try
		{
			this.FDB.ExecuteNonQueryCommand("DROP PROCEDURE " + SPName);
		}
		catch (System.Exception)
		{
		}
	}

	/// <summary>
	/// Both casts throw InvalidCastException if aAM is not an ITaDbQuery or its AccountsDatabase is
	/// not a TAccountsDatabase, so no object is built for an unsuitable manager.
	/// </summary>
	public TAMDbConvert_Lanvodex(AccountsManagerInterfaceUnit.IAccountsManager aAM, [In] System.String aOldXmlFileVersion, [In]
		System.String OrgVersionOfDatabaseToConvert)
	{
		FAM = aAM;
		FDB = (AccountsDbUnit.TAccountsDatabase)(((AMTaDbQueryUnit.ITaDbQuery)aAM).AccountsDatabase);
		FOldXmlFileVersion = aOldXmlFileVersion;
		FOrgVersionOfDatabaseToConvert = OrgVersionOfDatabaseToConvert;
	}

	/// <summary>
	/// Returns true only when both version strings match and Balances lacks a Budget column, after
	/// all schema steps have run. Because the Budget check comes first, a second call on a
	/// converted database returns false and changes nothing. If any command throws, the exception
	/// propagates and true is never returned.
	/// </summary>
	public bool ConvertAccountsManagerDB()
	{
		System.Data.DataSet DDS = default;
		bool __result = default;
		System.String ExtendedParameterList = default;
		System.String ExtendedFieldList = default;
		System.String ExtendedValueList = default;
		System.String ExtendedUpdateList = default;
		__result = false;
		if (System.String.CompareOrdinal(FOldXmlFileVersion, "1") == 0
		    && System.String.CompareOrdinal(FOrgVersionOfDatabaseToConvert, "2.0") == 0)
		{
			// The condition 1=2 matches no rows, so only the column schema of Balances is loaded.
			DDS = FDB.InitDataSet("Select * from Balances where 1=2");
			// If no table comes back, or Budget already exists, the result stays false.
			if (DDS.Tables.Count > 0 && DDS.Tables[0].Columns["Budget"] == null)
			{
				FDB.ExecuteNonQueryCommand("Alter table Balances Add Column Budget MONEY DEFAULT 0 NOT NULL");
				// Sets Budget to 0 on every existing row, in addition to the column default.
				FDB.ExecuteNonQueryCommand("update balances set budget=0");
				// Fills the four ref strings with the extended-field SQL fragments for Balances,
				// which are then spliced into the %s slots of the procedure texts below.
				FDB.ExtendedTableList.GetExtendedSPSQL(ref ExtendedParameterList, ref ExtendedFieldList, ref ExtendedValueList,
					ref ExtendedUpdateList, "Balances");
				// The old procedures are dropped first so that the CREATE statements do not meet
				// existing names.
				DropSP("InsertBalances");
				DropSP("UpdateBalances");
				DropSP("SelectFromBalances");
				// The four arguments fill the %s slots in order: procedure name, extended
				// parameters, extended column names and extended values. The template puts no
				// comma before each extended slot, so a non-empty fragment has to carry its own
				// leading separator.
				FDB.ExecuteNonQueryCommand(Borland.Vcl.Units.SysUtils.Format(
					"CREATE PROCEDURE %s (" +
					"AUniqueId INTEGER, AFinancialYearUniqueId INTEGER, AAccountUniqueId INTEGER, AOpeningBalance MONEY, " +
					"ANumberOfPeriods INTEGER," +
					"ACredit1 MONEY, ACredit2 MONEY," + "ACredit3 MONEY, ACredit4 MONEY," + "ACredit5 MONEY, ACredit6 MONEY," +
					"ACredit7 MONEY, ACredit8 MONEY," + "ACredit9 MONEY, ACredit10 MONEY," + "ACredit11 MONEY, ACredit12 MONEY," +
					"ACredit13 MONEY, ACredit14 MONEY," + "ACredit15 MONEY, ACredit16 MONEY," + "ACredit17 MONEY, ACredit18 MONEY," +
					"ADebit1 MONEY, ADebit2 MONEY," + "ADebit3 MONEY, ADebit4 MONEY," + "ADebit5 MONEY, ADebit6 MONEY," +
					"ADebit7 MONEY, ADebit8 MONEY," + "ADebit9 MONEY, ADebit10 MONEY," + "ADebit11 MONEY, ADebit12 MONEY," +
					"ADebit13 MONEY, ADebit14 MONEY," + "ADebit15 MONEY, ADebit16 MONEY," + "ADebit17 MONEY, ADebit18 MONEY," +
					"AUnknown1 MONEY, AUnknown2 MONEY," + "AUnknown3 MONEY, AUnknown4 MONEY," + "AUnknown5 MONEY, AUnknown6 MONEY," +
					"AUnknown7 MONEY, AUnknown8 MONEY," + "AUnknown9 MONEY, AUnknown10 MONEY," + "AUnknown11 MONEY, AUnknown12 MONEY," +
					"AUnknown13 MONEY, AUnknown14 MONEY," + "AUnknown15 MONEY, AUnknown16 MONEY," + "AUnknown17 MONEY, AUnknown18 MONEY," +
					"AOpeningQuantity MONEY, AClosingQuantity MONEY %s) AS " +
					"INSERT INTO Balances (" +
					"UniqueId, FinancialYearUniqueId, AccountUniqueId, OpeningBalance, NumberOfPeriods," +
					"Credit1, Credit2," + "Credit3, Credit4," + "Credit5, Credit6," + "Credit7, Credit8," + "Credit9, Credit10," +
					"Credit11, Credit12," + "Credit13, Credit14," + "Credit15, Credit16," + "Credit17, Credit18," + "Debit1, Debit2," +
					"Debit3, Debit4," + "Debit5, Debit6," + "Debit7, Debit8," + "Debit9, Debit10," + "Debit11, Debit12," +
					"Debit13, Debit14," + "Debit15, Debit16," + "Debit17, Debit18," + "Unknown1, Unknown2," + "Unknown3, Unknown4," +
					"Unknown5, Unknown6," + "Unknown7, Unknown8," + "Unknown9, Unknown10," + "Unknown11, Unknown12," +
					"Unknown13, Unknown14," + "Unknown15, Unknown16," + "Unknown17, Unknown18," + "OpeningQuantity, ClosingQuantity" +
					" %s) VALUES (" +
					"AUniqueId, AFinancialYearUniqueId, AAccountUniqueId, AOpeningBalance, ANumberOfPeriods, " +
					"ACredit1,ACredit2,ACredit3,ACredit4,ACredit5,ACredit6,ACredit7,ACredit8,ACredit9,ACredit10," +
					"ACredit11,ACredit12,ACredit13,ACredit14,ACredit15,ACredit16,ACredit17,ACredit18,ADebit1,ADebit2," +
					"ADebit3,ADebit4,ADebit5,ADebit6,ADebit7,ADebit8,ADebit9,ADebit10,ADebit11,ADebit12,ADebit13,ADebit14," +
					"ADebit15,ADebit16,ADebit17,ADebit18,AUnknown1,AUnknown2,AUnknown3,AUnknown4,AUnknown5,AUnknown6," +
					"AUnknown7,AUnknown8,AUnknown9,AUnknown10,AUnknown11,AUnknown12,AUnknown13,AUnknown14,AUnknown15," +
					"AUnknown16,AUnknown17,AUnknown18, AOpeningQuantity,AClosingQuantity %s);",
					new object[] { "InsertBalances", ExtendedParameterList, ExtendedFieldList, ExtendedValueList }));
				// Three slots: name, extended parameters and extended SET list. Only the row with
				// UniqueId = AUniqueId is changed, and FinancialYearUniqueId and AccountUniqueId
				// are never updated.
				FDB.ExecuteNonQueryCommand(Borland.Vcl.Units.SysUtils.Format(
					"CREATE PROCEDURE %s (" +
					"AUniqueId INTEGER, AOpeningBalance MONEY, ANumberOfPeriods INTEGER," +
					"ACredit1 MONEY, ACredit2 MONEY," + "ACredit3 MONEY, ACredit4 MONEY," + "ACredit5 MONEY, ACredit6 MONEY," +
					"ACredit7 MONEY, ACredit8 MONEY," + "ACredit9 MONEY, ACredit10 MONEY," + "ACredit11 MONEY, ACredit12 MONEY," +
					"ACredit13 MONEY, ACredit14 MONEY," + "ACredit15 MONEY, ACredit16 MONEY," + "ACredit17 MONEY, ACredit18 MONEY," +
					"ADebit1 MONEY, ADebit2 MONEY," + "ADebit3 MONEY, ADebit4 MONEY," + "ADebit5 MONEY, ADebit6 MONEY," +
					"ADebit7 MONEY, ADebit8 MONEY," + "ADebit9 MONEY, ADebit10 MONEY," + "ADebit11 MONEY, ADebit12 MONEY," +
					"ADebit13 MONEY, ADebit14 MONEY," + "ADebit15 MONEY, ADebit16 MONEY," + "ADebit17 MONEY, ADebit18 MONEY," +
					"AUnknown1 MONEY, AUnknown2 MONEY," + "AUnknown3 MONEY, AUnknown4 MONEY," + "AUnknown5 MONEY, AUnknown6 MONEY," +
					"AUnknown7 MONEY, AUnknown8 MONEY," + "AUnknown9 MONEY, AUnknown10 MONEY," + "AUnknown11 MONEY, AUnknown12 MONEY," +
					"AUnknown13 MONEY, AUnknown14 MONEY," + "AUnknown15 MONEY, AUnknown16 MONEY," + "AUnknown17 MONEY, AUnknown18 MONEY," +
					"AOpeningQuantity MONEY, AClosingQuantity MONEY %s) AS " +
					"UPDATE Balances SET " +
					"OpeningBalance = AOpeningBalance, NumberOfPeriods = ANumberOfPeriods, " +
					"Credit1 = ACredit1, Credit2 = ACredit2, " + "Credit3 = ACredit3, Credit4 = ACredit4, " +
					"Credit5 = ACredit5, Credit6 = ACredit6, " + "Credit7 = ACredit7, Credit8 = ACredit8, " +
					"Credit9 = ACredit9, Credit10 = ACredit10, " + "Credit11 = ACredit11, Credit12 = ACredit12, " +
					"Credit13 = ACredit13, Credit14 = ACredit14, " + "Credit15 = ACredit15, Credit16 = ACredit16, " +
					"Credit17 = ACredit17, Credit18 = ACredit18, " + "Debit1 = ADebit1, Debit2 = ADebit2, " + "Debit3 = ADebit3, Debit4 = ADebit4, " +
					"Debit5 = ADebit5, Debit6 = ADebit6, " + "Debit7 = ADebit7, Debit8 = ADebit8, " + "Debit9 = ADebit9, Debit10 = ADebit10, " +
					"Debit11 = ADebit11, Debit12 = ADebit12, " + "Debit13 = ADebit13, Debit14 = ADebit14, " + "Debit15 = ADebit15, Debit16 = ADebit16, " +
					"Debit17 = ADebit17, Debit18 = ADebit18, " + "Unknown1 = AUnknown1, Unknown2 = AUnknown2, " + "Unknown3 = AUnknown3, Unknown4 = AUnknown4, " +
					"Unknown5 = AUnknown5, Unknown6 = AUnknown6, " + "Unknown7 = AUnknown7, Unknown8 = AUnknown8, " + "Unknown9 = AUnknown9, Unknown10 = AUnknown10, " +
					"Unknown11 = AUnknown11, Unknown12 = AUnknown12, " + "Unknown13 = AUnknown13, Unknown14 = AUnknown14, " + "Unknown15 = AUnknown15, Unknown16 = AUnknown16, " +
					"Unknown17 = AUnknown17, Unknown18 = AUnknown18, " + "OpeningQuantity = AOpeningQuantity, ClosingQuantity = AClosingQuantity" +
					" %s WHERE UniqueId = AUniqueId;",
					new object[] { "UpdateBalances", ExtendedParameterList, ExtendedUpdateList }));
				// Only the name slot is used; SELECT * returns extended columns without a
				// fragment. It returns the Balances rows for one account in one financial year.
				FDB.ExecuteNonQueryCommand(Borland.Vcl.Units.SysUtils.Format(
					"CREATE PROCEDURE %s (" +
					"AAccountUniqueId INTEGER, AFinancialYearUniqueId INTEGER) AS " +
					"SELECT * FROM Balances WHERE AccountUniqueId = AAccountUniqueId AND FinancialYearUniqueId = AFinancialYearUniqueId;",
					new object[] { "SelectFromBalances" }));
				__result = true;
			}
		}

		return __result;
	}

	/// <summary>
	/// This and the members below forward to Borland.Delphi.TObjectHelper with this instance or the
	/// given Self.
	/// </summary>
	public void Free()
	{
		Borland.Delphi.TObjectHelper.Free(this);
	}

	public Borland.Delphi.__na21253d601aa31a4612b438b ClassType()
	{
		return Borland.Delphi.TObjectHelper.ClassType(this);
	}

	[Borland.Delphi.TMethodAttribute(0x4)]
	static public System.String ClassName(Borland.Delphi.__na21253d601aa31a4612b438b Self)
	{
		return Borland.Delphi.TObjectHelper.ClassName(Self);
	}

	[Borland.Delphi.TMethodAttribute(0x4)]
	static public System.Boolean ClassNameIs(Borland.Delphi.__na21253d601aa31a4612b438b Self, [In] System.String Name)
	{
		return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
	}

	[Borland.Delphi.TMethodAttribute(0x4)]
	static public Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(Borland.Delphi.__na21253d601aa31a4612b438b Self)
	{
		return Borland.Delphi.TObjectHelper.ClassParent(Self);
	}

	[Borland.Delphi.TMethodAttribute(0x4)]
	static public System.Type ClassInfo(Borland.Delphi.__na21253d601aa31a4612b438b Self)
	{
		return Borland.Delphi.TObjectHelper.ClassInfo(Self);
	}

	[Borland.Delphi.TMethodAttribute(0x4)]
	static public System.Boolean InheritsFrom(Borland.Delphi.__na21253d601aa31a4612b438b Self, Borland.Delphi.__na21253d601aa31a4612b438b AClass)
	{
		return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
	}

	[Borland.Delphi.TMethodAttribute(0x4)]
	static public System.Reflection.MemberInfo MethodAddress(Borland.Delphi.__na21253d601aa31a4612b438b Self, [In] System.String AName)
	{
		return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
	}

	[Borland.Delphi.TMethodAttribute(0x4)]
	static public System.String MethodName(Borland.Delphi.__na21253d601aa31a4612b438b Self, System.Reflection.MemberInfo ACode)
	{
		return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
	}

	public System.Object FieldAddress([In] System.String AName)
	{
		return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
	}

	public void Dispatch(ref System.Object Message)
	{
		Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
	}
}

} // AMDbConvert_LanvodexUnit
