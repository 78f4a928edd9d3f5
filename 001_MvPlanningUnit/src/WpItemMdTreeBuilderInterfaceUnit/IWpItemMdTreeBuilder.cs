/*
 * A tree builder exposes two parameterless calls, ValidateBuild and DataUpdated, and neither
 * returns a value.
 */
using Borland.Delphi;
namespace WpItemMdTreeBuilderInterfaceUnit
{
  /// <summary>
  /// Interface
  /// </summary>
  [Borland.Delphi.TUnitName("WpItemMdTreeBuilderInterfaceUnit")]
  public interface IWpItemMdTreeBuilder
  {
    void ValidateBuild();
    void DataUpdated();
  }
}
