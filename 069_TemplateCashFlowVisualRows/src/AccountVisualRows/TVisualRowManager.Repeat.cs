/*
 * Declares TVisualRowManager, the account visual row manager, which also implements IErrorSeeker.
 * It also declares a nested TDataEntry, a storage read entry. The manager's constructor forwards
 * the data row manager and summation to its base. TDataEntry forwards the XML index node and the
 * storage metadata to its base.
 */
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using RowAttributeUnit;
using RowExclusionAttributeFormUnit;
using RowExclusionAttributeUnit;
using RowUnit;

namespace AccountVisualRows
{
    [TUnitName("AccountVisualRows")]
    public class TVisualRowManager : CustomRuntimeVisualRows.TCustomRuntimeVisualRowManager, RegisterApplicationErrorUnit.IErrorSeeker
    {
        public TVisualRowManager(
            [In] AccountRows.TDataRowManager aDataRowManager,
            CustomRuntimeVisualRows.TCustomSummation aSummation)
            :
            base(aDataRowManager, aSummation)
        {
        }
        /// <summary>
        /// TDataEntry is internal, so only code in the same assembly can create entries of this
        /// concrete type.
        /// </summary>
        internal class TDataEntry : CustomRuntimeVisualRows.TCustomRuntimeVisualRowManager.TCustomDataEntry
        {
            public TDataEntry(
                StorageXmlIndexUnit.IXMLEntryType aIndexNode, 
                StorageTypes.TStorageMetaData MetaData)
                :
                base(aIndexNode, MetaData)
            {
            }
        }
    }
}
