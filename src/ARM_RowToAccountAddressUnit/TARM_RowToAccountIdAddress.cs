// ARM_RowToAccountAddressUnit (001): the address's caption (its field FCaption) as the row-to-address frame reads and sets it.
namespace ARM_RowToAccountAddressUnit { partial class TARM_RowToAccountIdAddress { public string Caption { get { return FCaption; } set { FCaption = value; } } } }
