/*
 * Supplies the sort comparison for the file list form's list view, along with the static sort
 * state it reads. ListViewSort orders two list items by their caption, or by the sub-item column
 * chosen by TFileListForm.ColumnClicked, and reverses the order when TFileListForm.AscendingSort
 * is false. dce is called last by the static constructor, after the RTL, VCL and application units
 * have been initialized, and resets that state to column 0 ascending. The nested UnitTypes class
 * references the unit's filter, callback, file-info and form types.
 */
namespace FileListFormUnit.Units {
    using System;
    using System.Drawing;
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using System = global::System; // the System unit class that Borland.Delphi.Units brings in would hide the namespace
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using System.Windows.Forms;
    using LabeledLine.Units;
    using AuditAppUnit.Units;
    using AuditBasicUnit.Units;
    using RePaths.Units;
    using ReSimpleTypesUnit.Units;
    using StorageTypes.Units;
    using UiInput.Units;
    using ShowPathUnit.Units;
    using DelfConstantUnit.Units;
    using ReadPartialDelfDataUnit.Units;
    using DataProviderInterfaceUnit.Units;
    using AlreVia.Units;
    using ReportTypesUnit.Units;
    using DataProviderUnit.Units;
    using ReportGeneratorManagerUnit.Units;
    using CYVEVIAMessagesUnit.Units;
    using HelpSystemUnit.Units;
    using MvModelUnit.Units;
    using ColorStyleUnit.Units;
    using SimpleCheckoutTypesUnit.Units;
    using CYVEVIASettingsUnit.Units;
    using AuditConstUnit.Units;
    using AuditExceptionUnit.Units;
    using AuditStorageUnit.Units;
    using StorageManagerUnit.Units;
    using AuditStrings.Units;
    using SortedObjectListUnit.Units;
    using LogNetUnit.Units;
    using AuditStorageUnitList.Units;
    using BaseAppStorageUnit.Units;
    using RendableReportUnit.Units;
    
    
    public sealed class FileListFormUnit {
        
        /// <summary>
        /// Names the types TFilterList, TOnItemScand, TOnCheckAbort, TOnInsertFileInfo, TFileInfo,
        /// TReFileInfo and TFileListForm as private field types of a nested class.
        /// </summary>
        class UnitTypes {
            
            private TFilterList TFilterList;
            
            private TOnItemScand TOnItemScand;
            
            private TOnCheckAbort TOnCheckAbort;
            
            private TOnInsertFileInfo TOnInsertFileInfo;
            
            private TFileInfo TFileInfo;
            
            private TReFileInfo TReFileInfo;
            
            private TFileListForm TFileListForm;
        }
        
        /// <summary>
        /// Forces each listed unit's static constructor, once per application domain and in the
        /// listed order, and only then calls dce. This makes setting the sort state the final
        /// initialization step.
        /// </summary>
        static FileListFormUnit() {
            // The request for its own class returns immediately, because this constructor is
            // already running on the thread.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(FileListFormUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Menus).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Buttons).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
            // The application units begin with LabeledLine and are interleaved with further VCL
            // units such as ActnList, Contnrs, ImgList, Math and Types. Initialization therefore
            // follows this list exactly rather than running all framework units first.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LabeledLine.Units.LabeledLine).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ActnList).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ImgList).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SortedObjectListUnit.Units.SortedObjectListUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::RePaths.Units.RePaths).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::StorageTypes.Units.StorageTypes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::UiInput.Units.UiInput).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::ShowPathUnit.Units.ShowPathUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::DelfConstantUnit.Units.DelfConstantUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::ReadPartialDelfDataUnit.Units.ReadPartialDelfDataUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::DataProviderInterfaceUnit.Units.DataProviderInterfaceUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::AlreVia.Units.AlreVia).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::ReportTypesUnit.Units.ReportTypesUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::DataProviderUnit.Units.DataProviderUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::ReportGeneratorManagerUnit.Units.ReportGeneratorManagerUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::HelpSystemUnit.Units.HelpSystemUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::AuditAppUnit.Units.AuditAppUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::SimpleCheckoutTypesUnit.Units.SimpleCheckoutTypesUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::CYVEVIASettingsUnit.Units.CYVEVIASettingsUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::AuditStorageUnit.Units.AuditStorageUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::AuditExceptionUnit.Units.AuditExceptionUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::StorageManagerUnit.Units.StorageManagerUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::AuditStrings.Units.AuditStrings).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::AuditConstUnit.Units.AuditConstUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LogNetUnit.Units.LogNetUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::AuditBasicUnit.Units.AuditBasicUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::AuditStorageUnitList.Units.AuditStorageUnitList).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::BaseAppStorageUnit.Units.BaseAppStorageUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::RendableReportUnit.Units.RendableReportUnit).TypeHandle);
            dce();
        }
        
        /// <summary>
        /// Returns a negative, zero or positive value in the usual compare convention: a negative
        /// result sorts Item1 before Item2, zero means a tie.
        /// </summary>
        internal static int ListViewSort(TListItem Item1, TListItem Item2, [Borland.Vcl.Variant()] object Data) {
            // Starts at the tie value 0; every branch below overwrites it.
            int result = default;
            // Before the sort direction is applied, null items rank after real ones: (null, item)
            // gives 1, (item, null) gives -1, and two nulls tie at 0. The descending step below
            // negates these values too, so nulls move to the front when AscendingSort is false.
            if (Item1 == null || Item2 == null) {
                if (Item1 == null && Item2 == null) {
                    result = 0;
                }
                else if (Item1 == null) {
                    result = 1;
                }
                else {
                    result = -1;
                }
            }
            else if (TFileListForm.ColumnClicked == 0) {
                // AnsiCompareText compares case-insensitively using the current locale, so
                // "Report.doc" and "REPORT.DOC" tie at 0.
                result = Borland.Vcl.Units.SysUtils.AnsiCompareText(Item1.Caption, Item2.Caption);
            }
            else {
                // Example: ColumnClicked = 3 reads SubItems.Strings[2] from both items.
                // ColumnClicked must be at least 1 here, and both items must have at least
                // ColumnClicked sub-items. If a SubItems list is shorter, the index is out of
                // range and the string list raises an error instead of returning a comparison.
                result = Borland.Vcl.Units.SysUtils.AnsiCompareText(Item1.SubItems.Strings[(TFileListForm.ColumnClicked - 1)], Item2.SubItems.Strings[(TFileListForm.ColumnClicked - 1)]);
            }
            // Descending order comes from negating the ascending result. For example, comparing
            // "a" with "b" gives a negative value, which becomes positive here, so "b" sorts
            // first.
            if (!TFileListForm.AscendingSort) {
                result = -result;
            }
            return result;
        }
        
        /// <summary>
        /// Sets the shared sort state to its starting values: first column, ascending.
        /// ColumnClicked and AscendingSort are static, so every TFileListForm instance and every
        /// ListViewSort call see the same values, and a change made through one form keeps its
        /// effect for all of them until changed again.
        /// </summary>
        public static void dce() {
            TFileListForm.ColumnClicked = 0;
            TFileListForm.AscendingSort = true;
        }
    }
}
