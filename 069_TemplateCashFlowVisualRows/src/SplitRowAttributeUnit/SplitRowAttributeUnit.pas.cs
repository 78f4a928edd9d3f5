using Borland.Vcl;
namespace SplitRowAttributeUnit
{
  using CustomRuntimeVisualRows;
  using CustomVisualRows;
  using RowAttributeUnit;
  using RowUnit;  
  using AccountRowManagerTypes;
  using RowAttributeFactoryUnit;

  internal partial class TSplitRowAttributeConstructor : IRowAttributeConstructor
  {
  }
}
