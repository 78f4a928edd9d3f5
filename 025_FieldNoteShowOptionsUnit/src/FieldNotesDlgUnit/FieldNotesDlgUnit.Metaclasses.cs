/*
 * Provides metaclasses for the dialog form TFieldNotesDlg, for TDummyFieldNote and for its
 * abstract base TFieldNote. Each Meta records its outer type's handle, and each static constructor
 * publishes the single Meta.Instance before forcing the outer type's static constructor. The
 * dialog's Meta chains to TForm.Meta.Instance and overrides both form construction paths.
 * TDummyFieldNote's Meta derives from TFieldNote's Meta and chains to its Instance, so the dummy
 * sits under TFieldNote in the metaclass hierarchy. TFieldNote's own factory yields null because
 * that class is abstract.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Delphi.Classes;
using Borland.Vcl;
namespace FieldNotesDlgUnit
{
    using Borland.Delphi.Units;
    using DataModelTypes;
    using FieldNotesDlgUnit.Units;
    using FieldNotesModelManagerSettingsUnit;
    using FieldNotesTypes;
    using FieldNoteUnit;
    
    
    [TUnitName("FieldNotesDlgUnit")]
    public partial class TFieldNotesDlg : TForm
    {
        
        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class Meta : TForm.Meta
        {
            
            public Meta()
            {
                this.FInstanceTypeHandle = typeof(TFieldNotesDlg).TypeHandle;
                this.FClassParent = TForm.Meta.Instance;
            }
            
            static Meta()
            {
                TFieldNotesDlg.Meta.Instance = new TFieldNotesDlg.Meta();
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TFieldNotesDlg).TypeHandle);
            }
            
            public override object Create(global::System.ComponentModel.Component AOwner)
            {
                return new TFieldNotesDlg(AOwner);
            }
            
            /// <summary>
            /// Returns a new dialog. Dummy defaults to 0 and aCreateMode to cmNormal, and both are
            /// passed on unchanged.
            /// </summary>
            public override object CreateNew(global::System.ComponentModel.Component AOwner, [DefaultParameterValue(0)]
            int Dummy, [In(), DefaultParameterValue(TCustomForm.TCreateMode.cmNormal)]
            TCustomForm.TCreateMode aCreateMode)
            {
                return new TFieldNotesDlg(AOwner, Dummy, aCreateMode);
            }
        }
    }
}

namespace FieldNotesDlgUnit
{
    using DataModelTypes;
    using FieldNoteListUnit;
    
    
    internal partial class TDummyFieldNote : FieldNoteUnit.TFieldNote
    {
        
        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class Meta : FieldNoteUnit.TFieldNote.Meta
        {
            
            public Meta()
            {
                this.FInstanceTypeHandle = typeof(TDummyFieldNote).TypeHandle;
                // Sets the parent metaclass to TFieldNote's, matching the class inheritance
                // TDummyFieldNote : TFieldNote.
                this.FClassParent = FieldNoteUnit.TFieldNote.Meta.Instance;
            }
            
            static Meta()
            {
                TDummyFieldNote.Meta.Instance = new TDummyFieldNote.Meta();
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDummyFieldNote).TypeHandle);
            }
            
            /// <summary>
            /// Unlike TFieldNote's factory, which returns null, this builds a real TDummyFieldNote
            /// with no arguments.
            /// </summary>
            public virtual object Create()
            {
                return new TDummyFieldNote();
            }
        }
    }
}

namespace FieldNoteUnit
{
    using Borland.Delphi.Units;
    
    
    [TUnitName("FieldNoteUnit")]
    public abstract partial class TFieldNote : IFieldNote, IDisposable
    {
        
        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class Meta : __na21253d601aa31a4612b438b
        {
            
            public Meta()
            {
                this.FInstanceTypeHandle = typeof(TFieldNote).TypeHandle;
            }
            
            static Meta()
            {
                TFieldNote.Meta.Instance = new TFieldNote.Meta();
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TFieldNote).TypeHandle);
            }
            
            /// <summary>
            /// TFieldNote is abstract and cannot be instantiated, so the factory returns null;
            /// concrete notes come from descendant metaclasses such as TDummyFieldNote's.
            /// </summary>
            public virtual object Create()
            {
                return null;
            }
        }
    }
}
