/*
 * Provides metaclasses for the module information form and for TModuleOn, so both can be created
 * through a class reference. The form's metaclass derives from a TForm-level metaclass, records
 * its type handle, sets FClassParent, and overrides both inherited factory methods to build a
 * TModuleInformationForm. TModuleOn's metaclass follows the plain pattern: it stores the handle,
 * passes three arguments to the constructor, and forces the class constructor from a static
 * constructor.
 */
namespace ModuleInfoUnit
{
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

[Borland.Delphi.TUnitNameAttribute("ModuleInfoUnit")]
public partial class TModuleInformationForm : TForm
{
    [System.CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class MetaTModuleInformationForm : Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3
    {
        public MetaTModuleInformationForm()
        {
            FInstanceTypeHandle = typeof(TModuleInformationForm).TypeHandle;
            // Sets FClassParent explicitly to __nb235c1e93c71e7796b98d39c, a step the metaclasses
            // derived straight from __na21253d601aa31a4612b438b don't take.
            FClassParent = __nb235c1e93c71e7796b98d39c;
        }

        public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
        {
            return new TModuleInformationForm(AOwner);
        }

        /// <summary>
        /// Dummy defaults to 0 and AOption to the zero value of its enum in metadata. All three are
        /// passed unchanged to the matching TModuleInformationForm constructor.
        /// </summary>
        public override object __n031d950c2947446590b0e203(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [In] [System.Runtime.InteropServices.DefaultParameterValue((TCustomForm.__n0be0df517a220723ab663310) 0)] TCustomForm.__n0be0df517a220723ab663310 AOption)
        {
            return new TModuleInformationForm(AOwner, Dummy, AOption);
        }
        
        static MetaTModuleInformationForm()
        {
            Instance = new MetaTModuleInformationForm();
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TModuleInformationForm).TypeHandle);
        }

        private static readonly MetaTModuleInformationForm Instance;
    }
}

internal partial class TModuleOn
{
    [System.CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class MetaTModuleOn : Borland.Delphi.__na21253d601aa31a4612b438b
    {
        public MetaTModuleOn()
        {
            FInstanceTypeHandle = typeof(TModuleOn).TypeHandle;
        }

        /// <summary>
        /// ModuleName, ModuleOn and DocInsideModule go to the TModuleOn constructor in that order.
        /// </summary>
        public virtual object __n44d8890f883820620ec58307(string ModuleName, bool ModuleOn, bool DocInsideModule)
        {
            return new TModuleOn(ModuleName, ModuleOn, DocInsideModule);
        }
        
        static MetaTModuleOn()
        {
            Instance = new MetaTModuleOn();
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TModuleOn).TypeHandle);
        }

        private static readonly MetaTModuleOn Instance;
    }
}

}
