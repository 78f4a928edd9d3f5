/*
 * Defines the metaclass for TShortStrMd, a TStrMd subclass. Its _Class chains to TStrMd's
 * metaclass and overrides CreateFromXml, so XML loading through a TStrMd metaclass yields a
 * TShortStrMd. It also adds six virtual Create overloads, each forwarding to the matching
 * constructor, and the compiler picks an overload by argument count and types.
 */
using Borland.Delphi;
using System.Runtime.InteropServices;

namespace MvAuditStepModelsUnit {

    [Borland.Delphi.TUnitName("MvAuditStepModelsUnit")]
    public partial class TShortStrMd : MvModelUnit.TStrMd
    {
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public partial class _Class : MvModelUnit.TStrMd._Class
        {
            public _Class()
            {
                FInstanceTypeHandle = typeof(TShortStrMd).TypeHandle;
                FClassParent = MvModelUnit.TStrMd._Class.Instance;
            }
            
            static _Class()
            {
                Instance = new TShortStrMd.@_Class();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TShortStrMd).TypeHandle);
            }

            public virtual object Create(System.String Id, System.String DefaultValue, System.String ShortValue)
            {
                return new TShortStrMd(Id, DefaultValue, ShortValue);
            }
            
            public virtual object Create(System.String Id, System.String Caption, System.String DefaultValue, System.String ShortValue)
            {
                return new TShortStrMd(Id, Caption, DefaultValue, ShortValue);
            }
            
            public virtual object Create(System.String Id, System.String DefaultValue)
            {
                return new TShortStrMd(Id, DefaultValue);
            }
            
            /// <summary>
            /// Differs from the three-string overload only in its last parameter: Create("id", "x",
            /// true) binds here, while Create("id", "x", "y") binds to the Id, DefaultValue,
            /// ShortValue overload above.
            /// </summary>
            public virtual object Create(System.String Id, System.String Caption, System.Boolean Def)
            {
                return new TShortStrMd(Id, Caption, Def);
            }

            public override object CreateFromXml(Borland.Vcl.IXMLNode ModelElement, System.String FileVersion, [DefaultParameterValue(default(MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa))] MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa a)
            {
                // Overrides the inherited XML factory; the Create overloads are new virtual
                // members, not overrides.
                return new TShortStrMd(ModelElement, FileVersion, a);
            }
            
            /// <summary>
            /// The single-argument and parameterless forms leave the remaining values to the
            /// TShortStrMd constructors.
            /// </summary>
            public virtual object Create(System.String Id)
            {
                return new TShortStrMd(Id);
            }
            
            public virtual object Create()
            {
                return new TShortStrMd();
            }
        }
    }
}
