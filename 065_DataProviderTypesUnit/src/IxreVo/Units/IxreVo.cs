/*
 * Initializes the IxreVo unit on first use by filling the address-type name table and then making
 * the System unit and XML unit initializers run.
 */
using System.Runtime.CompilerServices;

namespace IxreVo.Units
{
    public sealed class IxreVo
    {
        public static readonly string[] TAddressTypeStrings;

        static IxreVo()
        {
            RuntimeHelpers.RunClassConstructor(typeof(IxreVo).TypeHandle);
            // The table is filled before the XML units are forced, so it already exists if any of
            // their initializers reads it; it holds six names.
            TAddressTypeStrings = new string[] { "Unknown", "Boolean", "Integer", "Float", "String", "DateTime" };
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDoc).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDom).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
            Initialize();
        }

        public static void Initialize()
        {
        }
    }
}
