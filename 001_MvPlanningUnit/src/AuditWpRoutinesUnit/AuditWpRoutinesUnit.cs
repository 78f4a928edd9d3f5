/*
 * Declares an internal struct that pairs a word-processor attribute with a year and a
 * year-dependence flag. It also declares a dialog interface that shows a model or returns its
 * pages as a string list.
 */
namespace AuditWpRoutinesUnit {
    using System.Collections.Generic;
    using AuditWpAttributeUnit;
    using MvNavigationTreeUnit;
    using BaseAppStorageUnit;
    using WordProcessorModelUnit;
    using System.Runtime.InteropServices;
    
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
    internal struct WpAttributeYearContext {
        
        public bool YearDep;
        
        public TAuditWpAttribute WpAttr;
        
        public int Year;
    }
    
    [Borland.Delphi.TUnitNameAttribute("AuditWpRoutinesUnit")]
    public interface IWpDlg {
        
        void ShowDlg(TBaseAppStorageUnit AppStorageUnit, TWordProcessorModel WpModel);
        
        /// <summary>
        /// Returns a List&lt;string&gt;; an empty list is a possible result that the caller has to
        /// handle.
        /// </summary>
        List<string> GetWpPagesAsEmf(TBaseAppStorageUnit AppStorageUnit, TWordProcessorModel WpModel);
    }
}
