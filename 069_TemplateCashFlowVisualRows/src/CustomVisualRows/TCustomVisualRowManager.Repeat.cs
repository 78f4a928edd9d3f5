/*
 * Declares an abstract visual row manager that derives from TRowManager and nests two empty
 * internal classes, one of them an event observer.
 */
using Borland.Delphi;
using EventObserverUnit;
using RowUnit;

namespace CustomVisualRows
{
    [TUnitName("CustomVisualRows")]
    public abstract class TCustomVisualRowManager : TRowManager
    {
        internal class TStackObj
        {
        }
        
        internal class TCVREventObserver : TEventObserver
        {
        }
    }
}
