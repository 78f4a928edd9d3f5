/*
 * Provides the metaclass for TFieldNotesManager. The instance constructor records the type handle.
 * The static constructor publishes one Meta.Instance and then forces the manager's static
 * constructor. Create returns a new manager built with no arguments.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Delphi.Classes;
using Borland.Vcl;
namespace FieldNotesManagerUnit
{
    using Borland.Delphi.Units;
    
    
    [TUnitName("FieldNotesManagerUnit")]
    public partial class TFieldNotesManager
    {
        
        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class Meta : __na21253d601aa31a4612b438b
        {
            
            public Meta()
            {
                this.FInstanceTypeHandle = typeof(TFieldNotesManager).TypeHandle;
            }
            
            static Meta()
            {
                // Because Instance is published first, the manager's static constructor, forced
                // next, can already reach it.
                TFieldNotesManager.Meta.Instance = new TFieldNotesManager.Meta();
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TFieldNotesManager).TypeHandle);
            }
            
            public virtual object Create()
            {
                return new TFieldNotesManager();
            }
        }
    }
}
