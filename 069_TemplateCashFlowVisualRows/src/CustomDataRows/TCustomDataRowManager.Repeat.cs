/*
 * Declares an abstract row manager that derives from TRowManager and nests an internal event
 * observer class.
 */
using Borland.Delphi;
using EventObserverUnit;
using RowUnit;

namespace CustomDataRows
{
    [TUnitName("CustomDataRows")]
    public abstract class TCustomDataRowManager : TRowManager
    {
        internal class TCDREventObserver : TEventObserver
        {
        }
    }
}
