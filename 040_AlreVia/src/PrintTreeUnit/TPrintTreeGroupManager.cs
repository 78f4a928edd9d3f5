/*
 * Base print-group manager with permissive defaults: it reports use of the old printer, lets every
 * group start and does nothing when a group ends, and subclasses override these per action.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Classes;
using Borland.Delphi.Sets;
using Borland.Delphi.System;
using Borland.Vcl;


namespace PrintTreeUnit
{
    [TUnitName("PrintTreeUnit")]
    public partial class TPrintTreeGroupManager
    {
        public virtual bool UsesOldCyveviaPrinter()
        {
            return true;
        }

        public virtual bool InitGroup([In]TPrintGroupManagerAction Action)
        {
            return true;
        }

        public virtual void DoneGroup([In]TPrintGroupManagerAction Action)
        {
        }
    }
}
