/*
 * Declares the painting parameter records and the byte enumerations for scroll bar type, button
 * state and field look, each tagged with the unit name BelvaLin.
 */
using System;
using Borland.Delphi.System;
using Borland.Vcl;
using System.Runtime.InteropServices;
using Borland.Delphi;


namespace BelvaLin
{
  #region record and local variables
  /// <summary>
  /// Auto layout lets the runtime order the fields, so this canvas and rectangle pair, like
  /// ButtonPaintParams below, must not be handed to code that expects a fixed memory layout.
  /// </summary>
  [StructLayout(LayoutKind.Auto)]
  internal struct PaintParams
  {
    public TCanvas Canvas;
    public TRect Rect;
  }
  [StructLayout(LayoutKind.Auto)]
  internal struct ButtonPaintParams
  {
    public TCanvas Canvas;
    public TRect Rect;
  }
  #endregion //record and local variables

  [TUnitName("BelvaLin")]
	public enum TEndlessScrollBarType : byte
	{
		estSystem,
		estModern
	}


  [TUnitName("BelvaLin")]
  public enum TVifButtonState : byte
  {
    vbsDisabled,
    vbsDown,
    vbsHot,
    vbsFocused,
    vbsDefaulted,
    vbsChecked,
    vbsActive,
    vbsFocusedRow
  }

  /// <summary>
  /// Each flag is 1 shifted left by the ordinal of the TVifButtonState of the same name. For
  /// example, vbsHot has ordinal 2, so its flag is 4. All eight bits fill the byte.
  /// </summary>
  [Serializable]
  [TSetElementType(typeof(TVifButtonState))]
  [TUnitName("BelvaLin")]
  [Flags]
  public enum TVifButtonStates : byte
  {
    vbsDisabled = 1,
    vbsDown = 2,
    vbsHot = 4,
    vbsFocused = 8,
    vbsDefaulted = 16,
    vbsChecked = 32,
    vbsActive = 64,
    vbsFocusedRow = 128,
  }


  [TUnitName("BelvaLin")]
  public enum TVifFieldLook : byte
  {
    vfl3D,
    vflFlat,
    vflButtons
  }
}
