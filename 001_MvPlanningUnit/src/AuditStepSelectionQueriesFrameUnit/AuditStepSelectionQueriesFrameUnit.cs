/*
 * Declares five internal value types. One carries a notify interface; the others carry a control
 * canvas, some adding a column, a column and row index, or a 16-bit Format value.
 */
namespace AuditStepSelectionQueriesFrameUnit {
    using Borland.Vcl;
    using TaStatementUnit;
    
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
    internal struct NotifyContext {
        
        public ITaNotifyApp TaNotifyApp;
    }
    
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
    internal struct ColumnDrawContext {
        
        public TControlCanvas Canvas;
        
        public int Col;
        
        /// <summary>
        /// Format is a ushort, so values from 0 to 65535 fit, and no more.
        /// </summary>
        public ushort Format;
    }
    
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
    internal struct CanvasContext {
        
        public TControlCanvas Canvas;
    }
    
    /// <summary>
    /// ACol and ARow are plain ints; nothing here bounds them to a grid's size or rejects
    /// negatives.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
    internal struct CellDrawContext {
        
        public int ACol;
        
        public int ARow;
        
        public TControlCanvas Canvas;
    }
    
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
    internal struct FormatDrawContext {
        
        public TControlCanvas Canvas;
        
        public ushort Format;
    }
}
