using Borland.Delphi;
using Borland.Vcl;

namespace CustomTemplateRows
{
    [TUnitName("CustomTemplateRows")]
    public class TCustomTemplateDataRow : CustomDataRows.TCustomDataRow
    {
        public TCustomTemplateDataRow(RowUnit.TRowManager aRowManager)
            :
            base(aRowManager)
        {
        }
    }
    /// <summary>
    /// Manager for template data rows; GetRMKind is static, so it can be called without an
    /// instance.
    /// </summary>
    [TUnitName("CustomTemplateRows")]
    public class TCustomTemplateDataRowManager : CustomDataRows.TCustomDataRowManager
    {
        /// <summary>
        /// Returns an empty string, so the kind identifier carries no text of its own.
        /// </summary>
        public static string GetRMKind()
        {
            return "";
        }
    }
}
