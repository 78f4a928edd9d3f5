/*
 * Provides class-reference objects for TXMLAddress, TNjXMLAddressManager and
 * TNjXmlAddressConverter. Each one records its described type's handle in FInstanceTypeHandle and
 * keeps one instance in a static field set by its static constructor. Calls to
 * __n44d8890f883820620ec58307 are forwarded to the described type's constructors. The static
 * constructor also runs the described type's own class constructor, so that type's static state is
 * ready before the first instance is created through this object.
 */
namespace NjXMLAddressManagerUnit
{
    using System;
    using global::Borland.Delphi;
    using global::Borland.Vcl;
    using global::Borland.Delphi.Units;

    [global::Borland.Delphi.TUnitNameAttribute("NjXMLAddressManagerUnit")]
    public partial class TXMLAddress
    {
        [global::System.Runtime.InteropServices.ComVisible(false)][global::System.CLSCompliant(false)]
        public class aa : global::Borland.Delphi.__na21253d601aa31a4612b438b
        {
            public aa()
                : base()
            {
                // The recorded handle is that of TXMLAddress, so the object describes that class.
                FInstanceTypeHandle = typeof(TXMLAddress).TypeHandle;
            }

            static aa()
            {
                ig = new global::NjXMLAddressManagerUnit.TXMLAddress.aa();
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::NjXMLAddressManagerUnit.TXMLAddress).TypeHandle);
            }

            /// <summary>
            /// Three overloads mirror TXMLAddress's constructors: one takes a description string,
            /// one an IXMLNode address element, and one no arguments. The overload chosen depends
            /// only on the argument types at the call.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307(string aDescription)
            {
                return new TXMLAddress(aDescription);
            }

            /// <summary>
            /// The node is handed on as given, and reading it is left to the TXMLAddress
            /// constructor.
            /// </summary>
            public virtual object __n44d8890f883820620ec58307(global::Borland.Vcl.IXMLNode aAddressElement)
            {
                return new TXMLAddress(aAddressElement);
            }

            public virtual object __n44d8890f883820620ec58307()
            {
                return new TXMLAddress();
            }
        }
    }

    [global::Borland.Delphi.TUnitNameAttribute("NjXMLAddressManagerUnit")]
    public partial class TNjXMLAddressManager : global::System.IDisposable
    {
        [global::System.Runtime.InteropServices.ComVisible(false)][global::System.CLSCompliant(false)]
        public class ab : global::Borland.Delphi.__na21253d601aa31a4612b438b
        {
            public ab()
                : base()
            {
                FInstanceTypeHandle = typeof(TNjXMLAddressManager).TypeHandle;
            }

            static ab()
            {
                ih = new global::NjXMLAddressManagerUnit.TNjXMLAddressManager.ab();
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::NjXMLAddressManagerUnit.TNjXMLAddressManager).TypeHandle);
            }

            public virtual object __n44d8890f883820620ec58307()
            {
                // TNjXMLAddressManager implements IDisposable, so disposing the returned object
                // falls to the caller.
                return new TNjXMLAddressManager();
            }
        }
    }

    [global::Borland.Delphi.TUnitNameAttribute("NjXMLAddressManagerUnit")]
    public partial class TNjXmlAddressConverter : global::System.IDisposable
    {
        [global::System.Runtime.InteropServices.ComVisible(false)][global::System.CLSCompliant(false)]
        public class ac : global::Borland.Delphi.__na21253d601aa31a4612b438b
        {
            public ac()
                : base()
            {
                FInstanceTypeHandle = typeof(TNjXmlAddressConverter).TypeHandle;
            }

            static ac()
            {
                ii = new global::NjXMLAddressManagerUnit.TNjXmlAddressConverter.ac();
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::NjXMLAddressManagerUnit.TNjXmlAddressConverter).TypeHandle);
            }

            public virtual object __n44d8890f883820620ec58307(TIterateAddressesExCallback aCallback)
            {
                // The callback is passed unchanged to the converter's constructor, and nothing
                // here invokes it.
                return new TNjXmlAddressConverter(aCallback);
            }
        }
    }
}
