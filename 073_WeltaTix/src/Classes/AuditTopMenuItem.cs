/*
 * Marker subclass of MenuItem that lets generated top-level menu entries be found and removed by
 * their type.
 */
using System.Windows.Controls;

namespace WeltaTix.Classes
{
    public class AuditTopMenuItem : MenuItem
    {
        public AuditTopMenuItem()
            : base()
        {}
    }
}
