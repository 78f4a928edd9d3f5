/*
 * Declares memo line item types; TMemoText and TMemoTab both derive from TLineItem and pass their
 * Width to its constructor, so every item carries a width whatever its kind.
 */
using System;
using Borland.Delphi;

namespace MemoTextSplitUnit
{
    public partial class TMemoLine : IDisposable
    {
    }

    public class TLineItem
    {
        public TLineItem (int Width) : base()
        {
        }
    }

    public partial class TMemoLines : IDisposable
    {
    }

    public class TMemoText : TLineItem
    {
        public TMemoText (string Text, int Width) : base(Width)
        {
        }
    }

    public class TMemoTab : TLineItem
    {
        public TMemoTab (int Width) : base(Width)
        {
        }
    }
}
