using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.Classes;
using DelfTypesUnit;

/// <summary>
/// Unit DelfExternalFunctionUnit
/// </summary>

namespace DelfExternalFunctionUnit
{
    [TUnitName("DelfExternalFunctionUnit")]
    public partial class TDelfExternalFunctionManager : IDisposable
    {
    }

    [TUnitName("DelfExternalFunctionUnit")]
    public abstract class TDelfExternalFunction
    {
        /// <summary>
        /// The name is not stored by this constructor.
        /// </summary>
        public TDelfExternalFunction ([In] string Name)
        {
            return;
        }
    }

    [TUnitName("DelfExternalFunctionUnit")]
    public class TDelfExternalParamAndResult
    {
        /// <summary>
        /// The body is empty, so the argument object given is not stored.
        /// </summary>
        public TDelfExternalParamAndResult (TBinMsgArgObj BinMsgArgObj)
        {
            return;
        }
    }
}
