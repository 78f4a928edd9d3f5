/*
 * Abstract graphic control that keeps a field name and a text style, and leaves bounds and
 * endless-panel state to subclasses. Changing TextStyle applies the style to the control's font
 * through SetStyleFormat and then calls the subclass AdjustBounds. InsideEndless has no storage
 * here and forwards both ways to abstract accessors.
 */
namespace CtlParentField {
    using Borland.Delphi;
    using Borland.Vcl;
    using System.ComponentModel;
    
    
    /// <summary>
    /// Ancestor to date ctrl.
    /// </summary>
    public abstract class TParentFieldCtrl : TGraphicControl {
        
        internal string FFieldName;
        
        protected internal CtlType.TTextStyle FTextStyle;
        
        internal void SetFieldName(string Value) {
            this.FFieldName = Value;
        }
        
        /// <summary>
        /// Adjusts boundrect after string and image
        /// </summary>
        protected internal abstract void AdjustBounds();
        
        protected internal abstract void SetInsideEndless(bool Value);
        
        protected internal abstract bool GetInsideEndless();
        
        /// <summary>
        /// A style equal to the current one is ignored. A new style first reformats Font and then
        /// calls AdjustBounds, so the bounds are computed with the new font.
        /// </summary>
        internal void SetTextStyle(CtlType.TTextStyle Value) {
            if ((Value != this.FTextStyle)) {
                this.FTextStyle = Value;
                CtlType.Units.CtlType.SetStyleFormat(this.Font, this.FTextStyle);
                this.AdjustBounds();
            }
        }
        
        /// <summary>
        /// Label as well
        /// </summary>
        [DefaultValue((short)6)]
        [Browsable(true)]
        public CtlType.TTextStyle TextStyle {
            get {
                return this.FTextStyle;
            }
            set {
                this.SetTextStyle(value);
            }
        }
        
        /// <summary>
        /// Label as well
        /// </summary>
        [Browsable(true)]
        public string FieldName {
            get {
                return this.FFieldName;
            }
            set {
                this.SetFieldName(value);
            }
        }
        
        [Browsable(false)]
        public bool InsideEndless {
            // Both accessors call abstract methods; the value lives wherever the subclass keeps
            // it.
            get {
                return this.GetInsideEndless();
            }
            set {
                this.SetInsideEndless(value);
            }
        }
        
        static TParentFieldCtrl() {
            // Forces the CtlParentField unit's class constructor to run before this type is first
            // used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CtlParentField.Units.CtlParentField).TypeHandle);
        }
        
        public TParentFieldCtrl(Component AnOwner) : 
                base(AnOwner) {
            // This takes effect only if tsNormal differs from the field's default value, because
            // SetTextStyle skips equal values. When it does run, the subclass AdjustBounds
            // override is called before the subclass constructor body has run.
            this.SetTextStyle(CtlType.TTextStyle.tsNormal);
        }
    }
}
