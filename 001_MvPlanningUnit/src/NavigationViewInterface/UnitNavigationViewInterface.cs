/*
 * Defines what a navigation view offers: an idle call, default and start page activation, the next
 * menu item to focus in a given direction, the active stage and item, and a read-only work-paper
 * filter. TNotifyNavigationViewEvent reports an event kind together with its sender.
 */
using System.ComponentModel;
using NavigationViewTypesUnit;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using MvNavigationTreeUnit;
using System;
namespace NavigationViewInterface
{
  [Borland.Delphi.TUnitName("NavigationViewInterface")]
  public interface INavigationView
  {
    void Idle();
    void SetDefaultPage();
    void ActivateStartPage();
    MvNavigationTreeUnit.TItemMd GetNextMenuItemToFocus(bool aForward);
    [Browsable(false)] TActiveStage ActiveStage { get; [param: In] set; }
    [Browsable(false)] TItemMd ActiveItem { get; [param: In] set; }
    [Browsable(false)] TWorkPaperFilterOptions WorkPaperFilter { get; }
  }
  /// <summary>
  /// Enum
  /// </summary>
  [Borland.Delphi.TUnitName("NavigationViewInterface")]
  public enum TNavigationViewEvent : byte
  {
    nveInterfaceChanged,
    /// <summary>
    /// This is ordinal 1, and the aliases below share that value, so a handler sees one value and a
    /// switch cannot list them as separate cases.
    /// </summary>
    nveActiveNodeUpdated
    , ItemExecuted = nveActiveNodeUpdated, ActiveItemChanged = nveActiveNodeUpdated, // the shell's (073) names: the active node changed
  }
  /// <summary>
  /// Event Handler Function
  /// </summary>
  [Borland.Delphi.TUnitName("NavigationViewInterface")]
  public delegate void TNotifyNavigationViewEvent(
      TNavigationViewEvent NavigationViewEvent,
      object Sender);
}
