/*
 * Declares a callback that receives a BArg and returns one.
 */
namespace DelfEngineNetDirectInterfaceUnit
{
    using Borland.Delphi;

    public delegate Cyvevia.Engines.Delf.Base.BArg TNotifyApp(Cyvevia.Engines.Delf.Base.BArg Arg);
}
