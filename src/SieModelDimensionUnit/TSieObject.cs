// The SIE model's dimensions (#DIM object types, #OBJEKT objects) and the links of objects to ledger entries and
// balances: missing from the repository (unit SieModelDimensionUnit), written from the callers in 071 and 024.
using Borland.Vcl;

namespace SieModelPart2Unit
{
  public class TSieObject : TComponent
  {
    public TSieObject(TComponent AOwner) : base(AOwner) { }
    public int UniqueId2 { get; set; }
    public string ObjectId { get; set; }
    public string ObjectTypeId { get; set; }
    public string ObjectName { get; set; }
  }
  public class TSieObjectType : TComponent
  {
    public TSieObjectType(TComponent AOwner) : base(AOwner) { }
    public int UniqueId2 { get; set; }
    public string ObjectTypeId { get; set; }
    public string ObjectTypeName { get; set; }
    public string ParentObjectTypeId { get; set; }
  }
  public class TLedgerEntryObjectAssociation : TComponent
  {
    public TLedgerEntryObjectAssociation(TComponent AOwner) : base(AOwner) { }
    public int SieObjectUniqueId2 { get; set; }
    public int LedgerEntryUniqueId2 { get; set; }
  }
  public class TBalanceObjectAssociation : TComponent
  {
    public TBalanceObjectAssociation(TComponent AOwner) : base(AOwner) { }
    public int SieObjectUniqueId2 { get; set; }
    public int BalanceUniqueId2 { get; set; }
  }
  public class TObjectOpeningBalanceObjectAssociation : TComponent
  {
    public TObjectOpeningBalanceObjectAssociation(TComponent AOwner) : base(AOwner) { }
    public int SieObjectUniqueId2 { get; set; }
    public int ObjectOpeningBalanceUniqueId2 { get; set; }
  }
  public class TObjectClosingBalanceObjectAssociation : TComponent
  {
    public TObjectClosingBalanceObjectAssociation(TComponent AOwner) : base(AOwner) { }
    public int SieObjectUniqueId2 { get; set; }
    public int ObjectClosingBalanceUniqueId2 { get; set; }
  }
}
