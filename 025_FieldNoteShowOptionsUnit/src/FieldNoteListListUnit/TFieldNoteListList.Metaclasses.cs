/*
 * Provides metaclasses for TFieldNoteListList and for its nested item type TFieldNoteListListItem.
 * Each Meta stores its outer type's handle. Its static constructor publishes the single
 * Meta.Instance before forcing the outer type's static constructor. The list's factory takes no
 * arguments, while the item's factory forwards a TFieldNoteList and an aDoFree flag to the item
 * constructor.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Delphi.Classes;
using Borland.Vcl;
namespace FieldNoteListListUnit
{
    using Borland.Delphi.Units;
    using FieldNoteListUnit;
    
    
    [TUnitName("FieldNoteListListUnit")]
    public partial class TFieldNoteListList : IDisposable
    {
        
        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class Meta : __na21253d601aa31a4612b438b
        {
            
            public Meta()
            {
                this.FInstanceTypeHandle = typeof(TFieldNoteListList).TypeHandle;
            }
            
            static Meta()
            {
                TFieldNoteListList.Meta.Instance = new TFieldNoteListList.Meta();
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TFieldNoteListList).TypeHandle);
            }
            
            public virtual object Create()
            {
                return new TFieldNoteListList();
            }
        }
        
        internal partial class TFieldNoteListListItem : IDisposable
        {
            
            [ComVisible(false)]
            [CLSCompliant(false)]
            public partial class Meta : __na21253d601aa31a4612b438b
            {
                
                public Meta()
                {
                    this.FInstanceTypeHandle = typeof(TFieldNoteListList.TFieldNoteListListItem).TypeHandle;
                }
                
                static Meta()
                {
                    // The nested item has its own Meta and Instance, separate from the list's; its
                    // type handle names TFieldNoteListList.TFieldNoteListListItem.
                    TFieldNoteListList.TFieldNoteListListItem.Meta.Instance = new TFieldNoteListList.TFieldNoteListListItem.Meta();
                    global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TFieldNoteListList.TFieldNoteListListItem).TypeHandle);
                }
                
                /// <summary>
                /// Forwards aList and aDoFree unchanged to the item constructor and returns the new
                /// item as object.
                /// </summary>
                public virtual object Create(TFieldNoteList aList, bool aDoFree)
                {
                    return new TFieldNoteListList.TFieldNoteListListItem(aList, aDoFree);
                }
            }
        }
    }
}
