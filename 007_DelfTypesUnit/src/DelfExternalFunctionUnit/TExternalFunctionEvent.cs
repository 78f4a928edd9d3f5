
/*
 * Adapts a callback to TDelfExternalFunction: each time DispatchFunction runs, the handler given
 * at construction is called with the function's name and its parameter-and-result object.
 */
using Borland.Delphi;



using Borland.Delphi.ExportNamespace;

using System.Runtime.InteropServices;




using Borland.Delphi.Units;

using DelfExternalFunctionUnit.Units;

using DelfTypesUnit;


using Borland.Delphi.Types;

namespace DelfExternalFunctionUnit
{
    internal class TExternalFunctionEvent : TDelfExternalFunction
    {
        internal TDelfExternalFunctionEvent FOnDelfExternalFunctionEvent;
        public TExternalFunctionEvent([System.Runtime.InteropServices.In] string Name, TDelfExternalFunctionEvent OnDelfExternalFunctionEvent) : base(Name) { FOnDelfExternalFunctionEvent = OnDelfExternalFunctionEvent; }
        /// <summary>
        /// With a null handler the call does nothing, so ParamAndResult stays as the caller left
        /// it.
        /// </summary>
        public override void DispatchFunction(TDelfExternalParamAndResult ParamAndResult)
        {
            // call the Event handler
            if ((FOnDelfExternalFunctionEvent != null))
            {
                FOnDelfExternalFunctionEvent(Name, ParamAndResult);
            }
        }
        static TExternalFunctionEvent() { System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfExternalFunctionUnit.Units.DelfExternalFunctionUnit).TypeHandle); }
    }
}
