/*
 * Supplies class-reference objects for the form TAllFieldNotesForm and the helper type
 * TFieldNotePair, so code that holds a metaclass can build instances without naming the concrete
 * type. Each nested Meta records its outer type's handle when constructed. Its static constructor
 * creates the single Meta.Instance and then forces the outer type's static constructor to run. The
 * form's Meta also names TForm.Meta.Instance as its class parent and overrides both form
 * construction paths. TFieldNotePair's Meta offers one factory that takes a list and a note.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Delphi.Classes;
using Borland.Vcl;
using FieldNoteListUnit;
namespace AllFieldNotesFormUnit
{
    using AllFieldNotesFormUnit.Units;
    using Borland.Delphi.Units;
    using DataModelTypes;
    using FieldNoteShowOptionsUnit;
    using FieldNotesModelManagerSettingsUnit;
    using FieldNotesTypes;
    using FieldNoteUnit;
    
    
    [TUnitName("AllFieldNotesFormUnit")]
    public partial class TAllFieldNotesForm : TForm
    {
        
        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class Meta : TForm.Meta
        {
            
            public Meta()
            {
                this.FInstanceTypeHandle = typeof(TAllFieldNotesForm).TypeHandle;
                // Points the class parent at TForm's shared metaclass; TFieldNotePair's metaclass
                // further down sets no parent.
                this.FClassParent = TForm.Meta.Instance;
            }
            
            static Meta()
            {
                // Instance is assigned before the outer type's static constructor is forced, so
                // anything that constructor reads through Meta.Instance is already set.
                // RunClassConstructor does nothing if that constructor has already run.
                TAllFieldNotesForm.Meta.Instance = new TAllFieldNotesForm.Meta();
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TAllFieldNotesForm).TypeHandle);
            }
            
            public override object Create(global::System.ComponentModel.Component AOwner)
            {
                return new TAllFieldNotesForm(AOwner);
            }
            
            /// <summary>
            /// Dummy and aCreateMode go unchanged to the matching form constructor; when omitted
            /// they default to 0 and cmNormal.
            /// </summary>
            public override object CreateNew(global::System.ComponentModel.Component AOwner, [DefaultParameterValue(0)]
            int Dummy, [In(), DefaultParameterValue(TCustomForm.TCreateMode.cmNormal)]
            TCustomForm.TCreateMode aCreateMode)
            {
                return new TAllFieldNotesForm(AOwner, Dummy, aCreateMode);
            }
        }
    }
}

namespace AllFieldNotesFormUnit
{
    using Borland.Delphi.Units;
    using FieldNoteUnit;
    
    
    internal partial class TFieldNotePair
    {
        
        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class Meta : __na21253d601aa31a4612b438b
        {
            
            public Meta()
            {
                this.FInstanceTypeHandle = typeof(TFieldNotePair).TypeHandle;
            }
            
            static Meta()
            {
                TFieldNotePair.Meta.Instance = new TFieldNotePair.Meta();
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TFieldNotePair).TypeHandle);
            }
            
            /// <summary>
            /// Returns a new TFieldNotePair for the given list and note, typed as object, so
            /// callers cast the result back.
            /// </summary>
            public virtual object Create(FieldNoteListUnit.TFieldNoteList aFieldNoteList, IFieldNote aFieldNote)
            {
                return new TFieldNotePair(aFieldNoteList, aFieldNote);
            }
        }
    }
}
