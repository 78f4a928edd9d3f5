/*
 * Declares internal value types that carry an accounts manager and app storage, some also holding
 * TMd fields named after row types, and the TRowType enum of eleven IG rows and two BG rows. Each
 * diagram context names its fields after the matching TRowType members, as with
 * rwIG9_DiagramMdList in IG9ToIG11DiagramContext.
 */
namespace Diagram_AnalysisUnit {
    using AccountsManagerInterfaceUnit;
    using BaseAppStorageUnit;
    using MvModelUnit;
    
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
    internal struct AccountsManagerContext {
        
        public IAccountsManager AM;
        
        public TBaseAppStorageUnit AppStorageUnit;
    }
    
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
    internal struct IG2ToIG6DiagramContext {
        
        /// <summary>
        /// The five fields rwIG2 through rwIG6 correspond to TRowType ordinals 1 to 5.
        /// </summary>
        public TMd rwIG2_DiagramMdList;
        
        public TMd rwIG3_DiagramMdList;
        
        public TMd rwIG4_DiagramMdList;
        
        public TMd rwIG5_DiagramMdList;
        
        public TMd rwIG6_DiagramMdList;
        
        public IAccountsManager AM;
        
        public TBaseAppStorageUnit AppStorageUnit;
    }
    
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
    internal struct IG9ToIG11DiagramContext {
        
        public TMd rwIG9_DiagramMdList;
        
        public TMd rwIG10_DiagramMdList;
        
        public TMd rwIG11_DiagramMdList;
        
        public IAccountsManager AM;
        
        public TBaseAppStorageUnit AppStorageUnit;
    }
    
    /// <summary>
    /// Same fields as AccountsManagerContext but a separate type, so one cannot be assigned to the
    /// other.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
    internal struct SecondAccountsManagerContext {
        
        public IAccountsManager AM;
        
        public TBaseAppStorageUnit AppStorageUnit;
    }
    
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
    internal struct IG2ToIG4DiagramContext {
        
        public TMd rwIG2_DiagramMdList;
        
        public TMd rwIG3_DiagramMdList;
        
        public TMd rwIG4_DiagramMdList;
        
        public IAccountsManager AM;
        
        public TBaseAppStorageUnit AppStorageUnit;
    }
    
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
    internal struct BGDiagramContext {
        
        public TMd rwBG1_DiagramMdList;
        
        public TMd rwBG2_DiagramMdList;
        
        public int I;
        
        public IAccountsManager AM;
        
        public TBaseAppStorageUnit AppStorageUnit;
    }
    
    [Borland.Delphi.TUnitNameAttribute("Diagram_AnalysisUnit")]
    public enum TRowType : byte {
        
        /// <summary>
        /// rwIG1 to rwIG11 are 0 to 10, so rwIGn has ordinal n - 1; for example, rwIG9 is 8.
        /// </summary>
        rwIG1,
        
        rwIG2,
        
        rwIG3,
        
        rwIG4,
        
        rwIG5,
        
        rwIG6,
        
        rwIG7,
        
        rwIG8,
        
        rwIG9,
        
        rwIG10,
        
        rwIG11,
        
        /// <summary>
        /// rwBG1 is 11 and rwBG2 is 12, following the eleven IG rows counted from 0.
        /// </summary>
        rwBG1,
        
        rwBG2,
    }
}
