/*
 * Pairs an MV control with the model address it is bound to. Both are set once in the constructor
 * and exposed only through read-only properties.
 */
using System;
using System.ComponentModel;
using Borland.Delphi;

namespace MvViewUnit;

[TUnitName("MvViewUnit")]
public class TMvCtrlInterfaceAndAddress: Object
{
    internal IMvControl FMvControl;
    internal MvModelUnit.IAddress FAddress;

    public TMvCtrlInterfaceAndAddress(IMvControl MvControl, MvModelUnit.IAddress Address)
    {
        FMvControl = MvControl;
        FAddress = Address;
    }

    [Browsable(false)]
    public IMvControl MvControl
    {
        get
        {
            return FMvControl;
        }
    }

    [Browsable(false)]
    public MvModelUnit.IAddress Address
    {
        get
        {
            return FAddress;
        }
    }
}
