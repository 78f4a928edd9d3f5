/*
 * Supplies TXMLStyle's class-reference object. It records TXMLStyle's type handle and runs
 * TXMLStyle's class constructor when it is first initialised.
 */
namespace NjXMLStyleManagerUnit
{
    using global::Borland.Delphi;

    [global::Borland.Delphi.TUnitNameAttribute("NjXMLStyleManagerUnit")]
    public abstract partial class TXMLStyle : global::System.IDisposable
    {
        [global::System.Runtime.InteropServices.ComVisible(false)][global::System.CLSCompliant(false)]
        public class af : global::Borland.Delphi.__na21253d601aa31a4612b438b
        {
            public af()
                : base()
            {
                FInstanceTypeHandle = typeof(TXMLStyle).TypeHandle;
            }

            static af()
            {
                il = new global::NjXMLStyleManagerUnit.TXMLStyle.af();
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::NjXMLStyleManagerUnit.TXMLStyle).TypeHandle);
            }

            public virtual object __n44d8890f883820620ec58307([global::System.Runtime.InteropServices.In]string aStyle, [global::System.Runtime.InteropServices.In]string aBaseStyle)
            {
                // TXMLStyle is abstract and cannot be instantiated, so this factory ignores aStyle
                // and aBaseStyle and returns null.
                return default(object);
            }
        }
    }
}
