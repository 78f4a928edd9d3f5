/*
 * Provides the metaclass for TFieldNoteList: it records the type handle, publishes one
 * Meta.Instance and forces the class's static constructor on first use. Because TFieldNoteList is
 * abstract, the factory builds nothing.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Delphi.Classes;
using Borland.Vcl;
namespace FieldNoteListUnit
{
    using DataModelTypes;
    using Borland.Delphi.Units;
    using FieldNoteShowOptionsUnit;
    using FieldNotesTypes;
    using FieldNoteUnit;
    
    
    [TUnitName("FieldNoteListUnit")]
    public abstract partial class TFieldNoteList : IDisposable
    {
        
        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class Meta : __na21253d601aa31a4612b438b
        {
            
            public Meta()
            {
                this.FInstanceTypeHandle = typeof(TFieldNoteList).TypeHandle;
            }
            
            static Meta()
            {
                TFieldNoteList.Meta.Instance = new TFieldNoteList.Meta();
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TFieldNoteList).TypeHandle);
            }
            
            /// <summary>
            /// An abstract class cannot be instantiated, so this returns null; callers must check
            /// for null or use the metaclass of a concrete descendant.
            /// </summary>
            public virtual object Create()
            {
                return null;
            }
        }
    }
}
