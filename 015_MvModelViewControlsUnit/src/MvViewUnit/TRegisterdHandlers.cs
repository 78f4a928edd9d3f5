/*
 * Keeps an ordered list of control handlers in a shared instance that is created on first use.
 * Handlers are added with RegisterHandler. GetHandler returns the first registered handler whose
 * IsMyControlType accepts the control, or null when none does.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;

namespace MvViewUnit;

[TUnitName("MvViewUnit")]
public class TRegisterdHandlers: Object, IDisposable
{
    internal TObjectList FRegisterdHandlers;
    protected internal bool Disposed_;
    protected internal TRegisterdHandlers()
    {
        FRegisterdHandlers = new TObjectList();
    }

    public virtual void Dispose()
    {
        if (!Disposed_)
        {
            // The Disposed_ flag makes repeated Dispose calls free the list only once.
            FRegisterdHandlers.Free();
            Disposed_ = true;
        }
    }

    /// <summary>
    /// Creates the shared instance on the first call and stores it in the unit-level
    /// RegisterdHandlers field; later calls return that same object.
    /// </summary>
    public static TRegisterdHandlers GetInstance()
    {
        if (Units.MvViewUnit.RegisterdHandlers == null)
        {
            Units.MvViewUnit.RegisterdHandlers = new TRegisterdHandlers();
        }
        return Units.MvViewUnit.RegisterdHandlers;
    }

    public TStandardControlHandler GetHandler(TControl Control)
    {
        int I;
        TStandardControlHandler result;
        for (I = 0; I <= (FRegisterdHandlers.Count - 1); I++)
        {
            if ((FRegisterdHandlers[I] as TStandardControlHandler).IsMyControlType(Control))
            {
                result = FRegisterdHandlers[I] as TStandardControlHandler;
                return result;
            }
        }
        result = null;
        return result;
    }

    public void RegisterHandler(TStandardControlHandler Handler)
    {
        FRegisterdHandlers.Add(Handler);
    }
}
