/*
 * Declares an internal value type carrying a form's TMd, plus two enums of three members each, one
 * for column layouts and one for check-list model types, both starting at 0.
 */
namespace GenericCheckListFrameUnit {
    using MvModelUnit;
    using CheckListFrameUnit;
    
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
    internal struct FormContext {
        
        public TMd FormMd;
    }
    
    [Borland.Delphi.TUnitNameAttribute("GenericCheckListFrameUnit")]
    public enum TCeckListColumns : byte {
        
        chlYesNo,
        
        chlYesNoNa,
        
        chlCheckedNa,
    }
    
    [Borland.Delphi.TUnitNameAttribute("GenericCheckListFrameUnit")]
    public enum TCheckListType : byte {
        
        cltNormalModel,
        
        cltTemplateModel,
        
        cltVirtualMixedModel,
    }
}
