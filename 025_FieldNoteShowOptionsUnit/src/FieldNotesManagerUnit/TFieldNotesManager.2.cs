using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Delphi.Classes;
using Borland.Vcl;
using Cyvevia.System;
namespace FieldNotesManagerUnit
{
    using Borland.Delphi.Units;
    
    
    /// <summary>
    /// Manager type whose metaclass is shown here; it is built with no arguments.
    /// </summary>
    [TUnitName("FieldNotesManagerUnit")]
    public class TFieldNotesManager
    {
        
        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class Meta : TClass
        {
            
            public Meta()
            {
                this.FInstanceTypeHandle = typeof(TFieldNotesManager).TypeHandle;
            }
            
            static Meta()
            {
                TFieldNotesManager.Meta.Instance = new TFieldNotesManager.Meta();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TFieldNotesManager).TypeHandle);
            }
            
            public virtual object Create()
            {
                object result = new TFieldNotesManager();
                return result;
            }
        }
    }
}
