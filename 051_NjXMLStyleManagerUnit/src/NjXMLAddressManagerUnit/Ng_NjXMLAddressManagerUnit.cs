/*
 * Defines the address manager's types: two address iteration callbacks, where only the extended
 * one also receives the kind set and returns a Boolean, the address kind enum with its bit-set
 * counterpart, enums for address form and value type, and a one-string record.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace NjXMLAddressManagerUnit
{
    #region Delphi type TIterateAddressesCallback

    [TUnitName("NjXMLAddressManagerUnit")]
    public delegate void TIterateAddressesCallback(
      TXMLAddress Address);

    #endregion

    #region Delphi type TIterateAddressesExCallback

    [TUnitName("NjXMLAddressManagerUnit")]
    public delegate System.Boolean TIterateAddressesExCallback(
      TAddressKinds Kinds,
      TXMLAddress Address);

    #endregion

    #region Delphi type TAddressKind

    [TUnitName("NjXMLAddressManagerUnit")]
    public enum TAddressKind : byte { akNone, akInFieldLoop, akInInstanceLoop }

    #endregion

    #region Delphi type TAddressKinds

    [TUnitName("NjXMLAddressManagerUnit")]
    [Serializable]
    [Flags]
    [TSetElementType(typeof(TAddressKind))]
    public enum TAddressKinds : byte
    {
      /// <summary>
      /// Each flag is 1 shifted by the element's ordinal, so akNone is 1, akInFieldLoop 2 and
      /// akInInstanceLoop 4; the empty set is 0, not akNone.
      /// </summary>
      akNone = 1 << (int)TAddressKind.akNone,
      akInFieldLoop = 1 << (int)TAddressKind.akInFieldLoop,
      akInInstanceLoop = 1 << (int)TAddressKind.akInInstanceLoop,
    }

    #endregion

    #region Delphi type TXMLAddressKind

    [TUnitName("NjXMLAddressManagerUnit")]
    public enum TXMLAddressKind : byte { akFE, akDC, akDCLong, akQ, akCA }

    #endregion

    #region Delphi type TXMLAddressType

    [TUnitName("NjXMLAddressManagerUnit")]
    public enum TXMLAddressType : byte { atUndefined, atNumber, atDate, atBoolean, atTime, atString }

    #endregion


    #region Delphi record DescriptionFrame

    /// <summary>
    /// Auto layout lets the runtime choose field order.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    internal struct DescriptionFrame
    {
      public System.String aDescription;
    }

    #endregion


}
