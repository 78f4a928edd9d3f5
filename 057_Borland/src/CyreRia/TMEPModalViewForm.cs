/*
 * A VCL form that hosts a view manager for modal display. It hands the manager out through
 * IMEPViewManagerForm, and its two handlers copy the manager's close request into ModalResult and
 * its title updates into Caption.
 */
#pragma warning disable 1591

namespace CyreRia {
    #region Delphi Unit CyreRia
    using Borland.Delphi;
    using Borland.Vcl;
    using DataModelTypes;

    [TUnitNameAttribute("CyreRia")]
    public partial class TMEPModalViewForm : Borland.Vcl.TForm, DataModelTypes.IMEPViewManagerForm {
        public ValsaRen.TMEPViewManager CYVEVIAViewManager;
        /// <summary>
        /// Setting a non-zero ModalResult ends the form's ShowModal loop, and ShowViewModal then
        /// converts that result for its caller.
        /// </summary>
        public void CYVEVIAViewManagerCloseModal(ValsaRen.TMEPViewManager Sender, Borland.Vcl.TModalResult aModalResult) {
            this.ModalResult = aModalResult;
        }
        
        public void CYVEVIAViewManagerUpdateTitle(ValsaRen.TMEPViewManager Sender, string aTitle) {
            this.Caption = aTitle;
        }
        
        /// <summary>
        /// ShowViewModal casts this result to TMEPViewManager and uses it straight away, so the
        /// field must hold a manager by the time the form is shown.
        /// </summary>
        internal object GetViewManager() {
            return this.CYVEVIAViewManager;
        }
        
        object DataModelTypes.IMEPViewManagerForm.GetViewManager() {
            return this.GetViewManager();
        }
        
        /// <summary>
        /// Runs the unit's class constructor before this type is first used.
        /// </summary>
        static TMEPModalViewForm() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CyreRia.Units.CyreRia).TypeHandle);
        }
        
        public TMEPModalViewForm(System.ComponentModel.Component AOwner) : 
                base(AOwner) {
        }
        
        [TIdentifierAttribute("CreateNew")]
        public TMEPModalViewForm(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValueAttribute(0)] int Dummy, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValueAttribute(((Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310)(0)))] Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310 x) : 
                base(AOwner, Dummy, x) {
        }
    }
    #endregion
}
