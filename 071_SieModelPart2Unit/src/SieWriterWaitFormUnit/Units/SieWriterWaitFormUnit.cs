/*
 * Holds two resource key strings marked with TResourceKeyString and a helper that formats an
 * integer, adding digit grouping only when the current thousands separator is neither a space nor
 * a no-break space.
 */
namespace SieWriterWaitFormUnit.Units {
    using System;
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;

    public sealed class SieWriterWaitFormUnit {

        // constants
        [TResourceKeyString()]
        public const string SecondAsText = "SieWriterWaitFormUnit:TSieWriterWaitForm.UpdateStepJournalEntries$FormatTime:SecondAsText";

        [TResourceKeyString()]
        public const string SecondsAsText = "SieWriterWaitFormUnit:TSieWriterWaitForm.UpdateStepJournalEntries$FormatTime:SecondsAsText";

        internal static string NumberFormatWithThousandSeparatorsIfNotSpace(int ANumber) {
            string result;
            // Example: with separator ',', 1234567 goes through ffNumber with no decimals and
            // becomes 1,234,567; with a space separator it comes out as plain 1234567.
            if ((Convert.ToString(SysUtils.ThousandSeparator) != " ") && (Convert.ToString(SysUtils.ThousandSeparator) != "\u00A0")) {
                result = SysUtils.FloatToStrF(ANumber, TFloatFormat.ffNumber, 15, 0);
            } else {
                result = SysUtils.IntToStr(ANumber);
            }
            return result;
        }
    }
}
