/*
 * Provides the metaclass for TFieldNotesModelManagerSettings, the settings type whose print-header
 * handler TFieldNotesModelManagerSettingsComponent.UpdateSettings fills in. Its static constructor
 * publishes one Meta.Instance and then forces the settings class's static constructor, and Create
 * returns new settings built with no arguments.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Delphi.Classes;
using Borland.Vcl;
namespace FieldNotesModelManagerSettingsUnit
{
    using System.Runtime.CompilerServices;
    using Borland.Delphi.Units;
    using DataModelTypes;
    using FieldNoteListUnit;
    using FieldNotesTypes;
    using FieldNoteUnit;
    
    
    [TUnitName("FieldNotesModelManagerSettingsUnit")]
    public partial class TFieldNotesModelManagerSettings
    {
        
        [ComVisible(false)]
        [CLSCompliant(false)]
        public partial class Meta : __na21253d601aa31a4612b438b
        {
            
            public Meta()
            {
                this.FInstanceTypeHandle = typeof(TFieldNotesModelManagerSettings).TypeHandle;
            }
            
            static Meta()
            {
                // RunClassConstructor runs a class's static constructor at most once, so forcing
                // it again from elsewhere has no further effect.
                TFieldNotesModelManagerSettings.Meta.Instance = new TFieldNotesModelManagerSettings.Meta();
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TFieldNotesModelManagerSettings).TypeHandle);
            }
            
            public virtual object Create()
            {
                return new TFieldNotesModelManagerSettings();
            }
        }
    }
}
