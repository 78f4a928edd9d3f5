/*
 * Looks up columns of a data record by name, ignoring case under the invariant culture and
 * stopping at the first match.
 */
namespace AccountsDbUnit {
    using System;
    using System.Data;
    using System.Data.OleDb;
    using Borland.Delphi;
    using Borland.Vcl;
    
    
    public class TDataRecordExtensions {
        
        public static bool HasColumn(System.Data.IDataRecord dr, string columnName) {
            bool Result = false;
            int i;
            int last = (dr.FieldCount - 1);
            for (i = 0; (i <= last); i = (i + 1)) {
                if (string.Equals(dr.GetName(i), columnName, System.StringComparison.InvariantCultureIgnoreCase)) {
                    Result = true;
                    break;
                }
            }
            return Result;
        }
        
        /// <summary>
        /// Returns the first matching ordinal, or -1 when no column matches or the record has no
        /// fields.
        /// </summary>
        public static int ColumnIndex(System.Data.IDataRecord dr, string columnName) {
            int Result = -1;
            int i;
            int last = (dr.FieldCount - 1);
            for (i = 0; (i <= last); i = (i + 1)) {
                if (string.Equals(dr.GetName(i), columnName, System.StringComparison.InvariantCultureIgnoreCase)) {
                    Result = i;
                    break;
                }
            }
            return Result;
        }
    }
}
