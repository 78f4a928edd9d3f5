/*
 * Declares only an empty sealed class that holds no members or state.
 */
using Borland.Delphi;
using Borland.Vcl;
using System.Windows.Forms;

namespace MvAssignmentEntryViewUnit.Units
{
    public sealed class MvAssignmentEntryViewUnit
    {
    }
}
