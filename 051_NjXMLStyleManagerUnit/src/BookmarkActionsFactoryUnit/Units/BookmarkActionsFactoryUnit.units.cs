/*
 * Manages the lifetime state of TBookmarkActionsFactory's list. The static constructor forces its
 * dependencies' type initializers, passes Finalization (wrapped as a _FinalizeHandler) to the
 * System unit, and then runs Initialization.
 */
namespace BookmarkActionsFactoryUnit.Units {
  using System.Runtime.CompilerServices;
  using Borland.Delphi;
  using Borland.Vcl;
  using BookmarkManagerUnit.Units;

  public sealed class BookmarkActionsFactoryUnit {
    static BookmarkActionsFactoryUnit() {
      RuntimeHelpers.RunClassConstructor(typeof(BookmarkActionsFactoryUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(BookmarkManagerUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
      Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new _FinalizeHandler(Finalization));
      Initialization();
    }
    
    public static void Finalization() {
      TBookmarkActionsFactory.DeletList();
    }
    
    public static void Initialization() {
      // FList starts out null here and is not allocated, unlike the frame factory's list, which
      // Initialization creates at once.
      TBookmarkActionsFactory.FList = null;
    }
  }
}
