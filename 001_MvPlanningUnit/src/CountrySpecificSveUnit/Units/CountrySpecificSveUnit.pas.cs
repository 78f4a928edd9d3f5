/*
 * Exposes three public string constants (a page caption, a default template name and a GUID)
 * beside a private nested class holding one TSveCountrySpecific field.
 */
using System;
using System.Windows.Forms;

using Borland.Delphi.Classes;
using Borland.Delphi.Dialogs;
using Borland.Delphi.SysUtils;
using Borland.Vcl;
using Borland.Vcl.Contnrs;

using Borland.Delphi;

namespace CountrySpecificSveUnit.Units
{
    public sealed class CountrySpecificSveUnit
    {
        public const String cTaTestPageCaption = @"Test av verifikat/konteringsmönster";
        public const String cDefaultSveWpTemplate = @"WWSystem.004";
        /// <summary>
        /// Stored as braced GUID text, not as a Guid value.
        /// </summary>
        public const String cSettingsToAuditReportGUID = @"{ADC6B2C5-2E49-4834-A0AB-95D39DB235C3}";

        private class UnitTypes {
            private TSveCountrySpecific TSveCountrySpecific;
        }
    }
}
