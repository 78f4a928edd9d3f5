/*
 * Holds the metaclasses of TMvAccountReferenceModel and TAccountReference. The model's metaclass
 * derives from TMd.__n79f14a4544ea1e3731fc84c3, links to it through FClassParent, and builds a
 * model either from an Id string or from an XML element plus file version. The reference's
 * metaclass derives directly from Borland.Delphi.__na21253d601aa31a4612b438b and builds
 * TAccountReference from an account id and a reference string. Each static constructor stores its
 * shared instance, bpe or bpf, before forcing the described class's static constructor.
 */
using System;
using MvModelUnit;

namespace MvAccountReferenceModelUnit
{
    [Borland.Delphi.TUnitName("MvAccountReferenceModelUnit")]
    public partial class TMvAccountReferenceModel : TMd
    {
        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public new partial class MetaTMvAccountReferenceModel : TMd.__n79f14a4544ea1e3731fc84c3
        {
            public MetaTMvAccountReferenceModel()
            {
                this.FInstanceTypeHandle = typeof(TMvAccountReferenceModel).TypeHandle;
                // FClassParent is read from the static member __nb235c1e93c71e7796b98d39c of the
                // base metaclass type, chaining this metaclass to the one TMd uses.
                this.FClassParent = TMd.__n79f14a4544ea1e3731fc84c3.__nb235c1e93c71e7796b98d39c;
            }

            static MetaTMvAccountReferenceModel()
            {
bpe = new TMvAccountReferenceModel.MetaTMvAccountReferenceModel();
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TMvAccountReferenceModel).TypeHandle);
            }

            public virtual object __n44d8890f883820620ec58307([System.Runtime.InteropServices.In] string Id)
            {
                // The Id goes straight to the constructor; this factory adds no null or empty
                // check of its own.
                return new TMvAccountReferenceModel(Id);
            }

            public override object __n566f5a29dca06cb94da5635f(Borland.Vcl.IXMLNode ModelElement, string FileVersion, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue(TMd.__n61fe8b8c67aa6043a72eb7fa.mdUsePassedFileVersion)] TMd.__n61fe8b8c67aa6043a72eb7fa FileVersionMode)
            {
                // This overrides the XML-loading factory of the base metaclass, so a caller
                // holding only a base-typed reference to this instance gets a
                // TMvAccountReferenceModel. FileVersionMode carries mdUsePassedFileVersion as its
                // recorded default value.
                return new TMvAccountReferenceModel(ModelElement, FileVersion, FileVersionMode);
            }
        }
    }
}

namespace MvAccountReferenceModelUnit
{
    [Borland.Delphi.TUnitName("MvAccountReferenceModelUnit")]
    public partial class TAccountReference
    {
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public new partial class MetaTAccountReference : Borland.Delphi.__na21253d601aa31a4612b438b
        {
            public MetaTAccountReference()
            {
                this.FInstanceTypeHandle = typeof(TAccountReference).TypeHandle;
            }

            static MetaTAccountReference()
            {
bpf = new TAccountReference.MetaTAccountReference();
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TAccountReference).TypeHandle);
            }

            public virtual object __n44d8890f883820620ec58307(string aAccountId, string aReference)
            {
                // aAccountId and aReference are passed in the same order they arrive; because both
                // are strings, a call that swaps them still compiles.
                return new TAccountReference(aAccountId, aReference);
            }
        }
    }
}
