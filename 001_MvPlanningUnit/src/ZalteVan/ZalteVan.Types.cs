/*
 * Defines a value type holding a start and an end TDateTime as two independent fields that callers
 * set separately.
 */
using Borland.Delphi;
using Borland.Vcl;
using System.Runtime.InteropServices;
using System.Timers;
using System.Windows.Forms;

namespace ZalteVan
{
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
    internal struct DateRange
    {
        public Borland.Delphi.TDateTime StartDate;
        public Borland.Delphi.TDateTime EndDate;
    }
}
