/*
 * Defines numeric message identifiers: a base value followed by seven consecutive codes.
 */
namespace ForestMsgUnit.Units
{
public sealed class ForestMsgUnit
{
  /// <summary>
  /// This is the base of the range, and each later constant is one higher than the one before.
  /// </summary>
  public const ushort WM_FOREST = 32768;
  public const ushort WM_FOREST_CONTROL_MOVED = 32769;
  public const ushort WM_FOREST_CONTROL_RESIZED = 32770;
  public const ushort WM_FOREST_SELECTED_CHANGE = 32771;
  public const ushort WM_FOREST_SCROLLBAR_CHANGED = 32772;
  public const ushort WM_FOREST_REPORTSIZE_CHANGED = 32773;
  public const ushort WM_FOREST_MOUSE_POS_CHANGED = 32774;
  public const ushort WM_FOREST_REPORTGRID_CHANGED = 32775;
}
}
