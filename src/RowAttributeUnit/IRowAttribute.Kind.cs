// RowAttributeUnit: the Kind property of IRowAttribute (read GetKind, write SetKind in the Delphi interface), which
// callers use and TCustomRowAttribute implements; the first commit's interface lacks it.
namespace RowAttributeUnit
{
  partial interface IRowAttribute { AccountRowManagerTypes.TRowAttributeKind Kind { get; set; } }
}
