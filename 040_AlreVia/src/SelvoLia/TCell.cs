using Borland.Delphi;

namespace SelvoLia
{
    /// <summary>
    /// Cell type used by this namespace.
    /// </summary>
    public partial class TCell
    {
    }
}
