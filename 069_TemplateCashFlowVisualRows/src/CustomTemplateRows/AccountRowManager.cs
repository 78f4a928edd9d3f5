using Borland.Delphi;
using Borland.Vcl;

namespace CustomTemplateRows
{
#if ROW_UNIT_REPEAT // repeat: the fuller TCustomTemplateDataRow is built from another file
    [TUnitName("CustomTemplateRows")]
    public class TCustomTemplateDataRow : CustomDataRows.TCustomDataRow
    {
        public TCustomTemplateDataRow(RowUnit.TRowManager aRowManager)
            :
            base(aRowManager)
        {
        }
    }
#endif
    /// <summary>
    /// Manager for template data rows; GetRMKind is static, so it can be called without an
    /// instance.
    /// </summary>
    [TUnitName("CustomTemplateRows")]
    public partial class TCustomTemplateDataRowManager : CustomDataRows.TCustomDataRowManager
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
