using System.Windows.Forms;
using Borland.Vcl;

namespace MvClosingAuditHeadFrameUnit.Units
{
    /// <summary>
    /// Holds no members.
    /// </summary>
    public sealed partial class MvClosingAuditHeadFrameUnit
    {
    }
}
