/*
 * Base for handlers that each serve one kind of control. Subclasses override IsMyControlType to
 * claim controls. GetViewFromControl finds the TView for a control by walking up its owner chain
 * to the enclosing form.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;

namespace MvViewUnit;

[TUnitName("MvViewUnit")]
public abstract class TStandardControlHandler: Object
{
    /// <summary>
    /// The default accepts nothing, so a handler that does not override this is never chosen by the
    /// lookup.
    /// </summary>
    public virtual bool IsMyControlType(TControl Control)
    {
        return false;
    }

    public TView GetViewFromControl(TControl Control)
    {
        int I;
        TForm Form;
        TView result = null;
        Form = GetFormFromComponent(Control);
        if (Form == null)
        {
            return result;
        }
        // Returns the first TView among the components the form owns, or null if it owns none.
        for (I = 0; I <= (TComponentHelper.get_ComponentCount(Form) - 1); I++)
        {
            if (TComponentHelper.get_Components(Form, I) is TView)
            {
                result = TComponentHelper.get_Components(Form, I) as TView;
                break;
            }
        }
        return result;
    }

    public TForm GetFormFromComponent(System.ComponentModel.Component Component)
    {
        // Only owners are tested, never the component itself. The climb stops at the first owner
        // that is a TForm, and null is returned when the chain ends without one.
        while ((TComponentHelper.get_Owner(Component) != null) && !(TComponentHelper.get_Owner(Component) is TForm))
        {
            Component = TComponentHelper.get_Owner(Component);
        }
        TForm result;
        if (TComponentHelper.get_Owner(Component) != null)
        {
            result = (TForm)TComponentHelper.get_Owner(Component);
        }
        else
        {
            result = null;
        }
        return result;
    }

    public TStandardControlHandler() {}
}
