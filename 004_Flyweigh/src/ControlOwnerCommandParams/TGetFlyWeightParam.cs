/*
 * Parameter object sent to an owner control to ask for a flyweight of the given type. The
 * constructor fixes only the requested type, so FlyWeight stays null until something assigns it.
 * The static constructor forces the ControlOwnerCommandParams unit's class constructor to run
 * before this type is first used.
 */
namespace ControlOwnerCommandParams {
    using Borland.Delphi;
    using System.ComponentModel;
    
    
    /// <summary>
    /// Parameters to send to owner control to ask for font, type etc.
    /// </summary>
    public class TGetFlyWeightParam {
        
        internal CtlType.TFlyWeightType FFlyWeightType;
        
        internal object FFlyWeight;
        
        [Browsable(false)]
        public CtlType.TFlyWeightType FlyWeightType {
            get {
                return this.FFlyWeightType;
            }
            set {
                this.FFlyWeightType = value;
            }
        }
        
        [Browsable(false)]
        public object FlyWeight {
            get {
                return this.FFlyWeight;
            }
            set {
                this.FFlyWeight = value;
            }
        }
        
        static TGetFlyWeightParam() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ControlOwnerCommandParams.Units.ControlOwnerCommandParams).TypeHandle);
        }
        
        public TGetFlyWeightParam(CtlType.TFlyWeightType aType) {
            this.FFlyWeightType = aType;
        }
    }
}
