namespace DelfEngineInterfaceUnit
{
    using System;
    using System.Runtime.InteropServices;
    using Borland.Delphi;
    using DelfTypesUnit;


    /// <summary>
    /// Small interface to enable a DLL to make Internal calls.
    /// </summary>
    [Guid("CE9957DC-F63F-4A77-BBCA-AF0A0A8C0EE9")]
    public interface IDelfEngineInterface
    {
        /// <summary>
        /// Execute A Command. The Return value is an ErrorCode.
        /// </summary>
        int ExecuteDcCommand(int Command, TBinMsgArgObj MsgObj);

        /// <summary>
        /// Execute A Command. The Return value is an ErrorCode.
        /// </summary>
        int ExecuteDcCommand(int Command, TStrToBinMsgArgObj MsgObj);
    }
}
