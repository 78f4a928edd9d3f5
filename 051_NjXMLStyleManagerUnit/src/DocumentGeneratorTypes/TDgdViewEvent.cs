/*
 * Carries a view command together with an optional model and data object; the constructor stores
 * all three unchanged, leaving model and data null when omitted.
 */
using System.Runtime.InteropServices;

namespace DocumentGeneratorTypes
{
    [Borland.Delphi.TUnitNameAttribute("DocumentGeneratorTypes")]
    public partial class TDgdViewEvent
    {
        public TDgdViewCommand Command;

        public object Model;

        public object Data;

        public TDgdViewEvent(TDgdViewCommand aCommand, object aModel = null, object aData = null)
        {
            this.Command = aCommand;
            this.Model = aModel;
            this.Data = aData;
        }
    }
}
