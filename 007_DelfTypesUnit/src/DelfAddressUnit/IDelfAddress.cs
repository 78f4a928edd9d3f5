/*
 * Declares an address contract, identified for COM by a fixed GUID, that can derive an address
 * extended by an attribute name, compare, clone and render itself as text.
 */
namespace DelfAddressUnit
{
    using System;
    using System.Runtime.InteropServices;
    using Borland.Delphi;

    [Guid("97C69A67-C0BD-415C-886F-9C0895FE1DB6")]
    public partial interface IDelfAddress
    {
        IDelfAddress NewExtendWithAttribute([In] string AttributeName, [DefaultParameterValue(true)] bool FailWithException);

        bool Equal([In] IDelfAddress Address);

        IDelfAddress Clone();

        string ToString();
    }
}
