/*
 * Declares three byte enums: an up or down direction, four image kinds numbered 0 to 3, and three
 * sign kinds with stNone at 0.
 */
namespace DrawVectorImageUnit {
    [Borland.Delphi.TUnitNameAttribute("DrawVectorImageUnit")]
    public enum TDirectionType : byte {
        
        dtUp,
        
        dtDown,
    }
    
    [Borland.Delphi.TUnitNameAttribute("DrawVectorImageUnit")]
    public enum TImageType : byte {
        
        UnCheckedCheckBox,
        
        CheckedCheckBox,
        GreenCircle,
        GreenCheckMark,
    }
    
    [Borland.Delphi.TUnitNameAttribute("DrawVectorImageUnit")]
    public enum TSignType : byte {
        
        stNone,
        
        stExclamation,
        
        stCheck,
    }
}
