/*
 * Menu item subclass that carries a byte ItemNumber, set to zero on construction, and makes the
 * DraleFen unit's class constructor run before its first use.
 */
namespace DraleFen
{
    using Borland.Delphi;
    using Borland.Vcl;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;

    [TUnitName("DraleFen")]
    public class TMRUMenuItem : TMenuItem
    {
        public byte ItemNumber;

        public TMRUMenuItem(Component AOwner) : base(AOwner)
        {
            this.ItemNumber = 0;
        }

        static TMRUMenuItem()
        {
            RuntimeHelpers.RunClassConstructor(typeof(DraleFen.Units.DraleFen).TypeHandle);
        }
    }
}
