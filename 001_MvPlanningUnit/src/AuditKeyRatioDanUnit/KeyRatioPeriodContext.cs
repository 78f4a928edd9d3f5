/*
 * Declares an internal value type that holds a start and end date, a second start and end pair
 * named for last year, and a base app storage unit.
 */
namespace AuditKeyRatioDanUnit {
    using BaseAppStorageUnit;
    
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
    internal struct KeyRatioPeriodContext {
        
        public Borland.Delphi.TDateTime StartDate;
        
        public Borland.Delphi.TDateTime EndDate;
        
        public TBaseAppStorageUnit AppStorageUnit;
        
        public Borland.Delphi.TDateTime StartDateLastYear;
        
        public Borland.Delphi.TDateTime EndDateLastYear;
    }
}
