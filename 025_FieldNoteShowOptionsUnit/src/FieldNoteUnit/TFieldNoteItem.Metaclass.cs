/*
 * Provides the metaclass for TFieldNoteItem, which records its type handle and publishes one
 * Meta.Instance before forcing the class's static constructor.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Delphi.Classes;
using Borland.Vcl;
namespace FieldNoteUnit
{
    using DataModelTypes;
    using Borland.Delphi.Units;
    
    
    [TUnitName("FieldNoteUnit")]
    public partial class TFieldNoteItem
    {
        
        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class Meta : __na21253d601aa31a4612b438b
        {
            
            public Meta()
            {
                this.FInstanceTypeHandle = typeof(TFieldNoteItem).TypeHandle;
            }
            
            static Meta()
            {
                TFieldNoteItem.Meta.Instance = new TFieldNoteItem.Meta();
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TFieldNoteItem).TypeHandle);
            }
            
            /// <summary>
            /// Builds an item from a text and a double, passing both unchanged; the result is typed
            /// object, so callers cast it back to TFieldNoteItem.
            /// </summary>
            public virtual object Create(string aText, double aValue)
            {
                return new TFieldNoteItem(aText, aValue);
            }
        }
    }
}
