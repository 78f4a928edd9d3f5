namespace ExtendedAccountTypeComboboxUnit
{
    using Borland.Delphi;
    using Borland.Delphi.Classes;
    using Borland.Delphi.System;
    using Borland.Delphi.System.Variant;
    using Borland.Vcl;
    using SieExtendedTypeInfoUnit;
    using SieModelPart2Unit;
    using ExtendedAccountTypeComboboxUnit;


    [Borland.Delphi.TUnitName("ExtendedAccountTypeComboboxUnit")]
    public partial class TExtendedAccountTypeCombobox : Borland.Vcl.TCustomComboBox
    {
    }
}
