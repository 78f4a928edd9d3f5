/*
 * Provides the design-time property editor that opens TMvColumnsPropertyForm as a dialog for a
 * column list property. Edit connects the form to this editor and to the property's current
 * object, shows the form modally, marks the designer modified and then frees the form.
 * GetAttributes gives the property an ellipsis button and blocks direct text entry.
 */
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Design;
using Borland.Vcl.Units;
using MvEndlessControlUnit;

namespace MvColumnsPropertyFormUnit
{
    [TUnitName("MvColumnsPropertyFormUnit")]
    public class TMvEndlessColumnsProperty : TClassProperty
    {
        public override void Edit()
        {
            TMvColumnsPropertyForm _form = new TMvColumnsPropertyForm(null);
            try
            {
                // FEditor and the column list are both set before ShowModal, because FormShow
                // reads both of them.
                _form.FEditor = this;
                _form.SetCols((TMvEndlessColumns)GetObjValue());
                _form.ShowModal();
                // Runs however the dialog closes, since the form edits the object passed to
                // SetCols rather than a copy made here. If ShowModal throws, this call is skipped,
                // but the finally block still frees the form.
                Designer.Modified();
            }
            finally
            {
                _form.Free();
            }
        }

        public override TPropertyAttributes GetAttributes()
        {
            // paDialog routes the ellipsis button to Edit, paMultiSelect keeps the editor when
            // several components are selected, and paReadOnly stops the value from being typed.
            return TPropertyAttributes.paDialog |
                TPropertyAttributes.paMultiSelect | TPropertyAttributes.paReadOnly;
        }

        public TMvEndlessColumnsProperty(
            [In] IDesigner ADesigner,
            int APropCount
        ) : base(ADesigner, APropCount) { }

        /// <summary>
        /// Class reference object that Register passes as Instance to RegisterPropertyEditor; its
        /// override constructs this editor.
        /// </summary>
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class MetaClass : TClassProperty.__n7f8f04b40defd0366e2f9c53
        {
            public static MetaClass Instance;

            public MetaClass()
            {
                FInstanceTypeHandle = typeof(TMvEndlessColumnsProperty).TypeHandle;
                FClassParent = TClassProperty.__n7f8f04b40defd0366e2f9c53.__nb235c1e93c71e7796b98d39c;
            }

            static MetaClass()
            {
                Instance = new TMvEndlessColumnsProperty.MetaClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TMvEndlessColumnsProperty).TypeHandle);
            }

            public override object __n44d8890f883820620ec58307(
                [In] IDesigner ADesigner,
                int APropCount
            )
            {
                return new TMvEndlessColumnsProperty(ADesigner, APropCount);
            }
        }
    }
}
