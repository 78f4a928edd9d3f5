using Borland.Vcl;
using AccountRowManagerCommonUnit;
using SLTestRunnerFormUnit;
namespace SplitRowAttributeUnit
{
  using Classes;
  using OleCtrls;
  using CustomRuntimeVisualRows;
  using CustomVisualRows;
  using RowAttributeUnit;
  using RowUnit;  
  using AccountRowManagerTypes;
  using RowAttributeFactoryUnit;
  using AddressTypes;

  internal partial class TSplitRowAttributeConstructor : IRowAttributeConstructor
  {
  }
}
