/*
 * Declares TOffsetList and TOffset; a TOffset call with no argument or only a group name binds to
 * the first constructor, whose Group parameter is optional.
 */
using System;
using Borland.Delphi;
using Borland.Delphi.Classes;
using Borland.Delphi.System;

namespace OffsetListUnit
{
    public partial class TOffsetList : IDisposable
    {
    }

    public partial class TOffset : IDisposable
    {
        public TOffset ([System.Runtime.InteropServices.InAttribute()] string Group = "") : base()
        {
        }

        public TOffset ([System.Runtime.InteropServices.InAttribute()] string Group, string OffsetString) : base()
        {
        }
    }
}
