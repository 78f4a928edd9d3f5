/*
 * Holds one conversion option's type, label, help text and checked state, with Free delegating to
 * the shared object helper.
 */
namespace TemplateGuideFormUnit {
    using Borland.Delphi;
    
    public partial class TConvObj {
        
        public OptionsUnit.TConvType ConvType;
        
        public string ConvLabel;
        
        public string ConvHelpText;
        
        public bool ConvChecked;
        
        public void Free() {
            TObjectHelper.Free(this);
        }
    }
}
