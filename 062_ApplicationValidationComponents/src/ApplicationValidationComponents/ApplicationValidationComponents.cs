/*
 * Registers an error-view control with the designer and supplies a metaclass object that builds
 * instances of it. Register hands the metaclass singleton to RegisterComponents. Reading that
 * singleton first runs the metaclass's static constructor, which creates it and then runs
 * TErrorViewComponent's own class constructor. The metaclass records the instance type handle and
 * a parent link, and its override creates a control for a given owner.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl.Units;
using Borland.Vcl;

namespace ApplicationValidationComponents
{
    namespace Units
    {
        public sealed class ApplicationValidationComponents  // class (wraps unit)
        {
            #region Constructor, Destructor, Initialize and Finalize

            /// <summary>
            /// Called by the designer at package load; puts TErrorViewComponent on the "CYVEVIA"
            /// palette page, so renaming that string moves the component to another page.
            /// </summary>
            public static void Register()
            {
                // The array holds one element, and reading Instance here triggers the metaclass
                // static constructor, so that element is never null.
                Borland.Vcl.Units.Classes.RegisterComponents("CYVEVIA", new __na21253d601aa31a4612b438b[] { TErrorViewComponent.TErrorViewComponentMetaClass.Instance });
            } /* Register */
            public static void Initialization()
            {
            } /* Initialization */

            /// <summary>
            /// Runs once, before the unit class is first used; Initialization is empty, so nothing
            /// else happens here yet.
            /// </summary>
            static ApplicationValidationComponents()
            {
                Initialization();
            }

            #endregion
        } /* ApplicationValidationComponents */ 
    }

    #region Class types definitions

    [TUnitName("ApplicationValidationComponents")]
    public partial class TErrorViewComponent : TWinControl
    {
    
    
        #region Static class part definition

        [ComVisible(false)][System.CLSCompliant(false)]
        public class TErrorViewComponentMetaClass : TWinControl.__n5ba6374a88a2a02f3be7817a
        {
            public static TErrorViewComponentMetaClass Instance;

            #region Constructor, Destructor and Initialization

            public TErrorViewComponentMetaClass()
            : base()
            {
                FInstanceTypeHandle = typeof(TErrorViewComponent).TypeHandle;
                // The parent link is taken from the TWinControl metaclass, which matches
                // TErrorViewComponent's TWinControl base.
                FClassParent = TWinControl.__n5ba6374a88a2a02f3be7817a.__nb235c1e93c71e7796b98d39c;
            } /* TErrorViewComponentMetaClass.Create */
            static TErrorViewComponentMetaClass()
            {
                Instance = new TErrorViewComponentMetaClass();
                // Runs TErrorViewComponent's static constructor now, at most once per type, right
                // after Instance is assigned.
                RuntimeHelpers.RunClassConstructor(typeof(TErrorViewComponent).TypeHandle);
            }

            #endregion

            /// <summary>
            /// Builds the control with aOwner, so a caller holding only the base metaclass type
            /// still gets a TErrorViewComponent.
            /// </summary>
            public override Object __n44d8890f883820620ec58307(System.ComponentModel.Component aOwner)
            {
                return new TErrorViewComponent(aOwner);
            } /* .Create */

        } /* TErrorViewComponentMetaClass */

        #endregion /* Static class part definition */ 
    };

    #endregion
}
