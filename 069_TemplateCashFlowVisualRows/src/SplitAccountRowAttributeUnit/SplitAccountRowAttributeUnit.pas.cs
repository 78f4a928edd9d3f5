/*
 * Declares a visual row, a proxy, a menu item and a disposable row attribute, plus a class that
 * implements IRowAttributeConstructor. None of these types adds members.
 */
using System;
using Borland.Vcl;
namespace SplitAccountRowAttributeUnit
{
  using CustomDataRows;
  using CustomVisualRows;
  using RowAttributeUnit;
  using AccountRowManagerTypes;
  using SplitAccountRowAttributeFormUnit;
  using RowUnit;
  using CustomTemplateRows;
  using RowAttributeFactoryUnit;

  public class TSplitAccountRow : TCustomVisualRow
  {
  }

  public partial class TSplitAccountRowAttribute : TCustomRowAttribute, IDisposable
  {
  }

  /// <summary>
  /// With no access modifier, this menu item class is internal to its assembly.
  /// </summary>
  class TSplitAccountRowAttributeMenuItem : TMenuItem
  {
  }

  public class TSplitAccountRowProxy : TCustomVisualRowProxy
  {
  }

  internal partial class TSplitAccountRowAttributeConstructor : IRowAttributeConstructor
  {
  }
}
