/*
 * Declares the scroll bar area states (cold, hot and down) and the scroll bar areas. saNone is the
 * last value and stands for no area.
 */
using Borland.Delphi.System;
using Borland.Vcl;
using Borland.Delphi;

namespace FatScrollBar
{
  [TUnitName("FatScrollBar")]
  public enum TAreaState : byte
  {
    asCold,
    asHot,
    asDown
  }


  [TUnitName("FatScrollBar")]
  public enum TScrollbarArea : byte
  {
    saArrowDown,
    saArrowUp,
    saTrackDown,
    saTrackUp,
    saScroller,
    saNone
  }
}
