/*
 * Declares an empty drag object class that derives from TDragControlObject and is disposable.
 */
using Borland.Delphi;
using Borland.Vcl;

namespace AccountRowManagerDragObjectUnit
{
    [TUnitName("AccountRowManagerDragObjectUnit")]
    public class TAccountRowManagerDragObject : TDragControlObject, System.IDisposable
    {
    }
}
