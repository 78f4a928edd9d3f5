namespace NjXpStylePopupMenuUnit
{
    using Borland.Delphi.System;
    using Borland.Vcl;
    

    // Types

    [Borland.Delphi.TUnitName("NjXpStylePopupMenuUnit")]
    public class TNjXPStylePopupMenu : Borland.Vcl.TXPStylePopupMenu
    {
    }

}
