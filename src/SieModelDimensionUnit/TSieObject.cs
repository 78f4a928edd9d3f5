// The SIE model's dimensions (#DIM object types, #OBJEKT objects) and the links of objects to ledger entries and
// balances: missing from the repository (unit SieModelDimensionUnit), written from the callers in 071 and 024.
using System.ComponentModel;
using Borland.Vcl;

namespace SieModelPart2Unit
{
  /// <summary>Base of the dimension items: a component with the model's text and numeric unique ids.</summary>
  public class TSieDimensionItem : TComponent
  {
    public TSieDimensionItem(Component AOwner) : base(AOwner as TComponent) { }
    public string UniqueId { get; set; } = "";
    public int UniqueId2 { get; set; }
  }
  public partial class TSieObject : TSieDimensionItem
  {
    internal string FObjectId, FObjectTypeId;
    public TSieObject(Component AOwner) : base(AOwner) { }
    /// <summary>Search key: an object with these ids (the unique id is not set).</summary>
    public TSieObject(string AObjectId, string AObjectTypeId, int ADummy) : base(null) { FObjectId = AObjectId; FObjectTypeId = AObjectTypeId; }
    /// <summary>CreateWithUniqueId.</summary>
    public TSieObject(int AUniqueId2, int ADummy) : base(null) { UniqueId2 = AUniqueId2; }
    public string ObjectId { get => FObjectId; set => FObjectId = value; }
    public string ObjectTypeId { get => FObjectTypeId; set => FObjectTypeId = value; }
    public string ObjectName { get; set; }
  }
  public partial class TSieObjectType : TSieDimensionItem
  {
    internal string FObjectTypeId;
    public TSieObjectType(Component AOwner) : base(AOwner) { }
    public string ObjectTypeId { get => FObjectTypeId; set => FObjectTypeId = value; }
    public string ObjectTypeName { get; set; }
    public string ParentObjectTypeId { get; set; }
  }
  public partial class TLedgerEntryObjectAssociation : TSieDimensionItem
  {
    public TLedgerEntryObjectAssociation(Component AOwner) : base(AOwner) { }
    public string SieObjectUniqueId { get; set; } = "";
    public int SieObjectUniqueId2 { get; set; }
    public string LedgerEntryUniqueId { get; set; } = "";
    public int LedgerEntryUniqueId2 { get; set; }
  }
  public partial class TBalanceObjectAssociation : TSieDimensionItem
  {
    public TBalanceObjectAssociation(Component AOwner) : base(AOwner) { }
    public string SieObjectUniqueId { get; set; } = "";
    public int SieObjectUniqueId2 { get; set; }
    public string BalanceUniqueId { get; set; } = "";
    public int BalanceUniqueId2 { get; set; }
  }
  public partial class TObjectOpeningBalanceObjectAssociation : TSieDimensionItem
  {
    public TObjectOpeningBalanceObjectAssociation(Component AOwner) : base(AOwner) { }
    public string SieObjectUniqueId { get; set; } = "";
    public int SieObjectUniqueId2 { get; set; }
    public string ObjectOpeningBalanceUniqueId { get; set; } = "";
    public int ObjectOpeningBalanceUniqueId2 { get; set; }
  }
  public partial class TObjectClosingBalanceObjectAssociation : TSieDimensionItem
  {
    public TObjectClosingBalanceObjectAssociation(Component AOwner) : base(AOwner) { }
    public string SieObjectUniqueId { get; set; } = "";
    public int SieObjectUniqueId2 { get; set; }
    public string ObjectClosingBalanceUniqueId { get; set; } = "";
    public int ObjectClosingBalanceUniqueId2 { get; set; }
  }
}
