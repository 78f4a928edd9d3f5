/*
 * Shared definitions: a parameterless delegate and a COM-identified interface that both return an
 * instance as Object, plus byte-sized enums for table field types and database repair stages.
 */
namespace AMConstantsUnit
{
    using System;
    using AccountsManagerInterfaceUnit;
    using Borland.Delphi;
    using System.Runtime.InteropServices;

    [Borland.Delphi.TUnitNameAttribute("AMConstantsUnit")]
    [return: Borland.Delphi.IInterface]
    public delegate Object TGetAccountsManager();

    [Guid("348ECEDE-4CDC-4332-9E57-F503D3EB916C")]
    [Borland.Delphi.TUnitNameAttribute("AMConstantsUnit")]
    public interface IGetInstance
    {
        Object GetInstance();
    }

    [Borland.Delphi.TUnitNameAttribute("AMConstantsUnit")]
    public enum TTableFieldType : byte
    {
        ftBit = 0,
        ftByte = 1,
        ftTinyInt = 2,
        ftMoney = 3,
        ftDateTime = 4,
        ftReal = 5,
        ftFloat = 6,
        ftSmallInt = 7,
        ftInteger = 8,
        ftText = 9,
        ftMemo = 10,
    }
    /// <summary>
    /// rsBegin is 0, the failure codes take 1 to 6 and rsSuccess is 7; rdsBackedUpTargetDb shares
    /// 7, so the two cannot be told apart at run time or both used as case labels in one switch.
    /// </summary>
    [Borland.Delphi.TUnitNameAttribute("AMConstantsUnit")]
    public enum TRepairDbStages : byte
    {
        rsBegin = 0,
        rsFailedCreateNewDb = 1,
        rsFailedCopySourceDb = 2,
        rsFailedValidateTables = 3,
        rsFailedCopyTables = 4,
        rsFailedValidateData = 5,
        rsFailedMoveFiles = 6,
        rsSuccess = 7,
        rdsBackedUpTargetDb = rsSuccess, // 073's name: the last stage, the repaired database in place and the old one backed up
    }
}
