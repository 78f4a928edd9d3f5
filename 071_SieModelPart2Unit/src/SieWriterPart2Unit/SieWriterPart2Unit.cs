/*
 * Orders TObjectIdAndObjectTypeId keys by AccountingObjectTypeId compared as right-aligned text
 * using the user locale. AccountingObjectId plays no part in the order.
 */
using Borland.Vcl;
using Borland.Vcl.Units;

namespace SieWriterPart2Unit
{
    public class TSieWriterCompare
    {
        public static int SortCompareObjectIdAndObjectTypeIdList(object AKey1, object AKey2)
        {
            // A key of another type throws InvalidCastException.
            var key1 = (TObjectIdAndObjectTypeId)AKey1;
            var key2 = (TObjectIdAndObjectTypeId)AKey2;
            // A null type id counts as length 0.
            int length1 = key1.AccountingObjectTypeId?.Length ?? 0;
            int length2 = key2.AccountingObjectTypeId?.Length ?? 0;
            int result;
            // The shorter id is left-padded with spaces to the longer length. For example, "9"
            // against "12" is compared as " 9".
            if (length1 == length2)
            {
                result = SysUtils.CompareStr(key1.AccountingObjectTypeId, key2.AccountingObjectTypeId, TLocaleOptions.loUserLocale);
            }
            else if (length1 > length2)
            {
                result = SysUtils.CompareStr(key1.AccountingObjectTypeId, Borland.Delphi.Units.System.StringOfChar(' ', length1 - length2) + key2.AccountingObjectTypeId, TLocaleOptions.loUserLocale);
            }
            else
            {
                result = SysUtils.CompareStr(Borland.Delphi.Units.System.StringOfChar(' ', length2 - length1) + key1.AccountingObjectTypeId, key2.AccountingObjectTypeId, TLocaleOptions.loUserLocale);
            }
            return result;
        }
    }

    internal class TObjectIdAndObjectTypeId
    {
        public string AccountingObjectId;
        public string AccountingObjectTypeId;
    }
}
