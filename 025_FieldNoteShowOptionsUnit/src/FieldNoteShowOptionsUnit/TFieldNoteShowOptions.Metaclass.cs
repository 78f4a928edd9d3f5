/*
 * Provides the metaclass for TFieldNoteShowOptions: it records the type handle, publishes one
 * Meta.Instance from its static constructor and then forces the class's static constructor. Its
 * single factory forwards a note kind, optional print callbacks, a Currency value and a transfer
 * type to the constructor.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Delphi.Classes;
using Borland.Vcl;
namespace FieldNoteShowOptionsUnit
{
    using FieldNotesTypes;
    using FieldNoteUnit;
    
    
    [TUnitName("FieldNoteShowOptionsUnit")]
    public partial class TFieldNoteShowOptions
    {
        
        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class Meta : __na21253d601aa31a4612b438b
        {
            
            public Meta()
            {
                this.FInstanceTypeHandle = typeof(TFieldNoteShowOptions).TypeHandle;
            }
            
            static Meta()
            {
                TFieldNoteShowOptions.Meta.Instance = new TFieldNoteShowOptions.Meta();
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TFieldNoteShowOptions).TypeHandle);
            }
            
            /// <summary>
            /// Only aKind is required. Omitted arguments arrive as null callbacks, a zero value and
            /// ttTransfer, and all five pass through in the same order.
            /// </summary>
            public virtual object Create(TFieldNoteKind aKind, [DefaultParameterValue(null)]
            TPrintFieldNote aPrintFieldNote, [DefaultParameterValue(null)]
            TPrintFieldNoteHeader aOnPrintFieldNoteHeader, [DefaultParameterValue(0)]
            Currency aValue, [DefaultParameterValue(TTransferType.ttTransfer)]
            TTransferType aTransferType)
            {
                return new TFieldNoteShowOptions(aKind, aPrintFieldNote, aOnPrintFieldNoteHeader, aValue, aTransferType);
            }
        }
    }
}
