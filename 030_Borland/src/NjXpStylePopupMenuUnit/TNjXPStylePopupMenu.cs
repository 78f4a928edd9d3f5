/*
 * Popup menu that shifts a range of key codes before normal key handling and moves itself back
 * onto the screen after positioning.
 */
using System.ComponentModel;
using Borland.Delphi;
using Borland.Vcl;


namespace NjXpStylePopupMenuUnit
{
  [TUnitName("NjXpStylePopupMenuUnit")]
  public class TNjXPStylePopupMenu : TXPStylePopupMenu
  {
  public TNjXPStylePopupMenu(Component AOwner) : base(AOwner)
   {}
   
   /// <summary>
   /// Codes 96 through 105 are lowered by 48 before the base handler sees them, so 99 becomes 51.
   /// All other codes pass through unchanged.
   /// </summary>
   [MessageMethod(256)]
   public virtual void WMKeyDown(ref TWMKey Message)
   {
     ushort VCode;
     VCode = Message.CharCode;
     if ((VCode < 96) || (VCode >= 106))
     {
     }
     else {
       Message.CharCode = (ushort) (Message.CharCode - 96 + 48);
     }
     base.WMKeyDown(ref Message);
   }
  
    /// <summary>
    /// If the positioned popup sticks out above or below the screen, it is placed just below the
    /// owner bar when that bar's Top is 0. Otherwise it is bottom-aligned to the screen height.
    /// </summary>
    protected internal override void PositionPopup(TCustomActionBar AnOwner, TCustomActionControl ParentItem)
    {      
      base.PositionPopup(AnOwner, ParentItem);
      if ((Top < 0) || (Top + Height > Borland.Vcl.Units.Forms.Screen.Height))
      {
        if (AnOwner.Top == 0)
           Top = AnOwner.ClientOrigin.Y + AnOwner.Height - 2;
        else
           Top = Borland.Vcl.Units.Forms.Screen.Height - Height;   
      }
    }
  }
}
