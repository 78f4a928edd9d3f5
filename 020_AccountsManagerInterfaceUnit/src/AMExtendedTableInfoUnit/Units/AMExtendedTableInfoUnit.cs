/*
 * Converts between the table field-type enum and its text names using one static array, whose
 * positions are read as enum ordinals in both directions.
 */
namespace AMExtendedTableInfoUnit.Units
{
  using System;
  using Borland.Delphi;
  using System.Runtime.InteropServices;
  using Borland.Vcl;
  using AccountsManagerInterfaceUnit;
  using AMExtendedTableDescriptionUnit;
  using AMConstantsUnit;

  public sealed class AMExtendedTableInfoUnit
  {
    #region Class Member Declarations

    internal static readonly string[] FieldTypeTextArr;

    #endregion
    #region Class Constructor, Destructor, Finalizer

    static AMExtendedTableInfoUnit()
    {
      // Entry order must follow the enum ordinals, because both lookups index this array with the
      // cast enum value.
      FieldTypeTextArr = new string[11] { "BIT", "BYTE", "TINYINT", "MONEY", "DATETIME", "REAL", "FLOAT", "SMALLINT", "INTEGER", "TEXT", "MEMO" };
    }

    #endregion

    internal static TTableFieldType GetFieldTypeFromText([In] string FieldTypeStr)
    {
        TTableFieldType Result = ((int)TTableFieldType.ftBit);
        // Scans forward with a case-sensitive ordinal compare. For example, "MONEY" matches at the
        // fourth entry, while "money" runs past ftMemo and throws.
        while (System.String.CompareOrdinal(FieldTypeTextArr[(int)(Result)], FieldTypeStr) != 0)
            if (Result == TTableFieldType.ftMemo)
                throw new Exception("AMExtendedTableInfoUnit.GetFieldTypeFromText: Invalid FieldtypeStr = " + FieldTypeStr + "!");
            else
                Result = (TTableFieldType)(((int)Result) + 1);
        return Result;
    }

    internal static string GetTextFromFieldType(TTableFieldType FieldType)
    {
        string Result =
            FieldTypeTextArr[(int)(FieldType)];  //  Primitive
        return Result;
    }
  }
}
