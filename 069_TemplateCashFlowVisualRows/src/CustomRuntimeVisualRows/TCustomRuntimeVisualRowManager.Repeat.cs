/*
 * Declares the abstract TCustomRuntimeVisualRowManager, a visual row manager that also implements
 * IStorageWriteEntry. It holds a nested abstract TCustomDataEntry for reading stored entries.
 */
using Borland.Delphi;
using Borland.Vcl;
using CustomRuntimeVisualRows;
using RowAttributeUnit;
using AccountRowIntervalUnit;
using AccountRows;
using RowUnit;
using StorageXmlIndexUnit;
using CustomVisualRows;
using StorageTypes;
using CustomDataRows;

namespace CustomRuntimeVisualRows
{
    [TUnitName("CustomRuntimeVisualRows")]
    public abstract class TCustomRuntimeVisualRowManager : CustomVisualRows.TCustomVisualRowManager, StorageTypes.IStorageWriteEntry
    {
        /// <summary>
        /// TCustomDataEntry is abstract and has a protected constructor, so entries can only be
        /// built through subclasses such as TVisualRowManager.TDataEntry.
        /// </summary>
        protected internal abstract class TCustomDataEntry : StorageTypes.TStorageReadEntry
        {
            protected TCustomDataEntry(StorageXmlIndexUnit.IXMLEntryType aIndexNode, StorageTypes.TStorageMetaData MetaData)
                :
                base(aIndexNode, MetaData)
            {
            }
        }
    }
}
